/*
 * Lists each load case's mass factors as rows of load case name, load pattern name, scale factor
 * and mass conversion type.
 */
namespace com.solvetix.CapView.Report;

using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

public class RptLcGroupMassFactors: RptLcIrrSea
{
    public RptLcGroupMassFactors()
    {
        this.Title2 = "//" + CapPropList.IEF_LC_MASS_FACTORS + " (" + Unit.GetCurrentUnits() + ")";
    }

    public override void SetTitle()
    {
        this.Title = "//CAP " + CapPropList.IEF_LC_MASS_FACTORS + " Report " + this.GetTitleAppended();
    }

    public override void SetHeaders()
    {
        this.Headers = new[] {"//LcName", "LoadPatternName", "ScaleFactor", "MassConversionType"};
    }

    public override bool AddTo(ArrayList dataList, DfEditMacro em, string loadCaseName)
    {
        // Rows follow the key order of em.Mass.NodalForces. Every key must also be present in
        // MassTypes, because a missing entry cannot be unboxed to int. The result is always true.
        foreach (string emMassMemberName in em.Mass.NodalForces.GetKeyList())
        {
            ArrayList loadCaseData = [];
            loadCaseData.Add(loadCaseName);
            loadCaseData.Add(emMassMemberName);
            loadCaseData.Add((double) em.Mass.NodalForces[emMassMemberName]);
            loadCaseData.Add((int) em.Mass.MassTypes[emMassMemberName]);
            dataList.Add(loadCaseData);
        }

        return true;
    }
}
