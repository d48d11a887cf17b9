/*
 * Part of DataCheck that checks each generic member's section and returns the number of errors
 * reported through SetError to errOut.
 */
using System.IO;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using Entity = com.solvetix.CapView.Objects.Entity;

namespace com.solvetix.CapView.DB.Processing
{
    public partial class DataCheck
    {
        /// <summary>
        /// Tube members get the tube checks; the special (AISC) or general section of any other
        /// member must be defined. Shim members and members without a group are skipped, as in
        /// CheckMemberMaterial.
        /// </summary>
        private int CheckMemberSection(StreamWriter errOut)
        {
            int errorCount = 0;
            foreach (DrGenericMember m in DbScreen.GenericMember.GetList().GetValueList())
            {
                // Looks up the group under the name GroupBase.GetGroupNameWithDash derives from
                // the member name; when there is no match, the member is skipped without an error.
                DrGroup group = (DrGroup)DbStatic.Group.GetFromList(GroupBase.GetGroupNameWithDash(m.Name));
                if (group == null || group.ElementType == MemberGroup.SHIM)
                {
                    continue;
                }
                // Section types other than these three pass with no check.
                switch (m.SecType)
                {
                    case Entity.TUBULAR:
                        CheckTubularSection(ref errorCount, errOut, m, group);
                        break;
                    case Entity.AISC_EXPANDED:
                        // An AISC member is reported only when GetAisc returns null for it.
                        if (m.GetAisc() == null)
                        {
                            SetError(ref errorCount, errOut, m, "Member {0} Section Error: Special (AISC) section "
                                + m.SecName + " is not defined.");
                        }
                        break;
                    case Entity.GENERAL:
                        // General sections are looked up by the member's SecName.
                        if (DbScreen.SecGen.GetSecGeneral(m.SecName) == null)
                        {
                            SetError(ref errorCount, errOut, m, "Member {0} Section Error: General section "
                                + m.SecName + " is not defined.");
                        }
                        break;
                }
            }
            return errorCount;
        }
    }
}
