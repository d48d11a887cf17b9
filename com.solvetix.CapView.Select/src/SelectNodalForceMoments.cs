/*
 * Filters and edits nodal forces by their X, Y and Z moment components, each enabled by its own
 * check box. Typed moments are converted to database moment units and written into a DrNodalForce.
 * CompareParametersIn tests candidates against that target, and SetParameters copies the ticked
 * components onto a force. The private nf instance holds the entered moments across unit switches.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Select nodal force moments.
	/// </summary>
	public class SelectNodalForceMoments : SelectNodalLoad
	{
		/// <summary>
		/// Holds the panel's moments in database units so RefreshUnit can redisplay them after a
		/// unit change.
		/// </summary>
		DrNodalForce nf = new DrNodalForce();
		private System.Windows.Forms.CheckBox chkMomentZ;
		private System.Windows.Forms.TextBox txtMomentZ;
		private System.Windows.Forms.CheckBox chkMomentY;
		private System.Windows.Forms.CheckBox chkMomentX;
		private System.Windows.Forms.TextBox txtMomentY;
		private System.Windows.Forms.TextBox txtMomentX;
		private System.Windows.Forms.TextBox lblUnit;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SelectNodalForceMoments() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Shows nf's moments converted to the current unit in place of the designer's
			// placeholder text.
			RefreshUnit0();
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
		private void InitializeComponent()
		{
			this.chkMomentZ = new System.Windows.Forms.CheckBox();
			this.txtMomentZ = new System.Windows.Forms.TextBox();
			this.chkMomentY = new System.Windows.Forms.CheckBox();
			this.chkMomentX = new System.Windows.Forms.CheckBox();
			this.txtMomentY = new System.Windows.Forms.TextBox();
			this.txtMomentX = new System.Windows.Forms.TextBox();
			this.lblUnit = new System.Windows.Forms.TextBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.lblUnit);
			this.grp.Controls.Add(this.chkMomentZ);
			this.grp.Controls.Add(this.txtMomentZ);
			this.grp.Controls.Add(this.chkMomentY);
			this.grp.Controls.Add(this.chkMomentX);
			this.grp.Controls.Add(this.txtMomentY);
			this.grp.Controls.Add(this.txtMomentX);
			this.grp.Size = new System.Drawing.Size(238, 154);
			this.grp.Text = "Moment Values";
			// 
			// chkMomentZ
			// 
			this.chkMomentZ.AutoSize = true;
			this.chkMomentZ.Checked = true;
			this.chkMomentZ.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMomentZ.Location = new System.Drawing.Point(17, 118);
			this.chkMomentZ.Name = "chkMomentZ";
			this.chkMomentZ.Size = new System.Drawing.Size(33, 17);
			this.chkMomentZ.TabIndex = 59;
			this.chkMomentZ.Text = "Z";
			// 
			// txtMomentZ
			// 
			this.txtMomentZ.Location = new System.Drawing.Point(57, 117);
			this.txtMomentZ.Name = "txtMomentZ";
			this.txtMomentZ.Size = new System.Drawing.Size(120, 20);
			this.txtMomentZ.TabIndex = 58;
			this.txtMomentZ.Text = "0.0";
			this.txtMomentZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkMomentY
			// 
			this.chkMomentY.AutoSize = true;
			this.chkMomentY.Checked = true;
			this.chkMomentY.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMomentY.Location = new System.Drawing.Point(17, 79);
			this.chkMomentY.Name = "chkMomentY";
			this.chkMomentY.Size = new System.Drawing.Size(33, 17);
			this.chkMomentY.TabIndex = 57;
			this.chkMomentY.Text = "Y";
			// 
			// chkMomentX
			// 
			this.chkMomentX.AutoSize = true;
			this.chkMomentX.Checked = true;
			this.chkMomentX.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMomentX.Location = new System.Drawing.Point(17, 39);
			this.chkMomentX.Name = "chkMomentX";
			this.chkMomentX.Size = new System.Drawing.Size(33, 17);
			this.chkMomentX.TabIndex = 56;
			this.chkMomentX.Text = "X";
			// 
			// txtMomentY
			// 
			this.txtMomentY.Location = new System.Drawing.Point(57, 77);
			this.txtMomentY.Name = "txtMomentY";
			this.txtMomentY.Size = new System.Drawing.Size(120, 20);
			this.txtMomentY.TabIndex = 55;
			this.txtMomentY.Text = "0.0";
			this.txtMomentY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMomentX
			// 
			this.txtMomentX.Location = new System.Drawing.Point(57, 37);
			this.txtMomentX.Name = "txtMomentX";
			this.txtMomentX.Size = new System.Drawing.Size(120, 20);
			this.txtMomentX.TabIndex = 54;
			this.txtMomentX.Text = "0.0";
			this.txtMomentX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblUnit
			// 
			this.lblUnit.BackColor = System.Drawing.SystemColors.Control;
			this.lblUnit.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblUnit.Location = new System.Drawing.Point(193, 81);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(24, 13);
			this.lblUnit.TabIndex = 65;
			this.lblUnit.Text = "Kip-Ft";
			// 
			// SelectNodalForceMoments
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(238, 154);
			this.Name = "SelectNodalForceMoments";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
  
		public override string GrpName()
		{
			return grp.Text;
		}
		public override bool CanChange()
		{
			return true;
		}
		public override bool CanRelativeChange()
		{
			return true;
		}
		void RefreshUnit0()
		{
			lblUnit.Text = unit.GetMomentUnit();
			txtMomentX.Text = ToDisplay(unit.FromDbMoment(nf.Moment.X));
			txtMomentY.Text = ToDisplay(unit.FromDbMoment(nf.Moment.Y));
			txtMomentZ.Text = ToDisplay(unit.FromDbMoment(nf.Moment.Z));
		}
		public override void RefreshUnit(int currentUnit,int prevUnit)
		{
			// Parse the boxes under the unit they were typed in, then redisplay them under the new
			// unit.
			unit.Current = prevUnit;
			SetParametersIn(nf);
			unit.Current = currentUnit;
			RefreshUnit0();
		}
		public override bool SetParametersIn(DrNodalForce target)
		{
			target.Moment.X = unit.ToDbMoment(txtMomentX.Text);
			target.Moment.Y = unit.ToDbMoment(txtMomentY.Text);
			target.Moment.Z = unit.ToDbMoment(txtMomentZ.Text);
			return true;
		}
		public override bool CompareParametersIn(DrNodalForce target, DrNodalForce nf)
		{
			// With no component ticked the result starts false, so nothing matches; otherwise each
			// ticked component must be equal according to EqualD.
			bool isMatching = chkMomentX.Checked || chkMomentY.Checked || chkMomentZ.Checked;

			if (isMatching && chkMomentX.Checked)
			{
				isMatching = EqualD(nf.Moment.X, target.Moment.X);
			}

			if (isMatching && chkMomentY.Checked)
			{
				isMatching = EqualD(nf.Moment.Y, target.Moment.Y);
			}
			
			if (isMatching && chkMomentZ.Checked)
			{
				isMatching = EqualD(nf.Moment.Z, target.Moment.Z);
			}
			return isMatching;
		}
		public override bool SetParameters(DrNodalForce from, DrNodalForce nf, bool radAbsolute)
		{
			bool isAssigned = false;

			// Each ticked component goes through updateData with the absolute/relative flag; the
			// result is true if at least one call reported a change.
			if (chkMomentX.Checked && updateData(ref nf.Moment.X, from.Moment.X, radAbsolute))
			{
				isAssigned = true;
			}
			if (chkMomentY.Checked && updateData(ref nf.Moment.Y, from.Moment.Y, radAbsolute))
			{
				isAssigned = true;
			}

			if (chkMomentZ.Checked && updateData(ref nf.Moment.Z, from.Moment.Z, radAbsolute))
			{
				isAssigned = true;
			}

			return isAssigned;
		}
	}
}
