/*
 * Dialog that edits a direction vector either as X, Y, Z components or as an angle in the X-Y
 * plane. The constructor stores the caller's vector in Dir. The Load handler writes that vector
 * into both input groups and selects angle mode. The combo box then switches which group is
 * visible. SetDataFromScreen reads the visible group into direction, and Save assigns direction to
 * Dir, where the caller reads the result, only if its squared length is close to one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.Objects;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// This form is used to get/input the wave direction 
	/// </summary>
	public class FrmGetDirectionVector : FrmApplyCancel
	{
		private System.Windows.Forms.ComboBox cmbDirection;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.GroupBox grpVector;
		private System.Windows.Forms.TextBox txtZComp;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox txtYComp;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox txtXComp;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.GroupBox grpAngle;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TextBox txtAngle;
		private System.Windows.Forms.Label label25;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Holds the incoming vector when the dialog opens and the accepted result after Save.
		/// SetDataToScreen reads its members on Load, so it must not be null by then.
		/// </summary>
		public Double3D Dir;
		/// <summary>
		/// Working value that SetDataFromScreen rebuilds from the screen. It stays separate from
		/// Dir until Save assigns it.
		/// </summary>
		Double3D direction = new Double3D ();

		public FrmGetDirectionVector (Double3D dir)
		{
			InitializeComponent (); 
			Dir = dir;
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
            this.cmbDirection = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.grpVector = new System.Windows.Forms.GroupBox();
            this.txtZComp = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtYComp = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtXComp = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.grpAngle = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtAngle = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.grpVector.SuspendLayout();
            this.grpAngle.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(269, 188);
            this.btnCancel.Size = new System.Drawing.Size(96, 23);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(30, 188);
            this.btnApply.Size = new System.Drawing.Size(104, 23);
            // 
            // cmbDirection
            // 
            this.cmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDirection.Items.AddRange(new object[] {
            "Vector Components",
            "X-Y Plane Angle"});
            this.cmbDirection.Location = new System.Drawing.Point(192, 16);
            this.cmbDirection.Name = "cmbDirection";
            this.cmbDirection.Size = new System.Drawing.Size(184, 21);
            this.cmbDirection.TabIndex = 42;
            this.cmbDirection.SelectedIndexChanged += new System.EventHandler(this.cmbDirection_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(24, 16);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(144, 16);
            this.label19.TabIndex = 41;
            this.label19.Text = "Wave Direction Definition";
            // 
            // grpVector
            // 
            this.grpVector.Controls.Add(this.txtZComp);
            this.grpVector.Controls.Add(this.label22);
            this.grpVector.Controls.Add(this.txtYComp);
            this.grpVector.Controls.Add(this.label21);
            this.grpVector.Controls.Add(this.txtXComp);
            this.grpVector.Controls.Add(this.label20);
            this.grpVector.Location = new System.Drawing.Point(32, 56);
            this.grpVector.Name = "grpVector";
            this.grpVector.Size = new System.Drawing.Size(336, 112);
            this.grpVector.TabIndex = 43;
            this.grpVector.TabStop = false;
            // 
            // txtZComp
            // 
            this.txtZComp.Location = new System.Drawing.Point(200, 80);
            this.txtZComp.Name = "txtZComp";
            this.txtZComp.ReadOnly = true;
            this.txtZComp.Size = new System.Drawing.Size(96, 20);
            this.txtZComp.TabIndex = 7;
            this.txtZComp.Text = "0.0";
            this.txtZComp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(24, 80);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(152, 23);
            this.label22.TabIndex = 6;
            this.label22.Text = "Z - Component";
            // 
            // txtYComp
            // 
            this.txtYComp.Location = new System.Drawing.Point(200, 48);
            this.txtYComp.Name = "txtYComp";
            this.txtYComp.Size = new System.Drawing.Size(96, 20);
            this.txtYComp.TabIndex = 5;
            this.txtYComp.Text = "0.0";
            this.txtYComp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(24, 48);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(152, 23);
            this.label21.TabIndex = 4;
            this.label21.Text = "Y - Component";
            // 
            // txtXComp
            // 
            this.txtXComp.Location = new System.Drawing.Point(200, 16);
            this.txtXComp.Name = "txtXComp";
            this.txtXComp.Size = new System.Drawing.Size(96, 20);
            this.txtXComp.TabIndex = 3;
            this.txtXComp.Text = "1.0";
            this.txtXComp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(24, 16);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(152, 23);
            this.label20.TabIndex = 2;
            this.label20.Text = "X - Component";
            // 
            // grpAngle
            // 
            this.grpAngle.Controls.Add(this.label23);
            this.grpAngle.Controls.Add(this.txtAngle);
            this.grpAngle.Controls.Add(this.label25);
            this.grpAngle.Location = new System.Drawing.Point(24, 56);
            this.grpAngle.Name = "grpAngle";
            this.grpAngle.Size = new System.Drawing.Size(352, 96);
            this.grpAngle.TabIndex = 44;
            this.grpAngle.TabStop = false;
            this.grpAngle.Visible = false;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(24, 56);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(304, 23);
            this.label23.TabIndex = 4;
            this.label23.Text = "Angle Direction to, +ve along Z axis from +ve X axis";
            // 
            // txtAngle
            // 
            this.txtAngle.Location = new System.Drawing.Point(200, 24);
            this.txtAngle.Name = "txtAngle";
            this.txtAngle.Size = new System.Drawing.Size(104, 20);
            this.txtAngle.TabIndex = 3;
            this.txtAngle.Text = "0.0";
            this.txtAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(24, 24);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(144, 23);
            this.label25.TabIndex = 2;
            this.label25.Text = "Angle (degrees)";
            // 
            // FrmGetDirectionVector
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(395, 222);
            this.Controls.Add(this.grpVector);
            this.Controls.Add(this.cmbDirection);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.grpAngle);
            this.Name = "FrmGetDirectionVector";
            this.Text = "Get Direction Data";
            this.Load += new System.EventHandler(this.FrmGetDirectionVector_Load);
            this.Controls.SetChildIndex(this.grpAngle, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.label19, 0);
            this.Controls.SetChildIndex(this.cmbDirection, 0);
            this.Controls.SetChildIndex(this.grpVector, 0);
            this.grpVector.ResumeLayout(false);
            this.grpVector.PerformLayout();
            this.grpAngle.ResumeLayout(false);
            this.grpAngle.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion


		protected override void Save()
		{
			// All three components enter the check. The squared length must lie between 0.95
			// and 1.05, so lengths well below or well above one are rejected.
			double lengthSq = direction.X * direction.X + direction.Y * direction.Y + direction.Z * direction.Z;
			// Because the check uses the squared length, a length of 1.02 (square about 1.04)
			// passes, while 1.03 (square about 1.06) is rejected.
			if (lengthSq < 0.95 || lengthSq > 1.05)
			{
				throw new Exception ("Invalid direction data! The direction magnitude must be 1.0.");
			}
			// Dir is replaced by the same Double3D object held in direction, not a copy.
			Dir  = direction;
		}

		protected override bool IsDataModified ()
		{
			// Compares against the value last read by SetDataFromScreen, so it reflects the screen
			// only after that has run.
			return !Dir.Equal (direction);
		}

		private void SetDataToScreen ()
		{
			txtXComp.Text = ToDisplayString (Dir.X);
			txtYComp.Text = ToDisplayString (Dir.Y);
			// txtZComp is read-only, so in vector mode the Z value submitted is the one written
			// here from Dir.
			txtZComp.Text = ToDisplayString (Dir.Z);
			// The angle is derived from X and Y only; any Z in Dir is lost if the user saves in
			// angle mode.
			txtAngle.Text = ToDisplayString (MathUtil.GetAngleInDeg (Dir.X, Dir.Y));
		}
		/// <summary>
		/// Doubles are formatted through ObjectUtil.Format, and any other value falls back to
		/// ObjectUtil.ToString.
		/// </summary>
		public static string ToDisplayString (object data)
		{
			if (data is double)
			{
				return ObjectUtil.Format ((double)data);
			}
			return ObjectUtil.ToString (data);
		}

		protected override bool SetDataFromScreen()
		{
			direction = GetDirection ();
			return true;
		}

		private Double3D GetDirection ()
		{
			Double3D value = null;

			if (cmbDirection.SelectedIndex == 0)
			{	// Vecotr Components
				// The raw texts are passed as objects, so this Double3D constructor does the
				// conversion. The read-only Z field supplies the value loaded from Dir.
				value = new Double3D ((object)txtXComp.Text, 
										(object)txtYComp.Text, 
										(object)txtZComp.Text);
			}
			else
			{	// Angle
				// Produces a unit vector in the X-Y plane, e.g. 90 degrees gives (cos, sin, 0) =
				// (about 0, 1, 0), which always passes the Save check.
				value = GetAngleVector (ObjectUtil.ToDouble (txtAngle.Text));
			}
			return value;
		}

		private Double3D GetAngleVector (double angle)
		{
			// Degrees to radians: 180 becomes pi.
			double theta = angle * Math.PI / 180.0;
			return new Double3D (Math.Cos (theta), Math.Sin (theta), 0);
		}

		private double GetAngleValue (Double3D vector)
		{
			return MathUtil.GetAngleInDeg (vector.X, vector.Y);
		}

		private void FrmGetDirectionVector_Load(object sender, System.EventArgs e)
		{
			// The dialog always opens in angle mode, whatever the incoming vector.
			cmbDirection.SelectedIndex = 1;
			SetDataToScreen ();
			SetDirectionVisibility ();
		}

		/// <summary>
		/// Both groups occupy the same area of the form, so this shows exactly one of them
		/// according to the selected mode.
		/// </summary>
		private void SetDirectionVisibility ()
		{
			if (cmbDirection.SelectedIndex == 0)
			{	// Vecotr Components
				grpAngle.Visible  = false;
				grpVector.Visible = true;
			}
			else
			{	// Angle
				grpAngle.Visible  = true;
				grpVector.Visible = false;
			}
		}

		/// <summary>
		/// This handler only changes which group is shown. The values in the hidden group are kept
		/// and are not converted into the other mode.
		/// </summary>
		private void cmbDirection_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetDirectionVisibility ();
		}
	}
}
