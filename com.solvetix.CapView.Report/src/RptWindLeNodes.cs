/*
 * Lists the structural nodes of each wind load element. Group and member names come from the
 * element name, and up to eight node columns follow.
 */
namespace com.solvetix.CapView.Report
{
	using DrWindLoadElem = com.solvetix.CapView.DB.Objects.DrWindLoadElem;
	using GroupBase = com.solvetix.CapView.Objects.GroupBase;
	using CapPropList = Util.CapPropList;
	using MemberUtil = Util.MemberUtil;

    public class RptWindLeNodes : RptWindLoadElement
	{
		public RptWindLeNodes()
		{
			Title2 = "//" + CapPropList.IEF_WINDLE_NODES;
		}

		public override void SetTitle()
		{
			Title = "//CAP Wind Load Element Structural Nodes Report " + GetTitleAppended();
		}

		public override void SetHeaders()
		{
			Headers = new string[]{"//Group_Name", "Member_Name", "Node_1", "Node_2", "Node_3", "Node_4", "Node_5", "Node_6", "Node_7", "Node_8"};
		}

		public override void SetData()
		{
			int n = WindLEs.Length;
			Data = new string[n, 10];
			for (int i = 0; i < n; i++)
			{
				DrWindLoadElem windLE = (DrWindLoadElem) WindLEs[i];
				Data[i, 0] = GroupBase.GetGroupName(windLE.Name);
				Data[i, 1] = MemberUtil.GetMemberName(windLE.Name);
				// Node names are packed from column 2, skipping null or blank entries; for
				// example, {"A", "", "B"} fills columns 2 and 3 and leaves 4–9 null.
				int j = 2;
				foreach (string nodeName in windLE.StructuralNodes)
				{
					// Only names that are non-empty after trimming take a column, and the row has
					// room for eight.
					if (nodeName != null && nodeName.Trim().Length > 0)
					{
						Data[i, j] = nodeName;
						j++;
					}
				}
			}
		}

	}

}
