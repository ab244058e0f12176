// Plain stand-in for the Boo runtime's RuntimeServices, which no package registry here serves: only
// op_Addition, which ShowAllEffect uses to join its label.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(object left, object right)
		{
			return string.Concat(left, right);
		}
	}
}
