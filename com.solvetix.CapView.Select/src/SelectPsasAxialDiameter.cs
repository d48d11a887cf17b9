/*
 * Edits the axial pile diameter of pile elements through one text box. Init fills the box from pe
 * in the active length unit, and SetParametersIn parses the text back into database units.
 * SetParameters copies or adds the value from one element to another, and CompareParametersIn
 * tests two elements for equality. pe and every element passed in are cast to PileElem, so any
 * other DrPileElem type throws InvalidCastException.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
    /// <summary>
    /// Panel for batch-editing PileDiamAxial on pile elements. It allows both absolute and relative
    /// changes.
    /// </summary>
    public class SelectPsasAxialDiameter : SelectPsas
    {
        private Label lblEPDAxialUnit;
        private Label label3;
        private TextBox txtEPDAxial;
        private System.ComponentModel.Container components = null;

        public SelectPsasAxialDiameter()
        {
            // The base constructor runs first, so grp already exists when the designer code adds
            // the label and text box to it.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer code
        private void InitializeComponent()
        {
            this.lblEPDAxialUnit = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEPDAxial = new System.Windows.Forms.TextBox();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.lblEPDAxialUnit);
            this.grp.Controls.Add(this.label3);
            this.grp.Controls.Add(this.txtEPDAxial);
            this.grp.Size = new System.Drawing.Size(236, 122);
            this.grp.Text = "Effective Pile Diameter (Axial)";
            // 
            // lblEPDAxialUnit
            // 
            this.lblEPDAxialUnit.AutoSize = true;
            this.lblEPDAxialUnit.Location = new System.Drawing.Point(165, 77);
            this.lblEPDAxialUnit.Name = "lblEPDAxialUnit";
            this.lblEPDAxialUnit.Size = new System.Drawing.Size(16, 13);
            this.lblEPDAxialUnit.TabIndex = 40;
            this.lblEPDAxialUnit.Text = "Ft";
            this.lblEPDAxialUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(199, 13);
            this.label3.TabIndex = 39;
            this.label3.Text = "Effective Pile Diameter for Axial Behavior";
            // 
            // txtEPDAxial
            // 
            this.txtEPDAxial.Location = new System.Drawing.Point(25, 72);
            this.txtEPDAxial.Name = "txtEPDAxial";
            this.txtEPDAxial.Size = new System.Drawing.Size(134, 20);
            this.txtEPDAxial.TabIndex = 38;
            this.txtEPDAxial.Text = "0.0";
            this.txtEPDAxial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEPDAxial.TextChanged += new System.EventHandler(this.txtEPDAxial_TextChanged);
            // 
            // SelectPsasAxialDiameter
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(236, 122);
            this.Name = "SelectPsasAxialDiameter";
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        // public

        public override string GrpName()
        {
            return this.grp.Text;
        }
        /// <summary>
        /// Both flags are true, so this panel offers absolute and relative edits alike.
        /// </summary>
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
            // Init and RefreshUnit share RefreshUnit0, so the first display and every unit switch
            // format the value the same way.
            RefreshUnit0();
            base.Init();
        }
        private void RefreshUnit0()
        {
            String unitString = this.unit.GetLengthUnit();
            lblEPDAxialUnit.Text = unitString;
            // The stored value is converted from database length into the active unit first, and
            // ToDisplay then turns that number into the shown text.
            txtEPDAxial.Text = this.ToDisplay(unit.FromDbLength(((PileElem)pe).PileDiamAxial));
        }
        /// <summary>
        /// The text is first read in the unit it was shown in and saved to pe, then shown again in
        /// the new unit. In the other order, old text would be parsed as if it were already in the
        /// new unit.
        /// </summary>
        public override void RefreshUnit(int currentUnit, int prevUnit)
        {
            unit.Current = prevUnit;
            this.SetParametersIn(pe);
            unit.Current = currentUnit;
            RefreshUnit0();
        }
        /// <summary>
        /// The text is read in whichever unit is current when this runs, and the result is stored
        /// in database units. The method always returns true.
        /// </summary>
        public override bool SetParametersIn(DrPileElem target)
        {
            ((PileElem)target).PileDiamAxial = unit.ToDbLength(txtEPDAxial.Text);
            return true;
        }
        public override bool CompareParametersIn(DrPileElem target, DrPileElem elem)
        {
            return this.EqualD(((PileElem)target).PileDiamAxial, ((PileElem)elem).PileDiamAxial);
        }
        /// <summary>
        /// radAbsolute copies the value; otherwise it adds. For example, a target of 2.0 and a
        /// source of 0.5 give 2.5.
        /// </summary>
        public override bool SetParameters(DrPileElem from, DrPileElem to, bool radAbsolute)
        {
            if (radAbsolute)
            {
                ((PileElem)to).PileDiamAxial = ((PileElem)from).PileDiamAxial;
            }
            else
            {
                ((PileElem)to).PileDiamAxial += ((PileElem)from).PileDiamAxial;
            }
            return true;
        }

        // private
        private void txtEPDAxial_TextChanged(object sender, EventArgs e)
        {
            // Any edit triggers HighlightAction, including text that RefreshUnit0 assigns when it
            // differs from what the box held.
            HighlightAction();
        }
    }
}
