/*
 * Reports axial force-displacement properties for the tip elements only, with one nine-column row
 * per tip element. Each row holds group, member, soil material, gap settings, axial compression
 * and tension capacities, axial deflection and damping, converted from database units to the
 * current units. Title2 is set once in the constructor. SetHeaders must list its columns in the
 * same order in which SetData fills them.
 */
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
	public class RptPsasForceDispTip : RptPsas
	{
		public RptPsasForceDispTip(): base()
		{
			// Built from the current units at construction, so it does not follow a later change
			// of units.
			Title2 = "//" + CapPropList.IEF_PSAS_FORCE_DISP_TIP + " (" + Unit.GetCurrentUnits() + ")";
		}

		public override void SetTitle ()
		{
			Title = "//CAP " + CapPropList.IEF_PSAS_FORCE_DISP_TIP + " Report " + GetTitleAppended();
		}

		public override void SetHeaders ()
		{
			string f_f_p = Unit.GetForcePerLengthUnit() + ")";
			string f = Unit.GetForceUnit() + ")";
			string len = Unit.GetLengthUnit() + ")";
			string sigma = Unit.GetStressUnit() + ")";
			
			Headers = new string[]{
				"//Group_Name",
				"Name",
				"Soil_Mat_Name",
				"Gap_Type",
				"Gap_Parameter",
				"Tuc_for_Axial_Compression(" + f,
				"Tut_for_Axial_Tension(" + f,
				"Zc_for_Axial_Deflection(" + len,
				"Damping_Coeff._for_Axial_Behavior(" + f_f_p + "*Sec"};
		}

		/// <summary>
		/// Tip elements only, in the units ReadPsasForceDispTip reads them back with.
		/// </summary>
		public override void SetData ()
		{
			// Filtering first lets the array be sized to the number of tip elements; other
			// elements give no row.
			System.Collections.ArrayList rows = new System.Collections.ArrayList();
			foreach (DrPileElem p in psas)
			{
				if (p.IsTip)
					rows.Add(p);
			}
			Data = new string[rows.Count, 9];
			for (int i = 0; i < rows.Count; i++)
			{
				DrPileElem p = (DrPileElem)rows[i];
				Data[i, 0] = GetGroupName(p.Name);
				Data[i, 1] = GetMemberName(p.Name);
				Data[i, 2] = ObjectUtil.ToStringBlankAsTextNull(p.MatName);
				Data[i, 3] = p.GapType.ToString();
				// The gap parameter is written as stored, with no unit conversion.
				Data[i, 4] = ToDisplayString(p.GapParam);
				Data[i, 5] = ToDisplayString(Unit.FromDbForce(p.TucAxialCompress));
				Data[i, 6] = ToDisplayString(Unit.FromDbForce(p.TutAxial));
				// Column 7 (Zc) reads ZcLateralDeflect.
				Data[i, 7] = ToDisplayString(Unit.FromDbLength(p.ZcLateralDeflect));
				// Damping is converted as force per length, while its header also adds a time
				// factor.
				Data[i, 8] = ToDisplayString(Unit.FromDbForcePerLength(p.DampAxial));
			}
		}

	}
}
