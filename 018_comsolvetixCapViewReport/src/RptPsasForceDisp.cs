using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
  /// <summary>
  /// Psas element force-displacement data.
  /// </summary>
  public class RptPsasForceDisp : RptPsas
  {
    public RptPsasForceDisp()
    {
      Title2 = "//" + CapPropList.IEF_PSAS_FORCE_DISP + " (" + Unit.GetCurrentUnits() + ")";
    }

    public override void SetTitle()
    {
      Title = "//CAP " + CapPropList.IEF_PSAS_FORCE_DISP + " Report " + GetTitleAppended();
    }

    public override void SetHeaders()
    {
      // Each unit string already carries the closing parenthesis, so headers append it after an
      // opening "(".
      string frc = Unit.GetForcePerLengthUnit() + ")";
      string len = Unit.GetLengthUnit() + ")";
      string stress = Unit.GetStressUnit() + ")";

      Headers = new string[]{"//Group_Name", "Name", "Soil_Mat_Name", "Gap_Type",
                            "Gap_Parameter",
			                      "Pu_for_Lateral_Load(" + frc,
                             "Tuc_for_Axial_Compression(" + frc,
                             "Tut_for_Axial_Tension(" + frc,
			                      "Yc_for_Lateral_Deflection(" + len,
                             "Zc_for_Axial_Deflection(" + len,
                             "Damping_Coeff._for_Lateral_Behavior(" + stress + "*Sec",
                             "Damping_Coeff._for_Axial_Shaft_Behavior(" + frc + "*Sec"};
    }
  }

}
