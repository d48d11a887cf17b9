/*
 * Filters structural members by the positions of their two end nodes against X, Y and Z limits
 * typed into a group box, with three check boxes per axis for the <, = and > tests.
 * SetParametersIn parses the coordinate and accuracy boxes and stores them in database length
 * units. CompareParametersIn uses only those stored values, so it sees what the last successful
 * SetParametersIn stored. RefreshUnit rereads the typed text under the old unit before
 * RefreshUnit0 redisplays the stored values in the new one.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using System.Drawing;
using System.Windows.Forms;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectMemberLocation.
	/// </summary>
	public class SelectMemberLocation : SelectMember
	{
		/// <summary>
		/// Each of these nine boxes enables one test in CompareParametersIn; an unticked box skips
		/// its test entirely.
		/// </summary>
		private System.Windows.Forms.CheckBox chkZGt;
		private System.Windows.Forms.CheckBox chkZEq;
		private System.Windows.Forms.CheckBox chkZLs;
		private System.Windows.Forms.CheckBox chkYGt;
		private System.Windows.Forms.CheckBox chkYEq;
		private System.Windows.Forms.CheckBox chkYLs;
		private System.Windows.Forms.CheckBox chkXGt;
		private System.Windows.Forms.CheckBox chkXEq;
		private System.Windows.Forms.CheckBox chkXLs;
		/// <summary>
		/// The unit boxes and txtAccuracy only show the length unit name, which RefreshUnit0 writes
		/// into them.
		/// </summary>
		private System.Windows.Forms.TextBox txtUnitZ;
		private System.Windows.Forms.TextBox txtUnitY;
		private System.Windows.Forms.TextBox txtUnitX;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label44;
		/// <summary>
		/// Typed coordinates in the display unit, starting as 0.0; they reach the comparison only
		/// through SetParametersIn.
		/// </summary>
		private System.Windows.Forms.TextBox txtLocationZ;
		private System.Windows.Forms.TextBox txtLocationY;
		private System.Windows.Forms.TextBox txtLocationX;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox txtLocationAccuracy;
		private System.Windows.Forms.TextBox txtAccuracy;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Coordinates and accuracy are held in database length units.
		/// </summary>
		private double locationX;
		private double locationY;
		private double locationZ;
		/// <summary>
		/// All four stay 0 until SetParametersIn first succeeds. Accuracy is a half-width, so with
		/// locationX 5 and accuracy 0.001 the = band runs from 4.999 to 5.001.
		/// </summary>
		private double accuracy;

		public SelectMemberLocation()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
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
            this.txtLocationAccuracy = new System.Windows.Forms.TextBox();
            this.txtAccuracy = new System.Windows.Forms.TextBox();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.txtAccuracy);
            this.grp.Controls.Add(this.label18);
            this.grp.Controls.Add(this.txtLocationAccuracy);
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
            this.grp.Size = new System.Drawing.Size(307, 197);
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
            this.chkZEq.Location = new System.Drawing.Point(84, 121);
            this.chkZEq.Name = "chkZEq";
            this.chkZEq.Size = new System.Drawing.Size(32, 17);
            this.chkZEq.TabIndex = 16;
            this.chkZEq.Text = "=";
            // 
            // chkZLs
            // 
            this.chkZLs.AutoSize = true;
            this.chkZLs.Location = new System.Drawing.Point(44, 121);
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
            this.chkYEq.Location = new System.Drawing.Point(84, 81);
            this.chkYEq.Name = "chkYEq";
            this.chkYEq.Size = new System.Drawing.Size(32, 17);
            this.chkYEq.TabIndex = 13;
            this.chkYEq.Text = "=";
            // 
            // chkYLs
            // 
            this.chkYLs.AutoSize = true;
            this.chkYLs.Location = new System.Drawing.Point(44, 81);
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
            this.chkXEq.Location = new System.Drawing.Point(84, 41);
            this.chkXEq.Name = "chkXEq";
            this.chkXEq.Size = new System.Drawing.Size(32, 17);
            this.chkXEq.TabIndex = 10;
            this.chkXEq.Text = "=";
            // 
            // chkXLs
            // 
            this.chkXLs.AutoSize = true;
            this.chkXLs.Location = new System.Drawing.Point(44, 41);
            this.chkXLs.Name = "chkXLs";
            this.chkXLs.Size = new System.Drawing.Size(32, 17);
            this.chkXLs.TabIndex = 9;
            this.chkXLs.Text = "<";
            // 
            // txtUnitZ
            // 
            this.txtUnitZ.BackColor = System.Drawing.SystemColors.Control;
            this.txtUnitZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUnitZ.Location = new System.Drawing.Point(270, 122);
            this.txtUnitZ.Name = "txtUnitZ";
            this.txtUnitZ.Size = new System.Drawing.Size(23, 13);
            this.txtUnitZ.TabIndex = 20;
            this.txtUnitZ.Text = "Ft";
            // 
            // txtUnitY
            // 
            this.txtUnitY.BackColor = System.Drawing.SystemColors.Control;
            this.txtUnitY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUnitY.Location = new System.Drawing.Point(270, 82);
            this.txtUnitY.Name = "txtUnitY";
            this.txtUnitY.Size = new System.Drawing.Size(23, 13);
            this.txtUnitY.TabIndex = 19;
            this.txtUnitY.Text = "Ft";
            // 
            // txtUnitX
            // 
            this.txtUnitX.BackColor = System.Drawing.SystemColors.Control;
            this.txtUnitX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUnitX.Location = new System.Drawing.Point(270, 43);
            this.txtUnitX.Name = "txtUnitX";
            this.txtUnitX.Size = new System.Drawing.Size(23, 13);
            this.txtUnitX.TabIndex = 18;
            this.txtUnitX.Text = "Ft";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(12, 82);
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
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(16, 158);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(82, 13);
            this.label18.TabIndex = 70;
            this.label18.Text = "Accuracy (for =)";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLocationAccuracy
            // 
            this.txtLocationAccuracy.Location = new System.Drawing.Point(162, 159);
            this.txtLocationAccuracy.Name = "txtLocationAccuracy";
            this.txtLocationAccuracy.Size = new System.Drawing.Size(95, 20);
            this.txtLocationAccuracy.TabIndex = 8;
            this.txtLocationAccuracy.Text = "0.001";
            this.txtLocationAccuracy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtAccuracy
            // 
            this.txtAccuracy.BackColor = System.Drawing.SystemColors.Control;
            this.txtAccuracy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAccuracy.Location = new System.Drawing.Point(270, 162);
            this.txtAccuracy.Name = "txtAccuracy";
            this.txtAccuracy.Size = new System.Drawing.Size(24, 13);
            this.txtAccuracy.TabIndex = 21;
            this.txtAccuracy.Text = "Ft";
            // 
            // SelectMemberLocation
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(307, 197);
            this.Name = "SelectMemberLocation";
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		#region public interface
		/// <summary>
		/// Returns the group box caption, which is set to Location.
		/// </summary>
		public override string GrpName()
		{
			return grp.Text;
		}

		public override void Init()
		{
			base.Init ();
		}

		/// <summary>
		/// Writes the unit name into all four unit boxes and replaces the typed text with the
		/// stored database values converted to the current unit.
		/// </summary>
		private void RefreshUnit0()
		{
			string curUnit=unit.GetLengthUnit();
			txtUnitX.Text=curUnit;
			txtUnitY.Text=curUnit;
			txtUnitZ.Text=curUnit;
			txtAccuracy.Text=curUnit;
			txtLocationX.Text=ToDisplay(unit.FromDbLength(locationX));
			txtLocationY.Text=ToDisplay(unit.FromDbLength(locationY));
			txtLocationZ.Text=ToDisplay(unit.FromDbLength(locationZ));
			txtLocationAccuracy.Text=ToDisplay(unit.FromDbLength(accuracy));
		}

		/// <summary>
		/// Parsing under the previous unit first keeps the typed values from being reread in the
		/// new unit.
		/// </summary>
		public override void RefreshUnit(int currentUnit, int prevUnit)
		{
			unit.Current=prevUnit;
			// If any box fails to parse, SetParametersIn returns false and keeps the earlier
			// stored values, so RefreshUnit0 then replaces the bad text with them.
			this.SetParametersIn(null);
			// Current must be restored before RefreshUnit0, which converts the stored values back
			// for display using it.
			unit.Current=currentUnit;

			RefreshUnit0();
		}
		
		/// <summary>
		/// target is not used. All four boxes are parsed before any field is written, so one bad
		/// box leaves every stored value unchanged. Parsing follows the current culture's number
		/// format.
		/// </summary>
		public override bool SetParametersIn(DrGenericMember target)
		{
			double x, y, z, a;
			if (!double.TryParse(txtLocationX.Text, out x) || !double.TryParse(txtLocationY.Text, out y)
				|| !double.TryParse(txtLocationZ.Text, out z) || !double.TryParse(txtLocationAccuracy.Text, out a))
				return false;
			locationX = unit.ToDbLength(x);
			locationY = unit.ToDbLength(y);
			locationZ = unit.ToDbLength(z);
			accuracy = unit.ToDbLength(a);
			return true;
		}
		/// <summary>
		/// Ticked tests are combined with AND across all axes; with none ticked every member
		/// matches.
		/// </summary>
		public override bool CompareParametersIn(DrGenericMember target, DrGenericMember member)
		{
			// The PointT lookups cast each returned node to Node, which throws
			// InvalidCastException for any other node type.
			DrNode node1=DbScreen.Node.GetNodeWithError(member.NodeI);
			DrNode node2=DbScreen.Node.GetNodeWithError(member.NodeJ);
            Double3D nodeLocation1 = ((Node)node1).PointT;
            Double3D nodeLocation2 = ((Node)node2).PointT;
            // Each later test runs only while ok is still true, so the first failing test decides
            // the result.
            bool ok=true;
			// Both end nodes must pass a < or > test, so a member crossing the limit fails both,
			// and ticking < and > on one axis matches nothing.
			if (ok && this.chkXLs.Checked)
			{
				// With locationX 5, ends at X 2 and X 4 pass; ends at X 4 and X 6 fail.
				ok = (nodeLocation1.X < locationX && nodeLocation2.X < locationX);
			}
			if (ok && this.chkYLs.Checked)
			{
				ok = (nodeLocation1.Y < locationY && nodeLocation2.Y < locationY);
			}
			if (ok && this.chkZLs.Checked)
			{
				ok = (nodeLocation1.Z < locationZ && nodeLocation2.Z < locationZ);
			}
			if (ok && this.chkXGt.Checked)
			{
				ok = (nodeLocation1.X > locationX && nodeLocation2.X > locationX);
			}
			if (ok && this.chkYGt.Checked)
			{
				ok = (nodeLocation1.Y > locationY && nodeLocation2.Y > locationY);
			}
			if(ok && this.chkZGt.Checked)
			{
				ok = (nodeLocation1.Z > locationZ && nodeLocation2.Z > locationZ);
			}
			// The = test rejects a member only when both ends lie outside the band on the same
			// side. With X 5 and accuracy 0.001, ends at X 0 and X 10 still match.
			if(ok && this.chkXEq.Checked)
			{
				if ((nodeLocation1.X >locationX+accuracy&& nodeLocation2.X> locationX+accuracy)||(nodeLocation1.X <locationX-accuracy&& nodeLocation2.X <locationX-accuracy))
					ok = false;
			}
			if (ok && this.chkYEq.Checked)
			{
				if ((nodeLocation1.Y >locationY+accuracy&& nodeLocation2.Y >locationY+accuracy)||(nodeLocation1.Y <locationY-accuracy&& nodeLocation2.Y <locationY-accuracy))
					ok = false;
			}
			if (ok && this.chkZEq.Checked)
			{
				if ((nodeLocation1.Z >locationZ+accuracy&& nodeLocation2.Z >locationZ+accuracy)||(nodeLocation1.Z <locationZ-accuracy&& nodeLocation2.Z <locationZ-accuracy))
					ok = false;
			}
			return ok;
		}

		#endregion

	}
}
