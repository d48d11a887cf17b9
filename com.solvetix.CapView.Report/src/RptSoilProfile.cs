/*
 * Tabulates a soil profile passed in at construction, one numbered row per layer with depth,
 * submerged weight, soil type, clay type, shear strength and friction angle.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Report
{
    public class RptSoilProfile : Rpt
	{
		private DfSoilData soilData;
        public RptSoilProfile(DfSoilData sd)
		{
			soilData = sd;
		}
        /// <summary>
        /// Rows come from the profile given to the constructor, so there is nothing to select.
        /// </summary>
        public override void GetSelected()
        {
        }
        public override void SetTitle()
		{
			Title = "//CAP Soil Profile Report " + GetTitleAppended();
		}
		public override void SetHeaders()
		{
			string distUnit = Unit.GetLengthUnit();
			string swUnit = Unit.GetWeightDensityUnit();
			string ssUnit = Unit.GetStressUnit();
			Headers = new string[]{"//Profile_Point", "Vertical_Distance_Below_Mud_Line(" + distUnit + ")", "Submerged_Unit_Weight(" + swUnit + ")", "Soil_Type", "Clay_Type", "Undrained_Shear_Strength(" + ssUnit + ")", "Angle_of_Friction(deg)"};
		}
		/// <summary>
		/// One row per layer of the profile; the clay type is given for clay layers only.
		/// </summary>
		public override void SetData()
		{
			int n = soilData.Props.Count;
			Data = new string[n, 7];
			for (int i = 0; i < n; i++)
			{
				SoilProperties sp = (SoilProperties)soilData.Props[i];
				bool clay = sp.Type == SoilProperties.CLAY_TYPE;
				// Profile points are numbered from 1.
				Data[i, 0] = (i + 1).ToString();
				Data[i, 1] = ToDisplayString(Unit.FromDbLength(sp.Depth));
				Data[i, 2] = ToDisplayString(Unit.FromDbWeightDensity(sp.Density));
				Data[i, 3] = sp.ToBasicIdentifier();
				// Any clay type other than SOFT_CLAY is shown as Stiff.
				Data[i, 4] = !clay ? "" : sp.ClayType == SoilProperties.SOFT_CLAY ? "Soft" : "Stiff";
				// Shear strength and angle are written for every layer, whatever its type.
				Data[i, 5] = ToDisplayString(Unit.FromDbStress(sp.Cu));
				Data[i, 6] = ToDisplayString(sp.Angle);
			}
		}
	}
}
