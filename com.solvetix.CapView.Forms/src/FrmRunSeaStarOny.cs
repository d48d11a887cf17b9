using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// The analysis run dialog for the current load case.
	/// </summary>
	public class FrmRunSeaStarOny : FrmRunSeaStar
	{
		public FrmRunSeaStarOny() : base(LoadCaseUtil.GetLoadCaseFullName(), false)
		{
			Text = "Run SeaStar";
		}
	}
}
