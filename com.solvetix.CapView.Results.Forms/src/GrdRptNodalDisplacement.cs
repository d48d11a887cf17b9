/*
 * Shows the displacement of each node at one load step of an analysis case in a sortable grid. Its
 * controls step through load steps, switch the analysis case and length unit, export the table and
 * highlight a clicked node. On load the form reads the project load case, fills the analysis case
 * list and selects a case, which sets the step range and jumps to the last step. It then sizes
 * itself to the grid. Every change of step, unit or case ends in SetDGV, which rebuilds the grid
 * from the step in nudLS and the unit in LengthUnit.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

#region USING_DIRECTIVES

using System.IO;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;

using com.solvetix.UtilG;
using com.solvetix.Objects;
#endregion

namespace com.solvetix.CapView.Results.Forms
{
	#region CLASS_COMMENTS

    /// <summary>
    /// This class displays the nodal displacements of a load step in a grid.
    /// </summary>

    #endregion

    public class GrdRptNodalDisplacement : GrpRptBaseDgv
    {
        /// <summary>
        /// When true, only selected nodes are listed; otherwise every node of the sub model or
        /// model is listed.
        /// </summary>
        private bool SelectedOnly;
        // =============================================================


        #region FIELDS

        protected System.ComponentModel.IContainer components;
        protected System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        protected System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        protected System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        protected System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        protected System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        protected System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        protected System.Windows.Forms.Label lblLS;
        protected System.Windows.Forms.Button btnPrev;
        protected System.Windows.Forms.Button btnNext;
        protected System.Windows.Forms.NumericUpDown nudLS;
        /// <summary>
        /// Display unit for the X, Y and Z columns; its Current index is kept equal to
        /// cmbUnit.SelectedIndex.
        /// </summary>
        protected UnitSystemLength LengthUnit = new UnitSystemLength();
        protected System.Windows.Forms.ComboBox cmbUnit;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Button btnTable;
        public System.Windows.Forms.DataGridView Dgv1;
        private System.Windows.Forms.Label lblLoadCase;

        private System.Windows.Forms.Label lblAC;
        /// <summary>
        /// Holds the analysis case short names; its Text is the case used to build the full path
        /// for every grid rebuild.
        /// </summary>
        protected System.Windows.Forms.ComboBox cmbAFC;
        #endregion FIELDS
        // ===========================================================

        #region CONSTRUCTION

        public GrdRptNodalDisplacement(bool selectedOnly)
        {
            this.SelectedOnly = selectedOnly;
            this.InitializeComponent();
            Initialize();
        }

        public void Initialize()
        {
            // Setting SelectedIndex here raises cmbUnit_SelectedIndexChanged, but
            // LengthUnit.Current already matches, so the handler returns without rebuilding the
            // grid.
            LengthUnit.SetCurrent(LocalUnit.GetLengthUnit());
            this.cmbUnit.Items.AddRange(UnitSystemLength.Labels);
            this.cmbUnit.SelectedIndex = LengthUnit.Current;

            Dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Gdv1_CellClick);
            Dgv1.SortCompare +=new System.Windows.Forms.DataGridViewSortCompareEventHandler(Gdv1_SortCompare);
        }
        #endregion CONSTRUCTION
        // ===========================================================

        #region EVENT_HANDLING
        private void btnPrev_Click(object sender, System.EventArgs e)
        {
            // Step 0 is the lowest step reachable; changing Value raises nudLS_ValueChanged, which
            // rebuilds the grid.
            if (nudLS.Value > 0)
            {
                nudLS.Value = nudLS.Value - 1;
            }
        }

        private void btnNext_Click(object sender, System.EventArgs e)
        {
            // MaxLoadStep is also nudLS.Maximum, so the step never goes past the last available
            // step.
            if (nudLS.Value < MaxLoadStep)
            {
                nudLS.Value = nudLS.Value + 1;
            }
        }

        private void GrdRptNodalDisplacement_Load(object sender, System.EventArgs e)
        {
            // The stored name is split into its analysis case part and its load case part; the
            // load case part is kept for GetAnalysisCaseFullName.
            LoadCaseShortNameWithoutAnalysis = GS.ProjProp.GetString(CapPropList.LOAD_CASE_NAME);
            string analysisCaseName = LoadCaseUtil.GetAnalysisCaseShortName(LoadCaseShortNameWithoutAnalysis);
            LoadCaseShortNameWithoutAnalysis = LoadCaseUtil.GetLoadCaseNameOnly(LoadCaseShortNameWithoutAnalysis);
            lblLoadCase.Text = "Load Case: " + LoadCaseUtil.GetLoadCaseShortNameWithoutAnalysisCase();
            SetLoadCaseData(analysisCaseName);

            SelectAnalysisCase(analysisCaseName);
            // Closes the form when there are no load steps and no analysis cases to choose from.
            if (this.MaxLoadStep < 1 && this.cmbAFC.Items.Count < 1) { this.Close(); return; }

            System.Drawing.Size formSize = GetDisplayFormSize(this.Dgv1);
            // Width is trimmed by 10 and height grown by 40; the grid starts 67 pixels down, below
            // the header controls.
            this.Size = new System.Drawing.Size(formSize.Width - 10, formSize.Height + 40);

            this.Location = new System.Drawing.Point(this.Size.Width, 10);
        }

        private void SetLoadCaseData(string analysisCaseName)
        {
            // Displacement files are closed only when at least one analysis case exists.
            if (SetAnalysisCaseData(cmbAFC, lblAC, analysisCaseName) > 0)
            {
                ToSeaStar.CloseDisplacementFiles();
            }
        }

        private void SelectAnalysisCase(string analysisCaseName)
        {
            string analysisCaseFullName = GetAnalysisCaseFullName(analysisCaseName);

            // Setting Value to MaxLoadStep below may raise ValueChanged and rebuild the grid once.
            // The explicit SetDGV after it still runs, so the grid is rebuilt even when the value
            // is unchanged or no steps exist.
            this.MaxLoadStep = ToSeaStar.GetMaxLoadStep1(analysisCaseFullName);
            // Builds a decimal whose low 32 bits are MaxLoadStep with scale 0, which equals
            // MaxLoadStep.
            nudLS.Maximum = new decimal(new int[]{ MaxLoadStep, 0, 0, 0});
            this.lblLS.Text = "LS (" + MaxLoadStep.ToString() + ")";
            if (this.MaxLoadStep < 1)
            {
                System.Windows.Forms.MessageBox.Show("No analysis result data are available to process. Please perform analysis for this case first.");
            }
            else
            {
                nudLS.Value  = MaxLoadStep;
            }
            // =============================================================
            SetDGV(analysisCaseFullName);
        }

        public bool SetDGV(string analysisCaseFullName)
        {
            // Columns are recreated on every call, so the designer columns and their sort modes
            // are replaced by SetColumnSortable settings.
            Dgv1.Columns.Clear();
            Dgv1.ColumnCount = 6;
            SetColumnSortable(Dgv1.Columns[0], "#", 60);
            SetColumnSortable(Dgv1.Columns[1], "LS", 60); 
            SetColumnSortable(Dgv1.Columns[2], "Node Name", 100);

            string w = "(" + LengthUnit.GetLengthUnit() + ")";
            int dWidth = 120;
            SetColumnSortable(Dgv1.Columns[3], "X" + w, dWidth);
            SetColumnSortable(Dgv1.Columns[4], "Y" + w, dWidth);
            SetColumnSortable(Dgv1.Columns[5], "Z" + w, dWidth);

            int ls = (int)this.nudLS.Value;
            SortedList deformList = DbScreen.Node.GetDeformedList(ls, analysisCaseFullName);
            // With no deformed data the grid keeps its headers but gets no rows, and the form
            // title is not updated.
            if (deformList == null) return false;

            int id = 1;
            IList nodeList = null;
            xSubModel subModel = new DfEditMacro(analysisCaseFullName).GetSubModel();
            // Node source: a sub model for this case limits nodes to those taking part in it, and
            // SelectedOnly further limits them to the selection.
            if (SelectedOnly)
            {
                if (subModel != null)
                    nodeList = subModel.GetSelectedParticipatedNodeList();
                else nodeList = DbScreen.Node.GetSelectedList();
            }
            else
            {
                if (subModel != null)
                    nodeList = subModel.GetParticipatedNodeList().GetValueList();
                else nodeList = DbScreen.Node.GetList().GetValueList();
            }
            foreach (DrNode node in nodeList)
            {
                string[] row = new string[Dgv1.ColumnCount];
                row[0] = id.ToString();
                row[1] = ls.ToString();
                row[2] = node.Name;
                
                // Deformations are keyed by node ObjectNumber; a node with no entry gets a new
                // Double3D in its place.
                Double3D forc = (Double3D)deformList[node.ObjectNumber];
                if (forc == null) forc = new Double3D();
                row[3] = ToDisplayString(LengthUnit.FromDbLength(forc.X));
                row[4] = ToDisplayString(LengthUnit.FromDbLength(forc.Y));
                row[5] = ToDisplayString(LengthUnit.FromDbLength(forc.Z));
                Dgv1.Rows.Add(row);
                id++;
            }
            // For example, 25 rows in selected mode give the title "Nodal Displacement Report (25
            // Selected Nodes)".
            this.Text = "Nodal Displacement Report (" + Dgv1.Rows.Count.ToString();
            if (SelectedOnly) this.Text += " Selected Nodes)";
            else this.Text += " Nodes)";
            return true;
        }

        private void nudLS_ValueChanged(object sender, System.EventArgs e)
        {
            string analysisCaseFullName = GetAnalysisCaseFullName(this.cmbAFC.Text);
            SetDGV(analysisCaseFullName);
        }
        /// <summary>
        /// Change the unit of display
        /// </summary>
        private void cmbUnit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Skipping an unchanged index avoids a rebuild when the index is set programmatically
            // to the current unit.
            if (this.LengthUnit.Current == this.cmbUnit.SelectedIndex)
                return;
            this.LengthUnit.Current = this.cmbUnit.SelectedIndex;
            string analysisCaseFullName = GetAnalysisCaseFullName(this.cmbAFC.Text);
            SetDGV(analysisCaseFullName);
        }

        private void btnTable_Click(object sender, System.EventArgs e)
        {
            // Exports what the grid currently shows, so the table uses the displayed unit and sort
            // order.
            string[,] cellValues = DataGridViewUtil.GetData(Dgv1);
            string[] headers = DataGridViewUtil.GetColumnHeaders(Dgv1);
            string title = "Nodal Displacement Report (" + LengthUnit.GetLengthUnit() + ")";
            FrmViewTable frmTable = new FrmViewTable(cellValues, headers, title, "T_[ID].txt");
            frmTable.ShowTable(this);
        }

        protected void Gdv1_CellClick( Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Only cells in the Node Name column react; RowIndex is negative for the header row.
            if (e.ColumnIndex != 2 || e.RowIndex < 0) return;
            DrNode node = DbNode.GetNode((string)Dgv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            ArrayList nodeList = new ArrayList();
            nodeList.Add(node);
            // The display flag is changed only for this redraw and restored afterwards, so other
            // drawing keeps the previous setting.
            int old = DbScreen.ShowOnlySelectedObjectId;
            DbScreen.ShowOnlySelectedObjectId = 2;
            DbScreen.ReDraw();
            DbScreen.DrawHighLighted(nodeList, DbScreen.DxDraw1);
            DbScreen.ShowOnlySelectedObjectId = old;
        }

        void Gdv1_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // The index and step columns compare as integers, so 9 sorts before 10; as strings
            // "10" would come first.
            if (e.Column.Index == 0 || e.Column.Index == 1)
            {
                e.SortResult = int.Parse(e.CellValue1.ToString()).CompareTo(int.Parse(e.CellValue2.ToString()));
                e.Handled = true;
            }
            else if (e.Column.Index > 2 && e.Column.Index < 6)
            {
                // Displacement columns compare as doubles parsed from the displayed text. Node
                // Name is not handled and keeps the grid's default text comparison.
                e.SortResult = double.Parse(e.CellValue1.ToString()).CompareTo(double.Parse(e.CellValue2.ToString()));
                e.Handled = true;
            }
        }
        #endregion EVENT_HANDLING
        // ===========================================================

        #region COLLECT_DATA

        #endregion COLLECT_DATA
        // ===========================================================

        #region UTILITIES

        #endregion UTILITIES
        // ===========================================================

        #region WINDOWS FORM DESIGNER GENERATED CODE

        private void cmbAFC_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Choosing another case reloads its step count and moves the step back to that case's
            // last step.
            SelectAnalysisCase(this.cmbAFC.Text);
        }

        protected override void Dispose(bool disposing)
        {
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Dgv1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblLS = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.nudLS = new System.Windows.Forms.NumericUpDown();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnTable = new System.Windows.Forms.Button();
            this.lblLoadCase = new System.Windows.Forms.Label();
            this.lblAC = new System.Windows.Forms.Label();
            this.cmbAFC = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLS)).BeginInit();
            this.SuspendLayout();
            // 
            // Dgv1
            // 
            this.Dgv1.AllowUserToAddRows = false;
            this.Dgv1.AllowUserToDeleteRows = false;
            this.Dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.Dgv1.Location = new System.Drawing.Point(0, 67);
            this.Dgv1.MultiSelect = false;
            this.Dgv1.Name = "Dgv1";
            this.Dgv1.RowHeadersVisible = false;
            this.Dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.Dgv1.Size = new System.Drawing.Size(698, 380);
            this.Dgv1.TabIndex = 5;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Column4";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Column5";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Column6";
            this.Column6.Name = "Column6";
            // 
            // lblLS
            // 
            this.lblLS.AutoSize = true;
            this.lblLS.Location = new System.Drawing.Point(14, 41);
            this.lblLS.Name = "lblLS";
            this.lblLS.Size = new System.Drawing.Size(47, 13);
            this.lblLS.TabIndex = 6;
            this.lblLS.Text = "LS (100)";
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(181, 36);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(98, 23);
            this.btnPrev.TabIndex = 7;
            this.btnPrev.Text = "Previous Step";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(293, 36);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(84, 23);
            this.btnNext.TabIndex = 8;
            this.btnNext.Text = "Next Step";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // nudLS
            // 
            this.nudLS.Location = new System.Drawing.Point(82, 37);
            this.nudLS.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudLS.Name = "nudLS";
            this.nudLS.Size = new System.Drawing.Size(87, 20);
            this.nudLS.TabIndex = 9;
            this.nudLS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudLS.ValueChanged += new System.EventHandler(this.nudLS_ValueChanged);
            // 
            // cmbUnit
            // 
            this.cmbUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Location = new System.Drawing.Point(617, 38);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(70, 21);
            this.cmbUnit.TabIndex = 14;
            this.cmbUnit.SelectedIndexChanged += new System.EventHandler(this.cmbUnit_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(570, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Unit";
            // 
            // btnTable
            // 
            this.btnTable.Location = new System.Drawing.Point(392, 36);
            this.btnTable.Name = "btnTable";
            this.btnTable.Size = new System.Drawing.Size(72, 23);
            this.btnTable.TabIndex = 16;
            this.btnTable.Text = "to File";
            this.btnTable.UseVisualStyleBackColor = true;
            this.btnTable.Click += new System.EventHandler(this.btnTable_Click);
            // 
            // lblLoadCase
            // 
            this.lblLoadCase.AutoSize = true;
            this.lblLoadCase.Location = new System.Drawing.Point(12, 11);
            this.lblLoadCase.Name = "lblLoadCase";
            this.lblLoadCase.Size = new System.Drawing.Size(58, 13);
            this.lblLoadCase.TabIndex = 17;
            this.lblLoadCase.Text = "Load Case";
            // 
            // lblAC
            // 
            this.lblAC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAC.AutoSize = true;
            this.lblAC.Location = new System.Drawing.Point(357, 11);
            this.lblAC.Name = "lblAC";
            this.lblAC.Size = new System.Drawing.Size(72, 13);
            this.lblAC.TabIndex = 18;
            this.lblAC.Text = "Analysis Case";
            // 
            // cmbAFC
            // 
            this.cmbAFC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAFC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAFC.FormattingEnabled = true;
            this.cmbAFC.Location = new System.Drawing.Point(445, 7);
            this.cmbAFC.MaxDropDownItems = 37;
            this.cmbAFC.Name = "cmbAFC";
            this.cmbAFC.Size = new System.Drawing.Size(242, 21);
            this.cmbAFC.TabIndex = 19;
            this.cmbAFC.SelectedIndexChanged += new System.EventHandler(this.cmbAFC_SelectedIndexChanged);
            // 
            // GrdRptNodalDisplacement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 450);
            this.Controls.Add(this.cmbAFC);
            this.Controls.Add(this.lblAC);
            this.Controls.Add(this.lblLoadCase);
            this.Controls.Add(this.btnTable);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbUnit);
            this.Controls.Add(this.nudLS);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.lblLS);
            this.Controls.Add(this.Dgv1);
            this.Name = "GrdRptNodalDisplacement";
            this.Text = "Nodal Displacements Report";
            this.Load += new System.EventHandler(this.GrdRptNodalDisplacement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
