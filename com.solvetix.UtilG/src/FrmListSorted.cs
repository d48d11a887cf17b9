using System.Windows.Forms;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Base of the list editors whose rows a ListViewItemComparer keeps sorted.
	/// </summary>
	public class FrmListSorted : FrmCapBase
	{
		public FrmListSorted()
		{
		}
	}
}
