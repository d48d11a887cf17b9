/*
 * Shows the SCF settings held in a FileFatigueSCF and writes the edited values back to that object
 * only when OK is pressed. Cancel closes the dialog without calling any setter, so the
 * configuration stays as it was. The caller must save the file after an OK result.
 */
using System;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// Asks for the SCF generation settings (load step range, joint classification, SCF option)
	/// and puts them into the given configuration on OK; the caller saves it.
	/// </summary>
	public class FrmGenerateScfData : Form
	{
		FileFatigueSCF ScfConfiguration;
		private NumericUpDown nudFirstLS;
		private NumericUpDown nudLastLS;
		private ComboBox cmbClassification;
		private ComboBox cmbOption;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Button btnOK;
		private Button btnCancel;

		public FrmGenerateScfData(FileFatigueSCF scfConfiguration, string lcFolderName)
		{
			InitializeComponent();
			ScfConfiguration = scfConfiguration;
			if (lcFolderName != null)
			{
				// When a folder is given, the title gets only the last part of its path appended.
				Text += " for " + FileUtil.GetLastPortionName(lcFolderName);
			}
			// Stored step values below -1 are raised to -1, because setting a NumericUpDown Value
			// below its Minimum of -1 throws ArgumentOutOfRangeException.
			nudFirstLS.Value = Math.Max(-1, scfConfiguration.GetFirstLoadStep());
			nudLastLS.Value = Math.Max(-1, scfConfiguration.GetLastLoadStep());
			// The stored code is clamped to a valid list index: 7 with four items gives 3, and -1
			// gives 0.
			cmbClassification.SelectedIndex = Math.Min(Math.Max(0, scfConfiguration.GetJointClassificationOverride()), cmbClassification.Items.Count - 1);
			cmbOption.SelectedIndex = Math.Min(Math.Max(0, scfConfiguration.GetCalculationOption()), cmbOption.Items.Count - 1);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			ScfConfiguration.SetFirstLoadStep((int)nudFirstLS.Value);
			ScfConfiguration.SetLastLoadStep((int)nudLastLS.Value);
			// The selected index is stored as the code itself, so the order of the combo box items
			// fixes the meaning of each stored value.
			ScfConfiguration.SetJointClassificationOverride(cmbClassification.SelectedIndex);
			ScfConfiguration.SetCalculationOption(cmbOption.SelectedIndex);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.nudFirstLS = new NumericUpDown();
			this.nudLastLS = new NumericUpDown();
			this.cmbClassification = new ComboBox();
			this.cmbOption = new ComboBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.nudFirstLS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLastLS)).BeginInit();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Size = new System.Drawing.Size(200, 20);
			this.label1.Text = "First Load Step (-1: first dynamic step)";
			this.nudFirstLS.Location = new System.Drawing.Point(220, 12);
			this.nudFirstLS.Minimum = -1;
			this.nudFirstLS.Maximum = 1000000;
			this.nudFirstLS.Size = new System.Drawing.Size(90, 20);
			this.label2.Location = new System.Drawing.Point(12, 42);
			this.label2.Size = new System.Drawing.Size(200, 20);
			this.label2.Text = "Last Load Step (-1: last step)";
			this.nudLastLS.Location = new System.Drawing.Point(220, 39);
			this.nudLastLS.Minimum = -1;
			this.nudLastLS.Maximum = 1000000;
			this.nudLastLS.Size = new System.Drawing.Size(90, 20);
			this.label3.Location = new System.Drawing.Point(12, 69);
			this.label3.Size = new System.Drawing.Size(200, 20);
			this.label3.Text = "Joint Classification";
			this.cmbClassification.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbClassification.Items.AddRange(new object[] { "As Given for Each Joint", "Based on Load Path Only",
				"Based on Geometry Only", "Use the Current Display Percentage Values" });
			this.cmbClassification.Location = new System.Drawing.Point(12, 89);
			this.cmbClassification.Size = new System.Drawing.Size(298, 21);
			this.label4.Location = new System.Drawing.Point(12, 118);
			this.label4.Size = new System.Drawing.Size(200, 20);
			this.label4.Text = "SCF Calculation";
			this.cmbOption.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbOption.Items.AddRange(new object[] { "Maximum over the Load Steps", "At the Maximum Stress State in the Fatigue Run",
				"At Each Load Step (not yet available)" });
			this.cmbOption.Location = new System.Drawing.Point(12, 138);
			this.cmbOption.Size = new System.Drawing.Size(298, 21);
			this.btnOK.Location = new System.Drawing.Point(154, 172);
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(235, 172);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(322, 207);
			this.Controls.AddRange(new Control[] { this.label1, this.nudFirstLS, this.label2, this.nudLastLS, this.label3,
				this.cmbClassification, this.label4, this.cmbOption, this.btnOK, this.btnCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Generate SCF Data";
			((System.ComponentModel.ISupportInitialize)(this.nudFirstLS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLastLS)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
