/*
 * Builds a filter panel for a material's yield stress, with <, = and > check boxes, a value box, a
 * tolerance box and a txtUnit label. Text is entered in the display unit of the inherited unit
 * object. SetParametersIn converts it with ToDbStress and stores the tolerance that
 * CompareParametersIn uses, so comparisons and SetParameters copies work in database units.
 * RefreshUnit converts the shown numbers when the unit system changes, and editing the value calls
 * HighlightAction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Select
{
	public class SelectMaterialYieldStress : SelectMaterial
	{
		#region Fields
		
			private System.Windows.Forms.CheckBox chkGt;
				private System.Windows.Forms.CheckBox chkEq;
					private System.Windows.Forms.CheckBox chkLs;
						private System.Windows.Forms.TextBox txtUnit;
			private System.Windows.Forms.TextBox txtYieldStres;
		private System.Windows.Forms.Label label18;
						private System.Windows.Forms.TextBox txtLocationAccuracy;

		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.Container components = null;
				
		/// <summary>
		/// Tolerance for the = test in database stress units; stays zero until SetParametersIn
		/// runs.
		/// </summary>
		double accuracy;
		#endregion
			
		public override String GrpName()
		{
			return grp.Text;
		}
		
		#region Constructor
		public SelectMaterialYieldStress()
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
			this.grp.Controls.Add(this.txtUnit);
			this.grp.Controls.Add(this.txtYieldStres);
			this.grp.Size = new System.Drawing.Size(291, 158);
			this.grp.Text = "Yield Stress";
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
			this.txtUnit.Location = new System.Drawing.Point(252, 63);
			this.txtUnit.Name = "txtUnit";
			this.txtUnit.Size = new System.Drawing.Size(45, 13);
			this.txtUnit.TabIndex = 23;
			this.txtUnit.Text = "ksf";
			// 
			// txtYieldStres
			// 
			this.txtYieldStres.Location = new System.Drawing.Point(88, 60);
			this.txtYieldStres.Name = "txtYieldStres";
			this.txtYieldStres.Size = new System.Drawing.Size(152, 20);
			this.txtYieldStres.TabIndex = 19;
			this.txtYieldStres.Text = "0.0";
			this.txtYieldStres.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtYieldStres.TextChanged += new System.EventHandler(this.txtYieldStres_TextChanged);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(12, 128);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(130, 13);
			this.label18.TabIndex = 73;
			this.label18.Text = "Accuracy (applicable to =)";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtLocationAccuracy
			// 
			this.txtLocationAccuracy.Location = new System.Drawing.Point(178, 125);
			this.txtLocationAccuracy.Name = "txtLocationAccuracy";
			this.txtLocationAccuracy.Size = new System.Drawing.Size(96, 20);
			this.txtLocationAccuracy.TabIndex = 71;
			this.txtLocationAccuracy.Text = "0.001";
			this.txtLocationAccuracy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// SelectMaterialYieldStress
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(291, 158);
			this.Name = "SelectMaterialYieldStress";
			this.Text = "Material Yield Stress";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		public override void Init()
		{
			// Replaces the designer text ksf with the stress unit label currently in effect,
			// before base.Init runs.
			txtUnit.Text = unit.GetStressUnit();
			base.Init();
		}
		
		/// <summary>
		/// Reads both boxes under prevUnit, converts them to database units, then formats them
		/// under currentUnit with ToDisplay. Reversing these steps would read the text in the wrong
		/// unit; unit.Current ends at currentUnit.
		/// </summary>
		public override void RefreshUnit(int currentUnit, int prevUnit)
		{	
			unit.Current = prevUnit;
			double yieldStress = unit.ToDbStress (double.Parse(txtYieldStres.Text));
			// A local separate from the accuracy field, used only to carry the tolerance across
			// the unit switch.
			double accuracy = unit.ToDbStress (double.Parse(txtLocationAccuracy.Text));			
			
			
			unit.Current = currentUnit;
			txtUnit.Text=unit.GetStressUnit();
			txtYieldStres.Text = ToDisplay (unit.FromDbStress (yieldStress));
			txtLocationAccuracy.Text = ToDisplay (unit.FromDbStress (accuracy));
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
		/// Parsing uses the current culture; if the tolerance text fails to parse, YieldStress on
		/// target has already been written.
		/// </summary>
		public override bool SetParametersIn(DrGenericMaterial target)
		{
			((GenericMaterial)target).YieldStress = unit.ToDbStress (double.Parse(txtYieldStres.Text));
			
			accuracy = unit.ToDbStress (double.Parse(txtLocationAccuracy.Text));
			
			return true;
		}
		
		/// <summary>
		/// Checked boxes combine with AND; none checked accepts every material, and &lt; with &gt;
		/// together accepts none.
		/// </summary>
		public override bool CompareParametersIn(DrGenericMaterial target, DrGenericMaterial mat)
		{
			bool match = true;
			
			
			if (match && chkLs.Checked) match = ((GenericMaterial)mat).YieldStress < ((GenericMaterial)target).YieldStress
				&& ((GenericMaterial)mat).YieldStress < ((GenericMaterial)target).YieldStress;
			
			if (match && chkGt.Checked) match = ((GenericMaterial)mat).YieldStress > ((GenericMaterial)target).YieldStress
				&& ((GenericMaterial)mat).YieldStress > ((GenericMaterial)target).YieldStress;
			
			// Inclusive band in database units: target 250 with accuracy 0.001 accepts 250.0005
			// and rejects 250.002.
			if (match && chkEq.Checked)
			{
				if (((GenericMaterial)mat).YieldStress > (((GenericMaterial)target).YieldStress + accuracy) ||
				    ((GenericMaterial)mat).YieldStress < (((GenericMaterial)target).YieldStress - accuracy))
					match = false;
			}
			
			return match;
		}
		
		/// <summary>
		/// Returns true only after writing the stored database value, with no unit conversion;
		/// radAbsolute is not read.
		/// </summary>
		public override bool SetParameters(DrGenericMaterial from, DrGenericMaterial to, bool radAbsolute)
		{
			if (ObjectUtil.EqualUnderDisplay (((GenericMaterial)to).YieldStress , ((GenericMaterial)from).YieldStress)) return false;

			((GenericMaterial)to).YieldStress = ((GenericMaterial)from).YieldStress;
			return true;
		}
		#endregion
		
		#region Events
		void txtYieldStres_TextChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}
		#endregion
	}
}
