using System;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Asks for one line of text; the caller reads TextBox.Text after OK.
	/// </summary>
	public class FrmGetString : FrmInputBase
	{
		public TextBox TextBox;

		public FrmGetString(string message) : this(message, null)
		{
		}

		public FrmGetString(string message, string text) : this(new TextBox())
		{
			lblMessage.Text = message;
			TextBox.Text = text;
		}

		private FrmGetString(TextBox input) : base(input, null)
		{
			TextBox = input;
			TextBox.Width = 360;
		}
	}
}
