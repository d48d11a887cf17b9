/*
 * Samples the structure gust response factor at evenly spaced heights and shows the samples as a
 * plot or a table. The user gives a lowest and a highest height, a point count and a unit. The
 * heights are parsed through LengthUnit into the stored unit, and CreateGrf fills xData and yData
 * by calling Nesc0 once per height. The Plot or To Table handler then builds the legends and title
 * and passes the arrays to a viewer window. Both handlers call CreateGrf first, so the arrays
 * shown always follow the current inputs and checkbox state.
 */
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// Window that samples the structure gust response factor over a height range. Heights go to
    /// Nesc0 in the stored unit; only the displayed x values use the chosen unit.
    /// </summary>
    public class FrmNescGrfStructure : FrmNesc
    {
        /// <summary>
        /// Current holds the selected display unit, and every read of a height box and every x
        /// value goes through it. The unit handler copies the combo box index into it, which keeps
        /// the two in step.
        /// </summary>
        protected UnitSystemLength LengthUnit = new UnitSystemLength(1);

        /// <summary>
        /// One height per sample, already scaled to the display unit. It is replaced on each
        /// CreateGrf call.
        /// </summary>
        private float[] xData;
        /// <summary>
        /// Indexed [point, curve]: one column when the checkbox is clear, four when it is set, in
        /// the legend order both handlers use.
        /// </summary>
        private float[,] yData;
        #region INITIALISATION

        /// <summary>
        /// Default Constructor
        /// </summary>
        public FrmNescGrfStructure()
        {
            // This constructor loads no unit labels, so the unit combo stays empty and Current is
            // never copied from it.
            InitializeComponent();
        }

        /// <summary>
        /// The labels are added before the index is set, because SelectedIndex must point at an
        /// item that already exists.
        /// </summary>
        public FrmNescGrfStructure(xNESC250BCD nesc) : base(nesc) 
        {
            InitializeComponent();
            cmbLengthUnit.Items.AddRange(LengthUnit.GetLabels());
            // Setting the index after the items are loaded raises SelectedIndexChanged, which
            // reformats the default height texts in the current unit.
            cmbLengthUnit.SelectedIndex = LengthUnit.Current;
        } 
        #endregion INITIALISATION
        #region EVENT HANDLINGS
        private void FrmNescGrfStructure_Load(object sender, EventArgs e)
        {
         }


        private void cmbLengthUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both heights are read in the old unit before Current changes, then written back in
            // the new one. In the other order the typed numbers would be taken as new-unit values
            // instead of being converted.
            double lh = LengthUnit.ToDb(txtLH.Text);
            double lhh = LengthUnit.ToDb(txtHH.Text);

            LengthUnit.Current = cmbLengthUnit.SelectedIndex;

            txtLH.Text = LengthUnit.FromDbToDisplayString(lh);
            txtHH.Text = LengthUnit.FromDbToDisplayString(lhh);
        }
        private void btnPlot_Click(object sender, EventArgs e)
        {
            int noc = 1;
            // With all curves shown there are four columns. Their order in CreateGrf must match
            // the legend order here and in btnTable_Click.
            if (chkAll.Checked) noc = 4;
            CreateGrf(noc);

            string zTitle = "GRF for Structure";
            zTitle = zTitle + "(" + Nesc0.GetCodeYearName() + ", " + Nesc0.GetLoadRuleName() + ")";
            string[] legends = new string[noc];
            legends[0] = "GRF(eh-Table)";
            if (noc > 1)
            {
                legends[1] = "GRF(eh-Equation)";
                legends[2] = "GRF(th-Table)";
                legends[3] = "GRF(th-Equation)";
            }

            string lenStr = LengthUnit.GetLengthUnit();
            // The plot window gets the arrays as they stand, so it shows heights in the unit
            // chosen when this click happened.
            new FrmShowCapView2DPlots(xData, yData, legends, "Height -vs- GRF", "Height", "GRF", lenStr, "", zTitle).ShowFirst(this);
        }

        /// <summary>
        /// Fills xData and yData from the text boxes, the point spinner and noc. Columns 1 to 3 are
        /// written whenever noc is above 1, so any noc above 1 must be at least 4.
        /// </summary>
        private void CreateGrf(int noc)
        {
            var lowest = LengthUnit.ToDb(txtLH.Text);
            var highest = LengthUnit.ToDb(txtHH.Text);
            // The spinner limits are 1 to 1000, so np is never zero and the arrays are never
            // empty.
            int np = (int)nudNop.Value;

            // Both ends are included, so the step is range / (np - 1). For example, 0 to 300 with
            // 100 points gives a step of 300 / 99 ≈ 3.03. With one point only the lowest height is
            // sampled. If highest is below lowest, the step is negative and the heights descend.
            var range = highest - lowest;
            if (np > 1)
                range = range / (np - 1);

            xData = new float[np];
            yData = new float[np, noc];

            double h = lowest;
            // GetMultiplier is read once, after any unit change, so every x value in one run uses
            // the same unit.
            var m = LengthUnit.GetMultiplier();
            for (int i = 0; i < np; i++)
            {
                // Only the x value is scaled for display; h stays in the stored unit for the GRF
                // calls.
                xData[i] = (float)(h * m);
                // Column 0 is the effective-height curve with useFormulaOnly false, which the
                // legends label eh-Table.
                double grfF = Nesc0.GetGRF_StructureFromEffectiveHeight(h, useFormulaOnly: false);
                yData[i, 0] = (float)grfF;
                if (noc > 1)
                {
                    double grfG = Nesc0.GetGRF_StructureFromEffectiveHeight(h, useFormulaOnly: true);
                    // The two tower-height curves use the same h as the effective-height curves,
                    // so all four columns share one x axis.
                    double grfT = Nesc0.GetGRF_StructureFromTowerHeightUsingTable(h);
                    double grfF_T = Nesc0.GetGRF_StructureFromTowerHeightUsingFormula(h);
                    yData[i, 1] = (float)grfG;
                    yData[i, 2] = (float)grfT;
                    yData[i, 3] = (float)grfF_T;
                }
                // Heights build up by repeated addition, so the last one can differ slightly from
                // highest through rounding.
                h = h + range;
            }
        }

        private void btnTable_Click(object sender, EventArgs e)
        {
            int noc = 1;
            if (chkAll.Checked) noc = 4;
            // The data is rebuilt from the current inputs on each click, so the table reflects
            // edits made since the last plot.
            CreateGrf(noc);

            string xLabel = "Height(" + LengthUnit.GetLengthUnit() + ")";
            string zTitle = xLabel;
            zTitle = zTitle + " -vs- GRF(Structrure)";
            zTitle = zTitle + " for " + Nesc0.GetCodeYearName() + " and " + Nesc0.GetLoadRuleName();
            string[] legends = new string[noc];
            legends[0] = "GRF(eh-Table)";
            if (noc > 1)
            {
                legends[1] = "GRF(eh-Equation";
                legends[2] = "GRF(th-Table)";
                legends[3] = "GRF(th-Equation)";
            }

            // The table receives the same kind of arrays the plot would, rebuilt for this click.
            new FrmViewTable(xData, yData, xLabel, legends, zTitle, "").ShowTable(this);
        }
        #endregion EVENT HANDLINGS
        #region FORM CODE

        private IContainer components = null;
        private Button btnPlot;
        private Label label1;
        private Label label2;
        private TextBox txtLH;
        private ComboBox cmbLengthUnit;
        private TextBox txtHH;
        private Label label3;
        private Label label4;
        private NumericUpDown nudNop;
        private Button btnTable;
        private Label label5;
        private CheckBox chkAll;

        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only when one was created; the base form then
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the Click, SelectedIndexChanged and Load
        /// handlers. The default heights 0.0 and 300.0 are plain text here, and the nesc
        /// constructor then reformats them in the initial unit. The point spinner runs from 1 to
        /// 1000 and defaults to 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPlot = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtLH = new TextBox();
            this.cmbLengthUnit = new ComboBox();
            this.txtHH = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.nudNop = new NumericUpDown();
            this.btnTable = new Button();
            this.label5 = new Label();
            this.chkAll = new CheckBox();
            ((ISupportInitialize)(this.nudNop)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPlot
            // 
            this.btnPlot.Location = new Point(15, 240);
            this.btnPlot.Name = "btnPlot";
            this.btnPlot.Size = new Size(122, 23);
            this.btnPlot.TabIndex = 0;
            this.btnPlot.Text = "Plot";
            this.btnPlot.UseVisualStyleBackColor = true;
            this.btnPlot.Click += new EventHandler(this.btnPlot_Click);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(267, 44);
            this.label1.TabIndex = 1;
            this.label1.Text = "The values of structure gust response factor GRF are calculated from the cusomary equations of Table 250-2.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 100);
            this.label2.Name = "label2";
            this.label2.Size = new Size(127, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Lowest Height for Display";
            // 
            // txtLH
            // 
            this.txtLH.Location = new Point(179, 97);
            this.txtLH.Name = "txtLH";
            this.txtLH.Size = new Size(100, 20);
            this.txtLH.TabIndex = 3;
            this.txtLH.Text = "0.0";
            this.txtLH.TextAlign = HorizontalAlignment.Center;
            // 
            // cmbLengthUnit
            // 
            this.cmbLengthUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLengthUnit.FormattingEnabled = true;
            this.cmbLengthUnit.Location = new Point(179, 65);
            this.cmbLengthUnit.Name = "cmbLengthUnit";
            this.cmbLengthUnit.Size = new Size(100, 21);
            this.cmbLengthUnit.TabIndex = 4;
            this.cmbLengthUnit.SelectedIndexChanged += new EventHandler(this.cmbLengthUnit_SelectedIndexChanged);
            // 
            // txtHH
            // 
            this.txtHH.Location = new Point(179, 130);
            this.txtHH.Name = "txtHH";
            this.txtHH.Size = new Size(100, 20);
            this.txtHH.TabIndex = 6;
            this.txtHH.Text = "300.0";
            this.txtHH.TextAlign = HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 133);
            this.label3.Name = "label3";
            this.label3.Size = new Size(129, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Highest Height for Display";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 169);
            this.label4.Name = "label4";
            this.label4.Size = new Size(125, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Number of Display Points";
            // 
            // nudNop
            // 
            this.nudNop.Location = new Point(179, 167);
            this.nudNop.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudNop.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudNop.Name = "nudNop";
            this.nudNop.Size = new Size(100, 20);
            this.nudNop.TabIndex = 8;
            this.nudNop.TextAlign = HorizontalAlignment.Center;
            this.nudNop.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // btnTable
            // 
            this.btnTable.Location = new Point(157, 240);
            this.btnTable.Name = "btnTable";
            this.btnTable.Size = new Size(122, 23);
            this.btnTable.TabIndex = 9;
            this.btnTable.Text = "To Table";
            this.btnTable.UseVisualStyleBackColor = true;
            this.btnTable.Click += new EventHandler(this.btnTable_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(14, 68);
            this.label5.Name = "label5";
            this.label5.Size = new Size(60, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Height Unit";
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new Point(12, 204);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new Size(156, 17);
            this.chkAll.TabIndex = 14;
            this.chkAll.Text = "Show All Reference Curves";
            this.chkAll.UseVisualStyleBackColor = true;
            // 
            // FrmNescGrfStructure
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(291, 273);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnTable);
            this.Controls.Add(this.nudNop);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtHH);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbLengthUnit);
            this.Controls.Add(this.txtLH);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnPlot);
            this.Name = "FrmNescGrfStructure";
            this.Text = "GRF for Structure";
            this.Load += new EventHandler(this.FrmNescGrfStructure_Load);
            ((ISupportInitialize)(this.nudNop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion FORM CODE
    }
}
