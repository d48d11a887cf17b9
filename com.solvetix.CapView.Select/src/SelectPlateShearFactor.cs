/*
 * Edits the ShearFactor number of a QuadElem through a text box. Init shows the value from ge and
 * then calls base.Init. SaveData and SetParametersIn parse the box text into ge or into a target,
 * and CompareParametersIn compares two factors with EqualD. SetParameters either replaces or adds,
 * depending on radAbsolute, and every keystroke calls HighlightAction.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectPlateShearFactor.
	/// </summary>
	public class SelectPlateShearFactor : SelectPlate
	{
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtFactor;
		private System.ComponentModel.Container components = null;

		public SelectPlateShearFactor()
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
			this.label14 = new System.Windows.Forms.Label();
			this.txtFactor = new System.Windows.Forms.TextBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label14);
			this.grp.Controls.Add(this.txtFactor);
			this.grp.Size = new System.Drawing.Size(201, 121);
			this.grp.Text = "Plate Shear Scale Factor";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(20, 32);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(125, 13);
			this.label14.TabIndex = 39;
			this.label14.Text = "Plate Shear Scale Factor";
			// 
			// txtFactor
			// 
			this.txtFactor.Location = new System.Drawing.Point(31, 59);
			this.txtFactor.Name = "txtFactor";
			this.txtFactor.Size = new System.Drawing.Size(136, 20);
			this.txtFactor.TabIndex = 38;
			this.txtFactor.Text = "0.0";
			this.txtFactor.TextAlign = HorizontalAlignment.Center;
			this.txtFactor.TextChanged += new System.EventHandler(this.txtFactor_TextChanged);
			// 
			// SelectPlateShearFactor
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(201, 121);
			this.Name = "SelectPlateShearFactor";
			this.Load += new System.EventHandler(this.SelectPlateShearFactor_Load);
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

		public override void Init()
		{
			string lengthUnit = unit.GetLengthUnit();
			
			// The factor is shown with plain ToString formatting and no unit conversion, because
			// it is stored as a bare number.
			txtFactor.Text = ((Objects.QuadElem)ge).ShearFactor.ToString();
			base.Init();
		}

		/// <summary>
		/// Double.Parse uses the current culture and throws FormatException for text that is not a
		/// number, such as an empty box, so nothing is assigned in that case.
		/// </summary>
		public override void SaveData()
		{
			((Objects.QuadElem)ge).ShearFactor = Double.Parse(txtFactor.Text);
		}

		public override bool SetParametersIn(DrQuadElem target)
		{
			((Objects.QuadElem)target).ShearFactor = Double.Parse(txtFactor.Text);
			return true;
		}

		public override bool CompareParametersIn(DrQuadElem target, DrQuadElem elem)
		{
			return (EqualD( ((Objects.QuadElem)target).ShearFactor, ((Objects.QuadElem)elem).ShearFactor));
		}

		public override bool SetParameters(DrQuadElem from, DrQuadElem to,  bool radAbsolute)
		{
			// In relative mode the source is added to the target: a target of 1.2 and a source of
			// 0.3 give 1.5.
			if (radAbsolute)
				((Objects.QuadElem)to).ShearFactor = ((Objects.QuadElem)from).ShearFactor;
			else
				((Objects.QuadElem)to).ShearFactor += ((Objects.QuadElem)from).ShearFactor;
			return true;
		}
		/// <summary>
		/// Each keystroke is passed to HighlightAction.
		/// </summary>
		private void txtFactor_TextChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}

		private void SelectPlateShearFactor_Load(object sender, EventArgs e)
		{
		
		}

	}
}
