/*
 * Shows the distance between two nodes picked on screen, as a read-only two-column grid. It
 * refreshes on every pick and while the rubber band moves. SetRows rebuilds the grid from the two
 * nodes; both SetTwoNodesLabels and DrawRubberBandLine call it, so the grid follows the pointer
 * before the second pick. LocalUnit converts every length and supplies the unit label. SetAfter
 * reloads it from the saved unit setting. A first Esc only drops a half-made pick, and a second
 * Esc lets the form close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Distance between two nodes picked on screen: the nodes, the X, Y and Z differences (node 2
    /// minus node 1) and the distance.
    /// </summary>
    public class FrmNodesDistanceDGV : FrmDrawNodeToNodeDGV, IDrawNodeToNode
    {
        /// <summary>
        /// GetDialogueID returns this value to identify the dialog.
        /// </summary>
        public static int DialogueID = 5;

        public override int GetDialogueID()
        {
            return DialogueID;
        }

        /// <summary>
        /// Fills the grid straight away, so both nodes show "To be Selected" before anything is
        /// picked.
        /// </summary>
        public FrmNodesDistanceDGV(Form refresh) : base(refresh)
        {
            Text = "Distance between Two Nodes";
            Dgv1.ReadOnly = true;
            SetTwoNodesLabels();
            AutoSize = false;
            Size = new Size(GetWidth(), GetHeight());
        }

        /// <summary>
        /// Shows the form again in the unit system in use.
        /// </summary>
        public void SetAfter()
        {
            // Rebuilds the unit from the stored setting so that the rows and the rubber band label
            // use the unit now in force.
            LocalUnit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
            SetTwoNodesLabels();
            Reshow();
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

        /// <summary>
        /// A first Esc while a node is picked only clears the pick.
        /// </summary>
        public override bool HandleEscKeyPressedToCloseFormNow()
        {
            // Returning false keeps the form open and only clears the partly picked pair; with no
            // first node, true lets Esc close the form.
            if (IsFirstNodeSet())
            {
                ClearRubberBandData();
                return false;
            }
            return true;
        }

        protected override void SetTwoNodesLabels()
        {
            SetRows(GetNode1(), GetNode2());
        }

        /// <summary>
        /// While the pointer moves, n2 is the node under the pointer. The rows update on each call,
        /// but the line and its distance label are drawn only when both nodes exist.
        /// </summary>
        protected override void DrawRubberBandLine(DrNode n1, DrNode n2)
        {
            SetRows(n1, n2);
            if (n1 != null && n2 != null)
                DrawRubberBandLine(n1, n2, LocalUnit.FromDbLengthToDisplayString(n2.PointT.GetDistanceTo(n1.PointT)));
        }

        private void SetRows(DrNode n1, DrNode n2)
        {
            // The grid may not exist yet when this is called, so nothing is done until it does.
            if (Dgv1 == null)
                return;
            string l = " (" + LocalUnit.GetLengthUnit() + ")";
            // The rows and both columns are rebuilt on every call, so no row is left over from an
            // earlier pick.
            Dgv1.Rows.Clear();
            Dgv1.ColumnCount = 2;
            SetColumn(Dgv1.Columns[0], "Item");
            SetColumn(Dgv1.Columns[1], "Value");
            AddNewStringRow("Node 1", n1 == null ? "To be Selected" : n1.Name, Dgv1);
            AddNewStringRow("Node 2", n2 == null ? "To be Selected" : n2.Name, Dgv1);
            // The differences are node 2 minus node 1 in database units, converted only for
            // display. For example, n1 at (1, 2, 0) and n2 at (4, 6, 0) give dX 3, dY 4 and dZ 0;
            // with either node missing, all four length cells are blank.
            Double3D d = (n1 == null || n2 == null) ? null : n2.PointT - n1.PointT;
            AddNewStringRow("dX" + l, d == null ? "" : LocalUnit.FromDbLengthToDisplayString(d.X), Dgv1);
            AddNewStringRow("dY" + l, d == null ? "" : LocalUnit.FromDbLengthToDisplayString(d.Y), Dgv1);
            AddNewStringRow("dZ" + l, d == null ? "" : LocalUnit.FromDbLengthToDisplayString(d.Z), Dgv1);
            AddNewStringRow("Distance" + l, d == null ? "" : LocalUnit.FromDbLengthToDisplayString(d.Magnitude()), Dgv1);
        }
    }
}
