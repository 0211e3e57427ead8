// Small replacement for the one call that Jump and SpeedPlayer make into the Boo language runtime,
// which no package registry serves: op_Addition joins two strings.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}
	}
}
