/*
 * Builds a filter panel for a material's weight density, with <, = and > check boxes, a value box
 * txtWD, a tolerance box and a txtUnit box showing the unit label. Numbers are typed in the
 * current display unit of the inherited unit object. SetParametersIn converts both value and
 * tolerance to database units with ToDbWeightDensity, so CompareParametersIn and SetParameters
 * work only in database units. RefreshUnit rewrites both boxes and the label when the unit system
 * changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Select
{
	public class SelectMaterialWeightDensity : SelectMaterial
	{
		#region Fields
		
			private System.Windows.Forms.CheckBox chkGt;
				private System.Windows.Forms.CheckBox chkEq;
					private System.Windows.Forms.CheckBox chkLs;
						/// <summary>
						/// Styled with no border and the control background so it reads as a label;
						/// Init and RefreshUnit replace the designer text kip/ft^3.
						/// </summary>
						private System.Windows.Forms.TextBox txtUnit;
			private System.Windows.Forms.TextBox txtWD;
		private System.Windows.Forms.Label label18;
						private System.Windows.Forms.TextBox txtAccuracy;

		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.Container components = null;
				
		/// <summary>
		/// Tolerance for the = test in database units, set by SetParametersIn; zero before that.
		/// </summary>
		double accuracy;
		#endregion
			
		public override String GrpName()
		{
			return grp.Text;
		}
		
		#region Constructor
		public SelectMaterialWeightDensity()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		#endregion
		
		#region Functions
		protected override void Dispose(bool disposing)
		{
			// Clean up any resources being used.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		
		#region Windows Form Designer generated code
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.chkGt = new System.Windows.Forms.CheckBox();
			this.chkEq = new System.Windows.Forms.CheckBox();
			this.chkLs = new System.Windows.Forms.CheckBox();
			this.txtUnit = new System.Windows.Forms.TextBox();
			this.txtWD = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.txtAccuracy = new System.Windows.Forms.TextBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label18);
			this.grp.Controls.Add(this.txtAccuracy);
			this.grp.Controls.Add(this.chkGt);
			this.grp.Controls.Add(this.chkEq);
			this.grp.Controls.Add(this.chkLs);
			this.grp.Controls.Add(this.txtUnit);
			this.grp.Controls.Add(this.txtWD);
			this.grp.Size = new System.Drawing.Size(310, 169);
			this.grp.Text = "Weight Density";
			// 
			// chkGt
			// 
			this.chkGt.AutoSize = true;
			this.chkGt.Location = new System.Drawing.Point(27, 85);
			this.chkGt.Name = "chkGt";
			this.chkGt.Size = new System.Drawing.Size(32, 17);
			this.chkGt.TabIndex = 22;
			this.chkGt.Text = ">";
			// 
			// chkEq
			// 
			this.chkEq.AutoSize = true;
			this.chkEq.Location = new System.Drawing.Point(27, 59);
			this.chkEq.Name = "chkEq";
			this.chkEq.Size = new System.Drawing.Size(32, 17);
			this.chkEq.TabIndex = 21;
			this.chkEq.Text = "=";
			// 
			// chkLs
			// 
			this.chkLs.AutoSize = true;
			this.chkLs.Location = new System.Drawing.Point(27, 33);
			this.chkLs.Name = "chkLs";
			this.chkLs.Size = new System.Drawing.Size(32, 17);
			this.chkLs.TabIndex = 20;
			this.chkLs.Text = "<";
			// 
			// txtUnit
			// 
			this.txtUnit.BackColor = System.Drawing.SystemColors.Control;
			this.txtUnit.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtUnit.Location = new System.Drawing.Point(251, 62);
			this.txtUnit.Name = "txtUnit";
			this.txtUnit.Size = new System.Drawing.Size(55, 13);
			this.txtUnit.TabIndex = 23;
			this.txtUnit.Text = "kip/ft^3";
			// 
			// txtWD
			// 
			this.txtWD.Location = new System.Drawing.Point(88, 58);
			this.txtWD.Name = "txtWD";
			this.txtWD.Size = new System.Drawing.Size(152, 20);
			this.txtWD.TabIndex = 19;
			this.txtWD.Text = "0.0";
			this.txtWD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtWD.TextChanged += new System.EventHandler(this.txtYieldStres_TextChanged);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(16, 128);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(130, 13);
			this.label18.TabIndex = 73;
			this.label18.Text = "Accuracy (applicable to =)";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtAccuracy
			// 
			this.txtAccuracy.Location = new System.Drawing.Point(191, 125);
			this.txtAccuracy.Name = "txtAccuracy";
			this.txtAccuracy.Size = new System.Drawing.Size(96, 20);
			this.txtAccuracy.TabIndex = 71;
			this.txtAccuracy.Text = "0.001";
			this.txtAccuracy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// SelectMaterialWeightDensity
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(310, 169);
			this.Name = "SelectMaterialWeightDensity";
			this.Text = "Material Weight Density";
			this.Load += new System.EventHandler(this.SelectMaterialWeightDensity_Load);
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		public override void Init()
		{
			// Shows the label of the unit currently in effect before the base Init runs.
			txtUnit.Text = unit.GetWeightDensityUnit();
			base.Init();
		}
		
		/// <summary>
		/// Order matters: unit.Current is first set to prevUnit so the shown text is read in the
		/// unit it was typed in and converted to database units. Only then is it switched to
		/// currentUnit to convert back for display, and it is left at currentUnit.
		/// </summary>
		public override void RefreshUnit(int currentUnit, int prevUnit)
		{	
			unit.Current = prevUnit;
			double yieldStress = unit.ToDbWeightDensity (double.Parse(txtWD.Text));
			// This local only carries the tolerance across the unit switch; the accuracy field is
			// not changed here.
			double accuracy = unit.ToDbWeightDensity (double.Parse(txtAccuracy.Text));			
			
			
			unit.Current = currentUnit;
			txtUnit.Text=unit.GetWeightDensityUnit();
			txtWD.Text = ToDisplay (unit.FromDbWeightDensity (yieldStress));
			txtAccuracy.Text = ToDisplay (unit.FromDbWeightDensity (accuracy));
		}
		
		public override bool CanChange()
		{
			return true;
		}	
		
		public override bool CanRelativeChange()
		{
			return false;
		}
		/// <summary>
		/// Both numbers go through ToDbWeightDensity, so a tolerance typed in the display unit is
		/// compared against stored values in the same database unit.
		/// </summary>
		public override bool SetParametersIn(DrGenericMaterial target)
		{
			((GenericMaterial)target).WeightDensity = unit.ToDbWeightDensity (double.Parse(txtWD.Text));
			
			accuracy = unit.ToDbWeightDensity (double.Parse(txtAccuracy.Text));
			
			return true;
		}
		
		/// <summary>
		/// mat and target both hold database-unit values; checked boxes combine with AND, no
		/// checked box matches every material, and &lt; with &gt; together matches none.
		/// </summary>
		public override bool CompareParametersIn(DrGenericMaterial target, DrGenericMaterial mat)
		{
			bool match = true;
			
			
			if (match && chkLs.Checked) match = ((GenericMaterial)mat).WeightDensity < ((GenericMaterial)target).WeightDensity
				&& ((GenericMaterial)mat).WeightDensity < ((GenericMaterial)target).WeightDensity;
			
			if (match && chkGt.Checked) match = ((GenericMaterial)mat).WeightDensity > ((GenericMaterial)target).WeightDensity
				&& ((GenericMaterial)mat).WeightDensity > ((GenericMaterial)target).WeightDensity;
			
			// Inclusive band target ± accuracy in database units: target 0.15 with accuracy 0.001
			// accepts 0.1505 and rejects 0.152.
			if (match && chkEq.Checked)
			{
				if (((GenericMaterial)mat).WeightDensity > (((GenericMaterial)target).WeightDensity + accuracy) ||
				    ((GenericMaterial)mat).WeightDensity < (((GenericMaterial)target).WeightDensity - accuracy))
					match = false;
			}
			
			return match;
		}
		
		/// <summary>
		/// Copies the stored database value directly with no unit conversion; returns false without
		/// writing when EqualUnderDisplay finds the values equal, and radAbsolute is not read.
		/// </summary>
		public override bool SetParameters(DrGenericMaterial from, DrGenericMaterial to, bool radAbsolute)
		{
			if (ObjectUtil.EqualUnderDisplay (((GenericMaterial)to).WeightDensity , ((GenericMaterial)from).WeightDensity)) return false;

			((GenericMaterial)to).WeightDensity = ((GenericMaterial)from).WeightDensity;
			return true;
		}
		#endregion
		
		#region Events
		/// <summary>
		/// Any exception from HighlightAction is swallowed, so typing in txtWD never raises from
		/// this handler.
		/// </summary>
		void txtYieldStres_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				HighlightAction();
			}
			catch
			{
			}
		}
		#endregion
		
		void SelectMaterialWeightDensity_Load(object sender, System.EventArgs e)
		{
		}
	}
}
