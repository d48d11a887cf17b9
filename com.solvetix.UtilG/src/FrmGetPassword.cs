using System;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Asks for a password with the characters hidden; GetAndVerifyPasscode checks it against the
	/// expected one.
	/// </summary>
	public class FrmGetPassword : FrmInputBase
	{
		private TextBox txtPassword;

		public FrmGetPassword(string title) : this(new TextBox())
		{
			lblMessage.Text = "Password:";
			Text = title == null ? "Password" : title;
		}

		private FrmGetPassword(TextBox input) : base(input, null)
		{
			txtPassword = input;
			txtPassword.PasswordChar = '*';
			txtPassword.Width = 200;
			StartPosition = FormStartPosition.CenterScreen;
		}

		/// <summary>
		/// Shows the dialogue until the typed password equals passCode, at most maxTries times.
		/// False when every try was wrong or the dialogue was cancelled.
		/// </summary>
		public bool GetAndVerifyPasscode(string passCode, int maxTries)
		{
			for (int i = 0; i < maxTries; i++)
			{
				txtPassword.Text = "";
				if (ShowDialog() != DialogResult.OK) return false;
				if (txtPassword.Text == passCode) return true;
				MessageBox.Show("The password is not correct.", Text);
			}
			return false;
		}
	}
}
