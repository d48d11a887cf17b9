/*
 * Fills a combo and three boxes from the IntDouble3D passed in and, on OK, writes the checked
 * values back into that same object, which the caller still holds; Cancel leaves it unchanged. An
 * incoming Type of 1 shows as percentage and any other value as amount, so OK writes back either 0
 * or 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.Objects;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Reads the section loss applied to angle members: whether the values are amounts lost or
	/// percentages of the section sizes, and the loss of the thickness, the depth and the width
	/// (lossData.Type 0 or 1 and lossData.Data X, Y, Z).
	/// </summary>
	public class FrmGetEdgeAndThicknessLoss : Form
	{
		private readonly IntDouble3D LossData;
		private readonly ComboBox cmbType = new ComboBox();
		private readonly TextBox[] txtLoss = new TextBox[3];

		public FrmGetEdgeAndThicknessLoss(IntDouble3D lossData)
		{
			LossData = lossData;
			Text = "Section Loss";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(300, 170);
			cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbType.Items.AddRange(new object[] { "Amount Lost (Database Units)", "Percentage of Section Sizes" });
			cmbType.SelectedIndex = lossData.Type == 1 ? 1 : 0;
			cmbType.Location = new Point(110, 10);
			cmbType.Width = 180;
			Controls.Add(cmbType);
			AddLabel("Loss Given as", 13);
			string[] labels = { "Thickness", "Depth", "Width" };
			double[] values = { lossData.Data.X, lossData.Data.Y, lossData.Data.Z };
			// Rows are 28 pixels apart, and each label sits 3 pixels below its box so the texts
			// line up.
			for (int i = 0; i < 3; i++)
			{
				AddLabel(labels[i], 43 + 28 * i);
				txtLoss[i] = new TextBox();
				txtLoss[i].Location = new Point(110, 40 + 28 * i);
				txtLoss[i].Width = 180;
				// ToString uses the current culture, the same as the TryParse on OK.
				txtLoss[i].Text = values[i].ToString();
				Controls.Add(txtLoss[i]);
			}
			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.Location = new Point(134, 135);
			btnOK.Click += btnOK_Click;
			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(215, 135);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		private void AddLabel(string text, int y)
		{
			Label label = new Label();
			label.Text = text;
			label.Location = new Point(10, y);
			label.Size = new Size(95, 20);
			Controls.Add(label);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			double[] values = new double[3];
			for (int i = 0; i < 3; i++)
			{
				// All three values are checked before anything is written, so one bad value leaves
				// LossData as it was. Negative values are refused, but no upper bound is checked,
				// so a percentage above 100 is accepted.
				if (!double.TryParse(txtLoss[i].Text, out values[i]) || values[i] < 0)
				{
					MessageBox.Show("The losses must be numbers not less than zero.", "Data Error");
					return;
				}
			}
			// SelectedIndex is 0 for amounts and 1 for percentages, matching the Type values.
			LossData.Type = cmbType.SelectedIndex;
			LossData.Data = new Double3D(values[0], values[1], values[2]);
			// Setting DialogResult closes the modal dialog.
			DialogResult = DialogResult.OK;
		}
	}
}
