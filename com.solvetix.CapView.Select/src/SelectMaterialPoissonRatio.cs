/*
 * Builds a filter panel for a material's Poisson's ratio inside the inherited grp group box. The
 * panel has a value box, <, = and > check boxes, and a tolerance box. SetParametersIn parses the
 * typed ratio into a target material and stores the tolerance in accuracy, so it must run before
 * CompareParametersIn tests candidate materials against that target. SetParameters copies the
 * ratio from one material to another, SaveData writes the typed ratio into MatScreen, and editing
 * the ratio text calls the inherited HighlightAction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Select
{
	public class SelectMaterialPoissonRatio : SelectMaterial
	{
		#region Fields
		
			private System.Windows.Forms.CheckBox chkGt;
				private System.Windows.Forms.CheckBox chkEq;
					private System.Windows.Forms.CheckBox chkLs;
			private System.Windows.Forms.TextBox txtPoissonRatio;
		private System.Windows.Forms.Label label18;
						private System.Windows.Forms.TextBox txtLocationAccuracy;

		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.Container components = null;
				
		/// <summary>
		/// Tolerance for the = test, in the same units as the ratio; it stays zero until
		/// SetParametersIn runs, so until then = means exact equality.
		/// </summary>
		private double accuracy;
		#endregion
			
		public override String GrpName() {
			return grp.Text;
		}
		
		#region Constructor
		public SelectMaterialPoissonRatio()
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
			this.txtPoissonRatio = new System.Windows.Forms.TextBox();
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
			this.grp.Controls.Add(this.txtPoissonRatio);
			this.grp.Size = new System.Drawing.Size(286, 164);
			this.grp.Text = "Poisson\'s Ratio";
			this.grp.Enter += new System.EventHandler(this.grp_Enter);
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
			// txtPoissonRatio
			// 
			this.txtPoissonRatio.Location = new System.Drawing.Point(88, 57);
			this.txtPoissonRatio.Name = "txtPoissonRatio";
			this.txtPoissonRatio.Size = new System.Drawing.Size(152, 20);
			this.txtPoissonRatio.TabIndex = 19;
			this.txtPoissonRatio.Text = "0.0";
			this.txtPoissonRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtPoissonRatio.TextChanged += new System.EventHandler(this.txtPoissonRatio_TextChanged);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(12, 126);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(130, 13);
			this.label18.TabIndex = 73;
			this.label18.Text = "Accuracy (applicable to =)";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtLocationAccuracy
			// 
			this.txtLocationAccuracy.Location = new System.Drawing.Point(160, 123);
			this.txtLocationAccuracy.Name = "txtLocationAccuracy";
			this.txtLocationAccuracy.Size = new System.Drawing.Size(96, 20);
			this.txtLocationAccuracy.TabIndex = 71;
			this.txtLocationAccuracy.Text = "0.001";
			this.txtLocationAccuracy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// SelectMaterialPoissonRatio
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(286, 164);
			this.Name = "SelectMaterialPoissonRatio";
			this.Text = "Material Poisson\'s Ratio";
			this.Load += new System.EventHandler(this.SelectMaterialPoissonRatio_Load);
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		/// <summary>
		/// double.Parse uses the current culture, so non-numeric text throws FormatException and
		/// MatScreen keeps its old ratio.
		/// </summary>
		public override void SaveData()
		{
			((GenericMaterial)MatScreen).PoissonsRatio=double.Parse(txtPoissonRatio.Text);	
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
		/// The ratio is written before the tolerance is parsed, so a bad tolerance text throws
		/// after target has already been changed.
		/// </summary>
		public override bool SetParametersIn(DrGenericMaterial target)
		{
			((GenericMaterial)target).PoissonsRatio = double.Parse(txtPoissonRatio.Text);
			
			accuracy = double.Parse(txtLocationAccuracy.Text);
			
			return true;
		}
		
		/// <summary>
		/// mat is the candidate and target holds the typed value; each checked box narrows the
		/// result with AND, so no checked box matches every material, and &lt; with &gt; together
		/// matches none.
		/// </summary>
		public override bool CompareParametersIn(DrGenericMaterial target, DrGenericMaterial mat)
		{
			bool match = true;
			
			if (match && chkLs.Checked) match = ((GenericMaterial)mat).PoissonsRatio < ((GenericMaterial)target).PoissonsRatio
				&& ((GenericMaterial)mat).PoissonsRatio < ((GenericMaterial)target).PoissonsRatio;
			
			if (match && chkGt.Checked) match = ((GenericMaterial)mat).PoissonsRatio > ((GenericMaterial)target).PoissonsRatio
				&& ((GenericMaterial)mat).PoissonsRatio > ((GenericMaterial)target).PoissonsRatio;
			
			// Keeps mat only when its ratio lies in the closed band target ± accuracy: with target
			// 0.30 and accuracy 0.001, 0.3008 matches and 0.3012 does not.
			if (match && chkEq.Checked)
			{
				if (((GenericMaterial)mat).PoissonsRatio > (((GenericMaterial)target).PoissonsRatio + accuracy) ||
				    ((GenericMaterial)mat).PoissonsRatio < (((GenericMaterial)target).PoissonsRatio - accuracy))
					match = false;
			}
			return match;
		}

		/// <summary>
		/// Returns false and writes nothing when EqualUnderDisplay treats the two ratios as equal,
		/// so true means to was changed; radAbsolute is not read.
		/// </summary>
		public override bool SetParameters(DrGenericMaterial from, DrGenericMaterial to, bool radAbsolute)
		{
			if (ObjectUtil.EqualUnderDisplay (((GenericMaterial)to).PoissonsRatio, ((GenericMaterial)from).PoissonsRatio)) return false;

			((GenericMaterial)to).PoissonsRatio = ((GenericMaterial)from).PoissonsRatio;
			return true;
		}
		#endregion

		#region Events
		void SelectMaterialPoissonRatio_Load(object sender, System.EventArgs e)
		{
		}
		
		void txtPoissonRatio_TextChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}
		
		private void grp_Enter(object sender, EventArgs e)
		{
			
		}
		#endregion
		
		
	}
}
