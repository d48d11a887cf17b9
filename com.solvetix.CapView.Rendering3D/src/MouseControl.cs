/*
 * Maps the button of a mouse event to a code: 1 for left, 2 for right, else 0.
 */
using System.Windows.Forms ;

namespace com.solvetix.CapView.Rendering3D
{
	/// <summary>
	/// Summary description for MouseControl.
	/// </summary>
	public class MouseControl
	{
		public static int GetMouseDownCode(MouseEventArgs e)
		{
			// This is an equality test, so combined buttons give 0.
			if (e.Button == MouseButtons.Left)
				return 1;
			else if (e.Button == MouseButtons.Right)
				return 2;
			else
				return 0;
		}
		public MouseControl()
		{
		}
	}
}
