/*
 * Lets the user edit the code-check and fatigue parameters of one DrGenericMember in a three-tab
 * dialog. On Load it appends unit names from the shared UnitSystem to the labels, shows the member
 * length, and SetToScreen copies the member's values into the controls, converting lengths and
 * stresses from database units. Each "local" checkbox switches a field between the member's own
 * stored value, which is editable, and a default taken from the member or its can, which is
 * read-only. The Done button, which is also the form's CancelButton and so fires on Escape, calls
 * SetFromScreen to write every control back into the member and then closes the form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Forms
{
	public class FrmCodeCheckParam : com.solvetix.UtilG.FrmCapBase
	{

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label lblGap3;
		private System.Windows.Forms.Label lblGap2;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;

		private System.ComponentModel.Container components = null; 
		/// <summary>
		/// Member edited in place: SetFromScreen assigns straight into it and its CanI/CanJ ends,
		/// so changes are visible to the caller without any copy step.
		/// </summary>
		private DrGenericMember member;
		private System.Windows.Forms.CheckBox chkCm;
		private System.Windows.Forms.CheckBox chkK;
		private System.Windows.Forms.TextBox txtKz;
		private System.Windows.Forms.TextBox txtKy;
		private System.Windows.Forms.TextBox txtLengthZ;
		private System.Windows.Forms.Label lblUnbracedLength;
		private System.Windows.Forms.TextBox txtLengthY;
		private System.Windows.Forms.TextBox txtLength;
		private System.Windows.Forms.TextBox txtRingSpacing;
		private System.Windows.Forms.CheckBox chkYieldStress;
		private System.Windows.Forms.TextBox txtYieldStress;
		private System.Windows.Forms.CheckBox chkLoadFactor;
		private System.Windows.Forms.TextBox txtLoadFactor;
		private System.Windows.Forms.Label lblLength;
		private System.Windows.Forms.Label lblSpacing;
		private System.Windows.Forms.TextBox txtJGap3;
		private System.Windows.Forms.TextBox txtIGap3;
		private System.Windows.Forms.TextBox txtJGap2;
		private System.Windows.Forms.TextBox txtIGap2;
		private System.Windows.Forms.TextBox txtJPercentX;
		private System.Windows.Forms.TextBox txtIPercentX;
		private System.Windows.Forms.TextBox txtJPercentK3;
		private System.Windows.Forms.TextBox txtIPercentK3;
		private System.Windows.Forms.TextBox txtJPercentT;
		private System.Windows.Forms.TextBox txtIPercentT;
		private System.Windows.Forms.TextBox txtJPercentK2;
		private System.Windows.Forms.TextBox txtIPercentK2;
		private System.Windows.Forms.Label lblYieldStress;
		private System.Windows.Forms.Button btnDone;
		private System.Windows.Forms.Label lblFy;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox chkLocakFyI;
		private System.Windows.Forms.CheckBox chkLocakFyJ;
		private System.Windows.Forms.TextBox txtFyJ;
		private System.Windows.Forms.TextBox txtFyI;
		private System.Windows.Forms.GroupBox groupBox1;
		private TextBox txtLcJ;
		private Label lblLc;
		private TextBox txtLcI;
		private System.Windows.Forms.TabPage tabPage3;
		private ComboBox cmbFatigueJEnd;
		private ComboBox cmbFatigueIEnd;
		private Label label6;
		private Label label2;
		private Label label4;
		private Label label5;
		private ComboBox cmbCmZ;
		private ComboBox cmbCmY;
		private Button btnGap2;
		private Button btnGapI;
		private Label label7;
		private TextBox txtCmz;
		private TextBox txtCmy;

		/// <summary>
		/// Converts between database units and the display units named by the UNIT_SYSTEM setting;
		/// every length and stress crossing the screen goes through it, while K, Cm, load factors
		/// and percentages do not.
		/// </summary>
		protected com.solvetix.UtilG.UnitSystem Unit = new com.solvetix.UtilG.UnitSystem(com.solvetix.UtilG.GS.GetString(CapPropList.UNIT_SYSTEM));

		/// <summary>
		/// Only stores the member; the controls are filled in the Load handler, because that
		/// handler needs the member.
		/// </summary>
		public FrmCodeCheckParam(DrGenericMember gm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.member = gm;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.btnDone = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.txtCmz = new System.Windows.Forms.TextBox();
			this.txtCmy = new System.Windows.Forms.TextBox();
			this.cmbCmZ = new System.Windows.Forms.ComboBox();
			this.cmbCmY = new System.Windows.Forms.ComboBox();
			this.lblYieldStress = new System.Windows.Forms.Label();
			this.lblSpacing = new System.Windows.Forms.Label();
			this.lblLength = new System.Windows.Forms.Label();
			this.chkCm = new System.Windows.Forms.CheckBox();
			this.label36 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.chkK = new System.Windows.Forms.CheckBox();
			this.txtKz = new System.Windows.Forms.TextBox();
			this.label33 = new System.Windows.Forms.Label();
			this.txtKy = new System.Windows.Forms.TextBox();
			this.label32 = new System.Windows.Forms.Label();
			this.txtLengthZ = new System.Windows.Forms.TextBox();
			this.lblUnbracedLength = new System.Windows.Forms.Label();
			this.txtLengthY = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtLength = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.txtRingSpacing = new System.Windows.Forms.TextBox();
			this.chkYieldStress = new System.Windows.Forms.CheckBox();
			this.label38 = new System.Windows.Forms.Label();
			this.txtYieldStress = new System.Windows.Forms.TextBox();
			this.chkLoadFactor = new System.Windows.Forms.CheckBox();
			this.label37 = new System.Windows.Forms.Label();
			this.txtLoadFactor = new System.Windows.Forms.TextBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnGap2 = new System.Windows.Forms.Button();
			this.btnGapI = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.txtLcJ = new System.Windows.Forms.TextBox();
			this.lblLc = new System.Windows.Forms.Label();
			this.txtLcI = new System.Windows.Forms.TextBox();
			this.txtJGap2 = new System.Windows.Forms.TextBox();
			this.txtIGap2 = new System.Windows.Forms.TextBox();
			this.lblGap2 = new System.Windows.Forms.Label();
			this.txtJPercentK2 = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.txtJPercentX = new System.Windows.Forms.TextBox();
			this.txtIPercentK2 = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.txtIPercentX = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.txtJPercentK3 = new System.Windows.Forms.TextBox();
			this.txtIPercentK3 = new System.Windows.Forms.TextBox();
			this.txtJPercentT = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.txtIPercentT = new System.Windows.Forms.TextBox();
			this.txtJGap3 = new System.Windows.Forms.TextBox();
			this.lblGap3 = new System.Windows.Forms.Label();
			this.txtIGap3 = new System.Windows.Forms.TextBox();
			this.txtFyJ = new System.Windows.Forms.TextBox();
			this.txtFyI = new System.Windows.Forms.TextBox();
			this.chkLocakFyJ = new System.Windows.Forms.CheckBox();
			this.chkLocakFyI = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.lblFy = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.cmbFatigueJEnd = new System.Windows.Forms.ComboBox();
			this.cmbFatigueIEnd = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnDone
			// 
			this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDone.Location = new System.Drawing.Point(80, 367);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(265, 23);
			this.btnDone.TabIndex = 102;
			this.btnDone.Text = "&Done";
			this.btnDone.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = (((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(441, 361);
			this.tabControl1.TabIndex = 129;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.txtCmz);
			this.tabPage1.Controls.Add(this.txtCmy);
			this.tabPage1.Controls.Add(this.cmbCmZ);
			this.tabPage1.Controls.Add(this.cmbCmY);
			this.tabPage1.Controls.Add(this.lblYieldStress);
			this.tabPage1.Controls.Add(this.lblSpacing);
			this.tabPage1.Controls.Add(this.lblLength);
			this.tabPage1.Controls.Add(this.chkCm);
			this.tabPage1.Controls.Add(this.label36);
			this.tabPage1.Controls.Add(this.label35);
			this.tabPage1.Controls.Add(this.label34);
			this.tabPage1.Controls.Add(this.chkK);
			this.tabPage1.Controls.Add(this.txtKz);
			this.tabPage1.Controls.Add(this.label33);
			this.tabPage1.Controls.Add(this.txtKy);
			this.tabPage1.Controls.Add(this.label32);
			this.tabPage1.Controls.Add(this.txtLengthZ);
			this.tabPage1.Controls.Add(this.lblUnbracedLength);
			this.tabPage1.Controls.Add(this.txtLengthY);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.txtLength);
			this.tabPage1.Controls.Add(this.label15);
			this.tabPage1.Controls.Add(this.label39);
			this.tabPage1.Controls.Add(this.txtRingSpacing);
			this.tabPage1.Controls.Add(this.chkYieldStress);
			this.tabPage1.Controls.Add(this.label38);
			this.tabPage1.Controls.Add(this.txtYieldStress);
			this.tabPage1.Controls.Add(this.chkLoadFactor);
			this.tabPage1.Controls.Add(this.label37);
			this.tabPage1.Controls.Add(this.txtLoadFactor);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(433, 335);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Member";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// txtCmz
			// 
			this.txtCmz.Location = new System.Drawing.Point(287, 299);
			this.txtCmz.Name = "txtCmz";
			this.txtCmz.Size = new System.Drawing.Size(128, 20);
			this.txtCmz.TabIndex = 146;
			this.txtCmz.Text = "0.85";
			this.txtCmz.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtCmy
			// 
			this.txtCmy.Location = new System.Drawing.Point(142, 299);
			this.txtCmy.Name = "txtCmy";
			this.txtCmy.Size = new System.Drawing.Size(129, 20);
			this.txtCmy.TabIndex = 159;
			this.txtCmy.Text = "0.85";
			this.txtCmy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// cmbCmZ
			// 
			this.cmbCmZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCmZ.FormattingEnabled = true;
			this.cmbCmZ.Items.AddRange(new object[] {
            "A (0.85)",
            "B (0.6-0.4 M1/M2)",
            "C (1.0-0.4 fa/fe\')",
            "D (1.0)",
            "E (User\'s Specified)"});
			this.cmbCmZ.Location = new System.Drawing.Point(287, 263);
			this.cmbCmZ.Name = "cmbCmZ";
			this.cmbCmZ.Size = new System.Drawing.Size(128, 21);
			this.cmbCmZ.TabIndex = 158;
			this.cmbCmZ.SelectedIndexChanged += new System.EventHandler(this.cmbCmZ_SelectedIndexChanged);
			// 
			// cmbCmY
			// 
			this.cmbCmY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCmY.FormattingEnabled = true;
			this.cmbCmY.Items.AddRange(new object[] {
            "A (0.85)",
            "B (0.6-0.4 M1/M2)",
            "C (1.0-0.4 fa/fe\')",
            "D (1.0)",
            "E (User\'s Specified)"});
			this.cmbCmY.Location = new System.Drawing.Point(142, 263);
			this.cmbCmY.Name = "cmbCmY";
			this.cmbCmY.Size = new System.Drawing.Size(129, 21);
			this.cmbCmY.TabIndex = 157;
			this.cmbCmY.SelectedIndexChanged += new System.EventHandler(this.cmbCmY_SelectedIndexChanged);
			// 
			// lblYieldStress
			// 
			this.lblYieldStress.Location = new System.Drawing.Point(376, 72);
			this.lblYieldStress.Name = "lblYieldStress";
			this.lblYieldStress.Size = new System.Drawing.Size(32, 23);
			this.lblYieldStress.TabIndex = 156;
			this.lblYieldStress.Text = "ksf";
			this.lblYieldStress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSpacing
			// 
			this.lblSpacing.Location = new System.Drawing.Point(376, 108);
			this.lblSpacing.Name = "lblSpacing";
			this.lblSpacing.Size = new System.Drawing.Size(24, 16);
			this.lblSpacing.TabIndex = 155;
			this.lblSpacing.Text = "Ft";
			// 
			// lblLength
			// 
			this.lblLength.Location = new System.Drawing.Point(376, 12);
			this.lblLength.Name = "lblLength";
			this.lblLength.Size = new System.Drawing.Size(24, 16);
			this.lblLength.TabIndex = 154;
			this.lblLength.Text = "Ft";
			// 
			// chkCm
			// 
			this.chkCm.Location = new System.Drawing.Point(16, 264);
			this.chkCm.Name = "chkCm";
			this.chkCm.Size = new System.Drawing.Size(24, 24);
			this.chkCm.TabIndex = 151;
			this.chkCm.CheckedChanged += new System.EventHandler(this.chkCm_CheckedChanged);
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(72, 268);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(68, 15);
			this.label36.TabIndex = 150;
			this.label36.Text = "Cm:";
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(287, 134);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(128, 23);
			this.label35.TabIndex = 149;
			this.label35.Text = "uL for Mz";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(142, 134);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(129, 23);
			this.label34.TabIndex = 148;
			this.label34.Text = "uL for M22";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// chkK
			// 
			this.chkK.Location = new System.Drawing.Point(16, 216);
			this.chkK.Name = "chkK";
			this.chkK.Size = new System.Drawing.Size(24, 24);
			this.chkK.TabIndex = 147;
			this.chkK.CheckedChanged += new System.EventHandler(this.chkK_CheckedChanged);
			// 
			// txtKz
			// 
			this.txtKz.Location = new System.Drawing.Point(288, 216);
			this.txtKz.Name = "txtKz";
			this.txtKz.Size = new System.Drawing.Size(127, 20);
			this.txtKz.TabIndex = 146;
			this.txtKz.Text = "0.9";
			this.txtKz.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(72, 219);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(68, 17);
			this.label33.TabIndex = 144;
			this.label33.Text = "K:";
			// 
			// txtKy
			// 
			this.txtKy.Location = new System.Drawing.Point(142, 216);
			this.txtKy.Name = "txtKy";
			this.txtKy.Size = new System.Drawing.Size(129, 20);
			this.txtKy.TabIndex = 145;
			this.txtKy.Text = "0.9";
			this.txtKy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(8, 192);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(48, 23);
			this.label32.TabIndex = 143;
			this.label32.Text = "Local";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtLengthZ
			// 
			this.txtLengthZ.Location = new System.Drawing.Point(288, 160);
			this.txtLengthZ.Name = "txtLengthZ";
			this.txtLengthZ.Size = new System.Drawing.Size(127, 20);
			this.txtLengthZ.TabIndex = 142;
			this.txtLengthZ.Text = "0.0";
			this.txtLengthZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblUnbracedLength
			// 
			this.lblUnbracedLength.Location = new System.Drawing.Point(13, 160);
			this.lblUnbracedLength.Name = "lblUnbracedLength";
			this.lblUnbracedLength.Size = new System.Drawing.Size(129, 16);
			this.lblUnbracedLength.TabIndex = 140;
			this.lblUnbracedLength.Text = "Unbraced Length";
			// 
			// txtLengthY
			// 
			this.txtLengthY.Location = new System.Drawing.Point(142, 160);
			this.txtLengthY.Name = "txtLengthY";
			this.txtLengthY.Size = new System.Drawing.Size(129, 20);
			this.txtLengthY.TabIndex = 141;
			this.txtLengthY.Text = "0.0";
			this.txtLengthY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 23);
			this.label1.TabIndex = 139;
			this.label1.Text = "Local";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtLength
			// 
			this.txtLength.BackColor = System.Drawing.SystemColors.Control;
			this.txtLength.Location = new System.Drawing.Point(256, 8);
			this.txtLength.Name = "txtLength";
			this.txtLength.Size = new System.Drawing.Size(112, 20);
			this.txtLength.TabIndex = 138;
			this.txtLength.Text = "10.0";
			this.txtLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(72, 7);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(160, 23);
			this.label15.TabIndex = 137;
			this.label15.Text = "Member End To End Length";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point(72, 107);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(96, 16);
			this.label39.TabIndex = 135;
			this.label39.Text = "Ring Spacing";
			// 
			// txtRingSpacing
			// 
			this.txtRingSpacing.Location = new System.Drawing.Point(256, 104);
			this.txtRingSpacing.Name = "txtRingSpacing";
			this.txtRingSpacing.Size = new System.Drawing.Size(112, 20);
			this.txtRingSpacing.TabIndex = 136;
			this.txtRingSpacing.Text = "2.0";
			this.txtRingSpacing.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkYieldStress
			// 
			this.chkYieldStress.Location = new System.Drawing.Point(16, 73);
			this.chkYieldStress.Name = "chkYieldStress";
			this.chkYieldStress.Size = new System.Drawing.Size(24, 24);
			this.chkYieldStress.TabIndex = 134;
			this.chkYieldStress.CheckedChanged += new System.EventHandler(this.chkYieldStress_CheckedChanged);
			// 
			// label38
			// 
			this.label38.Location = new System.Drawing.Point(72, 75);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(96, 17);
			this.label38.TabIndex = 132;
			this.label38.Text = "Yield Stress";
			// 
			// txtYieldStress
			// 
			this.txtYieldStress.Location = new System.Drawing.Point(256, 72);
			this.txtYieldStress.Name = "txtYieldStress";
			this.txtYieldStress.Size = new System.Drawing.Size(112, 20);
			this.txtYieldStress.TabIndex = 133;
			this.txtYieldStress.Text = "2.0";
			this.txtYieldStress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkLoadFactor
			// 
			this.chkLoadFactor.Location = new System.Drawing.Point(16, 39);
			this.chkLoadFactor.Name = "chkLoadFactor";
			this.chkLoadFactor.Size = new System.Drawing.Size(24, 24);
			this.chkLoadFactor.TabIndex = 131;
			this.chkLoadFactor.CheckedChanged += new System.EventHandler(this.chkLoadFactor_CheckedChanged);
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(72, 42);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(96, 16);
			this.label37.TabIndex = 129;
			this.label37.Text = "Load Factor";
			// 
			// txtLoadFactor
			// 
			this.txtLoadFactor.Location = new System.Drawing.Point(256, 40);
			this.txtLoadFactor.Name = "txtLoadFactor";
			this.txtLoadFactor.Size = new System.Drawing.Size(112, 20);
			this.txtLoadFactor.TabIndex = 130;
			this.txtLoadFactor.Text = "2.0";
			this.txtLoadFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox1);
			this.tabPage2.Controls.Add(this.txtFyJ);
			this.tabPage2.Controls.Add(this.txtFyI);
			this.tabPage2.Controls.Add(this.chkLocakFyJ);
			this.tabPage2.Controls.Add(this.chkLocakFyI);
			this.tabPage2.Controls.Add(this.label3);
			this.tabPage2.Controls.Add(this.lblFy);
			this.tabPage2.Controls.Add(this.label24);
			this.tabPage2.Controls.Add(this.label25);
			this.tabPage2.Controls.Add(this.label26);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(433, 335);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Can/Stub";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnGap2);
			this.groupBox1.Controls.Add(this.btnGapI);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.txtLcJ);
			this.groupBox1.Controls.Add(this.lblLc);
			this.groupBox1.Controls.Add(this.txtLcI);
			this.groupBox1.Controls.Add(this.txtJGap2);
			this.groupBox1.Controls.Add(this.txtIGap2);
			this.groupBox1.Controls.Add(this.lblGap2);
			this.groupBox1.Controls.Add(this.txtJPercentK2);
			this.groupBox1.Controls.Add(this.label27);
			this.groupBox1.Controls.Add(this.txtJPercentX);
			this.groupBox1.Controls.Add(this.txtIPercentK2);
			this.groupBox1.Controls.Add(this.label22);
			this.groupBox1.Controls.Add(this.txtIPercentX);
			this.groupBox1.Controls.Add(this.label28);
			this.groupBox1.Controls.Add(this.txtJPercentK3);
			this.groupBox1.Controls.Add(this.txtIPercentK3);
			this.groupBox1.Controls.Add(this.txtJPercentT);
			this.groupBox1.Controls.Add(this.label23);
			this.groupBox1.Controls.Add(this.txtIPercentT);
			this.groupBox1.Controls.Add(this.txtJGap3);
			this.groupBox1.Controls.Add(this.lblGap3);
			this.groupBox1.Controls.Add(this.txtIGap3);
			this.groupBox1.Location = new System.Drawing.Point(0, 28);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(408, 271);
			this.groupBox1.TabIndex = 158;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Joint Type";
			// 
			// btnGap2
			// 
			this.btnGap2.Location = new System.Drawing.Point(298, 145);
			this.btnGap2.Name = "btnGap2";
			this.btnGap2.Size = new System.Drawing.Size(100, 24);
			this.btnGap2.TabIndex = 101;
			this.btnGap2.Text = "Gap at J End";
			this.btnGap2.UseVisualStyleBackColor = true;
			this.btnGap2.Click += new System.EventHandler(this.btnGap2_Click);
			// 
			// btnGapI
			// 
			this.btnGapI.Location = new System.Drawing.Point(168, 146);
			this.btnGapI.Name = "btnGapI";
			this.btnGapI.Size = new System.Drawing.Size(100, 24);
			this.btnGapI.TabIndex = 100;
			this.btnGapI.Text = "Gap at I End";
			this.btnGapI.UseVisualStyleBackColor = true;
			this.btnGapI.Click += new System.EventHandler(this.btnGapI_Click);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 150);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(147, 16);
			this.label7.TabIndex = 99;
			this.label7.Text = "View Default Gap Widths";
			// 
			// txtLcJ
			// 
			this.txtLcJ.Location = new System.Drawing.Point(298, 238);
			this.txtLcJ.Name = "txtLcJ";
			this.txtLcJ.Size = new System.Drawing.Size(100, 20);
			this.txtLcJ.TabIndex = 98;
			this.txtLcJ.Text = "0.0";
			this.txtLcJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblLc
			// 
			this.lblLc.Location = new System.Drawing.Point(16, 238);
			this.lblLc.Name = "lblLc";
			this.lblLc.Size = new System.Drawing.Size(144, 17);
			this.lblLc.TabIndex = 96;
			this.lblLc.Text = "Chord Lc- API 4.3.5 (";
			// 
			// txtLcI
			// 
			this.txtLcI.Location = new System.Drawing.Point(168, 238);
			this.txtLcI.Name = "txtLcI";
			this.txtLcI.Size = new System.Drawing.Size(100, 20);
			this.txtLcI.TabIndex = 97;
			this.txtLcI.Text = "0.0";
			this.txtLcI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtJGap2
			// 
			this.txtJGap2.Location = new System.Drawing.Point(298, 175);
			this.txtJGap2.Name = "txtJGap2";
			this.txtJGap2.Size = new System.Drawing.Size(100, 20);
			this.txtJGap2.TabIndex = 92;
			this.txtJGap2.Text = "0.0";
			this.txtJGap2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtIGap2
			// 
			this.txtIGap2.Location = new System.Drawing.Point(168, 175);
			this.txtIGap2.Name = "txtIGap2";
			this.txtIGap2.Size = new System.Drawing.Size(100, 20);
			this.txtIGap2.TabIndex = 91;
			this.txtIGap2.Text = "0.0";
			this.txtIGap2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblGap2
			// 
			this.lblGap2.Location = new System.Drawing.Point(16, 179);
			this.lblGap2.Name = "lblGap2";
			this.lblGap2.Size = new System.Drawing.Size(147, 15);
			this.lblGap2.TabIndex = 90;
			this.lblGap2.Text = "Gap with 2nd Brace (";
			// 
			// txtJPercentK2
			// 
			this.txtJPercentK2.Location = new System.Drawing.Point(298, 24);
			this.txtJPercentK2.Name = "txtJPercentK2";
			this.txtJPercentK2.Size = new System.Drawing.Size(100, 20);
			this.txtJPercentK2.TabIndex = 77;
			this.txtJPercentK2.Text = "0.0";
			this.txtJPercentK2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(16, 24);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(152, 16);
			this.label27.TabIndex = 75;
			this.label27.Text = "Percent K with 2nd Brace";
			// 
			// txtJPercentX
			// 
			this.txtJPercentX.Location = new System.Drawing.Point(298, 120);
			this.txtJPercentX.Name = "txtJPercentX";
			this.txtJPercentX.Size = new System.Drawing.Size(100, 20);
			this.txtJPercentX.TabIndex = 89;
			this.txtJPercentX.Text = "0.0";
			this.txtJPercentX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtIPercentK2
			// 
			this.txtIPercentK2.Location = new System.Drawing.Point(168, 24);
			this.txtIPercentK2.Name = "txtIPercentK2";
			this.txtIPercentK2.Size = new System.Drawing.Size(100, 20);
			this.txtIPercentK2.TabIndex = 76;
			this.txtIPercentK2.Text = "0.0";
			this.txtIPercentK2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(16, 120);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(96, 16);
			this.label22.TabIndex = 87;
			this.label22.Text = "Percent X";
			// 
			// txtIPercentX
			// 
			this.txtIPercentX.Location = new System.Drawing.Point(168, 120);
			this.txtIPercentX.Name = "txtIPercentX";
			this.txtIPercentX.Size = new System.Drawing.Size(100, 20);
			this.txtIPercentX.TabIndex = 88;
			this.txtIPercentX.Text = "0.0";
			this.txtIPercentX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(16, 56);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(136, 16);
			this.label28.TabIndex = 86;
			this.label28.Text = "Percent K with 3rd Brace";
			// 
			// txtJPercentK3
			// 
			this.txtJPercentK3.Location = new System.Drawing.Point(298, 56);
			this.txtJPercentK3.Name = "txtJPercentK3";
			this.txtJPercentK3.Size = new System.Drawing.Size(100, 20);
			this.txtJPercentK3.TabIndex = 85;
			this.txtJPercentK3.Text = "0.0";
			this.txtJPercentK3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtIPercentK3
			// 
			this.txtIPercentK3.Location = new System.Drawing.Point(168, 56);
			this.txtIPercentK3.Name = "txtIPercentK3";
			this.txtIPercentK3.Size = new System.Drawing.Size(100, 20);
			this.txtIPercentK3.TabIndex = 84;
			this.txtIPercentK3.Text = "0.0";
			this.txtIPercentK3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtJPercentT
			// 
			this.txtJPercentT.Location = new System.Drawing.Point(298, 88);
			this.txtJPercentT.Name = "txtJPercentT";
			this.txtJPercentT.Size = new System.Drawing.Size(100, 20);
			this.txtJPercentT.TabIndex = 83;
			this.txtJPercentT.Text = "0.0";
			this.txtJPercentT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(16, 89);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(96, 16);
			this.label23.TabIndex = 81;
			this.label23.Text = "Percent T";
			// 
			// txtIPercentT
			// 
			this.txtIPercentT.Location = new System.Drawing.Point(168, 88);
			this.txtIPercentT.Name = "txtIPercentT";
			this.txtIPercentT.Size = new System.Drawing.Size(100, 20);
			this.txtIPercentT.TabIndex = 82;
			this.txtIPercentT.Text = "0.0";
			this.txtIPercentT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtJGap3
			// 
			this.txtJGap3.Location = new System.Drawing.Point(298, 207);
			this.txtJGap3.Name = "txtJGap3";
			this.txtJGap3.Size = new System.Drawing.Size(100, 20);
			this.txtJGap3.TabIndex = 95;
			this.txtJGap3.Text = "0.0";
			this.txtJGap3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblGap3
			// 
			this.lblGap3.Location = new System.Drawing.Point(16, 209);
			this.lblGap3.Name = "lblGap3";
			this.lblGap3.Size = new System.Drawing.Size(144, 16);
			this.lblGap3.TabIndex = 93;
			this.lblGap3.Text = "Gap with 3rd Brace (";
			// 
			// txtIGap3
			// 
			this.txtIGap3.Location = new System.Drawing.Point(168, 207);
			this.txtIGap3.Name = "txtIGap3";
			this.txtIGap3.Size = new System.Drawing.Size(100, 20);
			this.txtIGap3.TabIndex = 94;
			this.txtIGap3.Text = "0.0";
			this.txtIGap3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtFyJ
			// 
			this.txtFyJ.Location = new System.Drawing.Point(298, 328);
			this.txtFyJ.Name = "txtFyJ";
			this.txtFyJ.Size = new System.Drawing.Size(100, 20);
			this.txtFyJ.TabIndex = 138;
			this.txtFyJ.Text = "0.0";
			this.txtFyJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtFyI
			// 
			this.txtFyI.Location = new System.Drawing.Point(168, 328);
			this.txtFyI.Name = "txtFyI";
			this.txtFyI.Size = new System.Drawing.Size(100, 20);
			this.txtFyI.TabIndex = 137;
			this.txtFyI.Text = "0.0";
			this.txtFyI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkLocakFyJ
			// 
			this.chkLocakFyJ.Location = new System.Drawing.Point(338, 304);
			this.chkLocakFyJ.Name = "chkLocakFyJ";
			this.chkLocakFyJ.Size = new System.Drawing.Size(24, 24);
			this.chkLocakFyJ.TabIndex = 136;
			this.chkLocakFyJ.CheckedChanged += new System.EventHandler(this.chkLocakFyJ_CheckedChanged);
			// 
			// chkLocakFyI
			// 
			this.chkLocakFyI.Location = new System.Drawing.Point(208, 304);
			this.chkLocakFyI.Name = "chkLocakFyI";
			this.chkLocakFyI.Size = new System.Drawing.Size(24, 24);
			this.chkLocakFyI.TabIndex = 135;
			this.chkLocakFyI.CheckedChanged += new System.EventHandler(this.chkLocakFyI_CheckedChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 313);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(144, 15);
			this.label3.TabIndex = 97;
			this.label3.Text = "Local (for Fy)";
			// 
			// lblFy
			// 
			this.lblFy.Location = new System.Drawing.Point(16, 336);
			this.lblFy.Name = "lblFy";
			this.lblFy.Size = new System.Drawing.Size(144, 17);
			this.lblFy.TabIndex = 96;
			this.lblFy.Text = "Fy (";
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(168, 9);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(88, 16);
			this.label24.TabIndex = 80;
			this.label24.Text = "Member I End";
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(305, 9);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(80, 16);
			this.label25.TabIndex = 79;
			this.label25.Text = "Member J End";
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(16, 9);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(112, 16);
			this.label26.TabIndex = 78;
			this.label26.Text = "Properties at";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.cmbFatigueJEnd);
			this.tabPage3.Controls.Add(this.cmbFatigueIEnd);
			this.tabPage3.Controls.Add(this.label6);
			this.tabPage3.Controls.Add(this.label2);
			this.tabPage3.Controls.Add(this.label4);
			this.tabPage3.Controls.Add(this.label5);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(433, 335);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Fatigue";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// cmbFatigueJEnd
			// 
			this.cmbFatigueJEnd.FormattingEnabled = true;
			this.cmbFatigueJEnd.Items.AddRange(new object[] {
            "No Analysis",
            "Perform Analysis"});
			this.cmbFatigueJEnd.Location = new System.Drawing.Point(285, 61);
			this.cmbFatigueJEnd.Name = "cmbFatigueJEnd";
			this.cmbFatigueJEnd.Size = new System.Drawing.Size(128, 21);
			this.cmbFatigueJEnd.TabIndex = 86;
			// 
			// cmbFatigueIEnd
			// 
			this.cmbFatigueIEnd.FormattingEnabled = true;
			this.cmbFatigueIEnd.Items.AddRange(new object[] {
            "No Analysis",
            "Perform Analysis"});
			this.cmbFatigueIEnd.Location = new System.Drawing.Point(136, 61);
			this.cmbFatigueIEnd.Name = "cmbFatigueIEnd";
			this.cmbFatigueIEnd.Size = new System.Drawing.Size(134, 21);
			this.cmbFatigueIEnd.TabIndex = 85;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(18, 61);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(113, 16);
			this.label6.TabIndex = 84;
			this.label6.Text = "Fatigue Flag";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(154, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 17);
			this.label2.TabIndex = 83;
			this.label2.Text = "Member I End";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(307, 19);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 17);
			this.label4.TabIndex = 82;
			this.label4.Text = "Member J End";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(18, 19);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(113, 17);
			this.label5.TabIndex = 81;
			this.label5.Text = "Properties at";
			// 
			// FrmCodeCheckParam
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnDone;
			this.ClientSize = new System.Drawing.Size(449, 399);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnDone);
			this.Name = "FrmCodeCheckParam";
			this.Text = "Fatigue and Code Check Parameters";
			this.Load += new System.EventHandler(this.FrmCodeCheckParam_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SetFromScreen();
			this.Close();
		}

		private void FrmCodeCheckParam_Load(object sender, System.EventArgs e)
		{
			string len     = Unit.GetLengthUnit();
			lblLength.Text = len;
			lblSpacing.Text= len;
			// These labels are appended to rather than replaced, so their designer texts end with
			// "(" and Load must run only once; for example a stress unit of "ksf" turns "Fy ("
			// into "Fy (ksf)".
			lblUnbracedLength.Text += "(" + len + ")";
			lblLc.Text     += len + ")";
			lblYieldStress.Text = Unit.GetStressUnit();
			lblFy.Text += Unit.GetStressUnit() + ")";
			lblGap2.Text += len + ")";
			lblGap3.Text += len + ")";
			// The end-to-end length is for display only; SetFromScreen never reads txtLength back.
			double mLength  = member.GetMemberTrueLength();
			this.txtLength.Text = ToDisplayString(Unit.FromDbLength(mLength));

			SetToScreen();
		}
		/// <summary>
		/// Assigning Checked raises CheckedChanged only when the value actually changes, so each
		/// assignment is followed by an explicit Set...ToScreen call to make sure the dependent
		/// text box is filled either way.
		/// </summary>
		private void SetToScreen()
		{
			txtLengthY.Text	  = ToDisplayString(Unit.FromDbLength(member.UnbracedLengthY));
			txtLengthZ.Text   = ToDisplayString(Unit.FromDbLength(member.UnbracedLengthZ));
			chkLoadFactor.Checked  = member.IsLocalLoadFactor;
			SetLoadFactorToScreen();
			chkYieldStress.Checked = member.IsLocalYieldStress;
			SetYieldStressToScreen();
			txtRingSpacing.Text   = ToDisplayString(Unit.FromDbLength(member.RingSpacing));
			chkK.Checked	= member.IsLocalK;
			SetKToScreen();
			chkCm.Checked	= member.IsLocalCm;
			SetCmToScreen();
			txtIPercentK2.Text    = ToDisplayString(member.CanI.JTP.PercentKBrace2);
			txtIPercentK3.Text    = ToDisplayString(member.CanI.JTP.PercentKBrace3);
			txtIPercentT.Text     = ToDisplayString(member.CanI.JTP.PercentTBrace);
			txtIPercentX.Text     = ToDisplayString(member.CanI.JTP.PercentXBrace);
			txtIGap2.Text		  = ToDisplayString(Unit.FromDbLength(member.CanI.GapTo2ndBrace));
			txtIGap3.Text		  = ToDisplayString(Unit.FromDbLength(member.CanI.GapTo3rdBrace));
			txtJPercentK2.Text	  = ToDisplayString(member.CanJ.JTP.PercentKBrace2);
			txtJPercentK3.Text	  = ToDisplayString(member.CanJ.JTP.PercentKBrace3);
			txtJPercentT.Text	  = ToDisplayString(member.CanJ.JTP.PercentTBrace);
			txtJPercentX.Text	  = ToDisplayString(member.CanJ.JTP.PercentXBrace);
			txtJGap2.Text		  = ToDisplayString(Unit.FromDbLength(member.CanJ.GapTo2ndBrace));
			txtJGap3.Text		  = ToDisplayString(Unit.FromDbLength(member.CanJ.GapTo3rdBrace));

			txtLcI.Text			  = ToDisplayString(Unit.FromDbLength(member.CanI.LcETL));
			txtLcJ.Text			  = ToDisplayString(Unit.FromDbLength(member.CanJ.LcETL));

			chkLocakFyI.Checked	  = member.CanI.IsLocalFy4CC;
			SetCanIYieldStressToScreen();
			chkLocakFyJ.Checked	  = member.CanJ.IsLocalFy4CC;
			SetCanJYieldStressToScreen();

			// SelectedIndex follows the item order "No Analysis", "Perform Analysis", so the
			// stored flag is used directly as the index and must be 0, 1 or -1.
			cmbFatigueIEnd.SelectedIndex = member.CanI.FatigueCheck;
			cmbFatigueJEnd.SelectedIndex = member.CanJ.FatigueCheck;
		}
		private void SetYieldStressToScreen()
		{
			if(chkYieldStress.Checked)
			{
				txtYieldStress.Text		= ToDisplayString(Unit.FromDbStress(member.YieldStress));
				txtYieldStress.ReadOnly = false;
			}
			else
			{
				// When the value is not local, the read-only box shows the member's code-check
				// default instead; SetFromScreen later writes whatever the box holds into
				// YieldStress, so the default is stored as well.
				txtYieldStress.Text		= ToDisplayString(Unit.FromDbStress(member.GetCcYieldStress()));
				txtYieldStress.ReadOnly = true;
			}
		}

		private void SetLoadFactorToScreen()
		{
			if(chkLoadFactor.Checked)
			{
				txtLoadFactor.Text		= ToDisplayString(member.LoadFactor);
				txtLoadFactor.ReadOnly  = false;	
			}
			else
			{
				txtLoadFactor.Text		= ToDisplayString(member.GetDefaultCcLoadFactor());
				txtLoadFactor.ReadOnly  = true;	
			}
		}

		private void SetCmToScreen()
		{
			if(chkCm.Checked)
			{
				SetCmYToScreen(member.CmYTypeValue);
				SetCmZToScreen(member.CmZTypeValue);
				cmbCmY.Enabled = true;
				cmbCmZ.Enabled = true;
			}
			else
			{
				SetCmYToScreen(member.GetDefaultCmyTypeValue());
				SetCmZToScreen(member.GetDefaultCmzTypeValue());
				cmbCmY.Enabled = false;
				cmbCmZ.Enabled = false;
			}

		}

		/// <summary>
		/// Decodes a stored Cm value into a combo index. Non-negative values are the option index
		/// itself, for example 2.0 selects "C". Negative values mean the user-specified option:
		/// -0.7 selects index 4 and puts 0.7 in the text box. Changing SelectedIndex raises
		/// SelectedIndexChanged, which shows or hides the text box. The method is public and
		/// static, and both axes use it.
		/// </summary>
		public static void SetCmYToScreen(double cm, ComboBox cmbCm, TextBox txtCm)
		{
			if(cm >= 0.0)
			{
				cmbCm.SelectedIndex = (int)cm;
			}
			else
			{
				cmbCm.SelectedIndex = 4;
				txtCm.Text = ToDisplayString(Math.Abs(cm));
			}
		}

		private void SetCmYToScreen(double cmy)
		{
			SetCmYToScreen(cmy, cmbCmY, txtCmy);
		}

		private void SetCmZToScreen(double cmz)
		{
			SetCmYToScreen(cmz, cmbCmZ, txtCmz);
		}

		/// <summary>
		/// Reads every control back into the member, converting lengths and stresses to database
		/// units with Unit. Unlike the member-level fields, the can yield stresses are written only
		/// when their local box is checked, so an unchecked can keeps its previous Fy4CC.
		/// </summary>
		private void SetFromScreen()
		{
			member.UnbracedLengthY	 = Unit.ToDbLength(txtLengthY.Text);
			member.UnbracedLengthZ	 = Unit.ToDbLength(txtLengthZ.Text);
			member.IsLocalLoadFactor = chkLoadFactor.Checked;
			// When chkLoadFactor is unchecked, the text box holds the default from
			// GetDefaultCcLoadFactor, and that default is what is stored here.
			member.LoadFactor		 = ToDouble(txtLoadFactor.Text);
			member.IsLocalYieldStress= chkYieldStress.Checked;
			member.YieldStress		 = Unit.ToDbStress(txtYieldStress.Text);
			member.RingSpacing		 = Unit.ToDbLength(txtRingSpacing.Text);

			member.IsLocalK			 = chkK.Checked;
			// When chkK is unchecked, KY and KZ receive the displayed defaults GetDefaultKy and
			// GetDefaultKz.
			member.KY				 = ToDouble(txtKy.Text);
			member.KZ				 = ToDouble(txtKz.Text);
			member.IsLocalCm		 = chkCm.Checked;
			// The combo index and the user's text are passed to the member's own encoder. This is
			// the reverse of SetCmYToScreen, where a negative value marks the user-specified
			// choice.
			member.CmYTypeValue      = DrGenericMember.GetCmTypeValue(cmbCmY.SelectedIndex, txtCmy.Text);
			member.CmZTypeValue      = DrGenericMember.GetCmTypeValue(cmbCmZ.SelectedIndex, txtCmz.Text);

			member.CanI.JTP.PercentKBrace2 = ToDouble(txtIPercentK2.Text);
			member.CanI.JTP.PercentKBrace3 = ToDouble(txtIPercentK3.Text);
			member.CanI.JTP.PercentTBrace = ToDouble(txtIPercentT.Text);
			member.CanI.JTP.PercentXBrace = ToDouble(txtIPercentX.Text);
			member.CanI.GapTo2ndBrace = Unit.ToDbLength(txtIGap2.Text);
			member.CanI.GapTo3rdBrace = Unit.ToDbLength(txtIGap3.Text);
			member.CanJ.JTP.PercentKBrace2 = ToDouble(txtJPercentK2.Text);
			member.CanJ.JTP.PercentKBrace3 = ToDouble(txtJPercentK3.Text);
			member.CanJ.JTP.PercentTBrace = ToDouble(txtJPercentT.Text);
			member.CanJ.JTP.PercentXBrace = ToDouble(txtJPercentX.Text);
			member.CanJ.GapTo2ndBrace = Unit.ToDbLength(txtJGap2.Text);
			member.CanJ.GapTo3rdBrace = Unit.ToDbLength(txtJGap3.Text);

			member.CanI.IsLocalFy4CC = chkLocakFyI.Checked;
			member.CanI.LcETL		 = Unit.ToDbLength(txtLcI.Text);
			if(member.CanI.IsLocalFy4CC)
			{
				member.CanI.Fy4CC	 = Unit.ToDbStress(txtFyI.Text);
			}

			member.CanJ.IsLocalFy4CC = chkLocakFyJ.Checked;
			member.CanJ.LcETL		 = Unit.ToDbLength(txtLcJ.Text);
			if(member.CanJ.IsLocalFy4CC)
			{
				member.CanJ.Fy4CC	 = Unit.ToDbStress(txtFyJ.Text);
			}
			member.CanI.FatigueCheck = cmbFatigueIEnd.SelectedIndex;
			member.CanJ.FatigueCheck = cmbFatigueJEnd.SelectedIndex;
		}
		/// <summary>
		/// Static forwarding helper so that all displayed numbers share FrmDb's formatting.
		/// </summary>
		public static string ToDisplayString(object data)
		{
			return FrmDb.ToDisplayString(data);
		}
		/// <summary>
		/// Static forwarding helper used to parse the unitless fields; converted fields go through
		/// Unit instead.
		/// </summary>
		public static double ToDouble(object data)
		{
			return com.solvetix.Objects.ObjectUtil.ToDouble(data);
		}

		private void chkK_CheckedChanged(object sender, System.EventArgs e)
		{
			SetKToScreen();
		}
		private void SetKToScreen()
		{
			if(chkK.Checked)
			{
				txtKy.Text		= ToDisplayString(member.KY);
				txtKz.Text		= ToDisplayString(member.KZ);
				txtKy.ReadOnly  = false;
				txtKz.ReadOnly  = false;
			}
			else
			{
				txtKy.Text		= ToDisplayString(member.GetDefaultKy());
				txtKz.Text		= ToDisplayString(member.GetDefaultKz());
				txtKy.ReadOnly  = true;
				txtKz.ReadOnly  = true;
			}
		}

		private void chkCm_CheckedChanged(object sender, System.EventArgs e)
		{
			SetCmToScreen();
		}

		private void chkLoadFactor_CheckedChanged(object sender, System.EventArgs e)
		{
			SetLoadFactorToScreen();
	

		}

		private void chkYieldStress_CheckedChanged(object sender, System.EventArgs e)
		{
			SetYieldStressToScreen();

		}

		private void chkLocakFyJ_CheckedChanged(object sender, System.EventArgs e)
		{
			SetCanJYieldStressToScreen();

		}

		private void chkLocakFyI_CheckedChanged(object sender, System.EventArgs e)
		{
			SetCanIYieldStressToScreen();

		}

		private void SetCanIYieldStressToScreen()
		{
			if(chkLocakFyI.Checked)
			{
				txtFyI.Text		= ToDisplayString(Unit.FromDbStress(member.CanI.Fy4CC));
				txtFyI.ReadOnly = false;
			}
			else
			{
				// For a non-local can, the displayed Fy comes from the can and the member's
				// material name.
				txtFyI.Text		= ToDisplayString(Unit.FromDbStress(DrMemberCan.GetCcYieldStress(member.CanI, member.MaterialName)));
				txtFyI.ReadOnly = true;
			}
		}


		private void SetCanJYieldStressToScreen()
		{
			if(chkLocakFyJ.Checked)
			{
				txtFyJ.Text		= ToDisplayString(Unit.FromDbStress(member.CanJ.Fy4CC));
				txtFyJ.ReadOnly = false;
			}
			else
			{
				txtFyJ.Text		= ToDisplayString(Unit.FromDbStress(DrMemberCan.GetCcYieldStress(member.CanJ,member.MaterialName)));
				txtFyJ.ReadOnly = true;
			}
		}

		private void btnGapI_Click(object sender, System.EventArgs e)
		{
			DisplayGaps(member.NodeI, member);
		}

		private void btnGap2_Click(object sender, System.EventArgs e)
		{
			DisplayGaps(member.NodeJ, member);
		}

		/// <summary>
		/// Finds the node whose gap widths are shown, builds the brace data for it, and lets that
		/// brace list its gaps in the current units. When exactly two members meet at the node, the
		/// node is moved across any joint link member among them. For example, a link member that
		/// runs from the given node to another node causes the other node to be used. The lookup
		/// then runs at that far end.
		/// </summary>
		private void DisplayGaps(string nodeName, GenericMember mem)
		{
			ArrayList topMemberList = DbGenericMember.GetConnectedMembers(nodeName);

			if(topMemberList.Count == 2)
			{
				foreach(DrGenericMember dmem in topMemberList)
				{
					if(dmem.IsJointLinkMember())
					{
						if(nodeName.Equals(dmem.NodeI))
							nodeName = dmem.NodeJ;
						else if(nodeName.Equals(dmem.NodeJ))
							nodeName = dmem.NodeI;
					}
				}
			}

			// Nothing is shown when no brace is returned for the chosen node.
			BraceFromJoint brace = BraceFromJoint.GetBraceAfterSetGaps(nodeName, mem, true);
			if(brace != null)
				brace.TableGapWidths(Unit);
		}


		private void cmbCmY_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 4 is "E (User's Specified)", the only option that needs a typed Cm value, so
			// the text box is visible only for that choice.
			if(this.cmbCmY.SelectedIndex == 4)
				this.txtCmy.Visible = true;
			else
				this.txtCmy.Visible = false;
		}

		private void cmbCmZ_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Same rule for the Z axis: txtCmz shows only for the user-specified option at index
			// 4.
			if(this.cmbCmZ.SelectedIndex == 4)
				this.txtCmz.Visible = true;
			else
				this.txtCmz.Visible = false;

		}
	}
}
