/*
 * Builds a fixed-size dialog in code that shows the computer ID from TimeAlarm.MachineId and takes
 * a key, which Register passes to TimeAlarm.CreateFile for the configured file. An empty key, a
 * false result or an exception each show a message and leave the dialog open for another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

#nullable disable
namespace com.solvetix.LicenseControl;

/// <summary>
/// Local registration: shows the ID of this computer to send to SOLVETIX and writes the
/// registration key received for it into the security data file. It closes with Yes once the
/// key is written; whether the key is valid is checked by the caller.
/// </summary>
public class FrmTimeAlarmRegistration : Form
{
  private TextBox txtMachineId = new TextBox();
  private TextBox txtKey = new TextBox();
  /// <summary>
  /// Path handed to TimeAlarm when Register is pressed, and also shown in the message when the
  /// write fails.
  /// </summary>
  private string SecurityDataFile;

  public FrmTimeAlarmRegistration(string securityDataFile, string title)
  {
    this.SecurityDataFile = securityDataFile;
    this.Text = title;
    this.FormBorderStyle = FormBorderStyle.FixedDialog;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.StartPosition = FormStartPosition.CenterParent;
    this.ClientSize = new Size(460, 125);
    // Labels sit at y 15 and 45, three pixels below their text boxes at y 12 and 42, so the text
    // lines up.
    this.AddLabel("Computer ID", 15);
    this.AddLabel("Registration Key", 45);
    this.txtMachineId.ReadOnly = true;
    this.txtMachineId.Text = TimeAlarm.MachineId();
    this.txtMachineId.Location = new Point(120, 12);
    this.txtMachineId.Size = new Size(328, 20);
    this.txtKey.Location = new Point(120, 42);
    this.txtKey.Size = new Size(328, 20);
    Button btnRegister = new Button();
    btnRegister.Text = "Register";
    btnRegister.Location = new Point(292, 88);
    btnRegister.Click += new EventHandler(this.btnRegister_Click);
    Button btnCancel = new Button();
    btnCancel.Text = "Cancel";
    btnCancel.DialogResult = DialogResult.Cancel;
    btnCancel.Location = new Point(373, 88);
    this.Controls.Add((Control) this.txtMachineId);
    this.Controls.Add((Control) this.txtKey);
    this.Controls.Add((Control) btnRegister);
    this.Controls.Add((Control) btnCancel);
    // Enter presses Register; Escape presses Cancel, which closes the dialog with Cancel through
    // its DialogResult.
    this.AcceptButton = (IButtonControl) btnRegister;
    this.CancelButton = (IButtonControl) btnCancel;
  }

  private void AddLabel(string text, int y)
  {
    Label label = new Label();
    label.Text = text;
    label.Location = new Point(12, y);
    label.Size = new Size(105, 20);
    this.Controls.Add((Control) label);
  }

  private void btnRegister_Click(object sender, EventArgs e)
  {
    // The key is trimmed, so a key made only of spaces counts as empty and nothing is written.
    string key = this.txtKey.Text.Trim();
    if (key.Length == 0)
    {
      MessageBox.Show("Enter the registration key you received for this computer ID.");
      return;
    }
    try
    {
      // A new TimeAlarm is made for each attempt. A false return and an exception lead to
      // different messages, and neither one closes the dialog.
      if (!new TimeAlarm(this.SecurityDataFile).CreateFile(key))
      {
        MessageBox.Show("The registration data cannot be written to " + this.SecurityDataFile + ".");
        return;
      }
    }
    catch (Exception ex)
    {
      MessageBox.Show("The registration key is not valid: " + ex.Message);
      return;
    }
    // Setting DialogResult on a modal form closes it, so Yes is returned only after CreateFile has
    // succeeded.
    this.DialogResult = DialogResult.Yes;
  }
}
