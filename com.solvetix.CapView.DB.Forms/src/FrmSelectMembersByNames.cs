using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Selects the members named in a list of names.
    /// </summary>
    public class FrmSelectMembersByNames : FrmSelectByNames
    {
        public FrmSelectMembersByNames()
        {
            SetLabel("Member");
        }

        protected override DbEntityListHasName GetDb()
        {
            return DbScreen.GenericMember;
        }
    }
}
