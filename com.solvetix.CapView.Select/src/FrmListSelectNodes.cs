using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Selects or unselects the nodes named in a pasted list.
	/// </summary>
	public class FrmListSelectNodes : FrmListSelectBase
	{
		public FrmListSelectNodes()
		{
			Text = "Select Nodes by Name List";
		}

		protected override DbEntityListHasName GetDb()
		{
			return DbScreen.Node;
		}
	}
}
