/*
 * Plays the ambience clip once, at the main camera's position when the object starts. The sound
 * stays at that spot.
 */
using System;
using UnityEngine;

[Serializable]
public class playAmbience : MonoBehaviour
{
	public AudioClip ambience;

    // PLAY AMBIENCE
	public virtual void Start()
	{
		AudioSource.PlayClipAtPoint(ambience, Camera.main.transform.position);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
