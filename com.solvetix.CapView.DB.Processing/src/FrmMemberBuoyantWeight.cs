/*
 * Collects a load-case name, a marine growth dry density, a buoyancy approach and a "without
 * Moment" flag, then passes them to MemberBuoyantWeight to generate the load (Apply) or only
 * display it. The density is shown and entered in the unit system read from the program
 * properties, and converted to database units before use. The name, approach and flag are kept in
 * static fields so they reappear on the next open. The density is an instance field and is
 * reloaded from the stored marine growth property on every open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Processing {
	public class FrmMemberBuoyantWeight : FrmApplyCancel {
		public FrmMemberBuoyantWeight() {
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
		private System.Windows.Forms.TextBox txtDensity;
		private System.Windows.Forms.Label lblDensity;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cmbApproach;
		private System.Windows.Forms.Button btnDisplay;
		private System.Windows.Forms.CheckBox chkwoMoment;

		private Container components = null;
		/// <summary>
		/// Built once per form from the UNIT_SYSTEM property, and used both to label and convert
		/// the density.
		/// </summary>
		private UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		/// <summary>
		/// Replaced by SetDataFromScreen before either button uses it, so this initial value is
		/// never passed on.
		/// </summary>
		private double mgDensity = 0.07;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.txtLcName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtDensity = new System.Windows.Forms.TextBox();
			this.lblDensity = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbApproach = new System.Windows.Forms.ComboBox();
			this.btnDisplay = new System.Windows.Forms.Button();
			this.chkwoMoment = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(288, 229);
			this.btnCancel.Size = new System.Drawing.Size(115, 26);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(22, 229);
			this.btnApply.Size = new System.Drawing.Size(125, 26);
			// 
			// txtLcName
			// 
			this.txtLcName.Location = new System.Drawing.Point(269, 18);
			this.txtLcName.Name = "txtLcName";
			this.txtLcName.Size = new System.Drawing.Size(125, 22);
			this.txtLcName.TabIndex = 24;
			this.txtLcName.Text = "BuoyWeight";
			this.txtLcName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(19, 161);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(375, 56);
			this.label1.TabIndex = 25;
			this.label1.Text = "This will generate a load case that contains total submerged weight from all sele" +
    "cted members including marine growth and cans effects.";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(19, 18);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(154, 27);
			this.label2.TabIndex = 23;
			this.label2.Text = "New Load Case Name";
			// 
			// txtDensity
			// 
			this.txtDensity.Location = new System.Drawing.Point(269, 55);
			this.txtDensity.Name = "txtDensity";
			this.txtDensity.Size = new System.Drawing.Size(125, 22);
			this.txtDensity.TabIndex = 27;
			this.txtDensity.Text = "0.070";
			this.txtDensity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblDensity
			// 
			this.lblDensity.Location = new System.Drawing.Point(19, 55);
			this.lblDensity.Name = "lblDensity";
			this.lblDensity.Size = new System.Drawing.Size(250, 27);
			this.lblDensity.TabIndex = 26;
			this.lblDensity.Text = "Marine Growth Dry Density (";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(19, 92);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(144, 19);
			this.label3.TabIndex = 29;
			this.label3.Text = "Buoyancy Calculation:";
			// 
			// cmbApproach
			// 
			this.cmbApproach.Items.AddRange(new object[] {
            "Use Displaced Volume Approach",
            "Use Pressure Force Approach"});
			this.cmbApproach.Location = new System.Drawing.Point(173, 92);
			this.cmbApproach.Name = "cmbApproach";
			this.cmbApproach.Size = new System.Drawing.Size(230, 24);
			this.cmbApproach.TabIndex = 28;
			this.cmbApproach.Text = "Use Displaced Volume Approach";
			// 
			// btnDisplay
			// 
			this.btnDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDisplay.Location = new System.Drawing.Point(153, 229);
			this.btnDisplay.Name = "btnDisplay";
			this.btnDisplay.Size = new System.Drawing.Size(129, 26);
			this.btnDisplay.TabIndex = 31;
			this.btnDisplay.Text = "Display Only";
			this.btnDisplay.UseVisualStyleBackColor = true;
			this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
			// 
			// chkwoMoment
			// 
			this.chkwoMoment.AutoSize = true;
			this.chkwoMoment.Location = new System.Drawing.Point(45, 126);
			this.chkwoMoment.Name = "chkwoMoment";
			this.chkwoMoment.Size = new System.Drawing.Size(128, 21);
			this.chkwoMoment.TabIndex = 32;
			this.chkwoMoment.Text = "without Moment";
			this.chkwoMoment.UseVisualStyleBackColor = true;
			// 
			// FrmMemberBuoyantWeight
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(421, 267);
			this.Controls.Add(this.chkwoMoment);
			this.Controls.Add(this.btnDisplay);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbApproach);
			this.Controls.Add(this.txtDensity);
			this.Controls.Add(this.lblDensity);
			this.Controls.Add(this.txtLcName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Name = "FrmMemberBuoyantWeight";
			this.Text = "Submerged Model Weight Generation";
			this.Load += new System.EventHandler(this.FrmMemberBuoyantWeight_Load);
			this.Controls.SetChildIndex(this.btnApply, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.txtLcName, 0);
			this.Controls.SetChildIndex(this.lblDensity, 0);
			this.Controls.SetChildIndex(this.txtDensity, 0);
			this.Controls.SetChildIndex(this.cmbApproach, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.btnDisplay, 0);
			this.Controls.SetChildIndex(this.chkwoMoment, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Static, so these values persist between openings of the form in the same run.
		/// </summary>
		static int approach = 0;
		static string LcName = "BuoyWeight";
		/// <summary>
		/// Closes with OK only when Process returns true; otherwise the form stays open, and
		/// exceptions are shown in a message box.
		/// </summary>
		protected override void btnApply_Click(object sender, System.EventArgs e) {
			try {
				if (SetDataFromScreen()) {
					//Apply member buoyant weight load
					if (new MemberBuoyantWeight(LcName, mgDensity, approach,true,WithoutMoment).Process()) {
						DialogResult = DialogResult.OK;
						Close();	//close this form
					}
				}
			} catch (Exception err) {
				MessageBox.Show("Bad Data: " + err.ToString(), "Bad Input Data");
			}
		}
		static bool WithoutMoment = false;
		/// <summary>
		/// Returns false, after reporting through MessageUtil, if any step throws, for example if
		/// the density conversion throws on the entered text.
		/// </summary>
		protected override bool SetDataFromScreen() {
			try {
				LcName = txtLcName.Text;
				// Converts from the displayed unit system into database units; the reverse
				// conversion is used when the form loads.
				mgDensity =Unit.ToDbWeightDensity(txtDensity.Text);
				approach = cmbApproach.SelectedIndex;
				WithoutMoment = chkwoMoment.Checked;
			} catch (System.Exception err) {
				MessageUtil.NotSaveBadData(err);
				return false;
			}

			return true;
		}

		protected override bool IsDataModified() {
			return false;
		}

		/// <summary>
		/// A blank or whitespace-only stored name leaves the designer default in the text box.
		/// </summary>
		private void FrmMemberBuoyantWeight_Load(object sender, System.EventArgs e) {
			if (LcName != null && LcName.Trim().Length > 0)
				txtLcName.Text = LcName;
			// Appends to the designer text, so it relies on this handler running once per form
			// instance to avoid repeating the unit.
			lblDensity.Text += Unit.GetWeightDensityUnit() + ")";
			// Overwrites the box with the stored marine growth density (0 if the property is
			// missing), converted to display units.
			txtDensity.Text = Unit.FromDbWeightDensity(GS.GetDouble(CapPropList.MARINE_GROWTH_DENSITY,0)).ToString();
			cmbApproach.SelectedIndex = approach;
			chkwoMoment.Checked = WithoutMoment;
		}

		/// <summary>
		/// Same inputs as Apply but calls DisplayDataOnly, leaving the form open.
		/// </summary>
		private void btnDisplay_Click(object sender, EventArgs e) {
			try {
				if (SetDataFromScreen()) {
					//Display member buoyant weight
					new MemberBuoyantWeight(LcName, mgDensity, approach,true,WithoutMoment).DisplayDataOnly();
				}
			} catch (Exception err) {
				MessageBox.Show("Bad Data: " + err.ToString(), "Bad Input Data");
			}
		}
	}
}
