/*
 * Lists the selected nodal displacement loads, one row each. Translations are converted to the
 * current length unit, and rotations are shown in radians as stored. GetSelected reads the screen
 * selection, and SetData treats a null array as an empty grid.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;


namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Summary description for RptNodalLoadDisp.
	/// </summary>
	public class RptNodalLoadDisp:Rpt
	{
		public object[] NodalDisp;

		public RptNodalLoadDisp()
		{
			Title2 = "//" + CapPropList.IEF_NODAL_DISP_LOADS + 
				" (" + Unit.GetCurrentUnits() + ")";
		}

		public override void GetSelected()
		{
			NodalDisp = ((DbEntityListHasName)DbScreen.NodalDisp).GetSelectedList().ToArray();
		}

		public override void SetTitle()
		{
			Title = "//CAP Nodal Displacement Loads Report " + GetTitleAppended();
		}

		public override void SetHeaders()
		{
			// The closing parenthesis is added to the unit, so each translation header reads as
			// X_Translation(unit).
			string lengthUnit = Unit.GetLengthUnit() + ")";
			Headers = new string[]{"//Group_Name", "Load_Name", 
									  "X_Translation(" + lengthUnit,
									  "Y_Translation(" + lengthUnit,
									  "Z_Translation(" + lengthUnit,
									  "X_Rotation(Rad)",
									  "Y_Rotation(Rad)",
									  "Z_Rotation(Rad)"
								 };
		}

		public override void SetData()
		{
			int iCount;

			if (NodalDisp==null)
			{
				iCount=0;
			}
			else
			{
				iCount = NodalDisp.Length;
			}

			Data = new string[iCount, 8];

			for(int iNodalDisp = 0; iNodalDisp < iCount; iNodalDisp ++)
			{
				DrNodalDisp nodalDisp = (DrNodalDisp)NodalDisp[iNodalDisp];
				Data[iNodalDisp, 0] = GetGroupName(nodalDisp.Name);
				// GetMemberName is applied to the load's own name to fill Load_Name, with its
				// group in column 0.
				Data[iNodalDisp, 1] = GetMemberName(nodalDisp.Name);

				Data[iNodalDisp, 2] = ToDisplayString(Unit.FromDbLength(nodalDisp.Translation.X));
				Data[iNodalDisp, 3] = ToDisplayString(Unit.FromDbLength(nodalDisp.Translation.Y));
				Data[iNodalDisp, 4] = ToDisplayString(Unit.FromDbLength(nodalDisp.Translation.Z));

				// Rotations skip Unit conversion, matching the fixed Rad headers.
				Data[iNodalDisp, 5] = ToDisplayString(nodalDisp.Rotation.X);
				Data[iNodalDisp, 6] = ToDisplayString(nodalDisp.Rotation.Y);
				Data[iNodalDisp, 7] = ToDisplayString(nodalDisp.Rotation.Z);
			}
		}
	}
}
