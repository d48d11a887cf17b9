/*
 * Edits project default analysis settings: three combo-box codes (member local axes, node
 * numbering, bandwidth optimization) and two numbers (marine growth density, shim element EA/L).
 * On load, SetToScreen fills the controls from stored values read through GS, converting the two
 * numbers from database units to the current unit system. SetDataFromScreen copies the controls
 * into the private fields and converts the text back to database units. IsDataModified and Save
 * both work from those fields, so SetDataFromScreen must run first for them to reflect the screen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Forms
{
	public class FrmParamAnalysisDefault : FrmApplyCancel
	{
		/// <summary>
		/// Screen values held in database units. The initial values match the fallback defaults
		/// used when the stored properties are read.
		/// </summary>
		private int memberLocalAxesOption = 0;
		private int numberingSchemeOption = 0;
		private int bandwidthCode = 0;
		/// <summary>
		/// Built once from the stored UNIT_SYSTEM property. It converts between database values and
		/// the units shown in the text boxes and labels.
		/// </summary>
		public  UnitSystem unit  = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		private double marineGrowthDensity = 0.0;
		private double shimElemEAL = 1e+10;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.GroupBox grpLocalAxes;
		private System.Windows.Forms.GroupBox grpNodeNumbering;
		private System.Windows.Forms.ComboBox cmbLocalAxes;
		private System.Windows.Forms.ComboBox cmbNodeNumbering;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtMarineGrowth;
		private System.Windows.Forms.Label lblMarineGrowth;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox cmbBandwidth;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox txtShimEAL;
		private System.Windows.Forms.Label lblShim;

		public FrmParamAnalysisDefault()
		{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmParamAnalysisDefault));
			this.grpLocalAxes = new System.Windows.Forms.GroupBox();
			this.cmbLocalAxes = new System.Windows.Forms.ComboBox();
			this.grpNodeNumbering = new System.Windows.Forms.GroupBox();
			this.cmbNodeNumbering = new System.Windows.Forms.ComboBox();
			this.btnReset = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtMarineGrowth = new System.Windows.Forms.TextBox();
			this.lblMarineGrowth = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cmbBandwidth = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.txtShimEAL = new System.Windows.Forms.TextBox();
			this.lblShim = new System.Windows.Forms.Label();
			this.grpLocalAxes.SuspendLayout();
			this.grpNodeNumbering.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(622, 277);
			this.btnCancel.Size = new System.Drawing.Size(216, 24);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(24, 277);
			this.btnApply.Size = new System.Drawing.Size(189, 24);
			// 
			// grpLocalAxes
			// 
			this.grpLocalAxes.Controls.Add(this.cmbLocalAxes);
			this.grpLocalAxes.Location = new System.Drawing.Point(8, 12);
			this.grpLocalAxes.Name = "grpLocalAxes";
			this.grpLocalAxes.Size = new System.Drawing.Size(264, 56);
			this.grpLocalAxes.TabIndex = 7;
			this.grpLocalAxes.TabStop = false;
			this.grpLocalAxes.Text = "Member Local Axes Orientation Option";
			// 
			// cmbLocalAxes
			// 
			this.cmbLocalAxes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLocalAxes.Items.AddRange(new object[] {
															  "SACS Convention",
															  "STRUDL Convetion"});
			this.cmbLocalAxes.Location = new System.Drawing.Point(8, 24);
			this.cmbLocalAxes.Name = "cmbLocalAxes";
			this.cmbLocalAxes.Size = new System.Drawing.Size(240, 21);
			this.cmbLocalAxes.TabIndex = 2;
			// 
			// grpNodeNumbering
			// 
			this.grpNodeNumbering.Controls.Add(this.cmbNodeNumbering);
			this.grpNodeNumbering.Location = new System.Drawing.Point(290, 12);
			this.grpNodeNumbering.Name = "grpNodeNumbering";
			this.grpNodeNumbering.Size = new System.Drawing.Size(264, 56);
			this.grpNodeNumbering.TabIndex = 8;
			this.grpNodeNumbering.TabStop = false;
			this.grpNodeNumbering.Text = "SeaStar Node Numbering Scheme";
			// 
			// cmbNodeNumbering
			// 
			this.cmbNodeNumbering.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNodeNumbering.Items.AddRange(new object[] {
																  "Based on Z, Y, and then X Coordinates",
																  "Same as CAP Node Names (Numerical Only)",
																  "Based on Z, X, and then Y Coordinates",
																  "Based on X, Y, and then Z Coordinates",
																  "Based on Y, X, and then Z Coordinates"});
			this.cmbNodeNumbering.Location = new System.Drawing.Point(12, 24);
			this.cmbNodeNumbering.Name = "cmbNodeNumbering";
			this.cmbNodeNumbering.Size = new System.Drawing.Size(240, 21);
			this.cmbNodeNumbering.TabIndex = 3;
			// 
			// btnReset
			// 
			this.btnReset.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnReset.Location = new System.Drawing.Point(290, 277);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(232, 24);
			this.btnReset.TabIndex = 99;
			this.btnReset.Text = "&Reset to Program Defaults";
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtMarineGrowth);
			this.groupBox1.Controls.Add(this.lblMarineGrowth);
			this.groupBox1.Location = new System.Drawing.Point(8, 74);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(399, 193);
			this.groupBox1.TabIndex = 103;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Marine Growth Weight Density";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(367, 130);
			this.label1.TabIndex = 104;
			this.label1.Text = resources.GetString("label1.Text");
			// 
			// txtMarineGrowth
			// 
			this.txtMarineGrowth.Location = new System.Drawing.Point(172, 24);
			this.txtMarineGrowth.Name = "txtMarineGrowth";
			this.txtMarineGrowth.Size = new System.Drawing.Size(102, 20);
			this.txtMarineGrowth.TabIndex = 103;
			this.txtMarineGrowth.Text = "0.0";
			this.txtMarineGrowth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMarineGrowth
			// 
			this.lblMarineGrowth.Location = new System.Drawing.Point(8, 24);
			this.lblMarineGrowth.Name = "lblMarineGrowth";
			this.lblMarineGrowth.Size = new System.Drawing.Size(152, 16);
			this.lblMarineGrowth.TabIndex = 102;
			this.lblMarineGrowth.Text = "Density in Air (";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cmbBandwidth);
			this.groupBox2.Location = new System.Drawing.Point(586, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(264, 56);
			this.groupBox2.TabIndex = 104;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Bandwidth Optimization Scheme";
			// 
			// cmbBandwidth
			// 
			this.cmbBandwidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBandwidth.Items.AddRange(new object[] {
															  "No Bandwidth Optimization",
															  "S.W. SLOAN (1989)",
															  "Z Coordiantes From Top to Bottom",
															  "Modified R .J. COLLINS (1973) for Profile Matrix",
															  "R. J. COLLINS (1973)"});
			this.cmbBandwidth.Location = new System.Drawing.Point(12, 24);
			this.cmbBandwidth.Name = "cmbBandwidth";
			this.cmbBandwidth.Size = new System.Drawing.Size(240, 21);
			this.cmbBandwidth.TabIndex = 5;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.txtShimEAL);
			this.groupBox3.Controls.Add(this.lblShim);
			this.groupBox3.Location = new System.Drawing.Point(431, 74);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(419, 193);
			this.groupBox3.TabIndex = 105;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Other";
			// 
			// txtShimEAL
			// 
			this.txtShimEAL.Location = new System.Drawing.Point(274, 24);
			this.txtShimEAL.Name = "txtShimEAL";
			this.txtShimEAL.Size = new System.Drawing.Size(133, 20);
			this.txtShimEAL.TabIndex = 105;
			this.txtShimEAL.Text = "1.0E+10";
			this.txtShimEAL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblShim
			// 
			this.lblShim.Location = new System.Drawing.Point(6, 28);
			this.lblShim.Name = "lblShim";
			this.lblShim.Size = new System.Drawing.Size(262, 16);
			this.lblShim.TabIndex = 104;
			this.lblShim.Text = "Shim Element EA/L Value";
			// 
			// FrmParamAnalysisDefault
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(862, 308);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.grpLocalAxes);
			this.Controls.Add(this.grpNodeNumbering);
			this.Name = "FrmParamAnalysisDefault";
			this.Text = "Default Analysis Parameters";
			this.Load += new System.EventHandler(this.FrmParamAnalysisDefault_Load);
			this.Controls.SetChildIndex(this.grpNodeNumbering, 0);
			this.Controls.SetChildIndex(this.grpLocalAxes, 0);
			this.Controls.SetChildIndex(this.btnReset, 0);
			this.Controls.SetChildIndex(this.btnApply, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBox2, 0);
			this.Controls.SetChildIndex(this.groupBox3, 0);
			this.grpLocalAxes.ResumeLayout(false);
			this.grpNodeNumbering.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void FrmParamAnalysisDefault_Load(object sender, System.EventArgs e)
		{
			SetToScreen();
		}

		protected override void Save()
		{
			// Writes the fields rather than the controls, so changes not yet copied by
			// SetDataFromScreen are lost.
			GS.ProjProp.Put(CapPropList.MEMBER_LOCAL_AXES_OPTION,  memberLocalAxesOption);
			GS.ProjProp.Put(CapPropList.NODE_NUMBERING_SCHEME,     numberingSchemeOption);
			GS.ProjProp.Put(CapPropList.MARINE_GROWTH_DENSITY,     marineGrowthDensity);
			GS.ProjProp.Put(CapPropList.BANDWIDTH_OPTIMIZATION_CODE, bandwidthCode);
			GS.ProjProp.Put(CapPropList.SHIM_ELEMENT_EAL, shimElemEAL);
		}

		private void SetToScreen()
		{
			// The stored code is used directly as the list index, so the item order in each combo
			// box defines the code. For example, the second bandwidth entry stores 1.
			cmbLocalAxes.SelectedIndex    = GS.GetInt(CapPropList.MEMBER_LOCAL_AXES_OPTION, 0);
			cmbNodeNumbering.SelectedIndex     = GS.GetInt(CapPropList.NODE_NUMBERING_SCHEME, 0);
			cmbBandwidth.SelectedIndex     = GS.GetInt(CapPropList.BANDWIDTH_OPTIMIZATION_CODE, 0);
			txtMarineGrowth.Text     = ObjectUtil.ToDisplayString(unit.FromDbWeightDensity(GS.GetDouble(CapPropList.MARINE_GROWTH_DENSITY, 0)));
			// Completes the designer text "Density in Air (" with the unit and a closing
			// parenthesis.
			lblMarineGrowth.Text    += unit.GetWeightDensityUnit() + ")";
			txtShimEAL.Text     = ObjectUtil.ToDisplayString(unit.FromDbForcePerLength(GS.GetDouble(CapPropList.SHIM_ELEMENT_EAL, 1e+10)));
			lblShim.Text = "Shim Element EA/L Value (" + unit.GetForcePerLengthUnit() + ")";		}

		protected override bool SetDataFromScreen()
		{
			// If either text box fails to convert, the error is reported and false is returned.
			// Fields assigned before the failing line keep their new values.
			try
			{
				memberLocalAxesOption = cmbLocalAxes.SelectedIndex;
				numberingSchemeOption      = cmbNodeNumbering.SelectedIndex;
				marineGrowthDensity   = unit.ToDbWeightDensity(txtMarineGrowth.Text);
				bandwidthCode   = cmbBandwidth.SelectedIndex;
				shimElemEAL   = unit.ToDbForcePerLength(txtShimEAL.Text);
			}
			catch(Exception ex)
			{
				MessageUtil.NotSaveBadData(ex);
				return false;
			}
			return true;
		}

		protected override bool IsDataModified()
		{	
			if(memberLocalAxesOption != GS.GetInt(CapPropList.MEMBER_LOCAL_AXES_OPTION, 0))
				return true;
			if(numberingSchemeOption != GS.GetInt(CapPropList.NODE_NUMBERING_SCHEME, 0))
				return true;
			if(bandwidthCode != GS.GetInt(CapPropList.BANDWIDTH_OPTIMIZATION_CODE, 0))
				return true;
			// Doubles are compared through EqualD rather than !=. The fallbacks 0 and 1e+10 match
			// the field initializers.
			if(!EqualD(marineGrowthDensity, GS.GetDouble(CapPropList.MARINE_GROWTH_DENSITY, 0)))
				return true;
			if(!EqualD(shimElemEAL, GS.GetDouble(CapPropList.SHIM_ELEMENT_EAL, 1e+10)))
				return true;
			return false;
		}

		//--- Defualt Button handling
		private void btnReset_Click(object sender, System.EventArgs e)
		{
			// Reads program-wide defaults from ProgProp rather than project values. Only the
			// controls change; the marine growth text is left as it is, and the shim text is set
			// to the literal default.
			cmbLocalAxes.SelectedIndex   = GS.ProgProp.GetInt(CapPropList.MEMBER_LOCAL_AXES_OPTION, 0);
			cmbNodeNumbering.SelectedIndex    = GS.ProgProp.GetInt(CapPropList.NODE_NUMBERING_SCHEME, 0);
			cmbBandwidth.SelectedIndex    = GS.ProgProp.GetInt(CapPropList.BANDWIDTH_OPTIMIZATION_CODE, 0);
			txtShimEAL.Text = "1.0E+10";
		}
	}		
}
