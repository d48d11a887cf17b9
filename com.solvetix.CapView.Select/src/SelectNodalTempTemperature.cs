/*
 * Adds a temperature criterion to a nodal temperature selection dialog, used both to pick nodal
 * temperatures and to change the ones picked. SetParametersIn reads the typed temperature and
 * accuracy into a template object. CompareParametersIn then tests each candidate against that
 * template using whichever of the <, = and > boxes are ticked. Change allows an edit only when =
 * alone is ticked, and SetParameters either overwrites or adds the template temperature.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
	public class SelectNodalTempTemperature : SelectNodalTemperatures
	{
		private System.Windows.Forms.CheckBox chkGt;
		private System.Windows.Forms.CheckBox chkEq;
		private System.Windows.Forms.CheckBox chkLs;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtAccuracy;
		private System.Windows.Forms.TextBox txtTemperature;
		private System.Windows.Forms.Label label45;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Tolerance for the = test. It holds 0.001 until SetParametersIn stores the parsed text
		/// box value, and CompareParametersIn reads whatever value was last stored.
		/// </summary>
		private double accuracy = 0.001;

		public SelectNodalTempTemperature()
		{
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.chkGt = new System.Windows.Forms.CheckBox();
            this.chkEq = new System.Windows.Forms.CheckBox();
            this.chkLs = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAccuracy = new System.Windows.Forms.TextBox();
            this.txtTemperature = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.chkGt);
            this.grp.Controls.Add(this.chkEq);
            this.grp.Controls.Add(this.chkLs);
            this.grp.Controls.Add(this.label1);
            this.grp.Controls.Add(this.txtAccuracy);
            this.grp.Controls.Add(this.txtTemperature);
            this.grp.Controls.Add(this.label45);
            this.grp.Size = new System.Drawing.Size(271, 136);
            this.grp.Text = "Temperature";
            // 
            // chkGt
            // 
            this.chkGt.AutoSize = true;
            this.chkGt.Location = new System.Drawing.Point(95, 56);
            this.chkGt.Name = "chkGt";
            this.chkGt.Size = new System.Drawing.Size(32, 17);
            this.chkGt.TabIndex = 71;
            this.chkGt.Text = ">";
            // 
            // chkEq
            // 
            this.chkEq.AutoSize = true;
            this.chkEq.Location = new System.Drawing.Point(55, 56);
            this.chkEq.Name = "chkEq";
            this.chkEq.Size = new System.Drawing.Size(32, 17);
            this.chkEq.TabIndex = 70;
            this.chkEq.Text = "=";
            // 
            // chkLs
            // 
            this.chkLs.AutoSize = true;
            this.chkLs.Location = new System.Drawing.Point(15, 56);
            this.chkLs.Name = "chkLs";
            this.chkLs.Size = new System.Drawing.Size(32, 17);
            this.chkLs.TabIndex = 69;
            this.chkLs.Text = "<";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 68;
            this.label1.Text = "Accuracy";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAccuracy
            // 
            this.txtAccuracy.Location = new System.Drawing.Point(142, 90);
            this.txtAccuracy.Name = "txtAccuracy";
            this.txtAccuracy.Size = new System.Drawing.Size(112, 20);
            this.txtAccuracy.TabIndex = 67;
            this.txtAccuracy.Text = "0.001";
            this.txtAccuracy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTemperature
            // 
            this.txtTemperature.Location = new System.Drawing.Point(142, 53);
            this.txtTemperature.Name = "txtTemperature";
            this.txtTemperature.Size = new System.Drawing.Size(112, 20);
            this.txtTemperature.TabIndex = 58;
            this.txtTemperature.Text = "0.0";
            this.txtTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(10, 23);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(91, 13);
            this.label45.TabIndex = 57;
            this.label45.Text = "Temperature(deg)";
            // 
            // SelectNodalTempTemperature
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(271, 136);
            this.Name = "SelectNodalTempTemperature";
            this.Text = "Select from Temperature";
            this.Load += new System.EventHandler(this.SelectNodalTempTemperature_Load);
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

        public override bool SetParametersIn(DrNodalTemperature target)
		{
			((NodalTemperature)target).Temperature = System.Double.Parse(txtTemperature.Text);
			accuracy = System.Double.Parse(txtAccuracy.Text);
			return true;
		}

		public override bool CompareParametersIn(DrNodalTemperature target, DrNodalTemperature nd)
		{
			double  t = ((NodalTemperature)target).Temperature;
			double	T = ((NodalTemperature)nd).Temperature;
			// The ticked tests are ANDed, and a test is skipped once one fails. Ticking both < and
			// > therefore never matches, and ticking no box matches every node.
			bool qualified = true;
			if(qualified && chkGt.Checked)
				qualified = (T > t);
			if(qualified && chkLs.Checked)
				qualified = (T < t);
			// The band is open at both ends: with t = 20 and accuracy 0.001, a temperature T
			// qualifies only when 19.999 < T < 20.001.
			if(qualified && chkEq.Checked)
				qualified = (T > t - accuracy && T < t + accuracy);
			
			return qualified;
		}
		public override bool Change(bool radAbsolute)
		{
			// An edit is refused unless = is ticked and < and > are not, so the change only
			// applies to nodes matched by the = test.
			if(!chkEq.Checked || chkLs.Checked || chkGt.Checked)
			{
				System.Windows.Forms.MessageBox.Show("To change temperature, the check box of equal sign must be the only one being selected.");
				return false;
			}
			return base.Change(radAbsolute);
		}
		public override bool SetParameters(DrNodalTemperature from, DrNodalTemperature to, bool radAbsolute)
		{
			// In absolute mode the temperature is overwritten. Otherwise it is increased: a target
			// at 20 with a typed value of 5 becomes 25.
			if(radAbsolute) ((NodalTemperature)to).Temperature = ((NodalTemperature)from).Temperature;
			else			((NodalTemperature)to).Temperature += ((NodalTemperature)from).Temperature;
			return true;
		}

        private void SelectNodalTempTemperature_Load(object sender, EventArgs e)
        {

        }
    }
}
