/*
 * Reports member groups whose stiffness damping value is zero. Check writes a timestamped header
 * and then calls CheckGroups. CheckGroups returns zero in every case, so its findings appear in
 * the log but do not add to the count that CheckAll reports.
 */
using System.Collections;
using System.IO;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Processing
{
    public class DataCheckDynamic : DataCheckBase
    {
        public DataCheckDynamic()
        { }

        protected override int Check(StreamWriter errOut)
        {            
            FrmStatusBox status = new FrmStatusBox("Perform data check ");

            errOut.WriteLine("CAP Data Check (Dynamic Parameters) Error/Warning Log {0}", StringUtil.TimeString(System.DateTime.Now));
            errOut.WriteLine();
            int errorCount = 0;

            errorCount += this.CheckGroups(errOut);

            status.Exit();

            return errorCount;
        }


        private int CheckGroups(StreamWriter errOut)
        {
            ArrayList missing = new ArrayList();
            int errorCount = 0;
            foreach (DrGroup g in DbGroup.List.GetValueList())
            {
                // Rayleigh damping beam groups are judged by Dkt and all other groups by Dk0.
                if (g.ElementType == (int)GElementType.RayleighDampingBeam)
                {
                    if (g.Dkt == 0) missing.Add(g.NameWithoutDash);
                }
                else if (g.Dk0 == 0) missing.Add(g.NameWithoutDash);
            }

            // With no groups at all both counts are 0, so the all-groups message is written.
            // Example: with 3 groups and 2 at zero, the list line reads "G1, G2, " with a trailing
            // separator.
            if( missing.Count == DbGroup.List.Count)
            {
                errOut.Write("Wardning: Member groups have all zero stiffnes damping.");
            }
            else if (missing.Count > 0)
            {
                errOut.Write("List of member group with zero stiffnes damping:");
                foreach (string gn in missing)
                {
                    errOut.Write(gn + ", ");
                }
                errOut.WriteLine();
            }
            return errorCount;
        }

    }
}
