// Stand-in for the UnityScript runtime (Boo.Lang, not served by NuGet): the one call the compiled scripts make.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>UnityScript's + of a string and any value: the two joined as text.</summary>
		public static string op_Addition (string left, object right) { return left + right; }
	}
}
