/*
 * Reports fiber group settings (fiber count, connection hinge code, segment count) for the groups
 * of the selected generic members. GetSelected gathers the distinct groups into SelectedGroups in
 * group-name order. SetData keeps only GROUP_TYPE_FIBER18 groups and passes them to
 * SetData(ArrayList), which fills one four-column row per group. SelectedGroups must be filled by
 * GetSelected before SetData runs.
 */
namespace com.solvetix.CapView.Report;

using System.Collections;
using CapView.DB.Objects;
using CapView.Objects;
using CapView.Util;

public class RptGroupFiberE18: Rpt
{
    public SortedList SelectedGroups = new SortedList();

    public RptGroupFiberE18()
    {
        this.Title2 = "//" + CapPropList.IEF_GROUP_Fiber_E18 + " (" + Unit.GetCurrentUnits() + ")";
    }

    public override void SetTitle()
    {
        this.Title = "//CAP " + CapPropList.IEF_GROUP_Fiber_E18 + " Report for Selected Elements" + this.GetTitleAppended();
    }

    public override void SetHeaders()
    {
        this.Headers = new[] {"//Group_Name", "NoOfFibers", "ConnHingeCode", "NumberOfSegments"};
    }

    public override void GetSelected()
    {
        DbGroupFiber gdpbc = DbStatic.GroupFiber;
        this.SelectedGroups.Clear();
        foreach (DrGenericMember member in (ArrayList) DbScreen.GenericMember.GetSelectedList())
        {
            string groupName = GroupBase.GetGroupName(member.Name);
            // The SortedList lookup avoids a second entry for a group already reached through
            // another member; groups that DbGroup.GetGroup cannot find are skipped.
            DrGroup grp = (DrGroup) this.SelectedGroups[groupName];
            if (grp == null)
            {
                grp = DbGroup.GetGroup(groupName);
                if (grp != null)
                {
                    this.SelectedGroups.Add(groupName, grp);
                }
            }
        }
    }

    public override void SetData()
    {
        ArrayList grp = [];
        foreach (DrGroup group in this.SelectedGroups.GetValueList())
        {
            if (group.ElementType == CapObjectTypes.GROUP_TYPE_FIBER18)
            {
                grp.Add(group);
            }
        }

        this.SetData(grp);
    }

    public void SetData(ArrayList dPBCGroups)
    {
        int rows = dPBCGroups.Count;
        this.Data = new string[rows, 4];
        for (int i = 0; i < rows; i++)
        {
            DrGroup drGroup = (DrGroup) dPBCGroups[i];
            DrGroupFiber group = null;
            // The fetched record is read from DbStatic.GroupFiber.GroupFiber right after Get
            // succeeds. Without a stored record, the row comes from a new DrGroupFiber with only
            // the name set, so its other columns show that object's initial values.
            if (DbStatic.GroupFiber.Get(drGroup.Name))
            {
                group = DbStatic.GroupFiber.GroupFiber;
            }
            else
            {
                group = new DrGroupFiber();
                group.Name = drGroup.Name;
            }

            this.Data[i, 0] = group.Name;
            this.Data[i, 1] = ToDisplayString(group.NoOfFibers);
            this.Data[i, 2] = ToDisplayString(group.ConnHingeCode);
            this.Data[i, 3] = ToDisplayString(group.NumberOfSegments);
        }
    }
}
