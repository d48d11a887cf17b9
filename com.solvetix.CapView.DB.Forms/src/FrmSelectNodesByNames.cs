using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Selects the nodes named in a list of names.
    /// </summary>
    public class FrmSelectNodesByNames : FrmSelectByNames
    {
        public FrmSelectNodesByNames()
        {
            SetLabel("Node");
        }

        protected override DbEntityListHasName GetDb()
        {
            return DbScreen.Node;
        }
    }
}
