using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Base of the dialogues opened from the main window. ShowAt places the dialogue at a corner of
	/// its parent and shows it modeless; ShowDialogAt does the same modally; Reshow brings back one
	/// that is already open.
	/// </summary>
	public class FrmCapBase : Form
	{
		/// <summary>
		/// The window the dialogue was opened from; null when none was given.
		/// </summary>
		public Form FrmParent;

		public FrmCapBase()
		{
		}

		public FrmCapBase(Form parent)
		{
			FrmParent = parent;
		}

		/// <summary>
		/// Shows the dialogue modeless at the top-right corner of the parent.
		/// </summary>
		public virtual void ShowAt(Form frmParent)
		{
			ShowAt(1, frmParent);
		}

		public virtual void ShowAt()
		{
			ShowAt(FrmParent);
		}

		/// <summary>
		/// location: 0 top-left, 1 top-right, 2 bottom-left, 3 bottom-right corner of the parent;
		/// a negative value keeps the position the dialogue already has.
		/// </summary>
		public void ShowAt(int location, Form frmParent)
		{
			if (frmParent != null) FrmParent = frmParent;
			PlaceAt(location, FrmParent);
			Show();
			Activate();
		}

		/// <summary>
		/// Shows the dialogue modeless at a screen location, such as one saved in an earlier session.
		/// </summary>
		public void ShowAt(Point location)
		{
			StartPosition = FormStartPosition.Manual;
			Location = location;
			Show();
			Activate();
		}

		public DialogResult ShowDialogAt(Form frmParent)
		{
			if (frmParent != null) FrmParent = frmParent;
			PlaceAt(1, FrmParent);
			if (FrmParent == null || FrmParent.IsDisposed || !FrmParent.Visible)
				return ShowDialog();
			return ShowDialog(FrmParent);
		}

		public DialogResult ShowDialogAt()
		{
			return ShowDialogAt(FrmParent);
		}

		/// <summary>
		/// Brings an open dialogue back to the front, restoring it when minimized.
		/// </summary>
		public virtual void Reshow()
		{
			if (WindowState == FormWindowState.Minimized)
				WindowState = FormWindowState.Normal;
			Show();
			BringToFront();
			Activate();
		}

		private void PlaceAt(int location, Form frmParent)
		{
			if (location < 0) return;
			Rectangle area = (frmParent != null && !frmParent.IsDisposed)
				? frmParent.Bounds : Screen.PrimaryScreen.WorkingArea;
			int x = (location == 1 || location == 3) ? area.Right - Width : area.Left;
			int y = (location == 2 || location == 3) ? area.Bottom - Height : area.Top;
			StartPosition = FormStartPosition.Manual;
			Location = new Point(Math.Max(x, area.Left), Math.Max(y, area.Top));
		}
	}
}
