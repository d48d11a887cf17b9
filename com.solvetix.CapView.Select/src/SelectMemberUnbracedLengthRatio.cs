/*
 * Selects members by effective unbraced length, using one or both of two tests chosen by
 * checkboxes. One test compares each member against a ratio typed in txtLy; the other compares
 * Ky*Ly with Kz*Lz. Each checkbox enables its own group of radio buttons, and the Load handler
 * brings those groups in line with the initial checkbox state. SelectAction routes to the loop
 * that applies the tests and counts the members for which select reports true.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.Select;
using com.solvetix.CapView.DB.Objects;


namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectMemberUnbracedLengthRatio.
	/// </summary>
	public class SelectMemberUnbracedLengthRatio : SelectMember
	{
		private System.Windows.Forms.TextBox txtLy;
		private System.Windows.Forms.RadioButton radLt;
		private System.Windows.Forms.RadioButton radEq;
		private System.Windows.Forms.RadioButton radGt;
		private System.Windows.Forms.RadioButton radYgtZ;
		private System.Windows.Forms.RadioButton radYeqZ;
		private System.Windows.Forms.RadioButton radYltZ;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox grpTo;
		private System.Windows.Forms.GroupBox grpBetween;
		private System.Windows.Forms.CheckBox chkTo;
		private System.Windows.Forms.CheckBox chkBetween;

		public SelectMemberUnbracedLengthRatio():base()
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtLy = new System.Windows.Forms.TextBox();
			this.radLt = new System.Windows.Forms.RadioButton();
			this.radEq = new System.Windows.Forms.RadioButton();
			this.radGt = new System.Windows.Forms.RadioButton();
			this.grpTo = new System.Windows.Forms.GroupBox();
			this.grpBetween = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.radYgtZ = new System.Windows.Forms.RadioButton();
			this.radYeqZ = new System.Windows.Forms.RadioButton();
			this.radYltZ = new System.Windows.Forms.RadioButton();
			this.chkTo = new System.Windows.Forms.CheckBox();
			this.chkBetween = new System.Windows.Forms.CheckBox();
			this.grp.SuspendLayout();
			this.grpTo.SuspendLayout();
			this.grpBetween.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.chkBetween);
			this.grp.Controls.Add(this.chkTo);
			this.grp.Controls.Add(this.grpBetween);
			this.grp.Controls.Add(this.grpTo);
			this.grp.Size = new System.Drawing.Size(315, 191);
			this.grp.Text = "Unbraced End-to-End Length Comparison";
			// 
			// txtLy
			// 
			this.txtLy.Location = new System.Drawing.Point(160, 18);
			this.txtLy.Name = "txtLy";
			this.txtLy.Size = new System.Drawing.Size(96, 20);
			this.txtLy.TabIndex = 33;
			this.txtLy.Text = "1.0";
			this.txtLy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// radLt
			// 
			this.radLt.AutoSize = true;
			this.radLt.Location = new System.Drawing.Point(16, 19);
			this.radLt.Name = "radLt";
			this.radLt.Size = new System.Drawing.Size(31, 17);
			this.radLt.TabIndex = 41;
			this.radLt.Text = "<";
			// 
			// radEq
			// 
			this.radEq.AutoSize = true;
			this.radEq.Checked = true;
			this.radEq.Location = new System.Drawing.Point(64, 19);
			this.radEq.Name = "radEq";
			this.radEq.Size = new System.Drawing.Size(31, 17);
			this.radEq.TabIndex = 42;
			this.radEq.TabStop = true;
			this.radEq.Text = "=";
			// 
			// radGt
			// 
			this.radGt.AutoSize = true;
			this.radGt.Location = new System.Drawing.Point(112, 19);
			this.radGt.Name = "radGt";
			this.radGt.Size = new System.Drawing.Size(31, 17);
			this.radGt.TabIndex = 43;
			this.radGt.Text = ">";
			// 
			// grpTo
			// 
			this.grpTo.Controls.Add(this.txtLy);
			this.grpTo.Controls.Add(this.radGt);
			this.grpTo.Controls.Add(this.radEq);
			this.grpTo.Controls.Add(this.radLt);
			this.grpTo.Location = new System.Drawing.Point(16, 40);
			this.grpTo.Name = "grpTo";
			this.grpTo.Size = new System.Drawing.Size(272, 48);
			this.grpTo.TabIndex = 44;
			this.grpTo.TabStop = false;
			// 
			// grpBetween
			// 
			this.grpBetween.Controls.Add(this.label2);
			this.grpBetween.Controls.Add(this.label1);
			this.grpBetween.Controls.Add(this.radYgtZ);
			this.grpBetween.Controls.Add(this.radYeqZ);
			this.grpBetween.Controls.Add(this.radYltZ);
			this.grpBetween.Enabled = false;
			this.grpBetween.Location = new System.Drawing.Point(16, 120);
			this.grpBetween.Name = "grpBetween";
			this.grpBetween.Size = new System.Drawing.Size(272, 56);
			this.grpBetween.TabIndex = 45;
			this.grpBetween.TabStop = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(209, 26);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(34, 13);
			this.label2.TabIndex = 48;
			this.label2.Text = "Kz*Lz";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(34, 13);
			this.label1.TabIndex = 47;
			this.label1.Text = "Ky*Ly";
			// 
			// radYgtZ
			// 
			this.radYgtZ.AutoSize = true;
			this.radYgtZ.Location = new System.Drawing.Point(165, 24);
			this.radYgtZ.Name = "radYgtZ";
			this.radYgtZ.Size = new System.Drawing.Size(31, 17);
			this.radYgtZ.TabIndex = 46;
			this.radYgtZ.Text = ">";
			// 
			// radYeqZ
			// 
			this.radYeqZ.AutoSize = true;
			this.radYeqZ.Checked = true;
			this.radYeqZ.Location = new System.Drawing.Point(110, 23);
			this.radYeqZ.Name = "radYeqZ";
			this.radYeqZ.Size = new System.Drawing.Size(31, 17);
			this.radYeqZ.TabIndex = 45;
			this.radYeqZ.TabStop = true;
			this.radYeqZ.Text = "=";
			// 
			// radYltZ
			// 
			this.radYltZ.AutoSize = true;
			this.radYltZ.Location = new System.Drawing.Point(61, 23);
			this.radYltZ.Name = "radYltZ";
			this.radYltZ.Size = new System.Drawing.Size(31, 17);
			this.radYltZ.TabIndex = 44;
			this.radYltZ.Text = "<";
			// 
			// chkTo
			// 
			this.chkTo.Checked = true;
			this.chkTo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTo.Location = new System.Drawing.Point(16, 16);
			this.chkTo.Name = "chkTo";
			this.chkTo.Size = new System.Drawing.Size(272, 24);
			this.chkTo.TabIndex = 46;
			this.chkTo.Text = "Compare to larger of Ky*Ly/L and Kz*Lz/L ";
			this.chkTo.CheckedChanged += new System.EventHandler(this.chkTo_CheckedChanged);
			// 
			// chkBetween
			// 
			this.chkBetween.Location = new System.Drawing.Point(16, 96);
			this.chkBetween.Name = "chkBetween";
			this.chkBetween.Size = new System.Drawing.Size(264, 24);
			this.chkBetween.TabIndex = 47;
			this.chkBetween.Text = "Compare between Ky*Ly and Kz*Lz";
			this.chkBetween.CheckedChanged += new System.EventHandler(this.chkBetween_CheckedChanged);
			// 
			// SelectMemberUnbracedLengthRatio
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(315, 191);
			this.Name = "SelectMemberUnbracedLengthRatio";
			this.Load += new System.EventHandler(this.SelectMemberUnbracedLengthRatio_Load);
			this.grp.ResumeLayout(false);
			this.grpTo.ResumeLayout(false);
			this.grpTo.PerformLayout();
			this.grpBetween.ResumeLayout(false);
			this.grpBetween.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override string GrpName()
		{
			return this.grp.Text;
		}
		public override void SaveData()
		{
		}

		public override int SelectAction(int type)
		{
			return selectUnbracedLengthRatio( type );
		}
		private int selectUnbracedLengthRatio( int type )
		{
			int count = 0;
			// Parsed before the loop whatever the checkboxes say, so non-numeric text, an empty
			// box included, throws FormatException even when only the between test is on.
			double ly = Double.Parse(txtLy.Text);

			foreach( DrGenericMember elem in GetList())
			{
				// Starts true, so with both checkboxes cleared every member qualifies.
				bool isQualified = true;
				if( chkTo.Checked ) 
				{
					// For example, with ly = 1.0 and GetSoftK() = 1.2, checking > gives true; with
					// = checked, EqualD decides instead of ==.
					double temp = elem.GetSoftK();
					if( radLt.Checked ) isQualified = temp < ly;
					else if( isQualified && radGt.Checked ) isQualified = temp > ly;
					else if( radEq.Checked ) isQualified = EqualD( temp, ly );
					
				}

				// Runs only when the first test passed, so the two tests combine as AND.
				if( isQualified && chkBetween.Checked)
				{
					// For example, Ky 1.0 and Ly 3.0 give 3.0, while Kz 0.8 and Lz 5.0 give 4.0;
					// with < checked the member qualifies.
					double temp1 = elem.GetKy()*elem.GetUnbracedLengthY();
					double temp2 = elem.GetKz()*elem.GetUnbracedLengthZ();
					if( radYeqZ.Checked ) isQualified = EqualD( temp1, temp2 );
					else if( isQualified && radYgtZ.Checked) isQualified = temp1 > temp2;
					else if( radYltZ.Checked ) isQualified = temp1 < temp2;
				}
				if (select( elem, isQualified, type)) count++;
			}

			return count;
		}
		/// <summary>
		/// The designer leaves grpBetween disabled and chkTo checked; this call makes both groups
		/// match their checkboxes when the form is first shown.
		/// </summary>
		private void SelectMemberUnbracedLengthRatio_Load(object sender, System.EventArgs e)
		{
			SetGroupToAttribute();
			SetGroupBetweenAttribute();
		}

		private void chkTo_CheckedChanged(object sender, System.EventArgs e)
		{
			SetGroupToAttribute();
		}
		private void SetGroupToAttribute()
		{
			if( this.chkTo.Checked ) this.grpTo.Enabled = true;
			else this.grpTo.Enabled = false;
		}

		private void chkBetween_CheckedChanged(object sender, System.EventArgs e)
		{
			SetGroupBetweenAttribute();
		}

		private void SetGroupBetweenAttribute()
		{
			if( this.chkBetween.Checked ) this.grpBetween.Enabled = true;
			else this.grpBetween.Enabled = false;
		}

	}
}
