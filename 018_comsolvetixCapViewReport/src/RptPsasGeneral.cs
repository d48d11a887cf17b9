using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
  /// <summary>
  /// Psas element general properties data.
  /// </summary>
  public class RptPsasGeneral : RptPsas
  {
    public RptPsasGeneral()
    {
      Title2 = "//" + CapPropList.IEF_PSAS_GENERAL + " (" + Unit.GetCurrentUnits() + ")";
    }

    public override void SetTitle()
    {
      Title = "//CAP Psas Element General Properties Report " + GetTitleAppended();
    }

    public override void SetHeaders()
    {
      // The unit string ends with ")" so it closes each "(" in the headers.
      string len = Unit.GetLengthUnit() + ")";

      Headers = new string[]  {"//Group_Name", "Name",
			 "Free_Field_Node","Pile_Node","Pile_Head_Node","Pile_Lateral_Diameter(" + len,
             "Pile_Axial_Diameter(" + len, "Tributary_Length(" + len,
             "To_Print", "Is_Tip", "LsDLat1(Local)", "LsDLat2", "LsDAxial"};
    }
  }

}
