/*
 * Edits the twelve initial end deformations of one member. The labels follow the order of the
 * Double12D data. On OK the values are stored under the member name and the whole deformation file
 * is written.
 */
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits the initial end deformations of a member; OK keeps them in the member deformation
    /// file.
    /// </summary>
    public class FrmDfMemberDeformations : FrmDfMemberValues
    {
        private DfMemberDeformations Df;
        private string MemberName;

        public FrmDfMemberDeformations(DfMemberDeformations df, string memberName)
            : base(new string[] { "Rotation2I", "Rotation2J", "Rotation3I", "Rotation3J", "TorsionI", "TorsionJ",
                "AxialI", "AxialJ", "Shear2I", "Shear2J", "Shear3I", "Shear3J" },
                df.GetDeformations(memberName), "Initial Member Deformations of " + memberName)
        {
            Df = df;
            MemberName = memberName;
        }

        protected override void KeepTarget()
        {
            // The edited values must be stored under MemberName before Write runs, or the saved
            // file would lack them.
            Df.ReplaceOrAdd(MemberName, (Double12D)Target);
            Df.Write();
        }
    }
}
