/*
 * Builds a small window in code that downloads the text at a typed address and shows it read-only,
 * or shows the error message when the download fails.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

#nullable disable
namespace com.solvetix.LicenseControl;

/// <summary>
/// Reads the text of a web address and shows it.
/// </summary>
public class FrmGetWebContent : Form
{
  private TextBox txtAddress = new TextBox();
  private TextBox txtContent = new TextBox();

  public FrmGetWebContent()
  {
    this.Text = "Get Web Content";
    this.ClientSize = new Size(560, 340);
    this.txtAddress.Location = new Point(8, 8);
    this.txtAddress.Size = new Size(463, 20);
    // These anchors let the address box and the content box stretch with the window while the
    // button stays at the right edge.
    this.txtAddress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    Button btnGet = new Button();
    btnGet.Text = "Get";
    btnGet.Location = new Point(477, 6);
    btnGet.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    btnGet.Click += new EventHandler(this.btnGet_Click);
    this.txtContent.Multiline = true;
    this.txtContent.ReadOnly = true;
    this.txtContent.ScrollBars = ScrollBars.Both;
    this.txtContent.Location = new Point(8, 36);
    this.txtContent.Size = new Size(544, 296);
    this.txtContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    this.Controls.Add((Control) this.txtAddress);
    this.Controls.Add((Control) btnGet);
    this.Controls.Add((Control) this.txtContent);
    // Pressing Enter in the address box runs Get.
    this.AcceptButton = (IButtonControl) btnGet;
  }

  private void btnGet_Click(object sender, EventArgs e)
  {
    try
    {
      // The address is trimmed before use. Any exception, such as a malformed address or a network
      // error, is caught and its message shown in place of the content, so nothing is thrown to
      // the caller.
      using (WebClient client = new WebClient())
        this.txtContent.Text = client.DownloadString(this.txtAddress.Text.Trim());
    }
    catch (Exception ex)
    {
      this.txtContent.Text = "The content of " + this.txtAddress.Text + " cannot be read: " + ex.Message;
    }
  }
}
