/*
 * Narrows the DPBC group report to those groups whose stored record differs from the defaults.
 */
namespace com.solvetix.CapView.Report;

using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

public class RptGroupDPBCNoDefault: RptGroupDPBC
{
    public RptGroupDPBCNoDefault()
    {
    }

    public override void SetTitle()
    {
        this.Title = "//CAP " + CapPropList.IEF_GROUP_DPBC + " Report for Selected DPBC Elements (No Default)" + this.GetTitleAppended();
    }

    public override void SetData()
    {
        GroupDPBC defaultGroup = new GroupDPBC();
        defaultGroup.SetDefaults();
        ArrayList grp = [];
        foreach (DrGroup group in this.SelectedGroups.GetValueList())
        {
            if (group.ElementType == CapObjectTypes.GROUP_TYPE_DPBC_SPRING)
            {
                if (DbStatic.GroupDPBC.Get(group.Name))
                {
                    // A group counts only if it has a stored record and EqualD0 finds that record
                    // different from a GroupDPBC after SetDefaults. Unlike the base class, groups
                    // with no record are dropped rather than shown with a placeholder row. The
                    // base SetData(ArrayList) then fetches each record again.
                    if (!DbStatic.GroupDPBC.GroupDPBC.EqualD0(defaultGroup))
                    {
                        grp.Add(group);
                    }
                }
            }
        }

        this.SetData(grp);
    }
}
