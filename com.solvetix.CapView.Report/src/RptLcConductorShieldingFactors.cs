/*
 * Lists, for each load case, the conductor shielding factor set on each member group, as rows of
 * load case name, group name and factor.
 */
namespace com.solvetix.CapView.Report;

using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

public class RptLcConductorShieldingFactors: RptLcGroup
{
    public RptLcConductorShieldingFactors()
    {
        this.Title2 = "//" + CapPropList.IEF_LC_CONDUCTOR_SHIELDING_FACTORS;
    }

    public override void SetTitle()
    {
        this.Title = "//CAP " + CapPropList.IEF_LC_CONDUCTOR_SHIELDING_FACTORS + " Report " + this.GetTitleAppended();
    }

    public override void SetHeaders()
    {
        this.Headers = new[] {"//LcName", "MemberGroupName", "ConductorShieldingFactor"};
    }

    public override bool AddTo(ArrayList dataList, DfEditMacro em, string loadCaseName)
    {
        // One row is added per key of em.ConductorSFGroupNames, in its key order. Each value must
        // be a boxed double for the cast to succeed, and the method returns true whatever the
        // macro holds.
        foreach (string emMassMemberName in em.ConductorSFGroupNames.GetKeyList())
        {
            ArrayList loadCaseData = [];
            loadCaseData.Add(loadCaseName);
            loadCaseData.Add(emMassMemberName);
            loadCaseData.Add((double) em.ConductorSFGroupNames[emMassMemberName]);
            dataList.Add(loadCaseData);
        }

        return true;
    }
}
