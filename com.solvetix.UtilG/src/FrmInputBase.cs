using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Layout shared by the one-value input dialogues: a message, the input control, an optional
	/// note under it, and OK and Cancel buttons. OK closes with OK unless a subclass takes its
	/// Click over (btnOK.DialogResult = None).
	/// </summary>
	public class FrmInputBase : FrmCapBase
	{
		protected Label lblMessage;
		protected Button btnOK;
		protected Button btnCancel;

		protected FrmInputBase(Control input, Control note)
		{
			lblMessage = new Label();
			btnOK = new Button();
			btnCancel = new Button();
			SuspendLayout();
			lblMessage.Location = new Point(12, 9);
			lblMessage.Size = new Size(360, 32);
			input.Location = new Point(12, 44);
			input.TabIndex = 0;
			int y = 44 + input.Height + 12;
			Controls.Add(lblMessage);
			Controls.Add(input);
			if (note != null)
			{
				note.Location = new Point(12, y - 6);
				note.Size = new Size(360, 44);
				Controls.Add(note);
				y += 44;
			}
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(12, y);
			btnOK.Size = new Size(75, 23);
			btnOK.TabIndex = 1;
			btnOK.Text = "&OK";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(297, y);
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "&Cancel";
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(384, y + 32);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Input Data";
			ResumeLayout(false);
		}
	}
}
