/*
 * Offers a drop-down of three output choices for plate elements and stores the chosen list
 * position as the integer OutputCode of a QuadElem. SaveData writes it into ge, and
 * SetParametersIn writes it into a given target. CompareParametersIn reports whether two elements
 * hold the same code, and SetParameters copies the code from one element to another. Each change
 * of selection calls HighlightAction.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectPlateOutput.
	/// </summary>
	public class SelectPlateOutput : SelectPlate
	{
		/// <summary>
		/// Sorted is set, so SelectedIndex counts positions in sorted order. The three entries
		/// already sort as listed, so "No Output" is index 0. Before any selection SelectedIndex is
		/// -1, and that value would be stored as is.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbMaterial;
		private System.ComponentModel.Container components = null;

		public SelectPlateOutput()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		override protected void Dispose( bool disposing )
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbMaterial = new System.Windows.Forms.ComboBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.cmbMaterial);
			this.grp.Size = new System.Drawing.Size(296, 150);
			this.grp.Text = "Ouput Control";
			// 
			// cmbMaterial
			// 
			this.cmbMaterial.Anchor = (AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right;
			this.cmbMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMaterial.Items.AddRange(new object[] {
															 "No Output",
															 "Output Results at Out Point",
															 "Output Results at the Integraion Points"});
			this.cmbMaterial.Location = new System.Drawing.Point(16, 40);
			this.cmbMaterial.MaxDropDownItems = 20;
			this.cmbMaterial.Name = "cmbMaterial";
			this.cmbMaterial.Size = new System.Drawing.Size(268, 21);
			this.cmbMaterial.Sorted = true;
			this.cmbMaterial.TabIndex = 87;
			this.cmbMaterial.SelectedIndexChanged += new System.EventHandler(this.cmbMaterial_SelectedIndexChanged);
			// 
			// SelectPlateOutput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(296, 150);
			this.Name = "SelectPlateOutput";
			this.Load += new System.EventHandler(this.SelectPlateOutput_Load);
			this.grp.ResumeLayout(false);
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
		
		public override void SaveData()
		{
			((Objects.QuadElem)ge).OutputCode = cmbMaterial.SelectedIndex;
		}

		public override bool SetParametersIn(DrQuadElem target)
		{
			((Objects.QuadElem)target).OutputCode = cmbMaterial.SelectedIndex;
			return true;			
		}

		public override bool CompareParametersIn(DrQuadElem target, DrQuadElem elem)
		{
			return((Objects.QuadElem)target).OutputCode == ((Objects.QuadElem)elem).OutputCode;

		}

		
		/// <summary>
		/// The code is a list position, not a quantity, so radAbsolute is ignored and a relative
		/// change still copies the value outright.
		/// </summary>
		public override bool SetParameters(DrQuadElem from, DrQuadElem to,  bool radAbsolute)
		{
			((Objects.QuadElem)to).OutputCode = ((Objects.QuadElem)from).OutputCode;
			return true;
		}
		private void SelectPlateOutput_Load(object sender, EventArgs e)
		{
		
		}

		/// <summary>
		/// Every selection change is passed to HighlightAction.
		/// </summary>
		private void cmbMaterial_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}
	}
}
