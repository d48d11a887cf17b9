/*
 * Use License ID stores the typed ID in the user properties, saves them at once and closes with
 * Yes. Register this Computer runs the registration dialog on the user security data file and
 * points the LicenseHolders passed in at that file. If the file then validates, it clears the
 * stored ID and closes with Yes; otherwise the dialog stays open. Exit closes with No.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.LicenseControl;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Asked for when no valid licence is found: the licence ID assigned to the company (checked
	/// with the licence server on the next attempt), or a local registration key. Closes with Yes
	/// when there is something new to check; the caller checks it.
	/// </summary>
	public class FrmLicenseRegistration : Form
	{
		private readonly LicenseHolders LicHolder;
		private readonly TextBox txtLicenseID = new TextBox();

		public FrmLicenseRegistration(LicenseHolders licHolder)
		{
			LicHolder = licHolder;
			Text = "CapView License Registration";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(430, 130);

			Label label = new Label();
			label.Text = "No valid license is found. Enter the license ID assigned to your company, or register this computer with a registration key.";
			label.Location = new Point(12, 8);
			label.Size = new Size(406, 32);
			Label lblID = new Label();
			lblID.Text = "License ID";
			lblID.Location = new Point(12, 52);
			lblID.Size = new Size(70, 20);
			txtLicenseID.Location = new Point(85, 49);
			txtLicenseID.Size = new Size(333, 20);
			// Prefilled with the ID saved by an earlier attempt, if any.
			txtLicenseID.Text = GS.UserProp.GetString(CapPropList.ASSIGNED_LICENSE_ID);
			Controls.Add(label);
			Controls.Add(lblID);
			Controls.Add(txtLicenseID);

			Button btnOK = AddButton("Use License ID", new Point(12, 92), 110, btnOK_Click);
			AddButton("Register this Computer...", new Point(128, 92), 160, btnLocal_Click);
			Button btnExit = AddButton("Exit", new Point(343, 92), 75, null);
			// Exit is also the cancel button, so Esc gives No as well.
			btnExit.DialogResult = DialogResult.No;
			AcceptButton = btnOK;
			CancelButton = btnExit;
		}

		private Button AddButton(string text, Point location, int width, EventHandler click)
		{
			Button btn = new Button();
			btn.Text = text;
			btn.Location = location;
			btn.Width = width;
			if (click != null) btn.Click += click;
			Controls.Add(btn);
			return btn;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string id = txtLicenseID.Text.Trim();
			// An empty ID is refused and nothing is stored.
			if (id.Length == 0)
			{
				MessageBox.Show("Enter the license ID assigned to your company.");
				return;
			}
			// Saved to the user properties before closing, so the ID is kept for later starts.
			GS.UserProp.Put(CapPropList.ASSIGNED_LICENSE_ID, id);
			DbStatic.SaveUserProperties();
			DialogResult = DialogResult.Yes;
		}

		private void btnLocal_Click(object sender, EventArgs e)
		{
			string file = ProgramUtil.UserSecurityDataFile;
			// Any answer but Yes from the registration dialog leaves this dialog open and the
			// holder unchanged.
			if (!DialogResult.Yes.Equals(new FrmTimeAlarmRegistration(file, "User Registration").ShowDialog(this))) return;
			// The holder points at the file before validation and keeps pointing at it when
			// validation fails.
			LicHolder.SecurityDataFile = file;
			if (LicHolder.IsValidForLocalLicense(file, false))
			{
				// The stored licence ID is cleared and the properties saved at once.
				GS.UserProp.Put(CapPropList.ASSIGNED_LICENSE_ID, null);
				DbStatic.SaveUserProperties();
				DialogResult = DialogResult.Yes;
			}
			else
			{
				MessageBox.Show("Registration data are not valid.");
			}
		}
	}
}
