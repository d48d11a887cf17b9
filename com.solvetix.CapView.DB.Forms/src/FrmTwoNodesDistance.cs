/*
 * Works out how far apart two chosen nodes are before and after the displacements of one load
 * step, and the change between the two. The three lengths are written in the display length unit
 * into a read-only text box. The constructor fills both node lists with the same names. Compute
 * runs from the Compute button, and RefreshData runs it again after a unit or load case change
 * once a result is on show. GetDisplacedPoint adds the X, Y and Z displacements read through
 * ToSeaStar.GetNodeDisp to the node's PointT.
 */
using System;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Results.Forms;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Relative displacement of two nodes at the load step shown: their distance before and after
    /// the displacements of the analysis, and its change.
    /// </summary>
    public class FrmTwoNodesDistance : FrmResultsBase
    {
        private ComboBox cmbNode1;
        private ComboBox cmbNode2;
        private TextBox txtResult;
        private Button btnCompute;

        public FrmTwoNodesDistance(Form parent) : base(parent)
        {
            InitializeComponent();
            // Both combo boxes get the same names array, so they offer the same nodes in the same
            // order.
            object[] names = StringUtil.ToObjectArrayInList(DbScreen.Node.GetNameList());
            cmbNode1.Items.AddRange(names);
            cmbNode2.Items.AddRange(names);
        }

        public override void RefreshData(bool always)
        {
            // The single | evaluates both sides, so IsLoadCaseChanged is called even when
            // RenewUnit has already returned true.
            bool changed = RenewUnit() | IsLoadCaseChanged();
            if (IsLoadCaseChanged())
            {
                RenewLoadCaseName();
                NeedToReprocess();
            }
            // Recomputes only when a result is already shown, so a refresh before the first
            // Compute never brings up the Select two nodes message.
            if ((always || changed) && txtResult.TextLength > 0)
                Compute();
        }

        /// <summary>
        /// Position of node name displaced by the results of load step sn.
        /// </summary>
        public static Double3D GetDisplacedPoint(DrNode node, int sn)
        {
            Double3D p = new Double3D(node.PointT);
            int number = DbScreen.Node.GetNodeNumber(node.Name);
            // One-element arrays receive the value from GetNodeDisp; only y[0] is read back.
            float[] x = new float[1];
            float[] y = new float[1];
            // Directions 1, 2 and 3 are added to X, Y and Z, and the step sn is passed as both
            // step arguments of the call.
            for (int dir = 1; dir <= 3; dir++)
            {
                // Reset before each direction so that a value left from the previous direction
                // cannot be added a second time.
                y[0] = 0;
                ToSeaStar.GetNodeDisp(x, y, number, dir, sn, sn);
                if (dir == 1) p.X += y[0];
                else if (dir == 2) p.Y += y[0];
                else p.Z += y[0];
            }
            return p;
        }

        private void Compute()
        {
            txtResult.Clear();
            DrNode n1 = DbNode.GetNode(cmbNode1.Text);
            DrNode n2 = DbNode.GetNode(cmbNode2.Text);
            if (n1 == null || n2 == null)
            {
                MessageBox.Show("Select two nodes.", "Data Error");
                return;
            }
            if (!IsDataGood())
                return;
            // A CurrentLoadStep of zero or less falls back to MaxLoadStep: with CurrentLoadStep 0
            // and MaxLoadStep 12, sn is 12.
            int sn = DbScreen.CurrentLoadStep > 0 ? DbScreen.CurrentLoadStep : MaxLoadStep;
            double d0 = n1.PointT.GetDistanceTo(n2.PointT);
            double d1 = GetDisplacedPoint(n1, sn).GetDistanceTo(GetDisplacedPoint(n2, sn));
            string l = " " + Unit.GetLengthUnit();
            // Change is displaced minus original distance, so 10.0 before and 9.5 after reports
            // -0.5, and a negative change means the nodes moved closer.
            txtResult.Text = "Load Case " + CurrentLoadCaseName + ", load step " + sn + Environment.NewLine
                + "Original distance: " + Unit.FromDbLengthToDisplayString(d0) + l + Environment.NewLine
                + "Displaced distance: " + Unit.FromDbLengthToDisplayString(d1) + l + Environment.NewLine
                + "Change: " + Unit.FromDbLengthToDisplayString(d1 - d0) + l;
        }

        private void InitializeComponent()
        {
            this.cmbNode1 = new System.Windows.Forms.ComboBox();
            this.cmbNode2 = new System.Windows.Forms.ComboBox();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.btnCompute = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmbNode1
            // 
            this.cmbNode1.Location = new System.Drawing.Point(8, 8);
            this.cmbNode1.Name = "cmbNode1";
            this.cmbNode1.Size = new System.Drawing.Size(110, 21);
            this.cmbNode1.TabIndex = 0;
            // 
            // cmbNode2
            // 
            this.cmbNode2.Location = new System.Drawing.Point(124, 8);
            this.cmbNode2.Name = "cmbNode2";
            this.cmbNode2.Size = new System.Drawing.Size(110, 21);
            this.cmbNode2.TabIndex = 1;
            // 
            // btnCompute
            // 
            this.btnCompute.Location = new System.Drawing.Point(240, 6);
            this.btnCompute.Name = "btnCompute";
            this.btnCompute.Size = new System.Drawing.Size(75, 25);
            this.btnCompute.TabIndex = 2;
            this.btnCompute.Text = "&Compute";
            this.btnCompute.Click += delegate { Compute(); };
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(8, 38);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ReadOnly = true;
            this.txtResult.Size = new System.Drawing.Size(307, 80);
            this.txtResult.TabIndex = 3;
            // 
            // FrmTwoNodesDistance
            // 
            this.ClientSize = new System.Drawing.Size(323, 126);
            this.Controls.Add(this.cmbNode1);
            this.Controls.Add(this.cmbNode2);
            this.Controls.Add(this.btnCompute);
            this.Controls.Add(this.txtResult);
            this.Name = "FrmTwoNodesDistance";
            this.Text = "Relative Displacement of Two Nodes";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
