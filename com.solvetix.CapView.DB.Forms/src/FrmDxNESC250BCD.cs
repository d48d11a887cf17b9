using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Forms;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits NESC 250B/C/D load name of the load list dx (FrmNESC250BCD); OK keeps the edits in
    /// the record of the list.
    /// </summary>
    public class FrmDxNESC250BCD : FrmNESC250BCD
    {
        public FrmDxNESC250BCD(DxNESC250BCD dx, string name, bool isNew) : base((xNESC250BCD)dx.List[name])
        {
            if (isNew)
                Text = "New " + Text;
        }
    }
}
