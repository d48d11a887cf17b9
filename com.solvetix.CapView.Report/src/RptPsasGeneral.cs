/*
 * Builds a report of general pile element properties with a thirteen-column row for every psas
 * element. Tip elements are not filtered out here; they are flagged in the Is_Tip column instead.
 * Lengths are converted to the current display units, and the same length unit labels the three
 * length headers.
 */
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
      // The units in Title2 are those in effect when this instance is built.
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

    public override void SetData()
    {
      int n = psas.Length;
      // Thirteen columns, matching the thirteen header entries; the two must change together.
      Data = new string[n, 13];
      for (int i = 0; i < n; i++) {
        DrPileElem p = (DrPileElem)psas[i];
        Data[i, 0] = GetGroupName(p.Name);
        Data[i, 1] = GetMemberName(p.Name);
        // Node names are copied as they are, so a null name leaves its cell null.
        Data[i, 2] = p.NodeIFreeField;
        Data[i, 3] = p.NodeJPile;
        Data[i, 4] = p.NodeKAxialDir;
        Data[i, 5] = ToDisplayString(Unit.FromDbLength(p.PileDiamLateral));
        Data[i, 6] = ToDisplayString(Unit.FromDbLength(p.PileDiamAxial));
        Data[i, 7] = ToDisplayString(Unit.FromDbLength(p.TributaryLength));
        // Flags are written as "1" or "0".
        Data[i, 8] = p.ToPrint ? "1" : "0";
        Data[i, 9] = p.IsTip ? "1" : "0";
        Data[i, 10] = p.LsDLat1.ToString();
        Data[i, 11] = p.LsDLat2.ToString();
        Data[i, 12] = p.LsDAxial.ToString();
      }
    }
  }

}
