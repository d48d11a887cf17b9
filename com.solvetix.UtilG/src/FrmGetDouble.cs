using System;
using System.Windows.Forms;
using com.solvetix.Objects;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Asks for one number. On OK the typed text is parsed into Data; text that is not a number
	/// is reported and keeps the dialogue open.
	/// </summary>
	public class FrmGetDouble : FrmInputBase
	{
		public double Data;
		private TextBox txtData;
		private Label lblNote;

		public FrmGetDouble(string message, double data) : this(message, data, null)
		{
		}

		/// <summary>
		/// note is shown under the input box, e.g. a recommended range.
		/// </summary>
		public FrmGetDouble(string message, double data, string note) : this(new TextBox(), new Label())
		{
			Data = data;
			lblMessage.Text = message;
			lblNote.Text = note;
			txtData.Text = ObjectUtil.ToDisplayString(data);
		}

		private FrmGetDouble(TextBox input, Label note) : base(input, note)
		{
			txtData = input;
			txtData.Width = 160;
			lblNote = note;
			btnOK.DialogResult = DialogResult.None;
			btnOK.Click += new EventHandler(btnOK_Click);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			double value;
			if (!Double.TryParse(txtData.Text.Trim(), out value))
			{
				MessageBox.Show(txtData.Text + " is not a valid number.", "Bad Input Data");
				return;
			}
			Data = value;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
