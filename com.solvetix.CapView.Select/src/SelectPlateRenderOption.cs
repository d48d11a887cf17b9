/*
 * Offers a drop-down of three surface rendering choices for plate elements and stores the chosen
 * position as the integer RenderOption of a QuadElem. SaveData writes it into ge, and
 * SetParametersIn writes it into a given target. CompareParametersIn tests two elements for equal
 * options, and SetParameters copies the option across. Every selection change calls
 * HighlightAction.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectPlateRenderOption.
	/// </summary>
	public class SelectPlateRenderOption : SelectPlate
	{
		/// <summary>
		/// Sorted is not set, so SelectedIndex follows the listed order: 0 is top and bottom
		/// surfaces, 1 is all surfaces and 2 is the top surface only. Before anything is picked the
		/// index is -1.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbRenderOption;
		private System.ComponentModel.Container components = null;

		public SelectPlateRenderOption()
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
			this.cmbRenderOption = new System.Windows.Forms.ComboBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.cmbRenderOption);
			this.grp.Size = new System.Drawing.Size(320, 129);
			this.grp.Text = "Rendering Option";
			// 
			// cmbRenderOption
			// 
			this.cmbRenderOption.Anchor = (AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right;
			this.cmbRenderOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRenderOption.FormattingEnabled = true;
			this.cmbRenderOption.Items.AddRange(new object[] {
																 "Top and Bottom Surfaces",
																 "All Surfaces",
																 "Top surface Only"});
			this.cmbRenderOption.Location = new System.Drawing.Point(12, 43);
			this.cmbRenderOption.Name = "cmbRenderOption";
			this.cmbRenderOption.Size = new System.Drawing.Size(296, 21);
			this.cmbRenderOption.TabIndex = 88;
			this.cmbRenderOption.SelectedIndexChanged += new System.EventHandler(this.cmbRenderOption_SelectedIndexChanged);
			// 
			// SelectPlateRenderOption
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 129);
			this.Name = "SelectPlateRenderOption";
			this.Load += new System.EventHandler(this.SelectPlateRenderOption_Load);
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
			((Objects.QuadElem)ge).RenderOption = cmbRenderOption.SelectedIndex;
		}

		public override bool SetParametersIn(DrQuadElem target)
		{
			((Objects.QuadElem)target).RenderOption = cmbRenderOption.SelectedIndex;
			return true;			
		}

		public override bool CompareParametersIn(DrQuadElem target, DrQuadElem elem)
		{
			return((Objects.QuadElem)target).RenderOption == ((Objects.QuadElem)elem).RenderOption;

		}

		
		/// <summary>
		/// The option is a list position, so radAbsolute is ignored and the value is always copied,
		/// never added.
		/// </summary>
		public override bool SetParameters(DrQuadElem from, DrQuadElem to,  bool radAbsolute)
		{
			((Objects.QuadElem)to).RenderOption = ((Objects.QuadElem)from).RenderOption;
			return true;
		}
		private void SelectPlateRenderOption_Load(object sender, EventArgs e)
		{
		
		}

		/// <summary>
		/// Every selection change is passed to HighlightAction.
		/// </summary>
		private void cmbRenderOption_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}


	}
}
