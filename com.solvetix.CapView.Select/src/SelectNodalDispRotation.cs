/*
 * Selects and edits the X, Y and Z rotation of nodal displacement records, with each axis switched
 * on by its checkbox. SetParametersIn parses all three text boxes into the target.
 * CompareParametersIn then matches a record on the checked axes with EqualD. SetParameters writes
 * the checked axes from the source record through updateData, either absolutely or relatively
 * depending on radAbsolute.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Select
{
	public class SelectNodalDispRotation : SelectNodalDisp
	{
		private System.Windows.Forms.CheckBox chkRotationZ;
		private System.Windows.Forms.TextBox txtRotationZ;
		private System.Windows.Forms.CheckBox chkRotationY;
		private System.Windows.Forms.CheckBox chkRotationX;
		private System.Windows.Forms.TextBox txtRotationY;
		private System.Windows.Forms.TextBox txtRotationX;
		
		private System.ComponentModel.Container components = null;

		public SelectNodalDispRotation()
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
				if( components != null )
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
			this.chkRotationZ = new System.Windows.Forms.CheckBox();
			this.txtRotationZ = new System.Windows.Forms.TextBox();
			this.chkRotationY = new System.Windows.Forms.CheckBox();
			this.chkRotationX = new System.Windows.Forms.CheckBox();
			this.txtRotationY = new System.Windows.Forms.TextBox();
			this.txtRotationX = new System.Windows.Forms.TextBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.chkRotationZ);
			this.grp.Controls.Add(this.txtRotationZ);
			this.grp.Controls.Add(this.chkRotationY);
			this.grp.Controls.Add(this.chkRotationX);
			this.grp.Controls.Add(this.txtRotationY);
			this.grp.Controls.Add(this.txtRotationX);
			this.grp.Size = new System.Drawing.Size(247, 156);
			this.grp.Text = "Rotation Values (Radian)";
			// 
			// chkRotationZ
			// 
			this.chkRotationZ.AutoSize = true;
			this.chkRotationZ.Checked = true;
			this.chkRotationZ.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRotationZ.Location = new System.Drawing.Point(24, 112);
			this.chkRotationZ.Name = "chkRotationZ";
			this.chkRotationZ.Size = new System.Drawing.Size(33, 17);
			this.chkRotationZ.TabIndex = 59;
			this.chkRotationZ.Text = "Z";
			// 
			// txtRotationZ
			// 
			this.txtRotationZ.Location = new System.Drawing.Point(81, 112);
			this.txtRotationZ.Name = "txtRotationZ";
			this.txtRotationZ.Size = new System.Drawing.Size(135, 20);
			this.txtRotationZ.TabIndex = 58;
			this.txtRotationZ.Text = "0.0";
			this.txtRotationZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkRotationY
			// 
			this.chkRotationY.AutoSize = true;
			this.chkRotationY.Checked = true;
			this.chkRotationY.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRotationY.Location = new System.Drawing.Point(24, 72);
			this.chkRotationY.Name = "chkRotationY";
			this.chkRotationY.Size = new System.Drawing.Size(33, 17);
			this.chkRotationY.TabIndex = 57;
			this.chkRotationY.Text = "Y";
			// 
			// chkRotationX
			// 
			this.chkRotationX.AutoSize = true;
			this.chkRotationX.Checked = true;
			this.chkRotationX.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRotationX.Location = new System.Drawing.Point(24, 32);
			this.chkRotationX.Name = "chkRotationX";
			this.chkRotationX.Size = new System.Drawing.Size(33, 17);
			this.chkRotationX.TabIndex = 56;
			this.chkRotationX.Text = "X";
			// 
			// txtRotationY
			// 
			this.txtRotationY.Location = new System.Drawing.Point(81, 72);
			this.txtRotationY.Name = "txtRotationY";
			this.txtRotationY.Size = new System.Drawing.Size(135, 20);
			this.txtRotationY.TabIndex = 55;
			this.txtRotationY.Text = "0.0";
			this.txtRotationY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtRotationX
			// 
			this.txtRotationX.Location = new System.Drawing.Point(81, 32);
			this.txtRotationX.Name = "txtRotationX";
			this.txtRotationX.Size = new System.Drawing.Size(135, 20);
			this.txtRotationX.TabIndex = 54;
			this.txtRotationX.Text = "0.0";
			this.txtRotationX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// SelectNodalDispRotation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(247, 156);
			this.Name = "SelectNodalDispRotation";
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

		public override void Init()
		{
			// Appends the moment unit and a closing parenthesis to the current caption, so each
			// further Init on the same instance appends them again.
			grp.Text = grp.Text + unit.GetMomentUnit() + ")";
			base.Init();
		}

		/// <summary>
		/// All three boxes are parsed whatever the checkboxes say; double.Parse throws
		/// FormatException on text such as "" or "abc", so one bad box fails the call.
		/// </summary>
		public override bool SetParametersIn(DrNodalDisp target)
		{
			((NodalDisp)target).Rotation.X = double.Parse(txtRotationX.Text);
			((NodalDisp)target).Rotation.Y = double.Parse(txtRotationY.Text);
			((NodalDisp)target).Rotation.Z = double.Parse(txtRotationZ.Text);
			return true;
		}

		public override bool CompareParametersIn(DrNodalDisp target, DrNodalDisp nd)
		{
			// With no axis checked the result starts false and no record matches; otherwise every
			// checked axis must be equal, and checking stops at the first mismatch.
			bool result = ( chkRotationX.Checked || chkRotationY.Checked || chkRotationZ.Checked );
			if( result && chkRotationX.Checked ) result = EqualD(((NodalDisp)nd).Rotation.X, ((NodalDisp)target).Rotation.X);
			if( result && chkRotationY.Checked ) result = EqualD(((NodalDisp)nd).Rotation.Y, ((NodalDisp)target).Rotation.Y);
			if( result && chkRotationZ.Checked ) result = EqualD(((NodalDisp)nd).Rotation.Z, ((NodalDisp)target).Rotation.Z);
			return result;
		}

		public override bool SetParameters(DrNodalDisp from, DrNodalDisp nd, bool radAbsolute)
		{
			// Every checked axis is updated even after an earlier one reports a change; the result
			// is true if any updateData call returned true, e.g. X unchanged and Z changed gives
			// true.
			bool result = false;
			if( chkRotationX.Checked && updateData( ref (((NodalDisp)nd).Rotation.X),
				(((NodalDisp)from).Rotation.X), radAbsolute) ) result = true;
			if( chkRotationY.Checked && updateData( ref (((NodalDisp)nd).Rotation.Y),
				(((NodalDisp)from).Rotation.Y), radAbsolute) ) result = true;
			if( chkRotationZ.Checked && updateData( ref (((NodalDisp)nd).Rotation.Z),
				(((NodalDisp)from).Rotation.Z), radAbsolute) ) result = true;
			return result;
		}
	}
}
