/*
 * Shows the view's keyboard and mouse bindings as fixed text in a read-only text box that fills
 * the whole form, so the list grows and shrinks with the window.
 */
using System.Drawing;
using System.Windows.Forms;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// The keys of the view of the model.
	/// </summary>
	public class FrmHelp : com.solvetix.UtilG.FrmCapBase
	{
		public FrmHelp()
		{
			Text = "View Keys";
			ClientSize = new Size(420, 260);
			TextBox txt = new TextBox();
			txt.Multiline = true;
			txt.ReadOnly = true;
			txt.Dock = DockStyle.Fill;
			// A monospaced font keeps the padded key column lined up with the descriptions beside
			// it.
			txt.Font = new Font("Courier New", 9);
			txt.Text = "Arrows             move the view\r\n"
				+ "Ctrl+Arrows        rotate the view\r\n"
				+ "Ctrl+NumPad 2/8    rotate about the screen X axis\r\n"
				+ "Mouse wheel        zoom at the mouse\r\n"
				+ "Alt+S              save the current view\r\n"
				+ "M                  3D rendering settings (3D view)\r\n"
				+ "+ / -              move the eye forward / back (perspective)\r\n"
				+ "NumPad 4/6, 8/2, 7/9  turn the eye (perspective)\r\n"
				+ "H or F3            this help";
			Controls.Add(txt);
		}
	}
}
