/*
 * Collects a load-case name, a buoyancy approach index and a "without Moment" flag, then passes
 * them to MemberBuoyancyLoad, either to generate the load (Apply) or only to display it (Display
 * Only). Both buttons first copy the controls into static fields through SetDataFromScreen. The
 * Load handler copies those fields back, so the last choices reappear each time the form is opened
 * during the same run.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Processing {
	public class FrmMemberBuoyancyLoad : FrmApplyCancel {
		public FrmMemberBuoyancyLoad() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private System.Windows.Forms.TextBox txtLcName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbApproach;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnDisplay;
		private System.Windows.Forms.CheckBox chkwoMoment;

		private System.ComponentModel.Container components = null;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMemberBuoyancyLoad));
			this.txtLcName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbApproach = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnDisplay = new System.Windows.Forms.Button();
			this.chkwoMoment = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(245, 223);
			this.btnCancel.Size = new System.Drawing.Size(96, 23);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(18, 223);
			this.btnApply.Size = new System.Drawing.Size(104, 23);
			// 
			// txtLcName
			// 
			this.txtLcName.Location = new System.Drawing.Point(200, 16);
			this.txtLcName.Name = "txtLcName";
			this.txtLcName.Size = new System.Drawing.Size(128, 20);
			this.txtLcName.TabIndex = 24;
			this.txtLcName.Text = "Buoyancy";
			this.txtLcName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 114);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(320, 71);
			this.label1.TabIndex = 25;
			this.label1.Text = resources.GetString("label1.Text");
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(128, 23);
			this.label2.TabIndex = 23;
			this.label2.Text = "New Load Case Name";
			// 
			// cmbApproach
			// 
			this.cmbApproach.Items.AddRange(new object[] {
            "Displaced Volume per BT specified in members",
            "Pressure Force per BT specified in members",
            "Ignore Intenal Fluid for buoyant members",
            "Refined Pressure Force for buoyant members"});
			this.cmbApproach.Location = new System.Drawing.Point(88, 48);
			this.cmbApproach.Name = "cmbApproach";
			this.cmbApproach.Size = new System.Drawing.Size(248, 21);
			this.cmbApproach.TabIndex = 26;
			this.cmbApproach.Text = "Use Displaced Volume Approach";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 16);
			this.label3.TabIndex = 27;
			this.label3.Text = "Approach:";
			// 
			// btnDisplay
			// 
			this.btnDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDisplay.Location = new System.Drawing.Point(127, 223);
			this.btnDisplay.Name = "btnDisplay";
			this.btnDisplay.Size = new System.Drawing.Size(100, 23);
			this.btnDisplay.TabIndex = 28;
			this.btnDisplay.Text = "Display Only";
			this.btnDisplay.UseVisualStyleBackColor = true;
			this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
			// 
			// chkwoMoment
			// 
			this.chkwoMoment.AutoSize = true;
			this.chkwoMoment.Location = new System.Drawing.Point(32, 83);
			this.chkwoMoment.Name = "chkwoMoment";
			this.chkwoMoment.Size = new System.Drawing.Size(101, 17);
			this.chkwoMoment.TabIndex = 29;
			this.chkwoMoment.Text = "without Moment";
			this.chkwoMoment.UseVisualStyleBackColor = true;
			// 
			// FrmMemberBuoyancyLoad
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(360, 261);
			this.Controls.Add(this.chkwoMoment);
			this.Controls.Add(this.btnDisplay);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbApproach);
			this.Controls.Add(this.txtLcName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Name = "FrmMemberBuoyancyLoad";
			this.Text = "Member Buoyancy Load Generation";
			this.Load += new System.EventHandler(this.FrmMemberBuoyancyLoad_Load);
			this.Controls.SetChildIndex(this.btnApply, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.txtLcName, 0);
			this.Controls.SetChildIndex(this.cmbApproach, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.btnDisplay, 0);
			this.Controls.SetChildIndex(this.chkwoMoment, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Static, so the name and approach index outlive each form instance; the default index 0
		/// selects the first list item on first open.
		/// </summary>
		static private string LcName = "Buoyancy";
		static private int approach = 0;
		/// <summary>
		/// Closes with OK only when Process returns true; on false the form stays open so the
		/// inputs can be changed, and any exception is shown with its full text.
		/// </summary>
		protected override void btnApply_Click(object sender, System.EventArgs e) {
			try {
				if (SetDataFromScreen()) {
					//Apply Buoyancy load
					if (new MemberBuoyancyLoad(LcName, approach,DbScreen.LoadCaseWaterData,withoutMoment).Process()) {
						DialogResult = DialogResult.OK;
						Close();
					}
				}
			} catch (Exception err) {
				MessageBox.Show("Bad Data: " + err.ToString(), "Bad Input Data");
			}
		}

		/// <summary>
		/// Static like the fields above; passed as the last MemberBuoyancyLoad constructor
		/// argument.
		/// </summary>
		static bool withoutMoment = false;

		/// <summary>
		/// Returns false only if reading a control throws, so an empty name or an index of -1 (no
		/// item chosen) is passed on as it is.
		/// </summary>
		protected override bool SetDataFromScreen() {
			try {
				LcName = txtLcName.Text;
				approach = cmbApproach.SelectedIndex;
				withoutMoment = chkwoMoment.Checked;
			} catch (System.Exception err) {
				MessageUtil.NotSaveBadData(err);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Always reports no unsaved changes to the base form, whatever was typed.
		/// </summary>
		protected override bool IsDataModified() {
			return false;
		}

		private void FrmMemberWeightLoad_Load(object sender, System.EventArgs e) {
			if (LcName != null && LcName.Trim().Length > 0)
				txtLcName.Text = LcName;
		}

		/// <summary>
		/// Setting SelectedIndex from the stored index replaces the designer's initial combo text
		/// with that item's text.
		/// </summary>
		private void FrmMemberBuoyancyLoad_Load(object sender, System.EventArgs e) {
			cmbApproach.SelectedIndex = approach;
			chkwoMoment.Checked = withoutMoment;
			txtLcName.Text = LcName;
		}

		/// <summary>
		/// Builds the same MemberBuoyancyLoad as Apply but only calls DisplayDataOnly, leaving the
		/// form open and DialogResult unchanged.
		/// </summary>
		private void btnDisplay_Click(object sender, System.EventArgs e) {
			try {
				if (SetDataFromScreen()) {
					//Display Buoyancy load
					new MemberBuoyancyLoad(LcName, approach, DbScreen.LoadCaseWaterData,withoutMoment).DisplayDataOnly();
				}
			} catch (Exception err) {
				MessageBox.Show("Bad Data: " + err.ToString(), "Bad Input Data");
			}
		}
	}
}
