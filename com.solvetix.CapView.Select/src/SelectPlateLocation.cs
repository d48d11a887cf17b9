/*
 * Lets the user pick plates by where their nodes lie relative to an X, Y, Z point, with a '<', '='
 * and '>' box for each axis. SetParametersIn reads the three text boxes into fields held in
 * database length units. CompareParametersIn tests a plate's valid nodes against those fields, so
 * it sees only the values read by the last SetParametersIn call. RefreshUnit re-reads the boxes
 * under the previous unit and then shows the stored values in the new one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Select
{
    public class SelectPlateLocation: SelectPlate
    {
		private CheckBox chkZGt;
		private CheckBox chkZEq;
		private CheckBox chkZLs;
		private CheckBox chkYGt;
		private CheckBox chkYEq;
		private CheckBox chkYLs;
		private CheckBox chkXGt;
		private CheckBox chkXEq;
		private CheckBox chkXLs;
		private TextBox txtUnitZ;
		private TextBox txtUnitY;
		private TextBox txtUnitX;
		private Label label42;
		private Label label43;
		private Label label44;
		private TextBox txtLocationZ;
		private TextBox txtLocationY;
		private TextBox txtLocationX;
		private Label label45;
		private Label label18;
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Coordinates in database length units; the text boxes show them converted to the current
        /// unit.
        /// </summary>
        double locationX, locationY, locationZ;

        public SelectPlateLocation()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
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
			this.label18 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label18);
			this.grp.Controls.Add(this.chkZGt);
			this.grp.Controls.Add(this.chkZEq);
			this.grp.Controls.Add(this.chkZLs);
			this.grp.Controls.Add(this.chkYGt);
			this.grp.Controls.Add(this.chkYEq);
			this.grp.Controls.Add(this.chkYLs);
			this.grp.Controls.Add(this.chkXGt);
			this.grp.Controls.Add(this.chkXEq);
			this.grp.Controls.Add(this.chkXLs);
			this.grp.Controls.Add(this.txtUnitZ);
			this.grp.Controls.Add(this.txtUnitY);
			this.grp.Controls.Add(this.txtUnitX);
			this.grp.Controls.Add(this.txtLocationZ);
			this.grp.Controls.Add(this.txtLocationY);
			this.grp.Controls.Add(this.txtLocationX);
			this.grp.Controls.Add(this.label42);
			this.grp.Controls.Add(this.label43);
			this.grp.Controls.Add(this.label44);
			this.grp.Controls.Add(this.label45);
			this.grp.Size = new System.Drawing.Size(305, 203);
			this.grp.Text = "Location";
			// 
			// chkZGt
			// 
			this.chkZGt.AutoSize = true;
			this.chkZGt.Location = new System.Drawing.Point(124, 121);
			this.chkZGt.Name = "chkZGt";
			this.chkZGt.Size = new System.Drawing.Size(32, 17);
			this.chkZGt.TabIndex = 17;
			this.chkZGt.Text = ">";
			// 
			// chkZEq
			// 
			this.chkZEq.AutoSize = true;
			this.chkZEq.Location = new System.Drawing.Point(79, 121);
			this.chkZEq.Name = "chkZEq";
			this.chkZEq.Size = new System.Drawing.Size(32, 17);
			this.chkZEq.TabIndex = 16;
			this.chkZEq.Text = "=";
			// 
			// chkZLs
			// 
			this.chkZLs.AutoSize = true;
			this.chkZLs.Location = new System.Drawing.Point(37, 121);
			this.chkZLs.Name = "chkZLs";
			this.chkZLs.Size = new System.Drawing.Size(32, 17);
			this.chkZLs.TabIndex = 15;
			this.chkZLs.Text = "<";
			// 
			// chkYGt
			// 
			this.chkYGt.AutoSize = true;
			this.chkYGt.Location = new System.Drawing.Point(124, 81);
			this.chkYGt.Name = "chkYGt";
			this.chkYGt.Size = new System.Drawing.Size(32, 17);
			this.chkYGt.TabIndex = 14;
			this.chkYGt.Text = ">";
			// 
			// chkYEq
			// 
			this.chkYEq.AutoSize = true;
			this.chkYEq.Location = new System.Drawing.Point(79, 81);
			this.chkYEq.Name = "chkYEq";
			this.chkYEq.Size = new System.Drawing.Size(32, 17);
			this.chkYEq.TabIndex = 13;
			this.chkYEq.Text = "=";
			// 
			// chkYLs
			// 
			this.chkYLs.AutoSize = true;
			this.chkYLs.Location = new System.Drawing.Point(37, 82);
			this.chkYLs.Name = "chkYLs";
			this.chkYLs.Size = new System.Drawing.Size(32, 17);
			this.chkYLs.TabIndex = 12;
			this.chkYLs.Text = "<";
			// 
			// chkXGt
			// 
			this.chkXGt.AutoSize = true;
			this.chkXGt.Location = new System.Drawing.Point(124, 41);
			this.chkXGt.Name = "chkXGt";
			this.chkXGt.Size = new System.Drawing.Size(32, 17);
			this.chkXGt.TabIndex = 11;
			this.chkXGt.Text = ">";
			// 
			// chkXEq
			// 
			this.chkXEq.AutoSize = true;
			this.chkXEq.Location = new System.Drawing.Point(79, 41);
			this.chkXEq.Name = "chkXEq";
			this.chkXEq.Size = new System.Drawing.Size(32, 17);
			this.chkXEq.TabIndex = 10;
			this.chkXEq.Text = "=";
			// 
			// chkXLs
			// 
			this.chkXLs.AutoSize = true;
			this.chkXLs.Location = new System.Drawing.Point(37, 41);
			this.chkXLs.Name = "chkXLs";
			this.chkXLs.Size = new System.Drawing.Size(32, 17);
			this.chkXLs.TabIndex = 9;
			this.chkXLs.Text = "<";
			// 
			// txtUnitZ
			// 
			this.txtUnitZ.BackColor = System.Drawing.SystemColors.Control;
			this.txtUnitZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtUnitZ.Location = new System.Drawing.Point(270, 123);
			this.txtUnitZ.Name = "txtUnitZ";
			this.txtUnitZ.Size = new System.Drawing.Size(23, 13);
			this.txtUnitZ.TabIndex = 20;
			this.txtUnitZ.Text = "Ft";
			// 
			// txtUnitY
			// 
			this.txtUnitY.BackColor = System.Drawing.SystemColors.Control;
			this.txtUnitY.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtUnitY.Location = new System.Drawing.Point(270, 84);
			this.txtUnitY.Name = "txtUnitY";
			this.txtUnitY.Size = new System.Drawing.Size(23, 13);
			this.txtUnitY.TabIndex = 19;
			this.txtUnitY.Text = "Ft";
			// 
			// txtUnitX
			// 
			this.txtUnitX.BackColor = System.Drawing.SystemColors.Control;
			this.txtUnitX.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtUnitX.Location = new System.Drawing.Point(270, 44);
			this.txtUnitX.Name = "txtUnitX";
			this.txtUnitX.Size = new System.Drawing.Size(23, 13);
			this.txtUnitX.TabIndex = 18;
			this.txtUnitX.Text = "Ft";
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(12, 83);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(14, 13);
			this.label42.TabIndex = 42;
			this.label42.Text = "Y";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(12, 122);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(14, 13);
			this.label43.TabIndex = 41;
			this.label43.Text = "Z";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(12, 42);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(14, 13);
			this.label44.TabIndex = 10;
			this.label44.Text = "X";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtLocationZ
			// 
			this.txtLocationZ.Location = new System.Drawing.Point(162, 120);
			this.txtLocationZ.Name = "txtLocationZ";
			this.txtLocationZ.Size = new System.Drawing.Size(95, 20);
			this.txtLocationZ.TabIndex = 7;
			this.txtLocationZ.Text = "0.0";
			this.txtLocationZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtLocationY
			// 
			this.txtLocationY.Location = new System.Drawing.Point(162, 80);
			this.txtLocationY.Name = "txtLocationY";
			this.txtLocationY.Size = new System.Drawing.Size(95, 20);
			this.txtLocationY.TabIndex = 6;
			this.txtLocationY.Text = "0.0";
			this.txtLocationY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtLocationX
			// 
			this.txtLocationX.Location = new System.Drawing.Point(162, 40);
			this.txtLocationX.Name = "txtLocationX";
			this.txtLocationX.Size = new System.Drawing.Size(95, 20);
			this.txtLocationX.TabIndex = 5;
			this.txtLocationX.Text = "0.0";
			this.txtLocationX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label45
			// 
			this.label45.Location = new System.Drawing.Point(173, 16);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(80, 16);
			this.label45.TabIndex = 36;
			this.label45.Text = "Coordinates";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label18
			// 
			this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.label18.Location = new System.Drawing.Point(16, 158);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(277, 35);
			this.label18.TabIndex = 70;
			this.label18.Text = "Note: \'>\' or \'<\' is true only when all nodes of the plate is true while \'=\' is true" +
				" when the plate is cut.";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SelectPlateLocation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(305, 203);
			this.Name = "SelectPlateLocation";
			this.Text = "Plate Select/Change";
			this.Load += new System.EventHandler(this.SelectPlateLocation_Load);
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
			base.Init();
		}

        private void RefreshUnit0()
        {
            string u = unit.GetLengthUnit();
            txtUnitX.Text = u;
            txtUnitY.Text = u;
            txtUnitZ.Text = u;
            txtLocationX.Text = ToDisplay(unit.FromDbLength(locationX));
            txtLocationY.Text = ToDisplay(unit.FromDbLength(locationY));
            txtLocationZ.Text = ToDisplay(unit.FromDbLength(locationZ));
        }

        public override void RefreshUnit(int currentUnit, int prevUnit)
        {
            // The boxes still hold numbers in the previous unit, so that unit must be current
            // while they are parsed; switching first would convert them with the wrong factor.
            unit.Current = prevUnit;
            this.SetParametersIn(null);
            unit.Current = currentUnit;
            RefreshUnit0();
        }

        override public bool SetParametersIn(DrQuadElem target)
        {
            // The target is not used. Double.Parse throws on text that is not a number, which
            // leaves any axes already parsed updated.
            locationX = unit.ToDbLength(Double.Parse(txtLocationX.Text));
            locationY = unit.ToDbLength(Double.Parse(txtLocationY.Text));
            locationZ = unit.ToDbLength(Double.Parse(txtLocationZ.Text));

            return true;
        }

        override public bool CompareParametersIn(DrQuadElem target, DrQuadElem member)
		{
			// '<' and '>' must hold for every valid node, while '=' needs the point to fall
			// strictly inside the nodes' range on that axis.
			int noN = ((QuadElem)member).NoOfValidNodes();
			bool result = true;
			Double2D x = null, y = null, z = null;
			// Each Double2D starts as an empty range (min 1e30, max -1e30) that the node loop
			// widens. With no nodes it stays empty, and the '=' test below fails.
			if(chkXEq.Checked)
				x = new Double2D(1e+30, -1e+30);
			if(chkYEq.Checked)
				y = new Double2D(1e+30, -1e+30);
			if(chkZEq.Checked)
				z = new Double2D(1e+30, -1e+30);
			for(int i=0;i<noN;i++)
			{
				Double3D v = ((Node)DbScreen.Node.GetNodeWithError(((QuadElem)member).Nodes[i])).PointT;
				if(result && chkXLs.Checked)
					result = v.X < locationX;
				if(result && chkYLs.Checked)
					result = v.Y < locationY;
				if(result && chkZLs.Checked)
					result = v.Z < locationZ;
				if(result && chkXGt.Checked)
					result = v.X > locationX;
				if(result && chkYGt.Checked)
					result = v.Y > locationY;
				if(result && chkZGt.Checked)
					result = v.Z > locationZ;
				// Stops at the first node that breaks a '<' or '>' test, so later nodes are not
				// read.
				if(!result)
					return result;

				if(chkXEq.Checked)
				{
					if(v.X < x.X) x.X = v.X;
					if(v.X > x.Y) x.Y = v.X;
				}
				if(chkYEq.Checked)
				{
					if(v.Y < y.X) y.X = v.Y;
					if(v.Y > y.Y) y.Y = v.Y;
				}
				if(chkZEq.Checked)
				{
					if(v.Z < z.X) z.X = v.Z;
					if(v.Z > z.Y) z.Y = v.Z;
				}
			}
			// With no '=' box ticked, result is true here, because any false was already returned
			// inside the loop.
			if(x == null && y == null && z == null)
				return result;
			if(x != null)
			{
				// The bounds are strict: with node X values 2 and 5, a locationX of 3 passes, but
				// 2 or 5 fails, so a plane that only touches a node does not count as cutting the
				// plate.
				if(locationX <= x.X || locationX >= x.Y)
					result = false;
			}
			if(y != null)
			{
				if(locationY <= y.X || locationY >= y.Y)
					result = false;
			}
			if(z != null)
			{
				if(locationZ <= z.X || locationZ >= z.Y)
					result = false;
			}
			return result;
		}

        private void SelectPlateLocation_Load(object sender, System.EventArgs e)
        {
        }
    }
}
