/*
 * Filters members by length as one panel of a member selection form. SetParametersIn parses the
 * typed length and tolerance into database units and keeps them in fields. Init and RefreshUnit
 * convert those fields back for display in the current unit. CompareParametersIn then tests a
 * member against them with whichever checkboxes are ticked.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using System.Drawing;
using System.Windows.Forms;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectMemberLength.
	/// </summary>
	public class SelectMemberLength : SelectMember
	{
		private System.Windows.Forms.ComboBox cmbLength;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.CheckBox chkLengthGreater;
		private System.Windows.Forms.CheckBox chkLengthEqual;
		private System.Windows.Forms.CheckBox chkLengthLess;
		private System.Windows.Forms.Label lblAccuracy;
		private System.Windows.Forms.TextBox txtLengthAccuracy;
		private System.Windows.Forms.TextBox lblLengthUnit;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.TextBox txtLength;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Both values are held in database units, not in the units shown in the text boxes.
		/// </summary>
		private double length;
		private double accuracy=0.001;

		public SelectMemberLength()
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
            this.cmbLength = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.chkLengthGreater = new System.Windows.Forms.CheckBox();
            this.chkLengthEqual = new System.Windows.Forms.CheckBox();
            this.chkLengthLess = new System.Windows.Forms.CheckBox();
            this.lblAccuracy = new System.Windows.Forms.Label();
            this.txtLengthAccuracy = new System.Windows.Forms.TextBox();
            this.lblLengthUnit = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtLength = new System.Windows.Forms.TextBox();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.cmbLength);
            this.grp.Controls.Add(this.label30);
            this.grp.Controls.Add(this.chkLengthGreater);
            this.grp.Controls.Add(this.chkLengthEqual);
            this.grp.Controls.Add(this.chkLengthLess);
            this.grp.Controls.Add(this.lblAccuracy);
            this.grp.Controls.Add(this.txtLengthAccuracy);
            this.grp.Controls.Add(this.lblLengthUnit);
            this.grp.Controls.Add(this.label33);
            this.grp.Controls.Add(this.txtLength);
            this.grp.Size = new System.Drawing.Size(287, 176);
            this.grp.Text = "Member Length";
            // 
            // cmbLength
            // 
            this.cmbLength.ItemHeight = 13;
            this.cmbLength.Items.AddRange(new object[] {
            "Not Included",
            "Included"});
            this.cmbLength.Location = new System.Drawing.Point(152, 24);
            this.cmbLength.Name = "cmbLength";
            this.cmbLength.Size = new System.Drawing.Size(104, 21);
            this.cmbLength.TabIndex = 42;
            this.cmbLength.Text = "Not Included";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(16, 24);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(84, 13);
            this.label30.TabIndex = 41;
            this.label30.Text = "End Eccentricity";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkLengthGreater
            // 
            this.chkLengthGreater.AutoSize = true;
            this.chkLengthGreater.Location = new System.Drawing.Point(96, 103);
            this.chkLengthGreater.Name = "chkLengthGreater";
            this.chkLengthGreater.Size = new System.Drawing.Size(32, 17);
            this.chkLengthGreater.TabIndex = 40;
            this.chkLengthGreater.Text = ">";
            // 
            // chkLengthEqual
            // 
            this.chkLengthEqual.AutoSize = true;
            this.chkLengthEqual.Location = new System.Drawing.Point(96, 79);
            this.chkLengthEqual.Name = "chkLengthEqual";
            this.chkLengthEqual.Size = new System.Drawing.Size(32, 17);
            this.chkLengthEqual.TabIndex = 39;
            this.chkLengthEqual.Text = "=";
            // 
            // chkLengthLess
            // 
            this.chkLengthLess.AutoSize = true;
            this.chkLengthLess.Location = new System.Drawing.Point(96, 55);
            this.chkLengthLess.Name = "chkLengthLess";
            this.chkLengthLess.Size = new System.Drawing.Size(32, 17);
            this.chkLengthLess.TabIndex = 38;
            this.chkLengthLess.Text = "<";
            // 
            // lblAccuracy
            // 
            this.lblAccuracy.AutoSize = true;
            this.lblAccuracy.Location = new System.Drawing.Point(18, 130);
            this.lblAccuracy.Name = "lblAccuracy";
            this.lblAccuracy.Size = new System.Drawing.Size(52, 13);
            this.lblAccuracy.TabIndex = 37;
            this.lblAccuracy.Text = "Accuracy";
            this.lblAccuracy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLengthAccuracy
            // 
            this.txtLengthAccuracy.Location = new System.Drawing.Point(152, 128);
            this.txtLengthAccuracy.Name = "txtLengthAccuracy";
            this.txtLengthAccuracy.Size = new System.Drawing.Size(88, 20);
            this.txtLengthAccuracy.TabIndex = 36;
            this.txtLengthAccuracy.Text = "0.001";
            this.txtLengthAccuracy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblLengthUnit
            // 
            this.lblLengthUnit.BackColor = System.Drawing.SystemColors.Control;
            this.lblLengthUnit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblLengthUnit.Location = new System.Drawing.Point(256, 84);
            this.lblLengthUnit.Name = "lblLengthUnit";
            this.lblLengthUnit.Size = new System.Drawing.Size(24, 13);
            this.lblLengthUnit.TabIndex = 35;
            this.lblLengthUnit.Text = "Ft";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(16, 79);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(40, 13);
            this.label33.TabIndex = 34;
            this.label33.Text = "Length";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLength
            // 
            this.txtLength.Location = new System.Drawing.Point(152, 79);
            this.txtLength.Name = "txtLength";
            this.txtLength.Size = new System.Drawing.Size(88, 20);
            this.txtLength.TabIndex = 33;
            this.txtLength.Text = "0.0";
            this.txtLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SelectMemberLength
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(287, 176);
            this.Name = "SelectMemberLength";
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		#region public interface
		public override string GrpName()
		{
			return grp.Text;
		}

		public override void Init()
		{
			RefreshUnit0();
			base.Init ();
		}

		private void RefreshUnit0()
		{
			string curUnit=unit.GetLengthUnit();
			lblLengthUnit.Text=curUnit;
			this.txtLength.Text=ToDisplay(unit.FromDbLength(length));
			this.txtLengthAccuracy.Text=ToDisplay(unit.FromDbLength(accuracy));
		}

		public override void RefreshUnit(int currentUnit, int prevUnit)
		{
			// The boxes still show values in the old unit, so they are parsed with prevUnit before
			// the switch and then redisplayed in currentUnit.
			unit.Current=prevUnit;
			this.SetParametersIn(null);
			unit.Current=currentUnit;

			RefreshUnit0();
		}
		
		public override bool SetParametersIn(DrGenericMember target)
		{
			// double.Parse throws on text that is not a number, and the target argument is not
			// used.
			length = unit.ToDbLength(double.Parse(txtLength.Text));
			accuracy = unit.ToDbLength(double.Parse(txtLengthAccuracy.Text));
			return true;
		}
		public override bool CompareParametersIn(DrGenericMember target, DrGenericMember member)
		{
			double memberLength = 0;
			// Index 0 ("Not Included") uses GetMemberLength, and any other index uses
			// GetMemberTrueLength.
			if (this.cmbLength.SelectedIndex==0)
				memberLength = member.GetMemberLength();
			else
				memberLength=member.GetMemberTrueLength();

			// Every ticked test must pass, so with none ticked every member matches, and ticking
			// both < and > matches none.
			bool ok=true;
			if (ok && this.chkLengthLess.Checked)
			{
				ok = (memberLength < length);
			}
			if (ok && this.chkLengthGreater.Checked)
			{
				ok = (memberLength > length);
			}
			if (ok && this.chkLengthEqual.Checked)
			{
				// The tolerance band is inclusive: length 10 with accuracy 0.001 accepts 9.999
				// through 10.001.
				if (memberLength > length+accuracy || memberLength < length-accuracy)
					ok = false;
			}
			return ok;
		}

		#endregion

	}
}
