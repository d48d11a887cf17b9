/*
 * Shows wave load coefficients (drag, tangential drag, inertia and added mass, each smooth and
 * rough) in three columns: program, project and user. Load fills the disabled program column from
 * GS.ProgProp and parses it, then GetDefaults fills the editable project and user columns from
 * GS.ProjProp and GS.UserProp. Apply and Cancel both call setDataFromScreen, which parses every
 * editable box into the value fields and is* flags. Save and IsDataModified then read that shared
 * state, so setDataFromScreen must run first and succeed. Save puts the provided values back into
 * both property sets, and DbStatic.SaveUserProperties then persists the user set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	///  Edits the project and user wave load coefficients.
	/// </summary>
	public class FrmWaveLoadCoeff : FrmCapBase
	{
		#region Fields
		private System.Windows.Forms.Label label50;
		/// <summary>
		/// Project smooth column: added mass, inertia, drag and tangential drag, all editable.
		/// </summary>
		private System.Windows.Forms.TextBox txtAddedMassCoeff;
		private System.Windows.Forms.TextBox txtInertiaCoeff;
		private System.Windows.Forms.TextBox txtDragCoeff;
		private System.Windows.Forms.TextBox txtTangDragCoef;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// User smooth column, laid out like the project one but 168 pixels further right.
		/// </summary>
		private System.Windows.Forms.TextBox txtUserADC;
		private System.Windows.Forms.TextBox txtUserDC;
		private System.Windows.Forms.TextBox txtUserTDC;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Program smooth column. These boxes are disabled in the designer, so the user can only
		/// read them; FrmWaveLoadCoeff_Load fills them.
		/// </summary>
		private System.Windows.Forms.TextBox txtProgADC;
		private System.Windows.Forms.TextBox txtProgIC;
		private System.Windows.Forms.TextBox txtProgDC;
		private System.Windows.Forms.TextBox txtProgTDC;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnDefaults;
		private System.Windows.Forms.TextBox txtUserIC;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// Project rough column, under the first "Rough*" heading.
		/// </summary>
		private System.Windows.Forms.TextBox txtCamR;
		private System.Windows.Forms.TextBox txtCmR;
		private System.Windows.Forms.TextBox txtCdR;
		private System.Windows.Forms.TextBox txtCdtR;
		/// <summary>
		/// User rough column. Its added mass box, txtUserCamR, is declared further down with the
		/// program boxes.
		/// </summary>
		private System.Windows.Forms.TextBox txtUserCmR;
		private System.Windows.Forms.TextBox txtUserCdR;
		private System.Windows.Forms.TextBox txtUserCdtR;
		/// <summary>
		/// Program rough column, disabled like the program smooth column.
		/// </summary>
		private System.Windows.Forms.TextBox txtProgCamR;
		private System.Windows.Forms.TextBox txtProgCmR;
		private System.Windows.Forms.TextBox txtProgCdR;
		private System.Windows.Forms.TextBox txtProgCdtR;
		private System.Windows.Forms.TextBox txtUserCamR;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Values parsed from the boxes. Each is only meaningful when its matching is* flag below
		/// is true.
		/// </summary>
		private double progDC, progTDC, progIC, progADC, progDCR, progTDCR, progICR, progADCR,
			drag, tangDrag, inertia, addedMass, 
			userDC, userTDC, userIC, userADC, 
			dragR, tangDragR, inertiaR, addedMassR, 
			userDCR, userTDCR, userICR, userADCR;
		/// <summary>
		/// True when the matching box held non-blank text at the last setDataFromScreen.
		/// </summary>
		private bool isDrag, isTangDrag, isInertia, isAddedMass, isUserDC, isUserTDC, isUserIC, isUserADC,
			isDragR, isTangDragR, isInertiaR, isAddedMassR, isUserDCR, isUserTDCR, isUserICR, isUserADCR;
		#endregion Fields

		#region Constructors
		public FrmWaveLoadCoeff()
		{
			InitializeComponent();
		}
		#endregion Constructors

		#region Methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on an explicit Dispose, not from the
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base form disposes its child controls after the designer container is released.
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label50 = new System.Windows.Forms.Label();
			this.txtAddedMassCoeff = new System.Windows.Forms.TextBox();
			this.txtInertiaCoeff = new System.Windows.Forms.TextBox();
			this.txtDragCoeff = new System.Windows.Forms.TextBox();
			this.txtTangDragCoef = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txtUserADC = new System.Windows.Forms.TextBox();
			this.txtUserIC = new System.Windows.Forms.TextBox();
			this.txtUserDC = new System.Windows.Forms.TextBox();
			this.txtUserTDC = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtProgADC = new System.Windows.Forms.TextBox();
			this.txtProgIC = new System.Windows.Forms.TextBox();
			this.txtProgDC = new System.Windows.Forms.TextBox();
			this.txtProgTDC = new System.Windows.Forms.TextBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnDefaults = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.txtCamR = new System.Windows.Forms.TextBox();
			this.txtCmR = new System.Windows.Forms.TextBox();
			this.txtCdR = new System.Windows.Forms.TextBox();
			this.txtCdtR = new System.Windows.Forms.TextBox();
			this.txtProgCamR = new System.Windows.Forms.TextBox();
			this.txtProgCmR = new System.Windows.Forms.TextBox();
			this.txtProgCdR = new System.Windows.Forms.TextBox();
			this.txtProgCdtR = new System.Windows.Forms.TextBox();
			this.txtUserCamR = new System.Windows.Forms.TextBox();
			this.txtUserCmR = new System.Windows.Forms.TextBox();
			this.txtUserCdR = new System.Windows.Forms.TextBox();
			this.txtUserCdtR = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label50
			// 
			this.label50.Location = new System.Drawing.Point(176, 48);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(144, 16);
			this.label50.TabIndex = 84;
			this.label50.Text = "Project";
			this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtAddedMassCoeff
			// 
			this.txtAddedMassCoeff.Location = new System.Drawing.Point(168, 216);
			this.txtAddedMassCoeff.Name = "txtAddedMassCoeff";
			this.txtAddedMassCoeff.Size = new System.Drawing.Size(72, 20);
			this.txtAddedMassCoeff.TabIndex = 82;
			this.txtAddedMassCoeff.Text = "2.0";
			this.txtAddedMassCoeff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtInertiaCoeff
			// 
			this.txtInertiaCoeff.Location = new System.Drawing.Point(168, 176);
			this.txtInertiaCoeff.Name = "txtInertiaCoeff";
			this.txtInertiaCoeff.Size = new System.Drawing.Size(72, 20);
			this.txtInertiaCoeff.TabIndex = 81;
			this.txtInertiaCoeff.Text = "1.6";
			this.txtInertiaCoeff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtDragCoeff
			// 
			this.txtDragCoeff.Location = new System.Drawing.Point(168, 96);
			this.txtDragCoeff.Name = "txtDragCoeff";
			this.txtDragCoeff.Size = new System.Drawing.Size(72, 20);
			this.txtDragCoeff.TabIndex = 80;
			this.txtDragCoeff.Text = "0.65";
			this.txtDragCoeff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtTangDragCoef
			// 
			this.txtTangDragCoef.Location = new System.Drawing.Point(168, 136);
			this.txtTangDragCoef.Name = "txtTangDragCoef";
			this.txtTangDragCoef.Size = new System.Drawing.Size(72, 20);
			this.txtTangDragCoef.TabIndex = 79;
			this.txtTangDragCoef.Text = "0.0";
			this.txtTangDragCoef.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 96);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 85;
			this.label1.Text = "Drag Coefficient";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 176);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 16);
			this.label2.TabIndex = 86;
			this.label2.Text = "Inertia Coefficient";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 136);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(136, 16);
			this.label3.TabIndex = 87;
			this.label3.Text = "Tang. Drag Coefficient";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 216);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(128, 16);
			this.label4.TabIndex = 88;
			this.label4.Text = "Added Mass Coefficient";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(200, 16);
			this.label5.TabIndex = 89;
			this.label5.Text = "Wave Load Coefficient Defaults";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(344, 48);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(128, 16);
			this.label6.TabIndex = 94;
			this.label6.Text = "User";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtUserADC
			// 
			this.txtUserADC.Location = new System.Drawing.Point(336, 216);
			this.txtUserADC.Name = "txtUserADC";
			this.txtUserADC.Size = new System.Drawing.Size(64, 20);
			this.txtUserADC.TabIndex = 93;
			this.txtUserADC.Text = "2.0";
			this.txtUserADC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtUserIC
			// 
			this.txtUserIC.Location = new System.Drawing.Point(336, 176);
			this.txtUserIC.Name = "txtUserIC";
			this.txtUserIC.Size = new System.Drawing.Size(64, 20);
			this.txtUserIC.TabIndex = 92;
			this.txtUserIC.Text = "1.6";
			this.txtUserIC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtUserDC
			// 
			this.txtUserDC.Location = new System.Drawing.Point(336, 96);
			this.txtUserDC.Name = "txtUserDC";
			this.txtUserDC.Size = new System.Drawing.Size(64, 20);
			this.txtUserDC.TabIndex = 91;
			this.txtUserDC.Text = "0.65";
			this.txtUserDC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtUserTDC
			// 
			this.txtUserTDC.Location = new System.Drawing.Point(336, 136);
			this.txtUserTDC.Name = "txtUserTDC";
			this.txtUserTDC.Size = new System.Drawing.Size(64, 20);
			this.txtUserTDC.TabIndex = 90;
			this.txtUserTDC.Text = "0.0";
			this.txtUserTDC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(496, 40);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(128, 16);
			this.label7.TabIndex = 99;
			this.label7.Text = "Program";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtProgADC
			// 
			this.txtProgADC.Enabled = false;
			this.txtProgADC.Location = new System.Drawing.Point(488, 216);
			this.txtProgADC.Name = "txtProgADC";
			this.txtProgADC.Size = new System.Drawing.Size(64, 20);
			this.txtProgADC.TabIndex = 98;
			this.txtProgADC.Text = "2.0";
			this.txtProgADC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtProgIC
			// 
			this.txtProgIC.Enabled = false;
			this.txtProgIC.Location = new System.Drawing.Point(488, 176);
			this.txtProgIC.Name = "txtProgIC";
			this.txtProgIC.Size = new System.Drawing.Size(64, 20);
			this.txtProgIC.TabIndex = 97;
			this.txtProgIC.Text = "1.6";
			this.txtProgIC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtProgDC
			// 
			this.txtProgDC.Enabled = false;
			this.txtProgDC.Location = new System.Drawing.Point(488, 96);
			this.txtProgDC.Name = "txtProgDC";
			this.txtProgDC.Size = new System.Drawing.Size(64, 20);
			this.txtProgDC.TabIndex = 96;
			this.txtProgDC.Text = "0.65";
			this.txtProgDC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtProgTDC
			// 
			this.txtProgTDC.Enabled = false;
			this.txtProgTDC.Location = new System.Drawing.Point(488, 136);
			this.txtProgTDC.Name = "txtProgTDC";
			this.txtProgTDC.Size = new System.Drawing.Size(64, 20);
			this.txtProgTDC.TabIndex = 95;
			this.txtProgTDC.Text = "0.0";
			this.txtProgTDC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnApply.Location = new System.Drawing.Point(112, 289);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(160, 24);
			this.btnApply.TabIndex = 100;
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(360, 289);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(168, 24);
			this.btnCancel.TabIndex = 101;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnDefaults
			// 
			this.btnDefaults.Location = new System.Drawing.Point(224, 8);
			this.btnDefaults.Name = "btnDefaults";
			this.btnDefaults.Size = new System.Drawing.Size(400, 23);
			this.btnDefaults.TabIndex = 102;
			this.btnDefaults.Text = "&Get Defaults";
			this.btnDefaults.Click += new System.EventHandler(this.btnDefaults_Click);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(176, 72);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(56, 16);
			this.label8.TabIndex = 103;
			this.label8.Text = "Smooth";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(256, 72);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(56, 16);
			this.label9.TabIndex = 109;
			this.label9.Text = "Rough*";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtCamR
			// 
			this.txtCamR.Location = new System.Drawing.Point(248, 216);
			this.txtCamR.Name = "txtCamR";
			this.txtCamR.Size = new System.Drawing.Size(72, 20);
			this.txtCamR.TabIndex = 107;
			this.txtCamR.Text = "2.0";
			this.txtCamR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtCmR
			// 
			this.txtCmR.Location = new System.Drawing.Point(248, 176);
			this.txtCmR.Name = "txtCmR";
			this.txtCmR.Size = new System.Drawing.Size(72, 20);
			this.txtCmR.TabIndex = 106;
			this.txtCmR.Text = "1.2";
			this.txtCmR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtCdR
			// 
			this.txtCdR.Location = new System.Drawing.Point(248, 96);
			this.txtCdR.Name = "txtCdR";
			this.txtCdR.Size = new System.Drawing.Size(72, 20);
			this.txtCdR.TabIndex = 105;
			this.txtCdR.Text = "1.05";
			this.txtCdR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtCdtR
			// 
			this.txtCdtR.Location = new System.Drawing.Point(248, 136);
			this.txtCdtR.Name = "txtCdtR";
			this.txtCdtR.Size = new System.Drawing.Size(72, 20);
			this.txtCdtR.TabIndex = 104;
			this.txtCdtR.Text = "0.0";
			this.txtCdtR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtProgCamR
			// 
			this.txtProgCamR.Enabled = false;
			this.txtProgCamR.Location = new System.Drawing.Point(560, 216);
			this.txtProgCamR.Name = "txtProgCamR";
			this.txtProgCamR.Size = new System.Drawing.Size(64, 20);
			this.txtProgCamR.TabIndex = 113;
			this.txtProgCamR.Text = "2.0";
			this.txtProgCamR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtProgCmR
			// 
			this.txtProgCmR.Enabled = false;
			this.txtProgCmR.Location = new System.Drawing.Point(560, 176);
			this.txtProgCmR.Name = "txtProgCmR";
			this.txtProgCmR.Size = new System.Drawing.Size(64, 20);
			this.txtProgCmR.TabIndex = 112;
			this.txtProgCmR.Text = "1.2";
			this.txtProgCmR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtProgCdR
			// 
			this.txtProgCdR.Enabled = false;
			this.txtProgCdR.Location = new System.Drawing.Point(560, 96);
			this.txtProgCdR.Name = "txtProgCdR";
			this.txtProgCdR.Size = new System.Drawing.Size(64, 20);
			this.txtProgCdR.TabIndex = 111;
			this.txtProgCdR.Text = "1.05";
			this.txtProgCdR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtProgCdtR
			// 
			this.txtProgCdtR.Enabled = false;
			this.txtProgCdtR.Location = new System.Drawing.Point(560, 136);
			this.txtProgCdtR.Name = "txtProgCdtR";
			this.txtProgCdtR.Size = new System.Drawing.Size(64, 20);
			this.txtProgCdtR.TabIndex = 110;
			this.txtProgCdtR.Text = "0.0";
			this.txtProgCdtR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtUserCamR
			// 
			this.txtUserCamR.Location = new System.Drawing.Point(408, 216);
			this.txtUserCamR.Name = "txtUserCamR";
			this.txtUserCamR.Size = new System.Drawing.Size(64, 20);
			this.txtUserCamR.TabIndex = 117;
			this.txtUserCamR.Text = "2.0";
			this.txtUserCamR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtUserCmR
			// 
			this.txtUserCmR.Location = new System.Drawing.Point(408, 176);
			this.txtUserCmR.Name = "txtUserCmR";
			this.txtUserCmR.Size = new System.Drawing.Size(64, 20);
			this.txtUserCmR.TabIndex = 116;
			this.txtUserCmR.Text = "1.2";
			this.txtUserCmR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtUserCdR
			// 
			this.txtUserCdR.Location = new System.Drawing.Point(408, 96);
			this.txtUserCdR.Name = "txtUserCdR";
			this.txtUserCdR.Size = new System.Drawing.Size(64, 20);
			this.txtUserCdR.TabIndex = 115;
			this.txtUserCdR.Text = "1.05";
			this.txtUserCdR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtUserCdtR
			// 
			this.txtUserCdtR.Location = new System.Drawing.Point(408, 136);
			this.txtUserCdtR.Name = "txtUserCdtR";
			this.txtUserCdtR.Size = new System.Drawing.Size(64, 20);
			this.txtUserCdtR.TabIndex = 114;
			this.txtUserCdtR.Text = "0.0";
			this.txtUserCdtR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(416, 72);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(56, 16);
			this.label10.TabIndex = 119;
			this.label10.Text = "Rough*";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(336, 72);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(56, 16);
			this.label11.TabIndex = 118;
			this.label11.Text = "Smooth";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(568, 72);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(56, 16);
			this.label12.TabIndex = 121;
			this.label12.Text = "Rough*";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(488, 72);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(56, 16);
			this.label13.TabIndex = 120;
			this.label13.Text = "Smooth";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(16, 256);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(352, 16);
			this.label14.TabIndex = 122;
			this.label14.Text = "*Note: Only members with marine growth are considered rough.";
			// 
			// FrmWaveLoadCoeff
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(644, 320);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.txtUserCamR);
			this.Controls.Add(this.txtUserCmR);
			this.Controls.Add(this.txtUserCdR);
			this.Controls.Add(this.txtUserCdtR);
			this.Controls.Add(this.txtProgCamR);
			this.Controls.Add(this.txtProgCmR);
			this.Controls.Add(this.txtProgCdR);
			this.Controls.Add(this.txtProgCdtR);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.txtCamR);
			this.Controls.Add(this.txtCmR);
			this.Controls.Add(this.txtCdR);
			this.Controls.Add(this.txtCdtR);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.btnDefaults);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.txtProgADC);
			this.Controls.Add(this.txtProgIC);
			this.Controls.Add(this.txtProgDC);
			this.Controls.Add(this.txtProgTDC);
			this.Controls.Add(this.txtUserADC);
			this.Controls.Add(this.txtUserIC);
			this.Controls.Add(this.txtUserDC);
			this.Controls.Add(this.txtUserTDC);
			this.Controls.Add(this.txtAddedMassCoeff);
			this.Controls.Add(this.txtInertiaCoeff);
			this.Controls.Add(this.txtDragCoeff);
			this.Controls.Add(this.txtTangDragCoef);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label50);
			this.Name = "FrmWaveLoadCoeff";
			this.Text = "Wave Load Coefficients";
			this.Load += new System.EventHandler(this.FrmWaveLoadCoeff_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Designer generated code

		/// <summary>
		/// Runs once, when the form first loads; it is wired up in InitializeComponent. It fills
		/// the program column from GS.ProgProp and then parses those texts into the prog* fields.
		/// </summary>
		private void FrmWaveLoadCoeff_Load(object sender, System.EventArgs e)
		{
			// GetString returns text, so the boxes show whatever format the program property set
			// holds, and the parses below read that same text back.
			txtProgDC.Text = GS.ProgProp.GetString(CapPropList.DRAG_COEFFICIENT);
			txtProgTDC.Text = GS.ProgProp.GetString(CapPropList.TANG_DRAG_COEFFICIENT);
			txtProgIC.Text = GS.ProgProp.GetString(CapPropList.INERTIA_COEFFICIENT);
			txtProgADC.Text = GS.ProgProp.GetString(CapPropList.ADDED_MASS_COEFFICIENT);
			txtProgCdR.Text = GS.ProgProp.GetString(CapPropList.DRAG_COEFFICIENT_ROUGH);
			txtProgCdtR.Text = GS.ProgProp.GetString(CapPropList.TANG_DRAG_COEFFICIENT_ROUGH);
			txtProgCmR.Text = GS.ProgProp.GetString(CapPropList.INERTIA_COEFFICIENT_ROUGH);
			txtProgCamR.Text = GS.ProgProp.GetString(CapPropList.ADDED_MASS_COEFFICIENT_ROUGH);

			// Double.Parse uses the current culture, so stored text must match its decimal
			// separator.
			progDC = double.Parse(txtProgDC.Text);
			progTDC = double.Parse(txtProgTDC.Text);
			progIC = double.Parse(txtProgIC.Text);
			progADC = double.Parse(txtProgADC.Text);

			// Rough program defaults may be blank; a blank one leaves its field at 0. The smooth
			// ones above are parsed with no such check.
			if (txtProgCdR.Text != null && txtProgCdR.Text.Trim().Length > 0)
				progDCR = double.Parse(txtProgCdR.Text);
			if (txtProgCdtR.Text != null && txtProgCdtR.Text.Trim().Length > 0)
				progTDCR = double.Parse(txtProgCdtR.Text);
			if (txtProgCmR.Text != null && txtProgCmR.Text.Trim().Length > 0)
				progICR = double.Parse(txtProgCmR.Text);
			if (txtProgCamR.Text != null && txtProgCamR.Text.Trim().Length > 0)
				progADCR = double.Parse(txtProgCamR.Text);

			// The designer texts are only placeholders; they are overwritten here by the stored
			// project and user values.
			GetDefaults();
		}

		/// <summary>
		/// Reloads project and user boxes from the stored properties, which discards unsaved edits.
		/// Program boxes are left alone.
		/// </summary>
		private void GetDefaults()
		{
			// Project column from GS.ProjProp. This text is what setDataFromScreen later parses
			// and what the user sees and edits.
			txtDragCoeff.Text = GS.ProjProp.GetString(CapPropList.DRAG_COEFFICIENT);
			txtTangDragCoef.Text = GS.ProjProp.GetString(CapPropList.TANG_DRAG_COEFFICIENT);
			txtInertiaCoeff.Text = GS.ProjProp.GetString(CapPropList.INERTIA_COEFFICIENT);
			txtAddedMassCoeff.Text = GS.ProjProp.GetString(CapPropList.ADDED_MASS_COEFFICIENT);
			txtCdR.Text = GS.ProjProp.GetString(CapPropList.DRAG_COEFFICIENT_ROUGH);
			txtCdtR.Text = GS.ProjProp.GetString(CapPropList.TANG_DRAG_COEFFICIENT_ROUGH);
			txtCmR.Text = GS.ProjProp.GetString(CapPropList.INERTIA_COEFFICIENT_ROUGH);
			txtCamR.Text = GS.ProjProp.GetString(CapPropList.ADDED_MASS_COEFFICIENT_ROUGH);

			// User column from GS.UserProp with the same eight keys as the project column, so the
			// two columns edit parallel copies of one coefficient set.
			txtUserDC.Text = GS.UserProp.GetString(CapPropList.DRAG_COEFFICIENT);
			txtUserTDC.Text = GS.UserProp.GetString(CapPropList.TANG_DRAG_COEFFICIENT);
			txtUserIC.Text = GS.UserProp.GetString(CapPropList.INERTIA_COEFFICIENT);
			txtUserADC.Text = GS.UserProp.GetString(CapPropList.ADDED_MASS_COEFFICIENT);
			txtUserCdR.Text = GS.UserProp.GetString(CapPropList.DRAG_COEFFICIENT_ROUGH);
			txtUserCdtR.Text = GS.UserProp.GetString(CapPropList.TANG_DRAG_COEFFICIENT_ROUGH);
			txtUserCmR.Text = GS.UserProp.GetString(CapPropList.INERTIA_COEFFICIENT_ROUGH);
			txtUserCamR.Text = GS.UserProp.GetString(CapPropList.ADDED_MASS_COEFFICIENT_ROUGH);
		}

		/// <summary>
		/// setDataFromScreen must run before IsDataModified, because the comparison reads the
		/// fields it fills. If a box fails to parse, the error is shown and the dialog closes
		/// without asking to save. Close runs in every case.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The && short-circuits, so IsDataModified runs only when every box parsed. Example:
			// the drag box goes from 0.65 to 0.7, so drag becomes 0.7, the stored 0.65 differs,
			// and the prompt appears. When btnApply is disabled, no prompt is shown and the edits
			// are dropped.
			if (setDataFromScreen() && IsDataModified() && btnApply.Enabled)
			{
				// Only a Yes answer saves; any other answer falls through to Close, and the edits
				// are lost.
				if (MessageUtil.SaveChangesBeforeExist().Equals(DialogResult.Yes))
				{
					Save();
					DbStatic.SaveUserProperties();
				}
			}
			// btnCancel is also the form's CancelButton, so pressing Esc runs this handler and
			// ends here too.
			Close();
		}

		/// <summary>
		/// Overwrites the project and user boxes without asking and without parsing or saving
		/// anything.
		/// </summary>
		private void btnDefaults_Click(object sender, System.EventArgs e)
		{
			GetDefaults();
		}

		/// <summary>
		/// Unlike Cancel, Apply does not call IsDataModified, so unchanged values are put back as
		/// well.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// On bad input the dialog stays open so the entry can be corrected.
			if (setDataFromScreen())
			{
				Save();
				// Only the user properties are saved to storage here. Project values are only put
				// into GS.ProjProp.
				DbStatic.SaveUserProperties();
				Close();
			}
		}

		private void btnSetDefaults_Click(object sender, System.EventArgs e)
		{
			if (setDataFromScreen())
			{
				Save();
			}
		}

		/// <summary>
		/// Compares one screen value with what is stored. A blank box (isProvided false) counts as
		/// a change only when something is stored. The stored value may be a double or a string. A
		/// string is parsed before comparing, so stored "0.65" against 0.65 counts as unchanged. A
		/// stored value of any other type always counts as changed.
		/// </summary>
		private bool isDataModified(bool isProvided, object stringValue, double newValue)
		{
			// The comparison uses exact double equality. Example: a stored double 1.2 and a box
			// "1.20" both give 1.2, so the result is false. A stored string "1.05" and a box
			// "1.050" both parse to 1.05, so they also count as unchanged.
			if (isProvided)
			{
				// Nothing is stored, but a value was typed: this is a new entry and counts as a
				// change.
				if (stringValue == null)
					return true;
				if (stringValue is double && newValue == (double)stringValue)
					return false;
				// Double.Parse can throw here if the stored string is not a number, and this
				// method does not catch it.
				if (stringValue is string && newValue == Double.Parse((string)stringValue))
					return false;
					
				// Reached when the stored double or parsed string differs from the box, or when
				// the stored object has another type. For example, a stored int 2 with a box of
				// "2.0" counts as changed.
				return true;
			}
			else if (stringValue != null)
				return true;

			return false;
		}

		/// <summary>
		/// Returns at the first difference found. Project entries are checked first, then user
		/// entries, each smooth before rough.
		/// </summary>
		private bool IsDataModified()
		{
			// Get returns the raw stored object rather than a string, which lets isDataModified
			// tell stored doubles from stored strings. Each call must pair the flag, key and field
			// of the same coefficient.
			if (isDataModified(isDrag, GS.ProjProp.Get(CapPropList.DRAG_COEFFICIENT), drag))
				return true;
			if (isDataModified(isTangDrag, GS.ProjProp.Get(CapPropList.TANG_DRAG_COEFFICIENT), tangDrag))
				return true;
			if (isDataModified(isInertia, GS.ProjProp.Get(CapPropList.INERTIA_COEFFICIENT), inertia))
				return true;
			if (isDataModified(isAddedMass, GS.ProjProp.Get(CapPropList.ADDED_MASS_COEFFICIENT), addedMass))
				return true;
			if (isDataModified(isDragR, GS.ProjProp.Get(CapPropList.DRAG_COEFFICIENT_ROUGH), dragR))
				return true;
			if (isDataModified(isTangDragR, GS.ProjProp.Get(CapPropList.TANG_DRAG_COEFFICIENT_ROUGH), tangDragR))
				return true;
			if (isDataModified(isInertiaR, GS.ProjProp.Get(CapPropList.INERTIA_COEFFICIENT_ROUGH), inertiaR))
				return true;
			if (isDataModified(isAddedMassR, GS.ProjProp.Get(CapPropList.ADDED_MASS_COEFFICIENT_ROUGH), addedMassR))
				return true;
			// User entries repeat the project checks against GS.UserProp with the same keys.
			if (isDataModified(isUserDC, GS.UserProp.Get(CapPropList.DRAG_COEFFICIENT), userDC))
				return true;
			if (isDataModified(isUserTDC, GS.UserProp.Get(CapPropList.TANG_DRAG_COEFFICIENT), userTDC))
				return true;
			if (isDataModified(isUserIC, GS.UserProp.Get(CapPropList.INERTIA_COEFFICIENT), userIC))
				return true;
			if (isDataModified(isUserADC, GS.UserProp.Get(CapPropList.ADDED_MASS_COEFFICIENT), userADC))
				return true;
			if (isDataModified(isUserDCR, GS.UserProp.Get(CapPropList.DRAG_COEFFICIENT_ROUGH), userDCR))
				return true;
			if (isDataModified(isUserTDCR, GS.UserProp.Get(CapPropList.TANG_DRAG_COEFFICIENT_ROUGH), userTDCR))
				return true;
			if (isDataModified(isUserICR, GS.UserProp.Get(CapPropList.INERTIA_COEFFICIENT_ROUGH), userICR))
				return true;
			if (isDataModified(isUserADCR, GS.UserProp.Get(CapPropList.ADDED_MASS_COEFFICIENT_ROUGH), userADCR))
				return true;
			return false;
		}

		/// <summary>
		/// Copies every box into its value and its is* flag. A blank or whitespace-only box sets
		/// the flag to false and leaves the old value as it was. The first box that fails to parse
		/// stops the loop, so later flags and values keep their previous state. The method then
		/// reports the error and returns false.
		/// </summary>
		private bool setDataFromScreen()
		{
			// One try covers all sixteen parses, so an exception from any double.Parse ends the
			// method in the catch below.
			try
			{
				// Example: " 0.7 " trims to non-empty, so isDrag is true, and double.Parse accepts
				// the surrounding spaces with its default styles, giving drag 0.7. A box holding
				// only spaces sets isDrag false, and drag keeps its earlier value.
				isDrag = (txtDragCoeff.Text != null && txtDragCoeff.Text.Trim().Length > 0);
				if (isDrag)
					drag = double.Parse(txtDragCoeff.Text);
				isTangDrag = (txtTangDragCoef.Text != null && txtTangDragCoef.Text.Trim().Length > 0);
				if (isTangDrag)
					tangDrag = double.Parse(txtTangDragCoef.Text);
				isInertia = (txtInertiaCoeff.Text != null && txtInertiaCoeff.Text.Trim().Length > 0);
				if (isInertia)
					inertia = double.Parse(txtInertiaCoeff.Text);
				isAddedMass = (txtAddedMassCoeff.Text != null && txtAddedMassCoeff.Text.Trim().Length > 0);
				if (isAddedMass)
					addedMass = double.Parse(txtAddedMassCoeff.Text);

				// Project rough boxes, in the same pattern as the smooth ones.
				isDragR = (txtCdR.Text != null && txtCdR.Text.Trim().Length > 0);
				if (isDragR)
					dragR = double.Parse(txtCdR.Text);
				isTangDragR = (txtCdtR.Text != null && txtCdtR.Text.Trim().Length > 0);
				if (isTangDragR)
					tangDragR = double.Parse(txtCdtR.Text);
				isInertiaR = (txtCmR.Text != null && txtCmR.Text.Trim().Length > 0);
				if (isInertiaR)
					inertiaR = double.Parse(txtCmR.Text);
				isAddedMassR = (txtCamR.Text != null && txtCamR.Text.Trim().Length > 0);
				if (isAddedMassR)
					addedMassR = double.Parse(txtCamR.Text);

				// User boxes, smooth then rough, in the same pattern.
				isUserDC = (txtUserDC.Text != null && txtUserDC.Text.Trim().Length > 0);
				if (isUserDC)
					userDC = double.Parse(txtUserDC.Text);
				isUserTDC = (txtUserTDC.Text != null && txtUserTDC.Text.Trim().Length > 0);
				if (isUserTDC)
					userTDC = double.Parse(txtUserTDC.Text);
				isUserIC = (txtUserIC.Text != null && txtUserIC.Text.Trim().Length > 0);
				if (isUserIC)
					userIC = double.Parse(txtUserIC.Text);
				isUserADC = (txtUserADC.Text != null && txtUserADC.Text.Trim().Length > 0);
				if (isUserADC)
					userADC = double.Parse(txtUserADC.Text);
				isUserDCR = (txtUserCdR.Text != null && txtUserCdR.Text.Trim().Length > 0);
				if (isUserDCR)
					userDCR = double.Parse(txtUserCdR.Text);
				isUserTDCR = (txtUserCdtR.Text != null && txtUserCdtR.Text.Trim().Length > 0);
				if (isUserTDCR)
					userTDCR = double.Parse(txtUserCdtR.Text);
				isUserICR = (txtUserCmR.Text != null && txtUserCmR.Text.Trim().Length > 0);
				if (isUserICR)
					userICR = double.Parse(txtUserCmR.Text);
				isUserADCR = (txtUserCamR.Text != null && txtUserCamR.Text.Trim().Length > 0);
				if (isUserADCR)
					userADCR = double.Parse(txtUserCamR.Text);
			}
			catch (Exception e)
			{
				// Shows the exception to the user. Afterwards Apply keeps the dialog open, while
				// Cancel closes it anyway.
				MessageUtil.NotSaveBadData(e);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes only the entries whose box held text. Clearing a box therefore never removes a
		/// stored coefficient; the old value stays.
		/// </summary>
		private void Save()
		{
			// Callers run Save only after setDataFromScreen returns true, so every flag and value
			// here reflects the current box texts.
			if (isDrag)
				GS.ProjProp.Put(CapPropList.DRAG_COEFFICIENT, drag);
			if (isTangDrag)
				GS.ProjProp.Put(CapPropList.TANG_DRAG_COEFFICIENT, tangDrag);
			if (isInertia)
				GS.ProjProp.Put(CapPropList.INERTIA_COEFFICIENT, inertia);
			if (isAddedMass)
				GS.ProjProp.Put(CapPropList.ADDED_MASS_COEFFICIENT, addedMass);
			if (isDragR)
				GS.ProjProp.Put(CapPropList.DRAG_COEFFICIENT_ROUGH, dragR);
			if (isTangDragR)
				GS.ProjProp.Put(CapPropList.TANG_DRAG_COEFFICIENT_ROUGH, tangDragR);
			if (isInertiaR)
				GS.ProjProp.Put(CapPropList.INERTIA_COEFFICIENT_ROUGH, inertiaR);
			if (isAddedMassR)
				GS.ProjProp.Put(CapPropList.ADDED_MASS_COEFFICIENT_ROUGH, addedMassR);

			// User entries mirror the project ones key for key but go into GS.UserProp. Both
			// callers that save then persist that set with DbStatic.SaveUserProperties.
			if (isUserDC)
				GS.UserProp.Put(CapPropList.DRAG_COEFFICIENT, userDC);
			if (isUserTDC)
				GS.UserProp.Put(CapPropList.TANG_DRAG_COEFFICIENT, userTDC);
			if (isUserIC)
				GS.UserProp.Put(CapPropList.INERTIA_COEFFICIENT, userIC);
			if (isUserADC)
				GS.UserProp.Put(CapPropList.ADDED_MASS_COEFFICIENT, userADC);
			if (isUserDCR)
				GS.UserProp.Put(CapPropList.DRAG_COEFFICIENT_ROUGH, userDCR);
			if (isUserTDCR)
				GS.UserProp.Put(CapPropList.TANG_DRAG_COEFFICIENT_ROUGH, userTDCR);
			if (isUserICR)
				GS.UserProp.Put(CapPropList.INERTIA_COEFFICIENT_ROUGH, userICR);
			if (isUserADCR)
				GS.UserProp.Put(CapPropList.ADDED_MASS_COEFFICIENT_ROUGH, userADCR);
		}
		#endregion Methods
	}
}
