/*
 * Builds a tab-separated text report of the node pairs picked on screen, one appended line for
 * each completed pair. SetTwoNodesLabels writes the header the first time the report is empty,
 * then one line for each pair. The unit is read once and renewed only by Clear, so every line in a
 * report uses the same unit as its header. Esc behaves as in the grid version: the first press
 * drops a half-made pick.
 */
using System;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Report of the distances between pairs of nodes picked on screen: one line a pair with the
    /// X, Y and Z differences (node 2 minus node 1) and the distance.
    /// </summary>
    public class FrmNodesDistanceReport : FrmDrawNodeToNode, IDrawNodeToNode
    {
        public static int DialogueID = 3;

        /// <summary>
        /// Read when the form is created and again only on Clear; a unit change in between does not
        /// change this report.
        /// </summary>
        private UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
        private TextBox txtReport;
        private Button btnClear;
        private Button btnClose;

        public override int GetDialogueID()
        {
            return DialogueID;
        }

        public FrmNodesDistanceReport(Form refresh) : base(refresh)
        {
            InitializeComponent();
        }

        protected override void OnResize(EventArgs e)
        {
            ActiveDialogOnResize();
            base.OnResize(e);
        }

        protected override void OnActivated(EventArgs e)
        {
            ActiveDialogActivated();
            base.OnActivated(e);
        }

        public override bool HandleEscKeyPressedToCloseFormNow()
        {
            // With a first node picked, Esc clears only the pick and keeps the form open.
            if (IsFirstNodeSet())
            {
                ClearRubberBandData();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each node picked after the first adds the line of the pair.
        /// </summary>
        protected override void SetTwoNodesLabels()
        {
            DrNode n1 = GetNode1();
            DrNode n2 = GetNode2();
            // Nothing is written until both nodes are picked.
            if (txtReport == null || n1 == null || n2 == null)
                return;
            // The header goes in only when the box is empty, so it appears once after creation or
            // after each Clear.
            if (txtReport.TextLength == 0)
                txtReport.AppendText("Node 1\tNode 2\tdX\tdY\tdZ\tDistance (" + Unit.GetLengthUnit() + ")" + Environment.NewLine);
            // Node 2 minus node 1; the four length columns use the unit named in the header.
            Double3D d = n2.PointT - n1.PointT;
            txtReport.AppendText(n1.Name + "\t" + n2.Name + "\t" + Unit.FromDbLengthToDisplayString(d.X) + "\t"
                + Unit.FromDbLengthToDisplayString(d.Y) + "\t" + Unit.FromDbLengthToDisplayString(d.Z) + "\t"
                + Unit.FromDbLengthToDisplayString(d.Magnitude()) + Environment.NewLine);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // The unit is renewed before the box is emptied, so the header of the next report
            // states the current unit.
            Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
            txtReport.Clear();
            ClearRubberBandData();
        }

        private void InitializeComponent()
        {
            this.txtReport = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtReport
            // 
            this.txtReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReport.Location = new System.Drawing.Point(8, 8);
            this.txtReport.Multiline = true;
            this.txtReport.Name = "txtReport";
            this.txtReport.ReadOnly = true;
            this.txtReport.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtReport.Size = new System.Drawing.Size(420, 220);
            this.txtReport.TabIndex = 0;
            this.txtReport.WordWrap = false;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(272, 236);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 25);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "C&lear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(353, 236);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += delegate { Close(); };
            // 
            // FrmNodesDistanceReport
            // 
            this.ClientSize = new System.Drawing.Size(436, 269);
            this.Controls.Add(this.txtReport);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmNodesDistanceReport";
            this.Text = "Distances between Nodes";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
