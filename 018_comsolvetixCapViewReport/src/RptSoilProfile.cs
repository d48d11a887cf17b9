using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
    /// <summary>
    /// Soil profile report; it builds its headers from the given soil data, but GetSelected does
    /// nothing.
    /// </summary>
    public class RptSoilProfile : Rpt
	{
		private DfSoilData soilData;
        public RptSoilProfile(DfSoilData sd)
		{
			soilData = sd;
		}
        public override void GetSelected()
        {
        }
        public override void SetTitle()
		{
			Title = "//CAP Soil Profile Report " + GetTitleAppended();
		}
		public override void SetHeaders()
		{
			// Units are read each time headers are built, so they follow the current unit setting.
			string distUnit = Unit.GetLengthUnit();
			string swUnit = Unit.GetWeightDensityUnit();
			string ssUnit = Unit.GetStressUnit();
			Headers = new string[]{"//Profile_Point", "Vertical_Distance_Below_Mud_Line(" + distUnit + ")", "Submerged_Unit_Weight(" + swUnit + ")", "Soil_Type", "Clay_Type", "Undrained_Shear_Strength(" + ssUnit + ")", "Angle_of_Friction(deg)"};
		}
	}
}
