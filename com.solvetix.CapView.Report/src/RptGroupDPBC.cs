/*
 * Builds a six-column report of DPBC spring group settings for the groups of the currently
 * selected generic members. GetSelected collects each distinct group into SelectedGroups, which is
 * keyed and so ordered by group name. SetData then keeps the DPBC spring groups and hands them to
 * SetData(ArrayList), which looks up each group's stored record. GetSelected has to run before
 * SetData, since SetData reads only SelectedGroups.
 */
namespace com.solvetix.CapView.Report;

using System.Collections;
using System.Collections.Generic;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

public class RptGroupDPBC: Rpt
{
    public SortedList SelectedGroups = new SortedList();

    public RptGroupDPBC()
    {
        this.Title2 = "//" + CapPropList.IEF_GROUP_DPBC + " (" + Unit.GetCurrentUnits() + ")";
    }

    public override void SetTitle()
    {
        this.Title = "//CAP " + CapPropList.IEF_GROUP_DPBC + " Report for Selected DPBC Elements" + this.GetTitleAppended();
    }

    public override void SetHeaders()
    {
        this.Headers = new[] {"//Group_Name", "IS_TYPE", "A1", "A2", "A3", "A4"};
    }

    public override void GetSelected()
    {
        DbGroupDPBC gdpbc = DbStatic.GroupDPBC;
        this.SelectedGroups.Clear();
        foreach (DrGenericMember member in (ArrayList) DbScreen.GenericMember.GetSelectedList())
        {
            string groupName = GroupBase.GetGroupName(member.Name);
            // A group already added is skipped, so many selected members of one group give one
            // row; names for which DbGroup.GetGroup returns null are left out.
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
            if (group.ElementType == CapObjectTypes.GROUP_TYPE_DPBC_SPRING)
            {
                grp.Add(group);
            }
        }

        this.SetData(grp);
    }

    public void SetData(ArrayList dPBCGroups)
    {
        int rows = dPBCGroups.Count;
        this.Data = new string[rows, 6];
        for (int i = 0; i < rows; i++)
        {
            DrGroup drGroup = (DrGroup) dPBCGroups[i];
            DrGroupDPBC group = null;
            // A successful Get is followed by reading DbStatic.GroupDPBC.GroupDPBC, so the two
            // calls stay together. A group with no stored record still gets a row, built from a
            // fresh DrGroupDPBC that carries only its name.
            if (DbStatic.GroupDPBC.Get(drGroup.Name))
            {
                group = DbStatic.GroupDPBC.GroupDPBC;
            }
            else
            {
                group = new DrGroupDPBC();
                group.Name = drGroup.Name;
            }

            this.Data[i, 0] = group.Name;
            this.Data[i, 1] = ToDisplayString(group.KTYP);
            this.Data[i, 2] = ToDisplayString(group.A1);
            this.Data[i, 3] = ToDisplayString(group.A2);
            this.Data[i, 4] = ToDisplayString(group.A3);
            this.Data[i, 5] = ToDisplayString(group.A4);
        }
    }
}
