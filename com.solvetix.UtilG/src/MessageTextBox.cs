using System.Windows.Forms;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Modeless window with a long message, e.g. a list of names; it shows itself when built,
	/// next to parent when one is given.
	/// </summary>
	public class MessageTextBox : FrmTextBoxMessageOnly
	{
		public MessageTextBox(string message, string title) : this(message, title, null)
		{
		}

		public MessageTextBox(string message, string title, Form parent) : base(message, title)
		{
			ShowAt(parent);
		}
	}
}
