// Stand-in for the Boo runtime, which cannot be had here: the two RuntimeServices calls that the
// scripts make. Its namespace also gives `using Boo.Lang;` a Boo.Lang to find.
namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		// Joins the value's text to the string.
		public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }

		// Tells whether the two values are equal.
		public static bool EqualityOperator(object lhs, object rhs) { return Equals(lhs, rhs); }
	}
}
