/*
 * Shows the rows of an S-N fatigue curve (stress Sa, cycles Ca and Slope) in the list of the
 * FrmEditList base form, and writes the edited rows back into the FatigueSnCurve passed to the
 * constructor. On load the list is filled from that curve, with Sa converted from database units
 * to display units. Add, Select and Replace move text between the three text boxes and the list.
 * Done and Cancel rebuild a curve from the list through GetSnCurve, converting Sa back to database
 * units, and copy only its arrays into the shared curve with SetCurveOnly.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using System;
using System.Windows.Forms;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// Changes the FatigueSnCurve given to the constructor in place, so the caller sees the result
    /// through that same object and through DialogResult.
    /// </summary>
    public class FrmEditSnCurve: FrmEditList
    {
        /// <summary>
        /// The curve that is shown and written back. Cancel compares the edited rows against it,
        /// and only its curve arrays are ever replaced.
        /// </summary>
        private FatigueSnCurve FatSnCurve;
        private System.ComponentModel.IContainer components;
        private TextBox txtSlope;
        private Label label3;
        private Label lblSaUnit;
        private TextBox txtCa;
        private TextBox txtSa;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Set once per form and used both to label Sa and to convert Sa in each direction between
        /// stored and shown values.
        /// </summary>
        protected UnitSystem Unit = new UnitSystem(com.solvetix.UtilG.GS.GetString(CapPropList.UNIT_SYSTEM));

        /// <summary>
        /// The list is not filled here; the Load handler fills it after the designer layout has
        /// been applied.
        /// </summary>
        public FrmEditSnCurve(FatigueSnCurve fatSnCurve)
        {
            this.InitializeComponent();
            this.FatSnCurve = fatSnCurve;
        }

        private void FrmEditSnCurve_Load(object sender, EventArgs e)
        {
            // Column order Sa, Ca, Slope is what Select, Replace, Add and GetSnCurve rely on when
            // they read columns 0, 1 and 2.
            this.SetHeaders(new string[] {"Sa", "Ca", "Slope"});
            // Replaces the designer's label text with the current stress unit in parentheses.
            this.lblSaUnit.Text = "(" + this.Unit.GetStressUnit() + ")";
            // Rows are kept in descending order, not ascending.
            this.SetSorterAscending(false);

            this.RepopulateData();
        }

        /// <summary>
        /// Rebuilds the list from the shared curve, one row per Sa entry. Ca and Slopea are read
        /// with the same index, so they must be at least as long as Sa.
        /// </summary>
        private void RepopulateData()
        {
            this.lvwData.Items.Clear();
            // cww is not used below.
            int cww = (this.lvwData.Width / this.NoOfColumns);
            int count = this.FatSnCurve.Sa.Length;
            for( int i = 0; i < count; i++)
            {
                // Sa is stored in database units and shown in display units. Ca and Slope have no
                // units and are shown as stored.
                ListViewItem it = new ListViewItem(ObjectUtil.ToDisplayString(this.Unit.FromDbStress(this.FatSnCurve.Sa[i])));
                it.SubItems.Add(ObjectUtil.ToDisplayString(this.FatSnCurve.Ca[i]));
                it.SubItems.Add(ObjectUtil.ToDisplayString(this.FatSnCurve.Slopea[i]));
                this.lvwData.Items.Add(it);
            }
        }

        /// <summary>
        /// Puts the text box contents into the row at index, in the same position. Unlike Add, it
        /// does not check the new Sa against the other rows.
        /// </summary>
        protected override void Replace(int index)
        {
            // testData only checks that all three fields parse, throwing before the old row is
            // removed, so a bad entry never deletes a row.
            this.testData();
            this.lvwData.Items.RemoveAt(index);
            // The text is stored as typed, so Sa is taken to be in display units, like the rows
            // that RepopulateData builds.
            ListViewItem it = new ListViewItem(this.txtSa.Text);
            it.SubItems.Add(this.txtCa.Text);
            it.SubItems.Add(this.txtSlope.Text);
            this.lvwData.Items.Insert(index, it);
        }

        /// <summary>
        /// Copies the row at index back into the text boxes so that it can be edited and then
        /// replaced.
        /// </summary>
        protected override void Select(int index)
        {
            ListViewItem it = this.lvwData.Items[index];
            this.txtSa.Text = it.SubItems[0].Text;
            this.txtCa.Text = it.SubItems[1].Text;
            this.txtSlope.Text = it.SubItems[2].Text;
        }

        /// <summary>
        /// Double.Parse uses the current culture and throws on text that is not a number, which
        /// stops the caller before it changes the list.
        /// </summary>
        private void testData()
        {
            double dvsa = Double.Parse(this.txtSa.Text);
            double dvca = Double.Parse(this.txtCa.Text);
            double dvslope = Double.Parse(this.txtSlope.Text);
        }

        protected override void Add()
        {
            this.testData();
            // The data is read before the new row is appended, so the duplicate check compares
            // only against rows that already exist.
            DoubleArray daData = this.GetDataDoubleArray();
            double v1 = Double.Parse(this.txtSa.Text);

            // Sa values must be unique, so a second row with the same stress is refused. The check
            // uses the parsed number, so "10" and "10.0" are treated as the same value.
            if (daData.FirstColumnContains(v1))
            {
                MessageUtil.BadData("Cannot add the data with value already defined at " + this.txtSa.Text + ".");
                return;
            }

            ListViewItem it = new ListViewItem(this.txtSa.Text);
            it.SubItems.Add(this.txtCa.Text);
            it.SubItems.Add(this.txtSlope.Text);

            this.lvwData.Items.Add(it);
        }

        /// <summary>
        /// A null curve counts as unchanged; otherwise the result is the negation of
        /// EqualD_CurveOnly against the stored curve.
        /// </summary>
        protected bool IsDataChanged(FatigueSnCurve curve)
        {
            if (curve == null) return false;

            return !curve.EqualD_CurveOnly(this.FatSnCurve);
        }

        protected override void Cancel()
        {
            // Set first, so every path that does not end in Yes closes the form with Cancel.
            this.DialogResult = DialogResult.Cancel;

            FatigueSnCurve sn = this.GetSnCurve();
            
            if (sn != null)
            {
                // A change in row count is caught directly, without relying on EqualD_CurveOnly
                // for arrays of different lengths.
                bool notequal = (sn.Sa.Length != this.FatSnCurve.Sa.Length) || this.IsDataChanged(sn);

                if (notequal)
                {
                    // Any result other than Yes leaves the shared curve untouched.
                    DialogResult d = MessageUtil.SaveChangesBeforeExist();
                    if (DialogResult.Yes.Equals(d))
                    {
                        this.FatSnCurve.SetCurveOnly(sn);
                        // OK is returned only when the user chooses to keep the changes; otherwise
                        // Cancel stands.
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }

            this.Close();
        }

        /// <summary>
        /// Reads the current list rows, including edits not yet saved. Column 0 goes through
        /// ToDbStress; columns 1 and 2 are copied unchanged.
        /// </summary>
        protected virtual FatigueSnCurve GetSnCurve()
        {
            FatigueSnCurve sn = new FatigueSnCurve();

            DoubleArray data = this.GetDataDoubleArray();
            int rows = data.NoOfRows;
            // stressMult is not used; conversion goes through ToDbStress.
            double stressMult = 1.0 / this.Unit.GetStressMultiplier();
            // Called before the loop, which writes each array at indexes 0 to rows - 1.
            sn.NewArrays(rows);
            for( int i = 0; i < rows; i++)
            {
                sn.Sa[i] = this.Unit.ToDbStress(data.Get(i, 0));
                sn.Ca[i] = data.Get(i, 1);
                sn.Slopea[i] = data.Get(i, 2);
            }

            return sn;
        }

        /// <summary>
        /// Writes the rows back only when there are 1 to 5 of them. For example, with 6 rows the
        /// second message is shown and the method returns, leaving the form open and the curve
        /// unchanged.
        /// </summary>
        protected override void Done()
        {
            FatigueSnCurve sn = this.GetSnCurve();
            
            // The GetSnCurve shown here always returns a new curve, so this check only matters for
            // an override.
            if (sn == null) return;

            // This is the same 1 to 5 region limit that FrmEditSnFile.Save enforces, checked here
            // so a bad curve is never written back.
            if (sn.Sa.Length < 1)
            {
                MessageBox.Show("No data is provided.");
                return;
            }

            if (sn.Sa.Length > 5)
            {
                MessageBox.Show("Please reduce the number of regions to 5 or less.");
                return;
            }

            // Only the curve arrays are replaced. Description, endurance limit and thickness
            // settings in the shared object are left as they are.
            this.FatSnCurve.SetCurveOnly(sn);
            
            // Reached only after the shared curve has been updated.
            base.Done();
        }

        /// <summary>
        /// Disposes the designer component container, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the Sa, Ca and Slope boxes and their labels on the inherited pnlAdd panel,
        /// resizes the inherited list and moves two of the inherited buttons. It also attaches the
        /// Load handler that fills the list.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSaUnit = new System.Windows.Forms.Label();
            this.txtCa = new System.Windows.Forms.TextBox();
            this.txtSa = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSlope = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlAdd.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlAdd
            // 
            this.pnlAdd.Controls.Add(this.txtSlope);
            this.pnlAdd.Controls.Add(this.label3);
            this.pnlAdd.Controls.Add(this.lblSaUnit);
            this.pnlAdd.Controls.Add(this.txtCa);
            this.pnlAdd.Controls.Add(this.txtSa);
            this.pnlAdd.Controls.Add(this.label2);
            this.pnlAdd.Controls.Add(this.label1);
            this.pnlAdd.Size = new System.Drawing.Size(379, 148);
            this.pnlAdd.Controls.SetChildIndex(this.btnAdd, 0);
            this.pnlAdd.Controls.SetChildIndex(this.btnRemove, 0);
            this.pnlAdd.Controls.SetChildIndex(this.btnReplace, 0);
            this.pnlAdd.Controls.SetChildIndex(this.label1, 0);
            this.pnlAdd.Controls.SetChildIndex(this.label2, 0);
            this.pnlAdd.Controls.SetChildIndex(this.txtSa, 0);
            this.pnlAdd.Controls.SetChildIndex(this.txtCa, 0);
            this.pnlAdd.Controls.SetChildIndex(this.lblSaUnit, 0);
            this.pnlAdd.Controls.SetChildIndex(this.label3, 0);
            this.pnlAdd.Controls.SetChildIndex(this.txtSlope, 0);
            // 
            // lvwData
            // 
            this.lvwData.Size = new System.Drawing.Size(379, 134);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(243, 111);
            // 
            // btnReplace
            // 
            this.btnReplace.Location = new System.Drawing.Point(133, 111);
            // 
            // lblSaUnit
            // 
            this.lblSaUnit.Location = new System.Drawing.Point(20, 40);
            this.lblSaUnit.Name = "lblSaUnit";
            this.lblSaUnit.Size = new System.Drawing.Size(96, 19);
            this.lblSaUnit.TabIndex = 33;
            this.lblSaUnit.Text = "(Ksf)";
            this.lblSaUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtCa
            // 
            this.txtCa.Location = new System.Drawing.Point(133, 68);
            this.txtCa.Name = "txtCa";
            this.txtCa.Size = new System.Drawing.Size(121, 22);
            this.txtCa.TabIndex = 32;
            this.txtCa.Text = "0.0";
            this.txtCa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSa
            // 
            this.txtSa.Location = new System.Drawing.Point(12, 68);
            this.txtSa.Name = "txtSa";
            this.txtSa.Size = new System.Drawing.Size(108, 22);
            this.txtSa.TabIndex = 31;
            this.txtSa.Text = "0.0";
            this.txtSa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(133, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 47);
            this.label2.TabIndex = 30;
            this.label2.Text = "Number of Cycles (Ca)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 19);
            this.label1.TabIndex = 29;
            this.label1.Text = "Stress (Sa)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtSlope
            // 
            this.txtSlope.Location = new System.Drawing.Point(275, 68);
            this.txtSlope.Name = "txtSlope";
            this.txtSlope.Size = new System.Drawing.Size(76, 22);
            this.txtSlope.TabIndex = 35;
            this.txtSlope.Text = "0.0";
            this.txtSlope.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(264, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 47);
            this.label3.TabIndex = 34;
            this.label3.Text = "Slope";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FrmEditSnCurve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 328);
            this.Name = "FrmEditSnCurve";
            this.Text = "SN Curve Data";
            this.Load += new System.EventHandler(this.FrmEditSnCurve_Load);
            this.pnlAdd.ResumeLayout(false);
            this.pnlAdd.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
