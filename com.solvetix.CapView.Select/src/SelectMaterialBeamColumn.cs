/*
 * Provides a material selection panel for beam-column values, with a stiffness check box and a
 * strength check box that each control an Edit Data button opening a modal dialog on MatScreen.
 * Init and the CheckedChanged handlers keep each button enabled only while its box is checked.
 * CompareParametersIn tests whether a material already matches the screen's Bc values for the
 * checked groups, and SetParameters copies the differing values into the material. Both apply one
 * rule: a screen value counts only when it is zero or more and is not equal to the material's
 * value under EqualUnderDisplay.
 */
namespace com.solvetix.CapView.Select
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using com.solvetix.Objects;
	using com.solvetix.CapView.Objects;
	using com.solvetix.CapView.DB.Objects;

	/// <summary>
	/// Summary description for SelectMaterialBeamColumn.
	/// </summary>
	public class SelectMaterialBeamColumn : SelectMaterial
	{
		/// <summary>
		/// Each check box decides whether its group of Bc values takes part in comparing and
		/// copying, and the Edit Data button beside it is enabled only while that box is checked.
		/// </summary>
		private System.Windows.Forms.CheckBox chkStiffness;
		private System.Windows.Forms.Button btnStrength;
		private System.Windows.Forms.CheckBox chkStrength;
		private System.Windows.Forms.Button btnStiffness;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Returns the group box caption set in InitializeComponent, "Beam-Column Properties".
		/// </summary>
		public override string GrpName()
		{
			return this.grp.Text;
		}

		public SelectMaterialBeamColumn()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.chkStiffness = new System.Windows.Forms.CheckBox();
			this.btnStiffness = new System.Windows.Forms.Button();
			this.btnStrength = new System.Windows.Forms.Button();
			this.chkStrength = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label1);
			this.grp.Controls.Add(this.btnStrength);
			this.grp.Controls.Add(this.chkStrength);
			this.grp.Controls.Add(this.btnStiffness);
			this.grp.Controls.Add(this.chkStiffness);
			this.grp.Size = new System.Drawing.Size(291, 135);
			this.grp.Text = "Beam-Column Properties";
			// 
			// chkStiffness
			// 
			this.chkStiffness.AutoSize = true;
			this.chkStiffness.Location = new System.Drawing.Point(18, 62);
			this.chkStiffness.Name = "chkStiffness";
			this.chkStiffness.Size = new System.Drawing.Size(116, 17);
			this.chkStiffness.TabIndex = 76;
			this.chkStiffness.Text = "Stiffness Properties";
			this.chkStiffness.UseVisualStyleBackColor = true;
			this.chkStiffness.CheckedChanged += new System.EventHandler(this.chkStiffness_CheckedChanged);
			// 
			// btnStiffness
			// 
			this.btnStiffness.Location = new System.Drawing.Point(171, 62);
			this.btnStiffness.Name = "btnStiffness";
			this.btnStiffness.Size = new System.Drawing.Size(97, 21);
			this.btnStiffness.TabIndex = 77;
			this.btnStiffness.Text = "Edit Data";
			this.btnStiffness.UseVisualStyleBackColor = true;
			this.btnStiffness.Click += new System.EventHandler(this.btnStiffness_Click);
			// 
			// btnStrength
			// 
			this.btnStrength.Location = new System.Drawing.Point(171, 95);
			this.btnStrength.Name = "btnStrength";
			this.btnStrength.Size = new System.Drawing.Size(97, 22);
			this.btnStrength.TabIndex = 79;
			this.btnStrength.Text = "Edit Data";
			this.btnStrength.UseVisualStyleBackColor = true;
			this.btnStrength.Click += new System.EventHandler(this.btnStrength_Click);
			// 
			// chkStrength
			// 
			this.chkStrength.AutoSize = true;
			this.chkStrength.Location = new System.Drawing.Point(18, 95);
			this.chkStrength.Name = "chkStrength";
			this.chkStrength.Size = new System.Drawing.Size(116, 17);
			this.chkStrength.TabIndex = 78;
			this.chkStrength.Text = "Strength Properties";
			this.chkStrength.UseVisualStyleBackColor = true;
			this.chkStrength.CheckedChanged += new System.EventHandler(this.chkStrength_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 30);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 13);
			this.label1.TabIndex = 80;
			this.label1.Text = "Applicable";
			// 
			// SelectMaterialBeamColumn
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(291, 135);
			this.Name = "SelectMaterialBeamColumn";
			this.Text = "Material Beam-Column Properties";
			this.Load += new System.EventHandler(this.SelectMaterialBeamColumn_Load);
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Syncs both Edit Data buttons with their boxes before base.Init runs. The boxes start
		/// unchecked, so CheckedChanged never fires for that state, and without this call both
		/// buttons would keep their default enabled state.
		/// </summary>
		public override void Init()
		{
			SetStiffnessAttributes();
			SetStrengthAttributes();
			base.Init();
		}

		private void SelectMaterialBeamColumn_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// This panel can change materials, but only with absolute values; CanRelativeChange below
		/// refuses relative changes.
		/// </summary>
		public override bool CanChange()
		{
			return true;
		}

		public override bool CanRelativeChange()
		{
			return false;
		}

		/// <summary>
		/// Writes nothing into target and always reports success; this panel's values are written
		/// into materials by SetParameters.
		/// </summary>
		public override bool SetParametersIn(DrGenericMaterial target)
		{
			return true;
		}

		/// <summary>
		/// Returns true only when every checked group matches, first the twelve rigidity values
		/// under stiffness and then the nine ratio values under strength. Each check runs only
		/// while same is still true, so the first difference ends the comparison. Example: with
		/// stiffness checked, a screen ARigidity.First of -1 is ignored, but 7 against a material's
		/// 5 makes same false and skips every later field.
		/// </summary>
		public override bool CompareParametersIn(DrGenericMaterial target, DrGenericMaterial mat1)
		{
			bool same = true;

			if (this.chkStiffness.Checked)
			{
				if (IsNotSameIfComparisonIsNeeded(MatScreen.Bc.ARigidity.First, mat1.Bc.ARigidity.First)) same = false;
				if (same && IsNotSameIfComparisonIsNeeded(MatScreen.Bc.ARigidity.Second, mat1.Bc.ARigidity.Second)) same = false;
				if (same && IsNotSameIfComparisonIsNeeded(MatScreen.Bc.ARigidity.Third, mat1.Bc.ARigidity.Third)) same = false;
				if (same && IsNotSameIfComparisonIsNeeded(MatScreen.Bc.MyRigidity.First, mat1.Bc.MyRigidity.First)) same = false;
				if (same && IsNotSameIfComparisonIsNeeded(MatScreen.Bc.MyRigidity.Second, mat1.Bc.MyRigidity.Second)) same = false;
				if (same && IsNotSameIfComparisonIsNeeded(MatScreen.Bc.MyRigidity.Third, mat1.Bc.MyRigidity.Third)) same = false;
				if (same && IsNotSameIfComparisonIsNeeded(MatScreen.Bc.MzRigidity.First, mat1.Bc.MzRigidity.First)) same = false;
				if (same && IsNotSameIfComparisonIsNeeded(MatScreen.Bc.MzRigidity.Second, mat1.Bc.MzRigidity.Second)) same = false;
				if (same && IsNotSameIfComparisonIsNeeded(MatScreen.Bc.MzRigidity.Third, mat1.Bc.MzRigidity.Third)) same = false;
				if (same && IsNotSameIfComparisonIsNeeded(MatScreen.Bc.TRigidity.First, mat1.Bc.TRigidity.First)) same = false;
				if (same && IsNotSameIfComparisonIsNeeded(MatScreen.Bc.TRigidity.Second, mat1.Bc.TRigidity.Second)) same = false;
				if (same && IsNotSameIfComparisonIsNeeded(MatScreen.Bc.TRigidity.Third, mat1.Bc.TRigidity.Third)) same = false;
			}
			else if (!this.chkStrength.Checked)
			{
				// With neither box checked there is nothing to compare, so the material never
				// counts as a match.
				same = false;
			}

			// Strength values are compared only if the stiffness values all matched or stiffness
			// was unchecked; A has three ratio components, while My, Mz and T have two each.
			if (same && this.chkStrength.Checked)
			{
				if (IsNotSameIfComparisonIsNeeded(MatScreen.Bc.ARatio.First, mat1.Bc.ARatio.First)) same = false;
				if (same && IsNotSameIfComparisonIsNeeded(MatScreen.Bc.ARatio.Second, mat1.Bc.ARatio.Second)) same = false;
				if (same && IsNotSameIfComparisonIsNeeded(MatScreen.Bc.ARatio.Third, mat1.Bc.ARatio.Third)) same = false;
				if (same && IsNotSameIfComparisonIsNeeded(MatScreen.Bc.MyRatio.First, mat1.Bc.MyRatio.First)) same = false;
				if (same && IsNotSameIfComparisonIsNeeded(MatScreen.Bc.MyRatio.Second, mat1.Bc.MyRatio.Second)) same = false;
				if (same && IsNotSameIfComparisonIsNeeded(MatScreen.Bc.MzRatio.First, mat1.Bc.MzRatio.First)) same = false;
				if (same && IsNotSameIfComparisonIsNeeded(MatScreen.Bc.MzRatio.Second, mat1.Bc.MzRatio.Second)) same = false;
				if (same && IsNotSameIfComparisonIsNeeded(MatScreen.Bc.TRatio.First, mat1.Bc.TRatio.First)) same = false;
				if (same && IsNotSameIfComparisonIsNeeded(MatScreen.Bc.TRatio.Second, mat1.Bc.TRatio.Second)) same = false;
			}
			return same;
		}

		/// <summary>
		/// Copies each qualifying screen value into mat1.Bc and returns whether at least one was
		/// copied. Unlike the comparison, it visits every field of each checked group instead of
		/// stopping at the first difference. With neither box checked nothing is copied and the
		/// result is false.
		/// </summary>
		public override bool SetParameters(DrGenericMaterial from, DrGenericMaterial mat1, bool radAbsolute)
		{
			bool reset = false;

			if (this.chkStiffness.Checked)
			{
				if (IsResetNeeded(MatScreen.Bc.ARigidity.First, mat1.Bc.ARigidity.First)) { mat1.Bc.ARigidity.First = MatScreen.Bc.ARigidity.First; reset = true; }
				if (IsResetNeeded(MatScreen.Bc.ARigidity.Second, mat1.Bc.ARigidity.Second)) { mat1.Bc.ARigidity.Second = MatScreen.Bc.ARigidity.Second; reset = true; }
				if (IsResetNeeded(MatScreen.Bc.ARigidity.Third, mat1.Bc.ARigidity.Third)) { mat1.Bc.ARigidity.Third = MatScreen.Bc.ARigidity.Third; reset = true; }
				if (IsResetNeeded(MatScreen.Bc.MyRigidity.First, mat1.Bc.MyRigidity.First)) { mat1.Bc.MyRigidity.First = MatScreen.Bc.MyRigidity.First; reset = true; }
				if (IsResetNeeded(MatScreen.Bc.MyRigidity.Second, mat1.Bc.MyRigidity.Second)) { mat1.Bc.MyRigidity.Second = MatScreen.Bc.MyRigidity.Second; reset = true; }
				if (IsResetNeeded(MatScreen.Bc.MyRigidity.Third, mat1.Bc.MyRigidity.Third)) { mat1.Bc.MyRigidity.Third = MatScreen.Bc.MyRigidity.Third; reset = true; }
				if (IsResetNeeded(MatScreen.Bc.MzRigidity.First, mat1.Bc.MzRigidity.First)) { mat1.Bc.MzRigidity.First = MatScreen.Bc.MzRigidity.First; reset = true; }
				if (IsResetNeeded(MatScreen.Bc.MzRigidity.Second, mat1.Bc.MzRigidity.Second)) { mat1.Bc.MzRigidity.Second = MatScreen.Bc.MzRigidity.Second; reset = true; }
				if (IsResetNeeded(MatScreen.Bc.MzRigidity.Third, mat1.Bc.MzRigidity.Third)) { mat1.Bc.MzRigidity.Third = MatScreen.Bc.MzRigidity.Third; reset = true; }
				if (IsResetNeeded(MatScreen.Bc.TRigidity.First, mat1.Bc.TRigidity.First)) { mat1.Bc.TRigidity.First = MatScreen.Bc.TRigidity.First; reset = true; }
				if (IsResetNeeded(MatScreen.Bc.TRigidity.Second, mat1.Bc.TRigidity.Second)) { mat1.Bc.TRigidity.Second = MatScreen.Bc.TRigidity.Second; reset = true; }
				if (IsResetNeeded(MatScreen.Bc.TRigidity.Third, mat1.Bc.TRigidity.Third)) { mat1.Bc.TRigidity.Third = MatScreen.Bc.TRigidity.Third; reset = true; }
			}

			if (this.chkStrength.Checked)
			{
				if (IsResetNeeded(MatScreen.Bc.ARatio.First, mat1.Bc.ARatio.First)) { mat1.Bc.ARatio.First = MatScreen.Bc.ARatio.First; reset = true; }
				if (IsResetNeeded(MatScreen.Bc.ARatio.Second, mat1.Bc.ARatio.Second)) { mat1.Bc.ARatio.Second = MatScreen.Bc.ARatio.Second; reset = true; }
				if (IsResetNeeded(MatScreen.Bc.ARatio.Third, mat1.Bc.ARatio.Third)) { mat1.Bc.ARatio.Third = MatScreen.Bc.ARatio.Third; reset = true; }
				if (IsResetNeeded(MatScreen.Bc.MyRatio.First, mat1.Bc.MyRatio.First)) { mat1.Bc.MyRatio.First = MatScreen.Bc.MyRatio.First; reset = true; }
				if (IsResetNeeded(MatScreen.Bc.MyRatio.Second, mat1.Bc.MyRatio.Second)) { mat1.Bc.MyRatio.Second = MatScreen.Bc.MyRatio.Second; reset = true; }	
				if (IsResetNeeded(MatScreen.Bc.MzRatio.First, mat1.Bc.MzRatio.First)) { mat1.Bc.MzRatio.First = MatScreen.Bc.MzRatio.First; reset = true; }
				if (IsResetNeeded(MatScreen.Bc.MzRatio.Second, mat1.Bc.MzRatio.Second)) { mat1.Bc.MzRatio.Second = MatScreen.Bc.MzRatio.Second; reset = true; }	
				if (IsResetNeeded(MatScreen.Bc.TRatio.First, mat1.Bc.TRatio.First)) { mat1.Bc.TRatio.First = MatScreen.Bc.TRatio.First; reset = true; }
				if (IsResetNeeded(MatScreen.Bc.TRatio.Second, mat1.Bc.TRatio.Second)) { mat1.Bc.TRatio.Second = MatScreen.Bc.TRatio.Second; reset = true; }
			}
			return reset;
		}

		/// <summary>
		/// True when the screen value is zero or more and differs from the material's value under
		/// EqualUnderDisplay; negative or NaN screen values fail the first test and so never count
		/// as a difference.
		/// </summary>
		private bool IsNotSameIfComparisonIsNeeded(double dataNew, double dataOrig)
		{
			if (dataNew >= 0 && !dataNew.EqualUnderDisplay(dataOrig)) return true;
			return false;
		}

		/// <summary>
		/// Uses the same test as IsNotSameIfComparisonIsNeeded to decide whether SetParameters
		/// overwrites a field, so a negative screen value leaves the material's own value in place.
		/// </summary>
		private bool IsResetNeeded(double dataNew, double dataOrig)
		{
			if (dataNew >= 0 && !dataNew.EqualUnderDisplay(dataOrig)) return true;
			return false;
		}

		/// <summary>
		/// Opens the stiffness dialog modally on MatScreen, the object whose Bc values
		/// CompareParametersIn and SetParameters read.
		/// </summary>
		private void btnStiffness_Click(object sender, System.EventArgs e)
		{
			new FrmMaterialStiffnessSelection(MatScreen).ShowDialog();
		}

		/// <summary>
		/// Opens the strength dialog modally on the same MatScreen.
		/// </summary>
		private void btnStrength_Click(object sender, System.EventArgs e)
		{
			new FrmMaterialStrengthSelection(MatScreen).ShowDialog();
		}

		private void chkStiffness_CheckedChanged(object sender, System.EventArgs e)
		{
			SetStiffnessAttributes();
		}

		/// <summary>
		/// Enables the stiffness Edit Data button exactly when its box is checked.
		/// </summary>
		private void SetStiffnessAttributes()
		{
			if (this.chkStiffness.Checked)
			{
				this.btnStiffness.Enabled = true;
				return;
			}
			this.btnStiffness.Enabled = false;
		}

		private void chkStrength_CheckedChanged(object sender, System.EventArgs e)
		{
			SetStrengthAttributes();
		}

		/// <summary>
		/// Enables the strength Edit Data button exactly when its box is checked.
		/// </summary>
		private void SetStrengthAttributes()
		{
			if (this.chkStrength.Checked)
			{
				this.btnStrength.Enabled = true;
				return;
			}
			this.btnStrength.Enabled = false;
		}
	}
}
