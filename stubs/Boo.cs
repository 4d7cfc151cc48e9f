// Stand-in for the Boo and UnityScript runtime libraries that the scripts converted from
// UnityScript use: their string concatenation, and the namespaces of their usings.
namespace Boo.Lang.Runtime {

	public static class RuntimeServices {
		/// <summary>UnityScript's + with a string on the left: string + int, string + string.</summary>
		public static string op_Addition (string left, object right) {
			return left + right;
		}
	}
}

namespace UnityScript.Lang {

	/// <summary>The scripts name this namespace in their usings and call nothing from it.</summary>
	public static class UnityBuiltins { }
}
