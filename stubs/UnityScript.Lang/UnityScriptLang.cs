// Stand-in for the UnityScript runtime's namespace UnityScript.Lang, which one script names in a using line and
// otherwise does not use.
namespace UnityScript.Lang
{
	internal static class UnityScriptLang { }
}
