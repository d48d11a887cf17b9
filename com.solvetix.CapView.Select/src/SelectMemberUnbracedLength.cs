/*
 * A SelectMember panel that edits a member's unbraced lengths about Y and Z. Each length has a
 * check box that enables its text box and decides whether that axis takes part in comparing and
 * copying. Text is shown in the current length unit, while the unbracedLengthY/Z fields keep the
 * values in database units between unit switches. Init syncs the enabled state and the display
 * before base.Init runs. RefreshUnit re-reads the text under the previous unit and redisplays it
 * under the new one. SetParametersIn writes both lengths whatever the check boxes say.
 */
namespace com.solvetix.CapView.Select
{
	using System;
	using Objects = com.solvetix.CapView.Objects;
	using DrGenericMember = com.solvetix.CapView.DB.Objects.DrGenericMember;

	public class SelectMemberUnbracedLength : SelectMember
	{
		private System.Windows.Forms.TextBox txtLz;
		private System.Windows.Forms.TextBox txtLy;
		private System.Windows.Forms.CheckBox chkLy;
		private System.Windows.Forms.CheckBox chkLz;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblUnit;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Database-unit copies of the two lengths. They start at 0, so the first Init shows 0
		/// converted to the current unit.
		/// </summary>
		private double unbracedLengthY;
		private double unbracedLengthZ;


		public SelectMemberUnbracedLength()
		{
			// This call is required by the Windows Form Designer.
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
			this.txtLz = new System.Windows.Forms.TextBox();
			this.txtLy = new System.Windows.Forms.TextBox();
			this.chkLy = new System.Windows.Forms.CheckBox();
			this.chkLz = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblUnit = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.lblUnit);
			this.grp.Controls.Add(this.label1);
			this.grp.Controls.Add(this.chkLz);
			this.grp.Controls.Add(this.chkLy);
			this.grp.Controls.Add(this.txtLy);
			this.grp.Controls.Add(this.txtLz);
			this.grp.Size = new System.Drawing.Size(305, 188);
			this.grp.Text = "Unbraced Length Input Values";
			// 
			// txtLz
			// 
			this.txtLz.Location = new System.Drawing.Point(102, 90);
			this.txtLz.Name = "txtLz";
			this.txtLz.Size = new System.Drawing.Size(152, 20);
			this.txtLz.TabIndex = 35;
			this.txtLz.Text = "0.0";
			this.txtLz.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtLy
			// 
			this.txtLy.Location = new System.Drawing.Point(102, 42);
			this.txtLy.Name = "txtLy";
			this.txtLy.Size = new System.Drawing.Size(152, 20);
			this.txtLy.TabIndex = 33;
			this.txtLy.Text = "0.0";
			this.txtLy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkLy
			// 
			this.chkLy.AutoSize = true;
			this.chkLy.Location = new System.Drawing.Point(16, 43);
			this.chkLy.Name = "chkLy";
			this.chkLy.Size = new System.Drawing.Size(70, 17);
			this.chkLy.TabIndex = 37;
			this.chkLy.Text = "Ly or L22";
			this.chkLy.CheckedChanged += new System.EventHandler(this.chkLy_CheckedChanged);
			// 
			// chkLz
			// 
			this.chkLz.AutoSize = true;
			this.chkLz.Location = new System.Drawing.Point(16, 90);
			this.chkLz.Name = "chkLz";
			this.chkLz.Size = new System.Drawing.Size(70, 17);
			this.chkLz.TabIndex = 38;
			this.chkLz.Text = "Lz or L33";
			this.chkLz.CheckedChanged += new System.EventHandler(this.chkLz_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(16, 136);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(277, 32);
			this.label1.TabIndex = 39;
			this.label1.Text = "Note: Use a value of zero will be used as the member end-to-end length.";
			// 
			// lblUnit
			// 
			this.lblUnit.AutoSize = true;
			this.lblUnit.Location = new System.Drawing.Point(261, 40);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(16, 13);
			this.lblUnit.TabIndex = 41;
			this.lblUnit.Text = "Ft";
			this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SelectMemberUnbracedLength
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(305, 188);
			this.Name = "SelectMemberUnbracedLength";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		#region Abstract members
		public override string GrpName()
		{
			return grp.Text;
		}

		public override bool CanChange()
		{
			return true;
		}

		public override void Init()
		{
			SetLyAttributes();
			SetLzAttributes();
			RefreshUnit0();

			base.Init();
		}

		/// <summary>
		/// Shows the current unit's name and converts the stored database values into display text.
		/// </summary>
		private void RefreshUnit0()
		{
			lblUnit.Text = unit.GetLengthUnit();

			txtLy.Text = ToDisplay(unit.FromDbLength(unbracedLengthY));
			txtLz.Text = ToDisplay(unit.FromDbLength(unbracedLengthZ));
		}

		public override void RefreshUnit(int currentUnit, int prevUnit)
		{
			// The text was typed under prevUnit, so it must be parsed with that unit active. If
			// the text were parsed after switching, it would be misread in the new unit.
			unit.Current = prevUnit;

			unbracedLengthY = unit.ToDbLength(txtLy.Text);
			unbracedLengthZ = unit.ToDbLength(txtLz.Text);

			unit.Current = currentUnit;
			RefreshUnit0();
		}

		/// <summary>
		/// Both boxes are written even when a check box is cleared, so a disabled box still
		/// supplies its text.
		/// </summary>
		public override bool SetParametersIn(DrGenericMember target)
		{
			((Objects.GenericMember)target).UnbracedLengthY = unit.ToDbLength(txtLy.Text);
			((Objects.GenericMember)target).UnbracedLengthZ = unit.ToDbLength(txtLz.Text);

			return true;
		}

		/// <summary>
		/// Trace: with neither axis checked the result is false. With only one axis checked, it is
		/// that axis's EqualD result. With both checked, Z is tested only if Y matched, so a Y
		/// mismatch keeps the result false.
		/// </summary>
		public override bool CompareParametersIn(DrGenericMember target, DrGenericMember member)
		{
			bool res = false;
			if(chkLy.Checked)
			{
				res = EqualD(((Objects.GenericMember)member).UnbracedLengthY, ((Objects.GenericMember)target).UnbracedLengthY);
			}
			if(chkLz.Checked)
			{
				if(res || !chkLy.Checked)
				{
					res = EqualD(((Objects.GenericMember)member).UnbracedLengthZ, ((Objects.GenericMember)target).UnbracedLengthZ);
				}
			}

			return res;
		}

		/// <summary>
		/// The two ifs run independently, so Z is still updated after Y succeeds. &amp;&amp; skips
		/// updateData for an unchecked axis. The result is true if any update returned true.
		/// </summary>
		public override bool SetParameters(DrGenericMember from, DrGenericMember member, bool radAbsolute)
		{
			bool res = false;

			if(chkLy.Checked && updateData(ref ((Objects.GenericMember)member).UnbracedLengthY, ((Objects.GenericMember)from).UnbracedLengthY, radAbsolute))
				res = true;

			if(chkLz.Checked && updateData(ref ((Objects.GenericMember)member).UnbracedLengthZ, ((Objects.GenericMember)from).UnbracedLengthZ, radAbsolute))
				res = true;	
	
			return res;
		}
		#endregion

		private void chkLy_CheckedChanged(object sender, System.EventArgs e)
		{
			SetLyAttributes();
		}

		/// <summary>
		/// Keeps the text box enabled only while its check box is ticked. It is called from Init
		/// and from the CheckedChanged handler.
		/// </summary>
		private void SetLyAttributes()
		{
			if(chkLy.Checked)	txtLy.Enabled = true;
			else				txtLy.Enabled = false;
		}


		private void chkLz_CheckedChanged(object sender, System.EventArgs e)
		{
			SetLzAttributes();
		}

		private void SetLzAttributes()
		{
			if(chkLz.Checked)	txtLz.Enabled = true;
			else				txtLz.Enabled = false;
		}
	}
}
