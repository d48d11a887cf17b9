/*
 * Declares an empty class whose private constructor blocks instantiation.
 */
namespace com.solvetix.CapView.Util
{
	public sealed class NodeUtil
	{
		private NodeUtil()
		{
		}
	}
}
