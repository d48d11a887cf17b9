/*
 * Builds a read-only text window that, while it is being constructed, reads the license for one
 * license ID from the web license server and shows it. The read is done by a BaseLicenseControl
 * made for the current Windows user, machine and CPU. ToText then formats a company license and an
 * individual license differently.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

#nullable disable
namespace com.solvetix.LicenseControl;

// Shows the license data that the web license server holds for a license ID (menu "View License").
public class FrmLicenseControl : Form
{
  private TextBox txtLicense = new TextBox();
  private Button btnClose = new Button();

  public FrmLicenseControl(
    string companyID,
    string licenseControlHttpFolder,
    string licenseControlHttpUserName,
    string licenseControlHttpPasscode)
  {
    this.Text = "License " + companyID;
    this.ClientSize = new Size(560, 320);
    this.txtLicense.Multiline = true;
    this.txtLicense.ReadOnly = true;
    this.txtLicense.ScrollBars = ScrollBars.Both;
    // The Fill text box is added before the Bottom button, so the button is docked first and the
    // text box fills the space that remains.
    this.txtLicense.Dock = DockStyle.Fill;
    this.btnClose.Text = "Close";
    this.btnClose.DialogResult = DialogResult.OK;
    this.btnClose.Dock = DockStyle.Bottom;
    this.Controls.Add((Control) this.txtLicense);
    this.Controls.Add((Control) this.btnClose);
    this.AcceptButton = (IButtonControl) this.btnClose;
    // The read runs inside the constructor, before the form is shown; a failed read puts a message
    // in the text box instead of throwing.
    BaseLicenseControl lc = new BaseLicenseControl(companyID, Environment.UserDomainName, Environment.MachineName, TimeAlarm.CpuInfo(), Environment.UserName, licenseControlHttpFolder, licenseControlHttpUserName, licenseControlHttpPasscode, 0);
    this.txtLicense.Text = lc.ReadData() ? FrmLicenseControl.ToText(lc) : "No license data can be read from the web license server for license ID " + companyID + ".";
  }

  /// <summary>
  /// LicenseType 1 is formatted as a company license with its user limits and the list of current
  /// users; any other value is treated as individual and uses IndividualUser.
  /// </summary>
  private static string ToText(BaseLicenseControl lc)
  {
    // The header line names the columns that PrintCurrentUsersInfo prints for each numbered user.
    if (lc.LicenseType == 1)
      return "Company license " + lc.CompanyID + "\r\nExpiration: " + lc.CompanyLicense.License.Expiration + "\r\nMaximum number of users: " + lc.CompanyLicense.MaxNoOfUsers.ToString() + "\r\nMaximum number of runs per user: " + lc.GetMaxNoOfRunsPerUser().ToString() + "\r\nMaximum number of offline days: " + lc.CompanyLicense.MaxNoOfOfflineDays.ToString() + "\r\n\r\nN: Company ID, Domain Name, Machine Name, Login Name, User Name, Offline Expiration\r\n" + lc.CurrentUsers.PrintCurrentUsersInfo();
    return "Individual license " + lc.CompanyID + "\r\nExpiration: " + lc.IndividualUser.License.Expiration + "\r\nMaximum number of runs per user: " + lc.GetMaxNoOfRunsPerUser().ToString() + "\r\nUser: " + lc.IndividualUser.UserLc.PrintUserInfo();
  }
}
