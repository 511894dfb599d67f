using UnityEngine;
using Xunit;

/// <summary>The stand-in engine driving real scripts through its frame loop.</summary>
public class EngineTests : GameTest
{
	[Fact]
	public void LoadingScreenAsksForItsLevelOnTheTenthFrame ()
	{
		Run ("load TutorialLoad", "frames 9");
		Assert.Equal ("TutorialLoad", Level);
		Run ("frames 1");
		Assert.Equal ("Tutorial", Level);
	}

	[Fact]
	public void ClickOnSlidInMovementButtonLoadsItsLoadingLevel ()
	{
		Run ("load Scene3", "frames 25", "click 200 250");
		Assert.Equal ("MovementLoad", Level);
	}

	[Fact]
	public void WindHeldOnMRaisesTheKiteByWindLessGravity ()
	{
		Run ("new", "add kite KiteControl", "key m 3");
		Assert.Equal (12, At ("kite").y, 3);
		Run ("frames 1");
		Assert.Equal (11, At ("kite").y, 3);
	}

	[Fact]
	public void KiteOverlappingATriggerCoinCountsItOnce ()
	{
		// Speed 0 holds the kite still, so the coin stays inside it for all three frames and must
		// still be counted only once.
		Run ("load Movement", "set \"kite player\" speed 0", "move \"coin 1 -100\" \"kite player\"", "frames 3");
		Assert.Equal (1, Get<KiteMovementForCollision> ("kite player").coincollect);
	}

	[Fact]
	public void ObjectHiddenByAnotherStartIsNotStartedUntilShown ()
	{
		Run ("load SaveTheBird", "frames 2");
		Assert.Equal (0, At ("bird 2 0").y);
		Assert.NotEqual (0, At ("bird 1 0").y);
	}
}
