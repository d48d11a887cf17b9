using System;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// The load steps an animation video records: first, last and step increment; Save hands
	/// them to the 3-D view, which records the video.
	/// </summary>
	public class FrmSaveVideoToFile : Form
	{
		private readonly Form FrmParent;
		private readonly NumericUpDown[] nudSteps = new NumericUpDown[3];

		/// <param name="parent">the window the recording reports to; null for this one</param>
		/// <param name="magFactor">the displacement magnification shown</param>
		public FrmSaveVideoToFile(Form parent, double magFactor)
		{
			FrmParent = parent;
			Text = "Save Video to File (Magnification " + magFactor + ")";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(280, 140);
			int maxStep = Math.Max(1, com.solvetix.CapView.Util.LoadCaseUtil.GetMaxLoadStep());
			string[] labels = { "First Load Step", "Last Load Step", "Step Increment" };
			int[] values = { 1, maxStep, 1 };
			for (int i = 0; i < 3; i++)
			{
				Label label = new Label();
				label.Text = labels[i];
				label.Location = new Point(10, 13 + 28 * i);
				label.Size = new Size(120, 20);
				nudSteps[i] = new NumericUpDown();
				nudSteps[i].Minimum = 1;
				nudSteps[i].Maximum = Math.Max(maxStep, 1);
				nudSteps[i].Value = values[i];
				nudSteps[i].Location = new Point(140, 10 + 28 * i);
				Controls.Add(label);
				Controls.Add(nudSteps[i]);
			}
			Button btnSave = new Button();
			btnSave.Text = "Save";
			btnSave.Location = new Point(114, 105);
			btnSave.Click += delegate (object s, EventArgs e)
			{
				DbScreen.DxDraw1.SaveVideoToFile((int)nudSteps[0].Value, (int)nudSteps[1].Value, (int)nudSteps[2].Value, FrmParent ?? this);
				DialogResult = DialogResult.OK;
			};
			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(195, 105);
			Controls.Add(btnSave);
			Controls.Add(btnCancel);
			CancelButton = btnCancel;
		}
	}
}
