/*
 * Builds a tabular report of pile-soil spring force-displacement properties. The constructor fixes
 * the secondary title with the unit system in effect at that moment. SetHeaders builds column
 * labels whose unit suffixes come from the same Unit settings that SetData uses to convert each
 * stored value into display units. SetData first filters the psas elements and then fills a
 * twelve-column string grid, one row per kept element.
 */
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
  /// <summary>
  /// Psas element force-displacement data.
  /// </summary>
  public class RptPsasForceDisp : RptPsas
  {
    public RptPsasForceDisp()
    {
      // Title2 is set only here, so it keeps the units that were current when this instance was
      // created.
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
      // The two deflection headers share this length unit.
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

    /// <summary>
    /// Non-tip elements only (tip elements go to RptPsasForceDispTip), in the units
    /// ReadPsasForceDisp reads them back with.
    /// </summary>
    public override void SetData()
    {
      // Filtering into a list first lets the grid be sized to the kept rows exactly: five elements
      // with two tips give a three-row grid, and all tips give zero rows.
      ArrayList rows = new ArrayList();
      foreach (DrPileElem p in psas) {
        if (!p.IsTip)
          rows.Add(p);
      }
      // Twelve columns, one per header entry; the two arrays must change together.
      Data = new string[rows.Count, 12];
      for (int i = 0; i < rows.Count; i++) {
        DrPileElem p = (DrPileElem)rows[i];
        Data[i, 0] = GetGroupName(p.Name);
        Data[i, 1] = GetMemberName(p.Name);
        Data[i, 2] = ObjectUtil.ToStringBlankAsTextNull(p.MatName);
        Data[i, 3] = p.GapType.ToString();
        // The gap parameter is written without any unit conversion, unlike the columns that
        // follow.
        Data[i, 4] = ToDisplayString(p.GapParam);
        // Columns 5 to 7 convert force per length so they match the frc suffix in their headers.
        Data[i, 5] = ToDisplayString(Unit.FromDbForcePerLength(p.PuLateralLoad));
        Data[i, 6] = ToDisplayString(Unit.FromDbForcePerLength(p.TucAxialCompress));
        Data[i, 7] = ToDisplayString(Unit.FromDbForcePerLength(p.TutAxial));
        Data[i, 8] = ToDisplayString(Unit.FromDbLength(p.YcLateralDeflect));
        Data[i, 9] = ToDisplayString(Unit.FromDbLength(p.ZcLateralDeflect));
        Data[i, 10] = ToDisplayString(Unit.FromDbStress(p.DampLateral));
        Data[i, 11] = ToDisplayString(Unit.FromDbStress(p.DampAxial));
      }
    }
  }

}
