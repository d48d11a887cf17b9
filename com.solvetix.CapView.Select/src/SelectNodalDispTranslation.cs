/*
 * Provides an edit panel for the X, Y and Z translation of a nodal displacement, plugged into the
 * SelectNodalDisp framework through its overrides. The text boxes show lengths in the current
 * display unit and are converted to and from database lengths through unit. The private nd record
 * keeps the panel's values so that a unit switch can show the same lengths again. The X, Y and Z
 * check boxes decide which axes count in comparisons and which are written when changes are
 * applied.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
	public class SelectNodalDispTranslation : SelectNodalDisp
	{
		private System.Windows.Forms.CheckBox chkTransZ;
		private System.Windows.Forms.TextBox txtTransZ;
		private System.Windows.Forms.CheckBox chkTransY;
		private System.Windows.Forms.CheckBox chkTransX;
		private System.Windows.Forms.TextBox txtTransY;
		private System.Windows.Forms.TextBox txtTransX;
		private System.Windows.Forms.Label lblUnit;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SelectNodalDispTranslation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Overwrites the designer's "0.0" text and "Ft" label with nd's translation converted
			// to the current unit, and the current unit name.
			RefreshUnit0();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			this.chkTransZ = new System.Windows.Forms.CheckBox();
			this.txtTransZ = new System.Windows.Forms.TextBox();
			this.chkTransY = new System.Windows.Forms.CheckBox();
			this.chkTransX = new System.Windows.Forms.CheckBox();
			this.txtTransY = new System.Windows.Forms.TextBox();
			this.txtTransX = new System.Windows.Forms.TextBox();
			this.lblUnit = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.lblUnit);
			this.grp.Controls.Add(this.chkTransZ);
			this.grp.Controls.Add(this.txtTransZ);
			this.grp.Controls.Add(this.chkTransY);
			this.grp.Controls.Add(this.chkTransX);
			this.grp.Controls.Add(this.txtTransY);
			this.grp.Controls.Add(this.txtTransX);
			this.grp.Size = new System.Drawing.Size(241, 157);
			this.grp.Text = "Translation Values";
			// 
			// chkTransZ
			// 
			this.chkTransZ.AutoSize = true;
			this.chkTransZ.Checked = true;
			this.chkTransZ.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTransZ.Location = new System.Drawing.Point(17, 112);
			this.chkTransZ.Name = "chkTransZ";
			this.chkTransZ.Size = new System.Drawing.Size(33, 17);
			this.chkTransZ.TabIndex = 59;
			this.chkTransZ.Text = "Z";
			// 
			// txtTransZ
			// 
			this.txtTransZ.Location = new System.Drawing.Point(71, 112);
			this.txtTransZ.Name = "txtTransZ";
			this.txtTransZ.Size = new System.Drawing.Size(101, 20);
			this.txtTransZ.TabIndex = 58;
			this.txtTransZ.Text = "0.0";
			this.txtTransZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkTransY
			// 
			this.chkTransY.AutoSize = true;
			this.chkTransY.Checked = true;
			this.chkTransY.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTransY.Location = new System.Drawing.Point(17, 72);
			this.chkTransY.Name = "chkTransY";
			this.chkTransY.Size = new System.Drawing.Size(33, 17);
			this.chkTransY.TabIndex = 57;
			this.chkTransY.Text = "Y";
			// 
			// chkTransX
			// 
			this.chkTransX.AutoSize = true;
			this.chkTransX.Checked = true;
			this.chkTransX.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTransX.Location = new System.Drawing.Point(17, 32);
			this.chkTransX.Name = "chkTransX";
			this.chkTransX.Size = new System.Drawing.Size(33, 17);
			this.chkTransX.TabIndex = 56;
			this.chkTransX.Text = "X";
			// 
			// txtTransY
			// 
			this.txtTransY.Location = new System.Drawing.Point(71, 72);
			this.txtTransY.Name = "txtTransY";
			this.txtTransY.Size = new System.Drawing.Size(101, 20);
			this.txtTransY.TabIndex = 55;
			this.txtTransY.Text = "0.0";
			this.txtTransY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtTransX
			// 
			this.txtTransX.Location = new System.Drawing.Point(71, 32);
			this.txtTransX.Name = "txtTransX";
			this.txtTransX.Size = new System.Drawing.Size(101, 20);
			this.txtTransX.TabIndex = 54;
			this.txtTransX.Text = "0.0";
			this.txtTransX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblUnit
			// 
			this.lblUnit.AutoSize = true;
			this.lblUnit.Location = new System.Drawing.Point(194, 76);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(16, 13);
			this.lblUnit.TabIndex = 60;
			this.lblUnit.Text = "Ft";
			// 
			// SelectNodalDispTranslation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(241, 157);
			this.Name = "SelectNodalDispTranslation";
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

		/// <summary>
		/// Holds the panel's translation in database units between unit switches: RefreshUnit
		/// writes into it and RefreshUnit0 reads from it.
		/// </summary>
		private DrNodalDisp nd = new DrNodalDisp();

		private void RefreshUnit0()
		{
			lblUnit.Text = unit.GetLengthUnit();
			txtTransX.Text			= ToDisplay(unit.FromDbLength(nd.Translation.X));
			txtTransY.Text			= ToDisplay(unit.FromDbLength(nd.Translation.Y));
			txtTransZ.Text			= ToDisplay(unit.FromDbLength(nd.Translation.Z));
		}

		public override void RefreshUnit(int currentUnit, int prevUnit)
		{
			// The boxes still hold text in the previous unit, so unit is set back to it before
			// they are parsed into nd. Without this the numbers would be read as the new unit, and
			// a length typed in feet would be taken as metres, for example.
			unit.Current = prevUnit;

			SetParametersIn(nd);

			unit.Current = currentUnit;
			RefreshUnit0();
		}

		public override bool SetParametersIn(DrNodalDisp target)
		{
			target.Translation.X			= unit.ToDbLength(txtTransX.Text);
			target.Translation.Y			= unit.ToDbLength(txtTransY.Text);
			target.Translation.Z			= unit.ToDbLength(txtTransZ.Text);

			return true;

		}

		public override bool CompareParametersIn(DrNodalDisp target, DrNodalDisp nd)
		{
			// Starts false when no axis is checked, so a panel with all boxes cleared matches
			// nothing. Each checked axis must then agree under EqualD, and unchecked axes are
			// ignored.
			bool equal = chkTransX.Checked || chkTransY.Checked || chkTransZ.Checked;

			if (equal && chkTransX.Checked)
				equal = EqualD(nd.Translation.X, target.Translation.X);
			if (equal && chkTransY.Checked)
				equal = EqualD(nd.Translation.Y, target.Translation.Y);
			if (equal && chkTransZ.Checked)
				equal = EqualD(nd.Translation.Z, target.Translation.Z);

			return equal;
		}

		public override bool SetParameters(DrNodalDisp from, DrNodalDisp nd, bool radAbsolute)
		{
			bool changed = false;

			// Only checked axes are passed to updateData, together with radAbsolute. The result is
			// true if any axis reports a change, and unchecked axes of nd are left as they are.
			if (chkTransX.Checked && updateData(ref nd.Translation.X, from.Translation.X, radAbsolute))
				changed = true;
			if (chkTransY.Checked && updateData(ref nd.Translation.Y, from.Translation.Y, radAbsolute))
				changed = true;
			if (chkTransZ.Checked && updateData(ref nd.Translation.Z, from.Translation.Z, radAbsolute))
				changed = true;

			return changed;
		}

	}
}
