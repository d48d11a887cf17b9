using System.Collections;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
    /// <summary>
    /// One row per member group reached from the members of interest.
    /// </summary>
    public class RptGroup : Rpt
    {
        public IList Groups = new ArrayList();
        public RptGroup()
        {
            Title2 = "//" + CapPropList.IEF_MEMBER_GROUP + " (" + Unit.GetCurrentUnits() + ")";
        }

        /// <summary>
        /// A named member gives only that member's groups; otherwise the groups of all selected
        /// members are used.
        /// </summary>
        public override void GetSelected(object objOfInterest)
        {
            if (HasName(objOfInterest) && objOfInterest is DrGenericMember)
            {
                ArrayList al = new ArrayList();
                al.Add(objOfInterest);
                Groups = DbGroup.GetGroupListFrom(al).GetValueList();
            }
            else
            {
                GetSelected();
            }
        }

        public override void GetSelected()
        {
            ArrayList al = DbScreen.GenericMember.GetSelectedList();
            Groups = DbGroup.GetGroupListFrom(al).GetValueList();
        }

        public override void SetTitle()
        {
            Title = "//CAP Member Group Parameters Report " + GetTitleAppended();
        }

        public override void SetHeaders()
        {
            Headers = new string[]
            {
                "//GroupName",
                "ElementType",
                "SaveResults",
                "Dk0",
                "Dkt",
                "ColorRep",
                "SpecialCode",
                "NumOfGaussPoints",
                "WaveMomentCode",
                "SequenceNumber",
                "NoOfElements"
            };
        }
    }
}
