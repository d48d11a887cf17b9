using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Select nodal force values, as SelectNodalForceMoments does for the moments.
	/// </summary>
	public class SelectNodalForceValues : SelectNodalLoad
	{
		/// <summary>
		/// Keeps the forces in database units so a unit change can redisplay them.
		/// </summary>
		DrNodalForce nf = new DrNodalForce();
		private CheckBox[] chkForce;
		private TextBox[] txtForce;
		private Label lblUnit;

		public SelectNodalForceValues() : base()
		{
			InitializeComponent();
			RefreshUnit0();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.chkForce = new CheckBox[] { new CheckBox(), new CheckBox(), new CheckBox() };
			this.txtForce = new TextBox[] { new TextBox(), new TextBox(), new TextBox() };
			this.lblUnit = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.lblUnit);
			this.grp.Controls.AddRange(this.chkForce);
			this.grp.Controls.AddRange(this.txtForce);
			this.grp.Size = new System.Drawing.Size(238, 154);
			this.grp.Text = "Force Values";
			// 
			// chkForce, txtForce: X, Y and Z
			// 
			string[] axes = { "X", "Y", "Z" };
			for (int k = 0; k < 3; k++)
			{
				this.chkForce[k].AutoSize = true;
				this.chkForce[k].Checked = true;
				this.chkForce[k].Location = new System.Drawing.Point(17, 39 + 40 * k);
				this.chkForce[k].Text = axes[k];
				this.txtForce[k].Location = new System.Drawing.Point(57, 37 + 40 * k);
				this.txtForce[k].Size = new System.Drawing.Size(120, 20);
				this.txtForce[k].Text = "0.0";
				this.txtForce[k].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			}
			// 
			// lblUnit
			// 
			this.lblUnit.Location = new System.Drawing.Point(185, 81);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(45, 13);
			// 
			// SelectNodalForceValues
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(238, 154);
			this.Name = "SelectNodalForceValues";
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
			lblUnit.Text = unit.GetForceUnit();
			txtForce[0].Text = ToDisplay(unit.FromDbForce(nf.Force.X));
			txtForce[1].Text = ToDisplay(unit.FromDbForce(nf.Force.Y));
			txtForce[2].Text = ToDisplay(unit.FromDbForce(nf.Force.Z));
		}
		/// <summary>
		/// The boxes are read under the previous unit and shown again under the new one.
		/// </summary>
		public override void RefreshUnit(int currentUnit,int prevUnit)
		{
			unit.Current = prevUnit;
			SetParametersIn(nf);
			unit.Current = currentUnit;
			RefreshUnit0();
		}
		public override bool SetParametersIn(DrNodalForce target)
		{
			target.Force.X = unit.ToDbForce(txtForce[0].Text);
			target.Force.Y = unit.ToDbForce(txtForce[1].Text);
			target.Force.Z = unit.ToDbForce(txtForce[2].Text);
			return true;
		}
		/// <summary>
		/// No ticked axis means no match; each ticked axis must be equal per EqualD.
		/// </summary>
		public override bool CompareParametersIn(DrNodalForce target, DrNodalForce nf)
		{
			bool isMatching = chkForce[0].Checked || chkForce[1].Checked || chkForce[2].Checked;
			if (isMatching && chkForce[0].Checked) isMatching = EqualD(nf.Force.X, target.Force.X);
			if (isMatching && chkForce[1].Checked) isMatching = EqualD(nf.Force.Y, target.Force.Y);
			if (isMatching && chkForce[2].Checked) isMatching = EqualD(nf.Force.Z, target.Force.Z);
			return isMatching;
		}
		/// <summary>
		/// Only ticked axes are written; true if any of them changed.
		/// </summary>
		public override bool SetParameters(DrNodalForce from, DrNodalForce nf, bool radAbsolute)
		{
			bool isAssigned = false;
			if (chkForce[0].Checked && updateData(ref nf.Force.X, from.Force.X, radAbsolute)) isAssigned = true;
			if (chkForce[1].Checked && updateData(ref nf.Force.Y, from.Force.Y, radAbsolute)) isAssigned = true;
			if (chkForce[2].Checked && updateData(ref nf.Force.Z, from.Force.Z, radAbsolute)) isAssigned = true;
			return isAssigned;
		}
	}
}
