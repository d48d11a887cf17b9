/*
 * Edits the Thickness length of a QuadElem, showing it in the current length unit and storing it
 * through unit conversion. Init calls RefreshUnit0 to fill the unit label and the text box, then
 * calls base.Init. RefreshUnit first commits the typed text under the old unit and then redisplays
 * it. SaveData and SetParametersIn convert the text with unit.ToDbLength, CompareParametersIn uses
 * EqualD, and SetParameters replaces or adds stored values.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectPlateThickness.
	/// </summary>
	public class SelectPlateThickness : SelectPlate
	{
		/// <summary>
		/// Starts as "Ft" in the designer, and RefreshUnit0 replaces it with the current length
		/// unit.
		/// </summary>
		private System.Windows.Forms.Label lblEPDLateralUnit;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtThickness;
		private System.ComponentModel.Container components = null;

		public SelectPlateThickness()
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
			this.lblEPDLateralUnit = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.txtThickness = new System.Windows.Forms.TextBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.lblEPDLateralUnit);
			this.grp.Controls.Add(this.label14);
			this.grp.Controls.Add(this.txtThickness);
			this.grp.Size = new System.Drawing.Size(227, 118);
			this.grp.Text = "Plate Thickness";
			// 
			// lblEPDLateralUnit
			// 
			this.lblEPDLateralUnit.AutoSize = true;
			this.lblEPDLateralUnit.Location = new System.Drawing.Point(180, 71);
			this.lblEPDLateralUnit.Name = "lblEPDLateralUnit";
			this.lblEPDLateralUnit.Size = new System.Drawing.Size(16, 13);
			this.lblEPDLateralUnit.TabIndex = 40;
			this.lblEPDLateralUnit.Text = "Ft";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(20, 32);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(264, 23);
			this.label14.TabIndex = 39;
			this.label14.Text = "Plate Thickness";
			// 
			// txtThickness
			// 
			this.txtThickness.Location = new System.Drawing.Point(23, 66);
			this.txtThickness.Name = "txtThickness";
			this.txtThickness.Size = new System.Drawing.Size(123, 20);
			this.txtThickness.TabIndex = 38;
			this.txtThickness.Text = "0.0";
			this.txtThickness.TextAlign = HorizontalAlignment.Center;
			this.txtThickness.TextChanged += new System.EventHandler(this.txtThickness_TextChanged);
			// 
			// SelectPlateThickness
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(227, 118);
			this.Name = "SelectPlateThickness";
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
			RefreshUnit0();
			base.Init();
		}

		private void RefreshUnit0()
		{
			string lengthUnit = unit.GetLengthUnit();
			lblEPDLateralUnit.Text = lengthUnit;
			txtThickness.Text = ToDisplay( unit.FromDbLength(((Objects.QuadElem)ge).Thickness));
		}
		
		/// <summary>
		/// The order matters because the text box still holds a number in the previous unit.
		/// unit.Current is set back to prevUnit so SetParametersIn stores the right length in ge.
		/// Only then is the new unit selected and the stored length shown again, so the same length
		/// reappears converted instead of its digits being read in the new unit.
		/// </summary>
		public override void RefreshUnit(int currentUnit, int prevUnit)
		{
			unit.Current = prevUnit;
			SetParametersIn(ge);

			unit.Current = currentUnit;
			RefreshUnit0();
		}

		public override void SaveData()
		{
			((Objects.QuadElem)ge).Thickness = unit.ToDbLength(txtThickness.Text);
		}

		public override bool SetParametersIn(DrQuadElem target)
		{
			((Objects.QuadElem)target).Thickness = unit.ToDbLength(txtThickness.Text);
			return true;
		}

		public override bool CompareParametersIn(DrQuadElem target, DrQuadElem elem)
		{
			return (EqualD( ((Objects.QuadElem)target).Thickness, ((Objects.QuadElem)elem).Thickness));
		}

		
		public override bool SetParameters(DrQuadElem from, DrQuadElem to,  bool radAbsolute)
		{
			// Both operands are stored lengths, so relative mode adds them without unit
			// conversion: 0.5 plus 0.25 gives 0.75.
			if (radAbsolute)
				((Objects.QuadElem)to).Thickness = ((Objects.QuadElem)from).Thickness;
			else
				((Objects.QuadElem)to).Thickness += ((Objects.QuadElem)from).Thickness;
			return true;
		}

		private void txtThickness_TextChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}

	}
}
