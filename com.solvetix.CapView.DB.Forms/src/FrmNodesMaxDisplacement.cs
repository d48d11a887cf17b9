/*
 * Lists, for each node, the load step at which its translation is largest in the current load
 * case. The nodes are the selected ones, or all of them when none is selected. Compute runs once
 * when the form is built and again from RefreshData when the unit or load case has changed, or
 * when a refresh is forced. For each node it reads the X, Y and Z displacement histories into
 * arrays that are reused for every node. It picks the step with the largest vector length and
 * writes one tab-separated line for it.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Results.Forms;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Largest translation of the selected nodes (all nodes when none is selected) over the load
    /// steps of the load case: one line a node with the step and the X, Y, Z and total offsets.
    /// </summary>
    public class FrmNodesMaxDisplacement : FrmResultsBase
    {
        private TextBox txtReport;

        /// <summary>
        /// The report is filled when the form is built, so the form never opens empty.
        /// </summary>
        public FrmNodesMaxDisplacement(Form parent) : base(parent)
        {
            InitializeComponent();
            Compute();
        }

        public override void RefreshData(bool always)
        {
            // The non-short-circuit | makes both calls run, so the unit is renewed even when the
            // load case has also changed.
            bool changed = RenewUnit() | IsLoadCaseChanged();
            if (IsLoadCaseChanged())
            {
                RenewLoadCaseName();
                NeedToReprocess();
            }
            if (always || changed)
                Compute();
        }

        private void Compute()
        {
            txtReport.Clear();
            // With no load steps, the form shows only a message and no table.
            if (MaxLoadStep <= 0)
            {
                txtReport.Text = "No analysis data for Load Case " + CurrentLoadCaseName + ".";
                return;
            }
            IList nodes = DbScreen.Node.GetSelectedList();
            // An empty selection means every node is reported.
            if (nodes.Count == 0)
                nodes = DbScreen.Node.GetList().GetValueList();
            int n = MaxLoadStep;
            float[] x = new float[n];
            float[][] d = { new float[n], new float[n], new float[n] };
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Load Case " + CurrentLoadCaseName + " (" + Unit.GetLengthUnit() + ")");
            sb.AppendLine("Node\tStep\tdX\tdY\tdZ\tTotal");
            foreach (DrNode node in nodes)
            {
                int number = DbScreen.Node.GetNodeNumber(node.Name);
                for (int dir = 0; dir < 3; dir++)
                {
                    // The three arrays are shared by all nodes, so they are zeroed first;
                    // otherwise values from the previous node could remain in any step the call
                    // does not write.
                    Array.Clear(d[dir], 0, n);
                    // Directions are passed as 1 to 3, matching d[0..2] for X, Y and Z.
                    ToSeaStar.GetNodeDisp(x, d[dir], number, dir + 1, 1, n);
                }
                int best = 0;
                // The starting value is -1 because every length is at least 0, so the first step
                // always becomes the starting best. Only a strictly larger value replaces it, so a
                // tie keeps the earlier step: totals 0.2, 0.5, 0.5 give best = 1.
                double max = -1;
                for (int i = 0; i < n; i++)
                {
                    double t = Math.Sqrt(d[0][i] * d[0][i] + d[1][i] * d[1][i] + d[2][i] * d[2][i]);
                    if (t > max)
                    {
                        max = t;
                        best = i;
                    }
                }
                // The step is printed counting from 1, so best = 1 appears as step 2. The
                // components are those at that same step.
                sb.AppendLine(node.Name + "\t" + (best + 1) + "\t" + Unit.FromDbLengthToDisplayString(d[0][best]) + "\t"
                    + Unit.FromDbLengthToDisplayString(d[1][best]) + "\t" + Unit.FromDbLengthToDisplayString(d[2][best]) + "\t"
                    + Unit.FromDbLengthToDisplayString(max));
            }
            txtReport.Text = sb.ToString();
        }

        private void InitializeComponent()
        {
            this.txtReport = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtReport
            // 
            this.txtReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtReport.Multiline = true;
            this.txtReport.Name = "txtReport";
            this.txtReport.ReadOnly = true;
            this.txtReport.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtReport.WordWrap = false;
            // 
            // FrmNodesMaxDisplacement
            // 
            this.ClientSize = new System.Drawing.Size(440, 300);
            this.Controls.Add(this.txtReport);
            this.Name = "FrmNodesMaxDisplacement";
            this.Text = "Nodes Maximum Displacement";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
