/*
 * Checks every generic member's ASCE 10-15 member type and end releases and writes one-line
 * warnings into the log stream that the base class's CheckAll opens. Check writes a timestamped
 * header, delegates to CheckMembers and returns its count. Each warning goes through the inherited
 * SetError, which adds one to the count, writes the message with the member name and passes the
 * member to DbEntity.UpdateQuery.
 */
using System.Collections;
using System.IO;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Processing
{
    public class DataCheckASCE10 : DataCheckBase
    {
        public DataCheckASCE10()
        { }

        /// <summary>
        /// Closes the status box and returns the number of warnings CheckMembers found, which
        /// CheckAll uses to decide whether to write its no-errors line.
        /// </summary>
        protected override int Check(StreamWriter errOut)
        {            
            FrmStatusBox status = new FrmStatusBox("Perform data check for ASCE 10-15 Member Code Check ");

            errOut.WriteLine("CAP ASCE 10-15 Data Check Error/Warning Log {0}", StringUtil.TimeString(System.DateTime.Now));
            errOut.WriteLine();
            int errorCount = 0;

            errorCount += this.CheckMembers(errOut);
 
            status.Exit();

            return errorCount;
        }

        private int CheckMembers(StreamWriter errOut)
        {
            ArrayList ml = new ArrayList();
            int errorCount = 0;
            ICollection members = DbScreen.GenericMember.GetList().GetValueList();
            foreach (DrGenericMember m in members)
            {
                // Looks up the ASCE record by member name; a null result means the member has no
                // ASCE 10-15 data at all.
                xGenericMemberASCE10 dxmc = (xGenericMemberASCE10)DbScreen.DxMemberASCE10.Get(m.Name);
                // A missing record and an Undefined type both give warning 101. The branches are
                // exclusive, so a member gets at most one warning, and a type matching none of the
                // branches gets none.
                if (dxmc == null || dxmc.MemberType == (int)ASCE10GenericMemberType.Undefined)
                {
                    SetError(ref errorCount, errOut, m, "Warning 101! No ASCE 10-15 CC member type is defined for Member {0}.");                    
                }
                else if (dxmc.MemberType == (int)ASCE10GenericMemberType.PostLeg)
                {
                    if (!m.CanI.EndRelease.IsAllFalse() || !m.CanJ.EndRelease.IsAllFalse())
                    {
                        SetError(ref errorCount, errOut, m, "Warning 201! Member {0} is a Post Leg member but some of its 6 DOFs end conditions are released.");                        
                    }
                }
                else if (dxmc.MemberType == (int)ASCE10GenericMemberType.Diagonal)
                {
                }
                else if (dxmc.MemberType == (int)ASCE10GenericMemberType.Redundant)
                {
                    // A redundant member needs both ends to report the
                    // no-restraint-against-rotation release pattern; if either end does not,
                    // warning 202 is written.
                    if (!m.CanI.EndRelease.IsNoRestraintAgainstRotation() || !m.CanJ.EndRelease.IsNoRestraintAgainstRotation())
                    {
                        SetError(ref errorCount, errOut, m, "Warning 202! Member {0} is a Redundant member but some of its 6 DOFs end conditions are not set to be the release type of no restraint against rotation.");
                    }
                }
            }

            return errorCount;
        }

    }
}
