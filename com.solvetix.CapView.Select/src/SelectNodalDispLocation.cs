/*
 * Filters constraints by where their node lies. The user types X, Y, Z and an accuracy in the
 * current display length unit, and SetParametersIn converts them into database-unit fields.
 * CompareParametersIn then tests each candidate node's PointT against those fields, so it only
 * sees numbers that SetParametersIn has stored. RefreshUnit0 works the other way, writing the
 * stored fields back to the boxes in the display unit. Init and RefreshUnit both call it.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Filters constraints by the position of their node. Each checked box adds one test, and all
	/// checked tests must hold.
	/// </summary>
	public class SelectNodalDispLocation : SelectNodalDisp
	{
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
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// These are kept in database length units. The text boxes show them converted to the
		/// current display unit.
		/// </summary>
		double locationX;
		double locationY;
		double locationZ;
		/// <summary>
		/// Init replaces the designer text "0.001" in txtLocationAccuracy with this value converted
		/// to the display unit, so this field sets the starting tolerance, not the designer text.
		/// </summary>
		double accuracy = 0.001;

		public SelectNodalDispLocation()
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
			this.grp.Controls.Add(this.txtLocationZ);
			this.grp.Controls.Add(this.txtLocationY);
			this.grp.Controls.Add(this.txtLocationX);
			this.grp.Controls.Add(this.label42);
			this.grp.Controls.Add(this.label43);
			this.grp.Controls.Add(this.label44);
			this.grp.Controls.Add(this.label45);
			this.grp.Size = new System.Drawing.Size(308, 179);
			this.grp.Text = "Nodal Displacement Location";
			// 
			// chkZGt
			// 
			this.chkZGt.AutoSize = true;
			this.chkZGt.Location = new System.Drawing.Point(124, 114);
			this.chkZGt.Name = "chkZGt";
			this.chkZGt.Size = new System.Drawing.Size(32, 17);
			this.chkZGt.TabIndex = 77;
			this.chkZGt.Text = ">";
			// 
			// chkZEq
			// 
			this.chkZEq.AutoSize = true;
			this.chkZEq.Location = new System.Drawing.Point(84, 114);
			this.chkZEq.Name = "chkZEq";
			this.chkZEq.Size = new System.Drawing.Size(32, 17);
			this.chkZEq.TabIndex = 76;
			this.chkZEq.Text = "=";
			// 
			// chkZLs
			// 
			this.chkZLs.AutoSize = true;
			this.chkZLs.Location = new System.Drawing.Point(44, 114);
			this.chkZLs.Name = "chkZLs";
			this.chkZLs.Size = new System.Drawing.Size(32, 17);
			this.chkZLs.TabIndex = 75;
			this.chkZLs.Text = "<";
			// 
			// chkYGt
			// 
			this.chkYGt.AutoSize = true;
			this.chkYGt.Location = new System.Drawing.Point(124, 82);
			this.chkYGt.Name = "chkYGt";
			this.chkYGt.Size = new System.Drawing.Size(32, 17);
			this.chkYGt.TabIndex = 74;
			this.chkYGt.Text = ">";
			// 
			// chkYEq
			// 
			this.chkYEq.AutoSize = true;
			this.chkYEq.Location = new System.Drawing.Point(84, 82);
			this.chkYEq.Name = "chkYEq";
			this.chkYEq.Size = new System.Drawing.Size(32, 17);
			this.chkYEq.TabIndex = 73;
			this.chkYEq.Text = "=";
			// 
			// chkYLs
			// 
			this.chkYLs.AutoSize = true;
			this.chkYLs.Location = new System.Drawing.Point(44, 82);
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
			this.label1.Location = new System.Drawing.Point(18, 148);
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
			this.txtUnitZ.Location = new System.Drawing.Point(268, 116);
			this.txtUnitZ.Name = "txtUnitZ";
			this.txtUnitZ.Size = new System.Drawing.Size(24, 13);
			this.txtUnitZ.TabIndex = 66;
			this.txtUnitZ.Text = "Ft";
			// 
			// txtUnitY
			// 
			this.txtUnitY.BackColor = System.Drawing.SystemColors.Control;
			this.txtUnitY.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtUnitY.Location = new System.Drawing.Point(268, 84);
			this.txtUnitY.Name = "txtUnitY";
			this.txtUnitY.Size = new System.Drawing.Size(24, 13);
			this.txtUnitY.TabIndex = 65;
			this.txtUnitY.Text = "Ft";
			// 
			// txtUnitX
			// 
			this.txtUnitX.BackColor = System.Drawing.SystemColors.Control;
			this.txtUnitX.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtUnitX.Location = new System.Drawing.Point(268, 52);
			this.txtUnitX.Name = "txtUnitX";
			this.txtUnitX.Size = new System.Drawing.Size(24, 13);
			this.txtUnitX.TabIndex = 64;
			this.txtUnitX.Text = "Ft";
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(12, 82);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(14, 13);
			this.label42.TabIndex = 63;
			this.label42.Text = "Y";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(12, 115);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(14, 13);
			this.label43.TabIndex = 62;
			this.label43.Text = "Z";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(12, 50);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(14, 13);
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
			// SelectNodalDispLocation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(308, 179);
			this.Name = "SelectNodalDispLocation";
			this.Text = "SelectNodalDispLocation";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Returns the group box caption set in InitializeComponent, "Nodal Displacement Location".
		/// </summary>
		public override string GrpName()
		{
			return grp.Text;
		}

		/// <summary>
		/// The text boxes are rewritten from the stored values, so any unsaved typing is replaced.
		/// </summary>
		public override void Init()
		{
			RefreshUnit0();
			base.Init();
		}

		void RefreshUnit0()
		{
			// Captions and values both come from unit, so the three unit captions always name the
			// unit the numbers are shown in.
			string lengthUnit = unit.GetLengthUnit();
			txtUnitX.Text = lengthUnit;
			txtUnitY.Text = lengthUnit;
			txtUnitZ.Text = lengthUnit;

			txtLocationX.Text = ToDisplay( unit.FromDbLength(locationX) );
			txtLocationY.Text = ToDisplay( unit.FromDbLength(locationY) );
			txtLocationZ.Text = ToDisplay( unit.FromDbLength(locationZ) );
			// Accuracy is converted like a coordinate because it is a distance added to and
			// subtracted from the location values.
			txtLocationAccuracy.Text = ToDisplay( unit.FromDbLength(accuracy) );
		}

		/// <summary>
		/// The order matters. The boxes are read while the previous unit is still current, then
		/// redisplayed under the new one. Reading them after the switch would misread typed numbers
		/// as the new unit.
		/// </summary>
		public override void RefreshUnit(int currentUnit, int prevUnit)
		{
			// ToDbLength reads the current unit, so setting it back to prevUnit makes the typed
			// numbers convert from the unit they were shown in.
			unit.Current = prevUnit;
			// The target is not used here. A non-numeric entry makes double.Parse throw.
			try
			{
				SetParametersIn(null);
			}
			finally
			{
				// Restores the new unit even when parsing throws. In that case RefreshUnit0 is
				// skipped and the boxes keep their old text.
				unit.Current = currentUnit;
			}
			RefreshUnit0();
		}

		public override bool SetParametersIn(DrNodalDisp target)
		{
			// Fields are assigned one at a time, so if a later box fails to parse, the earlier
			// fields already hold their new values. The result is true whatever the input.
			locationX = unit.ToDbLength( double.Parse(txtLocationX.Text) );
			locationY = unit.ToDbLength( double.Parse(txtLocationY.Text) );
			locationZ = unit.ToDbLength( double.Parse(txtLocationZ.Text) );

			accuracy = unit.ToDbLength( double.Parse(txtLocationAccuracy.Text) );
			return true;
		}

		/// <summary>
		/// With no box checked, every constraint matches. Checking both &lt; and &gt; on one axis
		/// matches nothing.
		/// </summary>
		public override bool CompareParametersIn(DrNodalDisp target, DrNodalDisp nd)
		{
			// The candidate's Node name is resolved through DbScreen.Node, and that node's PointT
			// supplies the coordinates tested below.
			DrNode node = DbScreen.Node.GetNodeWithError(((NodalDisp)nd).Node);
			Double3D point = ((Node)node).PointT;
			bool result = true;

			// Each test runs only while result is still true, so the first failing test decides.
			// The < and > tests are strict and ignore accuracy: with locationX 5, a point at X 5
			// fails both.
			if( result && chkXLs.Checked ) result = point.X<locationX;
			if( result && chkYLs.Checked ) result = point.Y<locationY;
			if( result && chkZLs.Checked ) result = point.Z<locationZ;

			if( result && chkXGt.Checked ) result = point.X>locationX;
			if( result && chkYGt.Checked ) result = point.Y>locationY;
			if( result && chkZGt.Checked ) result = point.Z>locationZ;

			// The band is inclusive. With location 5 and accuracy 0.001, X from 4.999 to 5.001
			// passes.
			if( result && chkXEq.Checked )
			{
				if( point.X>locationX+accuracy ) result = false;
				else if( point.X<locationX-accuracy ) result = false;
			}

			if( result && chkYEq.Checked )
			{
				if( point.Y>locationY+accuracy ) result = false;
				else if( point.Y<locationY-accuracy ) result = false;
			}

			if( result && chkZEq.Checked )
			{
				if( point.Z>locationZ+accuracy ) result = false;
				else if( point.Z<locationZ-accuracy ) result = false;
			}

			return result;
		}
	}
}
