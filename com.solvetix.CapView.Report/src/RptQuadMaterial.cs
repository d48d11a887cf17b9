/*
 * Lists distinct plate materials, either a single DrQuadMat passed in or those used by the
 * selected quad elements, with stress and weight-density values in current units. GetSelected
 * fills Materials, which SetData then reads. The headers take the current stress and
 * weight-density unit names each time SetHeaders runs.
 */
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
  /// <summary>
  /// Plate material data for the selected quad elements.
  /// </summary>
  public class RptQuadMaterial : Rpt
  {
    public IList Materials;

    public RptQuadMaterial()
    {
      Title2 = "//" + CapPropList.IEF_PLATE_MATERIAL
        + " (" + Unit.GetCurrentUnits() + ")";
    }

    public override void SetTitle()
    {
      Title = "//CAP Plate Material Report for Selected Members " + GetTitleAppended();
    }

    public override void SetHeaders()
    {
      // Each unit string carries its own closing parenthesis, so "Youngs_Modulus(" joined with it
      // forms a complete label of the form Youngs_Modulus(unit).
      string stress = Unit.GetStressUnit() + ")";
      string wtDensity = Unit.GetWeightDensityUnit() + ")";

      Headers = new string[]{"//Material_Name", "Youngs_Modulus(" + stress,
			                        "Poisson_Ratio","Error_Tol(" + stress,
			                        "Tol_Angle(rad)","Weight_Density(" + wtDensity,
			                        "Yield_Stress(" + stress};
    }

    public override void GetSelected( object objOfInterest )
    {
      if (HasName(objOfInterest) && objOfInterest is DrQuadMat) {
        Materials = new object[]{objOfInterest};
        return;
      }

      GetSelected();
    }

    public override void GetSelected()
    {
      Materials = new ArrayList();

      SortedList quadMats = DbScreen.QuadMat1.GetList();

      foreach (DrQuadElem quad in DbScreen.QuadElem.GetSelectedList()) {
        // The null check comes first because SortedList throws on a null key; a name missing from
        // the list returns null instead and is skipped below.
        if (quad.MatName != null) {
          DrQuadMat mat = (DrQuadMat)quadMats[quad.MatName];
          // Contains keeps each material once, in the order first met among the selected quads, so
          // two quads sharing a material give one row.
          if (mat != null && !Materials.Contains(mat)) {
            Materials.Add(mat);
          }
        }
      }
    }

    public override void SetData()
    {
      // Materials is null until GetSelected runs, and in that case the table has no rows.
      int nMats = (Materials == null) ? 0 : Materials.Count;
      Data = new string[nMats, 7];
      for (int i = 0; i < nMats; i++) {
        DrQuadMat mat = (DrQuadMat)Materials[i];
        Data[i, 0] = mat.Name;
        Data[i, 1] = ToDisplayString(Unit.FromDbStress(mat.YoungsModulus));
        // Poisson's ratio and the tolerance angle, which the header marks as radians, are written
        // without unit conversion.
        Data[i, 2] = ToDisplayString(mat.PoissonsRatio);
        Data[i, 3] = ToDisplayString(Unit.FromDbStress(mat.ErrorTol));
        Data[i, 4] = ToDisplayString(mat.TolAngle);
        Data[i, 5] = ToDisplayString(Unit.FromDbWeightDensity(mat.WeigthDensity));
        Data[i, 6] = ToDisplayString(Unit.FromDbStress(mat.YieldStress));
      }
    }
  }
}
