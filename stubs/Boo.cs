// Stand-in for Boo's runtime helper (Boo.Lang is not served) and for the UnityScript.Lang namespace
// that two scripts name in a using line.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Joins the two operands as text.</summary>
		public static string op_Addition(string left, object right) { return left + right; }
	}
}

namespace UnityScript.Lang
{
}
