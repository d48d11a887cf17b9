/*
 * Filters nodal forces by where their node sits. The X, Y and Z coordinates and the accuracy typed
 * into the panel are converted to database length units and stored in fields. Each candidate
 * force's node position is then tested against those fields using the ticked <, = and > boxes.
 * SetParametersIn must run before CompareParametersIn, because the comparison reads only the
 * stored fields and never the text boxes. On a unit switch the boxes are read back under the
 * previous unit and redrawn under the new one.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Forms;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Select nodal force location.
	/// </summary>
	public class SelectNodalForceLocation : SelectNodalLoad
	{
		DrNodalForce nf = new DrNodalForce();
		private System.Windows.Forms.CheckBox chkZGt;
		private System.Windows.Forms.CheckBox chkZEq;
		private System.Windows.Forms.CheckBox chkZLs;
		private System.Windows.Forms.CheckBox chkYGt;
		private System.Windows.Forms.CheckBox chkYEq;
		private System.Windows.Forms.CheckBox chkYLs;
		private System.Windows.Forms.CheckBox chkXGt;
		private System.Windows.Forms.CheckBox chkXEq;
		private System.Windows.Forms.CheckBox chkXLs;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtLocationAccuracy;
		private System.Windows.Forms.TextBox txtUnitZ;
		private System.Windows.Forms.TextBox txtUnitY;
		private System.Windows.Forms.TextBox txtUnitX;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.TextBox txtLocationZ;
		private System.Windows.Forms.TextBox txtLocationY;
		private System.Windows.Forms.TextBox txtLocationX;
		private System.Windows.Forms.Label label45;
		/// <summary>
		/// Coordinates and tolerance in database length units; the text boxes show them converted
		/// to the current display unit.
		/// </summary>
		private double locationX=0.0, locationY=0.0, locationZ=0.0, accuracy=0.0;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SelectNodalForceLocation() : base()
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
			this.chkZGt = new System.Windows.Forms.CheckBox();
			this.chkZEq = new System.Windows.Forms.CheckBox();
			this.chkZLs = new System.Windows.Forms.CheckBox();
			this.chkYGt = new System.Windows.Forms.CheckBox();
			this.chkYEq = new System.Windows.Forms.CheckBox();
			this.chkYLs = new System.Windows.Forms.CheckBox();
			this.chkXGt = new System.Windows.Forms.CheckBox();
			this.chkXEq = new System.Windows.Forms.CheckBox();
			this.chkXLs = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtLocationAccuracy = new System.Windows.Forms.TextBox();
			this.txtUnitZ = new System.Windows.Forms.TextBox();
			this.txtUnitY = new System.Windows.Forms.TextBox();
			this.txtUnitX = new System.Windows.Forms.TextBox();
			this.label42 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.txtLocationZ = new System.Windows.Forms.TextBox();
			this.txtLocationY = new System.Windows.Forms.TextBox();
			this.txtLocationX = new System.Windows.Forms.TextBox();
			this.label45 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.chkZGt);
			this.grp.Controls.Add(this.chkZEq);
			this.grp.Controls.Add(this.chkZLs);
			this.grp.Controls.Add(this.chkYGt);
			this.grp.Controls.Add(this.chkYEq);
			this.grp.Controls.Add(this.chkYLs);
			this.grp.Controls.Add(this.chkXGt);
			this.grp.Controls.Add(this.chkXEq);
			this.grp.Controls.Add(this.chkXLs);
			this.grp.Controls.Add(this.label1);
			this.grp.Controls.Add(this.txtLocationAccuracy);
			this.grp.Controls.Add(this.txtUnitZ);
			this.grp.Controls.Add(this.txtUnitY);
			this.grp.Controls.Add(this.txtUnitX);
			this.grp.Controls.Add(this.label42);
			this.grp.Controls.Add(this.label43);
			this.grp.Controls.Add(this.label44);
			this.grp.Controls.Add(this.txtLocationZ);
			this.grp.Controls.Add(this.txtLocationY);
			this.grp.Controls.Add(this.txtLocationX);
			this.grp.Controls.Add(this.label45);
			this.grp.Size = new System.Drawing.Size(300, 183);
			this.grp.Text = "Nodal Force Location";
			// 
			// chkZGt
			// 
			this.chkZGt.AutoSize = true;
			this.chkZGt.Location = new System.Drawing.Point(124, 113);
			this.chkZGt.Name = "chkZGt";
			this.chkZGt.Size = new System.Drawing.Size(32, 17);
			this.chkZGt.TabIndex = 77;
			this.chkZGt.Text = ">";
			// 
			// chkZEq
			// 
			this.chkZEq.AutoSize = true;
			this.chkZEq.Location = new System.Drawing.Point(84, 113);
			this.chkZEq.Name = "chkZEq";
			this.chkZEq.Size = new System.Drawing.Size(32, 17);
			this.chkZEq.TabIndex = 76;
			this.chkZEq.Text = "=";
			// 
			// chkZLs
			// 
			this.chkZLs.AutoSize = true;
			this.chkZLs.Location = new System.Drawing.Point(44, 113);
			this.chkZLs.Name = "chkZLs";
			this.chkZLs.Size = new System.Drawing.Size(32, 17);
			this.chkZLs.TabIndex = 75;
			this.chkZLs.Text = "<";
			// 
			// chkYGt
			// 
			this.chkYGt.AutoSize = true;
			this.chkYGt.Location = new System.Drawing.Point(124, 81);
			this.chkYGt.Name = "chkYGt";
			this.chkYGt.Size = new System.Drawing.Size(32, 17);
			this.chkYGt.TabIndex = 74;
			this.chkYGt.Text = ">";
			// 
			// chkYEq
			// 
			this.chkYEq.AutoSize = true;
			this.chkYEq.Location = new System.Drawing.Point(84, 81);
			this.chkYEq.Name = "chkYEq";
			this.chkYEq.Size = new System.Drawing.Size(32, 17);
			this.chkYEq.TabIndex = 73;
			this.chkYEq.Text = "=";
			// 
			// chkYLs
			// 
			this.chkYLs.AutoSize = true;
			this.chkYLs.Location = new System.Drawing.Point(44, 81);
			this.chkYLs.Name = "chkYLs";
			this.chkYLs.Size = new System.Drawing.Size(32, 17);
			this.chkYLs.TabIndex = 72;
			this.chkYLs.Text = "<";
			// 
			// chkXGt
			// 
			this.chkXGt.AutoSize = true;
			this.chkXGt.Location = new System.Drawing.Point(124, 49);
			this.chkXGt.Name = "chkXGt";
			this.chkXGt.Size = new System.Drawing.Size(32, 17);
			this.chkXGt.TabIndex = 71;
			this.chkXGt.Text = ">";
			// 
			// chkXEq
			// 
			this.chkXEq.AutoSize = true;
			this.chkXEq.Location = new System.Drawing.Point(84, 49);
			this.chkXEq.Name = "chkXEq";
			this.chkXEq.Size = new System.Drawing.Size(32, 17);
			this.chkXEq.TabIndex = 70;
			this.chkXEq.Text = "=";
			// 
			// chkXLs
			// 
			this.chkXLs.AutoSize = true;
			this.chkXLs.Location = new System.Drawing.Point(44, 49);
			this.chkXLs.Name = "chkXLs";
			this.chkXLs.Size = new System.Drawing.Size(32, 17);
			this.chkXLs.TabIndex = 69;
			this.chkXLs.Text = "<";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(19, 147);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 13);
			this.label1.TabIndex = 68;
			this.label1.Text = "Accuracy";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtLocationAccuracy
			// 
			this.txtLocationAccuracy.Location = new System.Drawing.Point(164, 145);
			this.txtLocationAccuracy.Name = "txtLocationAccuracy";
			this.txtLocationAccuracy.Size = new System.Drawing.Size(88, 20);
			this.txtLocationAccuracy.TabIndex = 67;
			this.txtLocationAccuracy.Text = "0.001";
			this.txtLocationAccuracy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtUnitZ
			// 
			this.txtUnitZ.BackColor = System.Drawing.SystemColors.Control;
			this.txtUnitZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtUnitZ.Location = new System.Drawing.Point(268, 113);
			this.txtUnitZ.Name = "txtUnitZ";
			this.txtUnitZ.Size = new System.Drawing.Size(24, 13);
			this.txtUnitZ.TabIndex = 66;
			this.txtUnitZ.Text = "Ft";
			// 
			// txtUnitY
			// 
			this.txtUnitY.BackColor = System.Drawing.SystemColors.Control;
			this.txtUnitY.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtUnitY.Location = new System.Drawing.Point(268, 81);
			this.txtUnitY.Name = "txtUnitY";
			this.txtUnitY.Size = new System.Drawing.Size(24, 13);
			this.txtUnitY.TabIndex = 65;
			this.txtUnitY.Text = "Ft";
			// 
			// txtUnitX
			// 
			this.txtUnitX.BackColor = System.Drawing.SystemColors.Control;
			this.txtUnitX.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtUnitX.Location = new System.Drawing.Point(268, 49);
			this.txtUnitX.Name = "txtUnitX";
			this.txtUnitX.Size = new System.Drawing.Size(24, 13);
			this.txtUnitX.TabIndex = 64;
			this.txtUnitX.Text = "Ft";
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(12, 81);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(9, 9);
			this.label42.TabIndex = 63;
			this.label42.Text = "Y";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(12, 113);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(9, 9);
			this.label43.TabIndex = 62;
			this.label43.Text = "Z";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(12, 49);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(9, 9);
			this.label44.TabIndex = 61;
			this.label44.Text = "X";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtLocationZ
			// 
			this.txtLocationZ.Location = new System.Drawing.Point(164, 113);
			this.txtLocationZ.Name = "txtLocationZ";
			this.txtLocationZ.Size = new System.Drawing.Size(88, 20);
			this.txtLocationZ.TabIndex = 60;
			this.txtLocationZ.Text = "0.0";
			this.txtLocationZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtLocationY
			// 
			this.txtLocationY.Location = new System.Drawing.Point(164, 81);
			this.txtLocationY.Name = "txtLocationY";
			this.txtLocationY.Size = new System.Drawing.Size(88, 20);
			this.txtLocationY.TabIndex = 59;
			this.txtLocationY.Text = "0.0";
			this.txtLocationY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtLocationX
			// 
			this.txtLocationX.Location = new System.Drawing.Point(164, 49);
			this.txtLocationX.Name = "txtLocationX";
			this.txtLocationX.Size = new System.Drawing.Size(88, 20);
			this.txtLocationX.TabIndex = 58;
			this.txtLocationX.Text = "0.0";
			this.txtLocationX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label45
			// 
			this.label45.Location = new System.Drawing.Point(172, 25);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(80, 16);
			this.label45.TabIndex = 57;
			this.label45.Text = "Coordinates";
			// 
			// SelectNodalForceLocation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(300, 183);
			this.Name = "SelectNodalForceLocation";
			this.Text = "SelectNodalForceLocation";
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
		public override void Init()
		{
			// Redraws the unit labels and value boxes from the stored fields before base.Init
			// runs.
			RefreshUnit0();
			base.Init();
		}

		void RefreshUnit0()
		{
			string text = unit.GetLengthUnit();
			txtUnitX.Text = text;
			txtUnitY.Text = text;
			txtUnitZ.Text = text;
			txtLocationX.Text = ToDisplay(unit.FromDbLength(locationX));
			txtLocationY.Text = ToDisplay(unit.FromDbLength(locationY));
			txtLocationZ.Text = ToDisplay(unit.FromDbLength(locationZ));
			txtLocationAccuracy.Text = ToDisplay(unit.FromDbLength(accuracy));
		}
		public override void RefreshUnit(int currentUnit,int prevUnit)
		{
			// The boxes still hold values in the previous unit, so they must be parsed with that
			// unit active; switching first would convert them with the wrong factor.
			unit.Current = prevUnit;
			SetParametersIn(nf);
			unit.Current = currentUnit;
			RefreshUnit0();
		}
		public override bool SetParametersIn(DrNodalForce target)
		{
			// The target argument is not written; results go to the fields that
			// CompareParametersIn reads. Non-numeric text makes double.Parse throw
			// FormatException.
			locationX = unit.ToDbLength(double.Parse(txtLocationX.Text));
			locationY = unit.ToDbLength(double.Parse(txtLocationY.Text));
			locationZ = unit.ToDbLength(double.Parse(txtLocationZ.Text));
			accuracy = unit.ToDbLength(double.Parse(txtLocationAccuracy.Text));
			return true;
		}
		public override bool CompareParametersIn(DrNodalForce target, DrNodalForce nf)
		{
			// Position of the force's own node, looked up by its name in the node table.
			Double3D coord = ((Node) DbScreen.Node.GetNodeWithError(nf.Node)).PointT;
      

			// Every ticked box adds a condition and all of them must hold; once one fails, the
			// later tests are skipped. With no box ticked every force matches, and ticking both <
			// and > on one axis matches none.
			bool isMatching = true;
			if (isMatching && chkXLs.Checked)
			{
				isMatching = coord.X < locationX;
			}
			if (isMatching && chkYLs.Checked)
			{
				isMatching = coord.Y < locationY;
			}
			if (isMatching && chkZLs.Checked)
			{
				isMatching = coord.Z < locationZ;
			}
			if (isMatching && chkXGt.Checked)
			{
				isMatching = coord.X > locationX;
			}
			if (isMatching && chkYGt.Checked)
			{
				isMatching = coord.Y > locationY;
			}
			if (isMatching && chkZGt.Checked)
			{
				isMatching = coord.Z > locationZ;
			}
			if (isMatching && chkXEq.Checked)
			{
				// Equality is a closed band: with locationX 10 and accuracy 0.001, an X of 10.0005
				// or 10.001 matches, but 10.002 does not.
				if (coord.X > locationX+accuracy || coord.X < locationX-accuracy)
				{
					isMatching = false;
				}
			}
			if (isMatching && chkYEq.Checked)
			{
				if (coord.Y > locationY+accuracy || coord.Y < locationY-accuracy)
				{
					isMatching = false;
				}
			}
			if (isMatching && chkZEq.Checked)
			{
				if (coord.Z > locationZ+accuracy || coord.Z < locationZ-accuracy)
				{
					isMatching = false;
				}
			}

			return isMatching;
		}
	}
}
