/*
 * Reports where each wind load element sits relative to its reference node. The element name is
 * split into group and member columns. The centroid offset is converted to display length units.
 */
namespace com.solvetix.CapView.Report
{
	using DrWindLoadElem = com.solvetix.CapView.DB.Objects.DrWindLoadElem;
	using GroupBase = com.solvetix.CapView.Objects.GroupBase;
	using CapPropList = Util.CapPropList;
	using MemberUtil = Util.MemberUtil;

    public class RptWindLeLocation : RptWindLoadElement
	{
		public RptWindLeLocation()
		{
			Title2 = "//" + CapPropList.IEF_WINDLE_LOCATION;
		}

		public override void SetTitle()
		{
			Title = "//CAP Wind Load Element Location Report " + GetTitleAppended();
		}

		public override void SetHeaders()
		{
			Headers = new string[]{"//Group_Name", "Member_Name", "X_to_Ref.", "Y_to_Ref.", "Z_to_Ref.", "Ref._Node"};
		}

		public override void SetData()
		{
			int n = WindLEs.Length;
			Data = new string[n, 6];
			for (int i = 0; i < n; i++)
			{
				DrWindLoadElem windLE = (DrWindLoadElem) WindLEs[i];
				// Both name columns come from the same full element name.
				Data[i, 0] = GroupBase.GetGroupName(windLE.Name);
				Data[i, 1] = MemberUtil.GetMemberName(windLE.Name);
				Data[i, 2] = ToDisplayString(Unit.FromDbLength(windLE.CentLocation2RefNode.X));
				Data[i, 3] = ToDisplayString(Unit.FromDbLength(windLE.CentLocation2RefNode.Y));
				Data[i, 4] = ToDisplayString(Unit.FromDbLength(windLE.CentLocation2RefNode.Z));
				// The reference-node cell stays null when NodeRef is null or empty.
				if (windLE.NodeRef != null && windLE.NodeRef.Length > 0)
				{
					Data[i, 5] = windLE.NodeRef;
				}
			}
		}

	}

}
