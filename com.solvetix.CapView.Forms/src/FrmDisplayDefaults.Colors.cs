using System.Windows.Forms;

using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
  public partial class FrmDisplayDefaults : FrmCapBase
  {
    /// <summary>
    /// Lets the user pick a colour for a colour button; the choice becomes the button's
    /// BackColor, and a cancelled dialog leaves it as it was.
    /// </summary>
    private void SetColor(Button btn) {
      ColorDialog dialog = new ColorDialog();
      dialog.Color = btn.BackColor;
      if (DialogResult.OK.Equals(dialog.ShowDialog(this))) {
        btn.BackColor = dialog.Color;
      }
    }
  }
}
