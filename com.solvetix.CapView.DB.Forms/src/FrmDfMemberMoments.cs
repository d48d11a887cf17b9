using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits the initial end moments and forces of a member; OK keeps them in the member moment
    /// file.
    /// </summary>
    public class FrmDfMemberMoments : FrmDfMemberValues
    {
        private DfMemberMoments Df;
        private string MemberName;

        public FrmDfMemberMoments(DfMemberMoments df, string memberName)
            : base(new string[] { "Moment2I", "Moment2J", "Moment3I", "Moment3J", "TorsionI", "TorsionJ",
                "AxialI", "AxialJ", "Shear2I", "Shear2J", "Shear3I", "Shear3J" },
                df.GetMoments(memberName), "Initial Member Moments of " + memberName)
        {
            Df = df;
            MemberName = memberName;
        }

        protected override void KeepTarget()
        {
            Df.ReplaceOrAdd(MemberName, (Double12D)Target);
            Df.Write();
        }
    }
}
