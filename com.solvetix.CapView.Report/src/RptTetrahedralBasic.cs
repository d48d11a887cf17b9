/*
 * Reports four-node tetrahedral solid elements by passing element type 25 to RptSolid3D, giving 4
 * + 4 columns that match the eight headers.
 */
namespace com.solvetix.CapView.Report
{
	using CapPropList = Util.CapPropList;

    public class RptTetrahedralBasic : RptSolid3D
	{
		public RptTetrahedralBasic() : base(25)
		{
			Title2 = "//" + CapPropList.IEF_TETRAHEDRAL_BASIC;
		}

		public override void SetTitle()
		{
			Title = "//CAP Tetrahedral Element General Report " + GetTitleAppended();
		}

		public override void SetHeaders()
		{
			Headers = new string[]{"//Group", "Name", "MatName", "OutputCode", "Node 1", "Node 2", "Node 3", "Node 4"};
		}
	}

}
