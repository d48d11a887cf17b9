/*
 * Rotates the chosen nodes' locations about an axis through an origin point, with optional
 * rotation of member eccentricities. SetParametersIn reads the axis, origin and angle from the
 * form and stores them in fields. SetParameters then uses those fields to move one node at a time
 * through Rotate, so SetParametersIn has to run first. The static rotatingType carries the last
 * chosen axis over to the next instance of this page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for ChangeNodeLocationByRotating.
	/// </summary>
	public class ChangeNodeLocationByRotating : SelectNode
	{
		private System.Windows.Forms.Label lblAngle;
		private System.Windows.Forms.TextBox txtLocationRotateZ;
		private System.Windows.Forms.TextBox txtUnitY;
		private System.Windows.Forms.TextBox txtLocationRotateY;
		private System.Windows.Forms.TextBox txtLocationRotateX;
		private System.Windows.Forms.Label lblY;
		private System.Windows.Forms.Label lblX;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.CheckBox chkEcc;
		private System.Windows.Forms.ComboBox cmbType;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Origin as the first and second coordinates of the rotation plane (X,Y for the Z axis,
		/// X,Z for Y, Y,Z for X), in database length units.
		/// </summary>
		private double locationX;
		private double locationY;
		private double sinAngle;
		/// <summary>
		/// With cosine 1 and sine 0, Rotate returns the point unchanged until SetParametersIn has
		/// run.
		/// </summary>
		private double cosAngle = 1d;
        /// <summary>
        /// Combo index of the axis: 0 = X, 1 = Y, 2 = Z, which is the default.
        /// </summary>
        private static int rotatingType = 2;

		public ChangeNodeLocationByRotating()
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblAngle = new System.Windows.Forms.Label();
			this.txtLocationRotateZ = new System.Windows.Forms.TextBox();
			this.txtUnitY = new System.Windows.Forms.TextBox();
			this.txtLocationRotateY = new System.Windows.Forms.TextBox();
			this.txtLocationRotateX = new System.Windows.Forms.TextBox();
			this.lblY = new System.Windows.Forms.Label();
			this.lblX = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.chkEcc = new System.Windows.Forms.CheckBox();
			this.cmbType = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label2);
			this.grp.Controls.Add(this.label1);
			this.grp.Controls.Add(this.cmbType);
			this.grp.Controls.Add(this.chkEcc);
			this.grp.Controls.Add(this.lblAngle);
			this.grp.Controls.Add(this.txtLocationRotateZ);
			this.grp.Controls.Add(this.txtUnitY);
			this.grp.Controls.Add(this.txtLocationRotateY);
			this.grp.Controls.Add(this.txtLocationRotateX);
			this.grp.Controls.Add(this.lblY);
			this.grp.Controls.Add(this.lblX);
			this.grp.Controls.Add(this.label45);
			this.grp.Size = new System.Drawing.Size(385, 221);
			this.grp.Text = "Location Change by Rotating";
			// 
			// lblAngle
			// 
			this.lblAngle.Location = new System.Drawing.Point(14, 107);
			this.lblAngle.Name = "lblAngle";
			this.lblAngle.Size = new System.Drawing.Size(78, 23);
			this.lblAngle.TabIndex = 57;
			this.lblAngle.Text = "Angle (+Z)";
			this.lblAngle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtLocationRotateZ
			// 
			this.txtLocationRotateZ.Location = new System.Drawing.Point(125, 111);
			this.txtLocationRotateZ.Name = "txtLocationRotateZ";
			this.txtLocationRotateZ.Size = new System.Drawing.Size(88, 20);
			this.txtLocationRotateZ.TabIndex = 56;
			this.txtLocationRotateZ.Text = "0.00";
			this.txtLocationRotateZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtUnitY
			// 
			this.txtUnitY.BackColor = System.Drawing.SystemColors.Control;
			this.txtUnitY.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtUnitY.Location = new System.Drawing.Point(266, 78);
			this.txtUnitY.Name = "txtUnitY";
			this.txtUnitY.Size = new System.Drawing.Size(24, 13);
			this.txtUnitY.TabIndex = 54;
			this.txtUnitY.Text = "Ft";
			// 
			// txtLocationRotateY
			// 
			this.txtLocationRotateY.Location = new System.Drawing.Point(174, 78);
			this.txtLocationRotateY.Name = "txtLocationRotateY";
			this.txtLocationRotateY.Size = new System.Drawing.Size(72, 20);
			this.txtLocationRotateY.TabIndex = 50;
			this.txtLocationRotateY.Text = "0.0";
			this.txtLocationRotateY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtLocationRotateX
			// 
			this.txtLocationRotateX.Location = new System.Drawing.Point(78, 77);
			this.txtLocationRotateX.Name = "txtLocationRotateX";
			this.txtLocationRotateX.Size = new System.Drawing.Size(80, 20);
			this.txtLocationRotateX.TabIndex = 49;
			this.txtLocationRotateX.Text = "0.0";
			this.txtLocationRotateX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblY
			// 
			this.lblY.Location = new System.Drawing.Point(198, 54);
			this.lblY.Name = "lblY";
			this.lblY.Size = new System.Drawing.Size(24, 22);
			this.lblY.TabIndex = 52;
			this.lblY.Text = "Y";
			this.lblY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblX
			// 
			this.lblX.Location = new System.Drawing.Point(106, 54);
			this.lblX.Name = "lblX";
			this.lblX.Size = new System.Drawing.Size(24, 22);
			this.lblX.TabIndex = 51;
			this.lblX.Text = "X";
			this.lblX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label45
			// 
			this.label45.Location = new System.Drawing.Point(12, 29);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(52, 17);
			this.label45.TabIndex = 48;
			this.label45.Text = "Rotate ";
			// 
			// chkEcc
			// 
			this.chkEcc.Checked = true;
			this.chkEcc.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkEcc.Location = new System.Drawing.Point(17, 139);
			this.chkEcc.Name = "chkEcc";
			this.chkEcc.Size = new System.Drawing.Size(273, 44);
			this.chkEcc.TabIndex = 58;
			this.chkEcc.Text = "Apply changes also to member eccentricities referring to nodes of interest";
			this.chkEcc.UseVisualStyleBackColor = true;
			// 
			// cmbType
			// 
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.FormattingEnabled = true;
			this.cmbType.Items.AddRange(new object[] {
            "X Axis",
            "Y Axis",
            "Z Axis",
            ""});
			this.cmbType.Location = new System.Drawing.Point(78, 27);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(168, 21);
			this.cmbType.TabIndex = 59;
			this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(14, 74);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 22);
			this.label1.TabIndex = 60;
			this.label1.Text = "Origin";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(252, 107);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 23);
			this.label2.TabIndex = 61;
			this.label2.Text = "degree";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ChangeNodeLocationByRotating
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(385, 221);
			this.Name = "ChangeNodeLocationByRotating";
			this.Text = "Node Location Change";
			this.Load += new System.EventHandler(this.ChangeNodeLocationByRotating_Load);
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

		public override bool CanSelectCap()
		{
			return false;
		}

		public override void Init()
		{
			// Sets the labels and the combo from the stored axis before the base setup runs.
			SetTypeAttribute(ChangeNodeLocationByRotating.rotatingType);
			cmbType.SelectedIndex = ChangeNodeLocationByRotating.rotatingType;
			base.Init ();
		}

		public override bool SetParametersIn(com.solvetix.CapView.DB.Objects.DrNode target)
		{
			ChangeNodeLocationByRotating.rotatingType = cmbType.SelectedIndex;
			locationX = unit.ToDbLength(double.Parse(txtLocationRotateX.Text));
			locationY = unit.ToDbLength(double.Parse(txtLocationRotateY.Text));
			// Converts degrees to radians and negates them, so the formulas in Rotate turn the
			// point counterclockwise. For example, 90 gives cos 0 and sin -1, and the point (1,0)
			// about the origin (0,0) becomes (0,1).
			double angle = -double.Parse(txtLocationRotateZ.Text) / 180 * Math.PI;
			cosAngle = Math.Cos(angle);
			sinAngle = Math.Sin(angle);
			// The eccentricities are updated here, after cosAngle and sinAngle are set, because
			// Rotate reads them.
			if (chkEcc.Checked )
			{
				changeMemberEccentricity();
			}
			return true;
		}

		public override bool SetParameters(DrNode from, DrNode to, bool radAbsolute)
		{
			Double3D pt = this.Rotate(((Node) to).PointT, cmbType.SelectedIndex);
			// Returns false when the rotated point compares equal to the old one, for example at a
			// zero angle or for a node on the axis.
			if (pt.Equals(((Node) to).PointT))
				return false;
			((Node) to).PointT = pt;

			return true;
		}

		/// <summary>
		/// Moves the point so the origin becomes zero, applies the 2D rotation in the plane chosen
		/// by type, then shifts it back. Any type other than 1 or 2 takes the Y-Z branch.
		/// </summary>
		private Double3D Rotate(Double3D oldLoc, int type)
		{
			Double3D ret = new Double3D(oldLoc);
			if (type == 2)
			{
				double X = oldLoc.X - locationX;
				double Y = oldLoc.Y - locationY;
				ret.X = X * cosAngle + Y * sinAngle + locationX;
				ret.Y = -X * sinAngle + Y * cosAngle + locationY;
			}
			else if (type == 1)
			{
				double X = oldLoc.X - locationX;
				double Z = oldLoc.Z - locationY;
				ret.X = X * cosAngle + Z * sinAngle + locationX;
				ret.Z = -X * sinAngle + Z * cosAngle + locationY;
			}
			else
			{
				double Y = oldLoc.Y - locationX;
				double Z = oldLoc.Z - locationY;
				ret.Y = Y * cosAngle + Z * sinAngle + locationX;
				ret.Z = -Y * sinAngle + Z * cosAngle + locationY;
			}
			return ret;
		}

		private void changeMemberEccentricity()
		{
			bool changed = false;

			// For each member end with a nonzero eccentricity, the offset is rotated. A member is
			// written back once if either end was touched.
			foreach (DrGenericMember DrMember in DbScreen.GenericMember.GetList().GetValueList())
			{
				changed = false;
				// update eccentricity
				if (!DrMember.CanI.Eccentricity.EqualsZero())
				{
					UpdateMemberEccentricity(DrMember.CanI, DrMember.NodeI);
					changed = true;
				}
				if (!DrMember.CanJ.Eccentricity.EqualsZero())
				{
					UpdateMemberEccentricity(DrMember.CanJ, DrMember.NodeJ);
					changed = true;
				}
				if (changed)
				{
					DbScreen.GenericMember.Replace(DrMember);
				}
			}
		}

		private bool UpdateMemberEccentricity(MemberCan can, string nodeName)
		{
			DrNode DrNode = DbScreen.Node.GetNodeWithError(nodeName);
			// Only ends whose node is selected get a new eccentricity.
			if (!DrNode.QuerySelected)
				return false;
			// The eccentricity is an offset from the node. Rotating both the node and the node
			// plus offset, then taking the difference, rotates the offset while the origin shift
			// cancels out.
			Double3D moved = ((Node) DrNode).PointT + can.Eccentricity;
			Double3D pre = this.Rotate(((Node) DrNode).PointT, cmbType.SelectedIndex);
			Double3D post = this.Rotate(moved, cmbType.SelectedIndex);

			can.Eccentricity.Set(post-pre);

			return true;
		}

		private void ChangeNodeLocationByRotating_Load(object sender, EventArgs e)
		{
		
		}

		private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetTypeAttribute(cmbType.SelectedIndex);
		}

		/// <summary>
		/// Renames the origin and angle labels to match the plane of the chosen axis.
		/// </summary>
		private void SetTypeAttribute(int type)
		{
			if (type == 2)
			{
				lblX.Text = "X";
				lblY.Text = "Y";
				lblAngle.Text = "Angle(+Z)";
			}
			else if (type == 1)
			{
				lblX.Text = "X";
				lblY.Text = "Z";
				lblAngle.Text = "Angle(+Y)";
			}
			else if (type == 0)
			{
				lblX.Text = "Y";
				lblY.Text = "Z";
				lblAngle.Text = "Angle(+X)";
			}
		}
    }
}
