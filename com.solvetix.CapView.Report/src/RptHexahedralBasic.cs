/*
 * Reports eight-node hexahedral solid elements by passing element type 24 to RptSolid3D, which
 * selects the elements and fills 4 + 8 columns matching the twelve headers here.
 */
namespace com.solvetix.CapView.Report
{
	using CapPropList = Util.CapPropList;

    public class RptHexahedralBasic : RptSolid3D
	{
		public RptHexahedralBasic() : base(24)
		{
			Title2 = "//" + CapPropList.IEF_HEXAHEDRAL_BASIC;
		}

		public override void SetTitle()
		{
			Title = "//CAP Hexahedral Element General Report " + GetTitleAppended();
		}

		public override void SetHeaders()
		{
			Headers = new string[]{"//Group", "Name", "MatName", "OutputCode", "Node 1", "Node 2", "Node 3", "Node 4", "Node 5", "Node 6", "Node 7", "Node 8"};
		}
	}

}
