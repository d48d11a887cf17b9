/*
 * A fixed-size dialog telling the user the chosen option is not available, with a single OK button
 * that closes it and is also triggered by Enter.
 */
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Tells the user that the chosen option is not available in this version.
	/// </summary>
	public class FrmToBeImplemented : FrmCapBase
	{
		public FrmToBeImplemented(Form parent) : base(parent)
		{
			Text = "CapView";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 90);

			Label label = new Label();
			label.Text = "This option is to be implemented.";
			label.Location = new Point(12, 15);
			label.Size = new Size(296, 30);
			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(233, 55);
			Controls.Add(label);
			Controls.Add(btnOK);
			AcceptButton = btnOK;
		}
	}
}
