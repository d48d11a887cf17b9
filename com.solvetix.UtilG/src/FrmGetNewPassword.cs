using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Asks for the current password and a new one typed twice; the caller reads txtNew2 after
	/// GetAndVerifyPasscode returns true.
	/// </summary>
	public class FrmGetNewPassword : FrmInputBase
	{
		private TextBox txtOld;
		private TextBox txtNew1;
		public TextBox txtNew2;

		public FrmGetNewPassword() : this(new Panel())
		{
		}

		private FrmGetNewPassword(Panel fields) : base(fields, null)
		{
			fields.Size = new Size(360, 84);
			txtOld = AddField(fields, 0, "Current Password:");
			txtNew1 = AddField(fields, 1, "New Password:");
			txtNew2 = AddField(fields, 2, "Confirm New Password:");
			btnOK.Top = btnCancel.Top = fields.Bottom + 12;
			ClientSize = new Size(ClientSize.Width, btnOK.Bottom + 9);
			lblMessage.Text = "Type the current password, then the new one twice.";
			Text = "Reset Password";
			StartPosition = FormStartPosition.CenterScreen;
		}

		private static TextBox AddField(Panel fields, int row, string label)
		{
			Label lbl = new Label();
			lbl.Text = label;
			lbl.Location = new Point(0, row * 28 + 3);
			lbl.Size = new Size(140, 20);
			TextBox txt = new TextBox();
			txt.PasswordChar = '*';
			txt.Location = new Point(140, row * 28);
			txt.Size = new Size(200, 20);
			txt.TabIndex = row;
			fields.Controls.Add(lbl);
			fields.Controls.Add(txt);
			return txt;
		}

		/// <summary>
		/// Shows the dialogue until the current password equals passCode and the two new entries
		/// are the same and not empty, at most maxTries times. False when every try failed or the
		/// dialogue was cancelled.
		/// </summary>
		public bool GetAndVerifyPasscode(string passCode, int maxTries)
		{
			for (int i = 0; i < maxTries; i++)
			{
				txtOld.Text = "";
				if (ShowDialog() != DialogResult.OK) return false;
				if (txtOld.Text != passCode)
					MessageBox.Show("The current password is not correct.", Text);
				else if (txtNew1.Text.Length == 0 || txtNew1.Text != txtNew2.Text)
					MessageBox.Show("The new password is empty or typed differently the second time.", Text);
				else
					return true;
			}
			return false;
		}
	}
}
