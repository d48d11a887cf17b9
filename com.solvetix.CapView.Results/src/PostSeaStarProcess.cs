using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Results
{
	/// <summary>
	/// Summary description for PostSeaStarProcess
	/// </summary>
	public class PostSeaStarProcess
	{
		/// <summary>
		/// Holds no state or behaviour.
		/// </summary>
		public PostSeaStarProcess()
		{
		}
	}
}
