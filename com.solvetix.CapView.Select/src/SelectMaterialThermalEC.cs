/*
 * Builds a filter panel for a material's coefficient of thermal expansion, with <, = and > check
 * boxes, a value box named txtYieldStres and a tolerance box. SetParametersIn parses both boxes
 * without unit conversion, putting the value into the target's ThermalEC and the tolerance into
 * accuracy, so it must run before CompareParametersIn. SetParameters copies ThermalEC between
 * materials. Toggling any check box calls HighlightAction, while editing the value box does not.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Select
{
	public class SelectMaterialThermalEC : SelectMaterial
	{
		#region Fields
		
			private System.Windows.Forms.CheckBox chkGt;
				private System.Windows.Forms.CheckBox chkEq;
					private System.Windows.Forms.CheckBox chkLs;
			private System.Windows.Forms.TextBox txtYieldStres;
		private System.Windows.Forms.Label label18;
						private System.Windows.Forms.TextBox txtLocationAccuracy;

		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.Container components = null;
				
		/// <summary>
		/// Tolerance for the = test; zero until SetParametersIn runs, which makes = an exact
		/// comparison.
		/// </summary>
		double accuracy;
		#endregion
			
		public override String GrpName()
		{
			return grp.Text;
		}
		
		#region Constructor
		public SelectMaterialThermalEC()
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
			this.txtYieldStres = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.txtLocationAccuracy = new System.Windows.Forms.TextBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label18);
			this.grp.Controls.Add(this.txtLocationAccuracy);
			this.grp.Controls.Add(this.chkGt);
			this.grp.Controls.Add(this.chkEq);
			this.grp.Controls.Add(this.chkLs);
			this.grp.Controls.Add(this.txtYieldStres);
			this.grp.Size = new System.Drawing.Size(294, 167);
			this.grp.Text = "Coefficient of Thermal Expansion";
			// 
			// chkGt
			// 
			this.chkGt.AutoSize = true;
			this.chkGt.Location = new System.Drawing.Point(27, 85);
			this.chkGt.Name = "chkGt";
			this.chkGt.Size = new System.Drawing.Size(32, 17);
			this.chkGt.TabIndex = 22;
			this.chkGt.Text = ">";
			this.chkGt.CheckedChanged += new System.EventHandler(this.chkGt_CheckedChanged);
			// 
			// chkEq
			// 
			this.chkEq.AutoSize = true;
			this.chkEq.Location = new System.Drawing.Point(27, 59);
			this.chkEq.Name = "chkEq";
			this.chkEq.Size = new System.Drawing.Size(32, 17);
			this.chkEq.TabIndex = 21;
			this.chkEq.Text = "=";
			this.chkEq.CheckedChanged += new System.EventHandler(this.chkEq_CheckedChanged);
			// 
			// chkLs
			// 
			this.chkLs.AutoSize = true;
			this.chkLs.Location = new System.Drawing.Point(27, 33);
			this.chkLs.Name = "chkLs";
			this.chkLs.Size = new System.Drawing.Size(32, 17);
			this.chkLs.TabIndex = 20;
			this.chkLs.Text = "<";
			this.chkLs.CheckedChanged += new System.EventHandler(this.chkLs_CheckedChanged);
			// 
			// txtYieldStres
			// 
			this.txtYieldStres.Location = new System.Drawing.Point(88, 60);
			this.txtYieldStres.Name = "txtYieldStres";
			this.txtYieldStres.Size = new System.Drawing.Size(152, 20);
			this.txtYieldStres.TabIndex = 19;
			this.txtYieldStres.Text = "0.0";
			this.txtYieldStres.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(5, 123);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(130, 13);
			this.label18.TabIndex = 73;
			this.label18.Text = "Accuracy (applicable to =)";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtLocationAccuracy
			// 
			this.txtLocationAccuracy.Location = new System.Drawing.Point(180, 122);
			this.txtLocationAccuracy.Name = "txtLocationAccuracy";
			this.txtLocationAccuracy.Size = new System.Drawing.Size(96, 20);
			this.txtLocationAccuracy.TabIndex = 71;
			this.txtLocationAccuracy.Text = "1.0e-7";
			this.txtLocationAccuracy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// SelectMaterialThermalEC
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(294, 167);
			this.Name = "SelectMaterialThermalEC";
			this.Text = "Material Thermal EC";
			this.Load += new System.EventHandler(this.SelectMaterialThermalEC_Load);
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		public override void Init()
		{
			base.Init();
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
		/// double.Parse accepts exponent notation, so the default tolerance text 1.0e-7 parses;
		/// target is updated before the tolerance is parsed, so a bad tolerance still leaves
		/// ThermalEC written.
		/// </summary>
		public override bool SetParametersIn(DrGenericMaterial target)
		{
			((GenericMaterial)target).ThermalEC = double.Parse(txtYieldStres.Text);
			
			accuracy = double.Parse(txtLocationAccuracy.Text);
			
			return true;
		}
		
		/// <summary>
		/// Checked boxes are applied in the order &lt;, &gt;, = and ANDed, each skipped once match
		/// is false; with no box checked every material matches.
		/// </summary>
		public override bool CompareParametersIn(DrGenericMaterial target, DrGenericMaterial mat)
		{
			bool match = true;
			
			if (match && chkLs.Checked) match = ((GenericMaterial)mat).ThermalEC < ((GenericMaterial)target).ThermalEC
				&& ((GenericMaterial)mat).ThermalEC < ((GenericMaterial)target).ThermalEC;
			
			if (match && chkGt.Checked) match = ((GenericMaterial)mat).ThermalEC > ((GenericMaterial)target).ThermalEC
				&& ((GenericMaterial)mat).ThermalEC > ((GenericMaterial)target).ThermalEC;
			
			// The band is inclusive at both ends: with target 2.0e-5 and accuracy 1.0e-7, 2.005e-5
			// matches and 2.02e-5 does not.
			if (match && chkEq.Checked)
			{
				if (((GenericMaterial)mat).ThermalEC > (((GenericMaterial)target).ThermalEC + accuracy) ||
				    ((GenericMaterial)mat).ThermalEC < (((GenericMaterial)target).ThermalEC - accuracy))
					match = false;
			}
			return match;
		}
		
		/// <summary>
		/// Skips the write and returns false when EqualUnderDisplay judges the values equal;
		/// radAbsolute is not read.
		/// </summary>
		public override bool SetParameters(DrGenericMaterial from, DrGenericMaterial to, bool radAbsolute)
		{
			if (ObjectUtil.EqualUnderDisplay (((GenericMaterial)to).ThermalEC , ((GenericMaterial)from).ThermalEC)) return false;

			((GenericMaterial)to).ThermalEC = ((GenericMaterial)from).ThermalEC;
			return true;
		}
		#endregion
		
		
		#region Control Events
		/// <summary>
		/// Each of the three check box handlers calls the inherited HighlightAction whenever its
		/// box is toggled.
		/// </summary>
		void chkLs_CheckedChanged(object sender, EventArgs e)
		{
			HighlightAction();
		}
		
		void chkEq_CheckedChanged(object sender, EventArgs e)
		{
			HighlightAction();
		}
		
		void chkGt_CheckedChanged(object sender, EventArgs e)
		{
			HighlightAction();
		}
		#endregion
		
		void SelectMaterialThermalEC_Load(object sender, EventArgs e)
		{
		}
	}
}
