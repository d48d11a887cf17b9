/*
 * A Windows Forms editor for one wave-load record held in a DbWaveLoad. ConvertFromDB copies the
 * stored WaveLoad flags and numbers into radio buttons, a check box and text boxes, and
 * ConvertToDB, through SetFromScreen, copies them back. IsDataChanged compares a WaveLoad filled
 * from the screen with the stored one. The form has two layouts: a record-browsing layout with the
 * database buttons and name panel, and an Apply/Cancel layout. F12 switches between them, and
 * SetVisibility grows or shrinks the window by the heights of the panels it shows or hides.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;


namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// Summary description for FrmDbWaveLoad.
	/// </summary>
	public class FrmDbWaveLoad : FrmDbEntity
	{
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Panel pnlName;
		private System.Windows.Forms.Panel pnlApply;
		private System.Windows.Forms.Button btnCancel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private  System.ComponentModel.Container components;
		private System.Windows.Forms.Panel pnlData;
		private System.Windows.Forms.TextBox txtKinematic;
		private System.Windows.Forms.TextBox txtRampTime;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chkIncludeVarAM;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radRelative;
		private System.Windows.Forms.RadioButton radAbsolute;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radDeformed;
		private System.Windows.Forms.RadioButton radUndeformed;
		/// <summary>
		/// True selects the record-browsing layout and false the Apply/Cancel layout; SetVisibility
		/// reads it on load and after each F12.
		/// </summary>
		private bool IsVisible = true;

		public FrmDbWaveLoad() 
		{
			// The parameterless form always edits the record named "GenOverLoad" and opens in the
			// Apply/Cancel layout.
			IsVisible = false;
			Initialization("GenOverLoad");
		}
		public FrmDbWaveLoad(string recordName)
		{
			Initialization(recordName);
		}
		
		private void Initialization(string recordName)
		{
			InitializeComponent();
			base.EntityName = recordName;
			base.DB   = new DbWaveLoad(recordName);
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
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel1 = new System.Windows.Forms.Button();
			this.pnlName = new System.Windows.Forms.Panel();
			this.pnlApply = new System.Windows.Forms.Panel();
			this.pnlData = new System.Windows.Forms.Panel();
			this.txtKinematic = new System.Windows.Forms.TextBox();
			this.txtRampTime = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.chkIncludeVarAM = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radRelative = new System.Windows.Forms.RadioButton();
			this.radAbsolute = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radDeformed = new System.Windows.Forms.RadioButton();
			this.radUndeformed = new System.Windows.Forms.RadioButton();
			this.pnlApply.SuspendLayout();
			this.pnlData.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlDbButtons
			// 
			this.pnlDbButtons.Location = new System.Drawing.Point(0, 277);
			this.pnlDbButtons.Size = new System.Drawing.Size(371, 64);
			// 
			// cmbNames
			// 
			this.cmbNames.Location = new System.Drawing.Point(36, 10);
			this.cmbNames.Size = new System.Drawing.Size(142, 21);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(5, 9);
			this.lblName.Size = new System.Drawing.Size(27, 16);
			// 
			// btnQuery
			// 
			this.btnQuery.Location = new System.Drawing.Point(168, 8);
			this.btnQuery.Size = new System.Drawing.Size(24, 23);
			this.btnQuery.TabIndex = 24;
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(56, 8);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(100, 23);
			this.btnApply.TabIndex = 8;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnCancel1
			// 
			this.btnCancel1.Location = new System.Drawing.Point(208, 8);
			this.btnCancel1.Name = "btnCancel1";
			this.btnCancel1.Size = new System.Drawing.Size(100, 23);
			this.btnCancel1.TabIndex = 9;
			this.btnCancel1.Text = "Cancel";
			this.btnCancel1.Click += new System.EventHandler(this.btnCancel1_Click);
			// 
			// pnlName
			// 
			this.pnlName.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlName.Location = new System.Drawing.Point(0, 0);
			this.pnlName.Name = "pnlName";
			this.pnlName.Size = new System.Drawing.Size(371, 40);
			this.pnlName.TabIndex = 22;
			// 
			// pnlApply
			// 
			this.pnlApply.Controls.Add(this.btnCancel1);
			this.pnlApply.Controls.Add(this.btnApply);
			this.pnlApply.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlApply.Location = new System.Drawing.Point(0, 301);
			this.pnlApply.Name = "pnlApply";
			this.pnlApply.Size = new System.Drawing.Size(371, 40);
			this.pnlApply.TabIndex = 23;
			// 
			// pnlData
			// 
			this.pnlData.Controls.Add(this.txtKinematic);
			this.pnlData.Controls.Add(this.txtRampTime);
			this.pnlData.Controls.Add(this.label3);
			this.pnlData.Controls.Add(this.label1);
			this.pnlData.Controls.Add(this.chkIncludeVarAM);
			this.pnlData.Controls.Add(this.groupBox2);
			this.pnlData.Controls.Add(this.groupBox1);
			this.pnlData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlData.Location = new System.Drawing.Point(0, 40);
			this.pnlData.Name = "pnlData";
			this.pnlData.Size = new System.Drawing.Size(371, 261);
			this.pnlData.TabIndex = 24;
			// 
			// txtKinematic
			// 
			this.txtKinematic.Location = new System.Drawing.Point(224, 221);
			this.txtKinematic.Name = "txtKinematic";
			this.txtKinematic.Size = new System.Drawing.Size(104, 20);
			this.txtKinematic.TabIndex = 15;
			this.txtKinematic.Text = "1.0";
			this.txtKinematic.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtRampTime
			// 
			this.txtRampTime.Location = new System.Drawing.Point(224, 181);
			this.txtRampTime.Name = "txtRampTime";
			this.txtRampTime.Size = new System.Drawing.Size(100, 20);
			this.txtRampTime.TabIndex = 12;
			this.txtRampTime.Text = "0.0";
			this.txtRampTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 221);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(208, 23);
			this.label3.TabIndex = 14;
			this.label3.Text = "Default Wave Kinematic Scale Factor";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 181);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(144, 23);
			this.label1.TabIndex = 11;
			this.label1.Text = "Default Ramp Time (sec)";
			// 
			// chkIncludeVarAM
			// 
			this.chkIncludeVarAM.Location = new System.Drawing.Point(24, 141);
			this.chkIncludeVarAM.Name = "chkIncludeVarAM";
			this.chkIncludeVarAM.Size = new System.Drawing.Size(208, 24);
			this.chkIncludeVarAM.TabIndex = 10;
			this.chkIncludeVarAM.Text = "Include Variable Added Mass";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radRelative);
			this.groupBox2.Controls.Add(this.radAbsolute);
			this.groupBox2.Location = new System.Drawing.Point(8, 69);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(344, 56);
			this.groupBox2.TabIndex = 9;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Drag Force Velocity";
			// 
			// radRelative
			// 
			this.radRelative.Checked = true;
			this.radRelative.Location = new System.Drawing.Point(200, 24);
			this.radRelative.Name = "radRelative";
			this.radRelative.Size = new System.Drawing.Size(112, 24);
			this.radRelative.TabIndex = 1;
			this.radRelative.TabStop = true;
			this.radRelative.Text = "Relative";
			// 
			// radAbsolute
			// 
			this.radAbsolute.Location = new System.Drawing.Point(32, 24);
			this.radAbsolute.Name = "radAbsolute";
			this.radAbsolute.Size = new System.Drawing.Size(128, 24);
			this.radAbsolute.TabIndex = 0;
			this.radAbsolute.Text = "Absolute";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radDeformed);
			this.groupBox1.Controls.Add(this.radUndeformed);
			this.groupBox1.Location = new System.Drawing.Point(8, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(344, 56);
			this.groupBox1.TabIndex = 8;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Wave Kinematics Computation";
			// 
			// radDeformed
			// 
			this.radDeformed.Location = new System.Drawing.Point(200, 24);
			this.radDeformed.Name = "radDeformed";
			this.radDeformed.Size = new System.Drawing.Size(128, 24);
			this.radDeformed.TabIndex = 1;
			this.radDeformed.Text = "Deformed Position";
			// 
			// radUndeformed
			// 
			this.radUndeformed.Checked = true;
			this.radUndeformed.Location = new System.Drawing.Point(32, 24);
			this.radUndeformed.Name = "radUndeformed";
			this.radUndeformed.Size = new System.Drawing.Size(128, 24);
			this.radUndeformed.TabIndex = 0;
			this.radUndeformed.TabStop = true;
			this.radUndeformed.Text = "Undeformed Position";
			// 
			// FrmDbWaveLoad
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(371, 341);
			this.ControlBox = false;
			this.Controls.Add(this.pnlData);
			this.Controls.Add(this.pnlApply);
			this.Controls.Add(this.pnlName);
			this.Name = "FrmDbWaveLoad";
			this.Text = "Wave Load Control";
			this.Load += new System.EventHandler(this.FrmDbWaveLoad_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDbWaveLoad_KeyDown);
			this.Controls.SetChildIndex(this.pnlName, 0);
			this.Controls.SetChildIndex(this.cmbNames, 0);
			this.Controls.SetChildIndex(this.lblName, 0);
			this.Controls.SetChildIndex(this.btnQuery, 0);
			this.Controls.SetChildIndex(this.pnlDbButtons, 0);
			this.Controls.SetChildIndex(this.pnlApply, 0);
			this.Controls.SetChildIndex(this.pnlData, 0);
			this.pnlApply.ResumeLayout(false);
			this.pnlData.ResumeLayout(false);
			this.pnlData.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			Replace();
			this.Close();
		}

		private void FrmDbWaveLoad_Load(object sender, System.EventArgs e)
		{
			SetVisibility();
		}

		/// <summary>
		/// The height changes only for panels whose visibility actually flips, so calling this
		/// twice in a row leaves the size unchanged. Example with panel heights 64, 40 and 40:
		/// switching from the Apply/Cancel layout gives h = 341 + 64 + 40 - 40 = 405.
		/// </summary>
		private void SetVisibility()
		{
			int h = this.Size.Height;
			if (IsVisible)
			{
				if (!pnlDbButtons.Visible) h += pnlDbButtons.Size.Height;
				pnlDbButtons.Visible = true;
				if (!pnlName.Visible) h += pnlName.Size.Height;
				pnlName.Visible = true;
				if (pnlApply.Visible) h -= pnlApply.Size.Height;
				pnlApply.Visible = false;
			} 
			else
			{
				if (pnlDbButtons.Visible) h -= pnlDbButtons.Size.Height;
				pnlDbButtons.Visible = false;
				if (pnlName.Visible) h -= pnlName.Size.Height;
				pnlName.Visible = false;
				if (!pnlApply.Visible) h += pnlApply.Size.Height;
				pnlApply.Visible = true;
			}
			this.Size = new Size(this.Size.Width, h);
			Refresh();
		}

		public override bool ConvertToDB()
		{
			DbWaveLoad dbo = (DbWaveLoad)DB;
			if (dbo == null) return false;
			dbo.Name = EntityName;
			return SetFromScreen(dbo.WaveLoad);
		}
		protected override bool SetFromScreen(object obj)
		{
			try
			{
				WaveLoad gop			= (WaveLoad)obj;
				// Deformed position maps to UseLargeDisp = true.
				gop.UseLargeDisp		= !radUndeformed.Checked;
				gop.UseVarAddedMass		= chkIncludeVarAM.Checked;
				gop.UseRelVelocity		= radRelative.Checked;
				gop.RampTime			= ToDouble(txtRampTime.Text);
				gop.KinematicSF			= ToDouble(txtKinematic.Text);
				return true;
			} 
			catch (Exception e) 
            {
				System.Windows.Forms.MessageBox.Show("Skip bad input data: "+e.ToString(),"Bad Data");
				return false;
			}
		}

		public override void ConvertFromDB()
		{
			DbWaveLoad dbo = (DbWaveLoad)DB;
			if (dbo == null) return;
			EntityName = dbo.Name;
			WaveLoad gop = dbo.WaveLoad;
			DbEntity.Restore(gop);
			// Both buttons of each pair are set so the group matches the stored flag whichever
			// button was checked before.
			this.radDeformed.Checked			= gop.UseLargeDisp;
			this.radUndeformed.Checked			= !gop.UseLargeDisp;
			this.chkIncludeVarAM.Checked		= gop.UseVarAddedMass;
			this.radRelative.Checked			= gop.UseRelVelocity;
			this.radAbsolute.Checked			= !gop.UseRelVelocity;
			txtRampTime.Text					= ToDisplayString(gop.RampTime);
			txtKinematic.Text					= ToDisplayString(gop.KinematicSF);
		}

		public override bool IsDataChanged(bool showDifference)
		{
			DbWaveLoad dbo = (DbWaveLoad)DB;
			if (dbo == null) return false;
			WaveLoad mGop = dbo.WaveLoad;
			// Screen values go into a new WaveLoad built from mGop rather than into mGop itself;
			// the result of SetFromScreen is ignored, so bad input is compared using whatever
			// fields were set before the failure.
			WaveLoad sGop = new WaveLoad(mGop);
			SetFromScreen(sGop);
			return !sGop.EqualD(mGop);
		}

		private void btnCancel1_Click(object sender, System.EventArgs e)
		{
			btnCancel_Click(sender,e);
		}

		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			NameQuery_Click(sender,e);
		}

		private void FrmDbWaveLoad_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F12)
			{
				IsVisible = !IsVisible;
				SetVisibility();
			}

		}



	}
}
