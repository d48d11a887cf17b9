/*
 * Reports surface properties of wind load elements. Each row holds group and member names, the
 * surface and area type labels, three size values, the shape factor and the angle. The same
 * BlockSize vector is read either as areas or as block dimensions, depending on the area type.
 */
namespace com.solvetix.CapView.Report
{
	using DrWindLoadElem = DB.Objects.DrWindLoadElem;
	using GroupBase = Objects.GroupBase;
	using CapPropList = Util.CapPropList;
	using MemberUtil = Util.MemberUtil;

    public class RptWindLeSurface : RptWindLoadElement
	{
		public RptWindLeSurface()
		{
			Title2 = "//" + CapPropList.IEF_WINDLE_SURFACE;
		}

		public override void SetTitle()
		{
			Title = "//CAP Wind Load Element Surface Properties Report " + GetTitleAppended();
		}

		public override void SetHeaders()
		{
			Headers = new string[]{"//Group_Name", "Member_Name", "Surface_Type", "Area/Block_Type", "AreaX/Length", "AreaY/Width", "AreaZ/Height", "Shape_Factor", "Angle(deg)"};
		}

		public override void SetData()
		{
			int n = WindLEs.Length;
			Data = new string[n, 9];
			for (int i = 0; i < n; i++)
			{
				DrWindLoadElem windLE = (DrWindLoadElem) WindLEs[i];
				Data[i, 0] = GroupBase.GetGroupName(windLE.Name);
				Data[i, 1] = MemberUtil.GetMemberName(windLE.Name);
				// A code of 0 gives Flat or Area, and any other value gives Round or Block.
				Data[i, 2] = windLE.SurfaceType == 0 ? "Flat" : "Round";
				Data[i, 3] = windLE.AreaType == 0 ? "Area" : "Block";
				// When AreaType is 0, the X, Y and Z parts are converted as areas; otherwise they
				// are converted as lengths, matching the paired AreaX/Length style headers.
				if (windLE.AreaType == 0)
				{
					Data[i, 4] = ToDisplayString(Unit.FromDbArea(windLE.BlockSize.X));
					Data[i, 5] = ToDisplayString(Unit.FromDbArea(windLE.BlockSize.Y));
					Data[i, 6] = ToDisplayString(Unit.FromDbArea(windLE.BlockSize.Z));
				}
				else
				{
					Data[i, 4] = ToDisplayString(Unit.FromDbLength(windLE.BlockSize.X));
					Data[i, 5] = ToDisplayString(Unit.FromDbLength(windLE.BlockSize.Y));
					Data[i, 6] = ToDisplayString(Unit.FromDbLength(windLE.BlockSize.Z));
				}
				// The shape factor and the angle in degrees are shown as stored, without unit
				// conversion.
				Data[i, 7] = ToDisplayString(windLE.ShapeFactor);
				Data[i, 8] = ToDisplayString(windLE.ThetaInDegFromX);
			}
		}

	}

}
