/*
 * Shows one node's X, Y and Z coordinates in a two-column grid in the current length unit and
 * writes edits back. SetAfter fills rows 0 to 2. Replace parses them into the node and stores it
 * with an undo entry. Undo restores the node and rebuilds the grid from the node table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Property grid of a node: its coordinates (rows 0 to 2). Replace stores the edit, Undo takes
    /// it back; the header opens the node dialog.
    /// </summary>
    public class FrmDbNodeDGV : FrmDbDGV
    {
        public FrmDbNodeDGV(Form parent, HasName hN) : base(parent, hN)
        {
            Text = "Node Properties";
            Dgv1.CellClick += new DataGridViewCellEventHandler(gdv1_CellClick);
            SetAfter(hN);
            AutoSize = false;
            Size = new Size(GetWidth(), GetHeight());
        }

        protected override void Dispose(bool disposing)
        {
            if (!CanExitNow())
                return;
            base.Dispose(disposing);
        }

        public void SetAfter(HasName hN)
        {
            // Unit0 is refreshed on each rebuild and reused when parsing edits, so display and
            // write-back share one unit.
            Unit0 = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
            HName0 = hN;
            Dgv1.Rows.Clear();
            Dgv1.ColumnCount = 2;
            SetColumn(Dgv1.Columns[0], "Node Name");
            DrNode n = hN as DrNode;
            if (n == null)
                return;
            SetColumn(Dgv1.Columns[1], n.Name);
            string l = " (" + Unit0.GetLengthUnit() + ")";
            // Rows 0, 1 and 2 hold X, Y and Z in that order, which btn1_Click relies on.
            AddNewStringRow("X" + l, Unit0.FromDbLengthToDisplayString(n.PointT.X), Dgv1);
            AddNewStringRow("Y" + l, Unit0.FromDbLengthToDisplayString(n.PointT.Y), Dgv1);
            AddNewStringRow("Z" + l, Unit0.FromDbLengthToDisplayString(n.PointT.Z), Dgv1);
        }

        protected override void OpenDialogue(DataGridViewCellEventArgs e)
        {
            // Only a click on the header of column 0 opens the node dialog; clicks on rows do
            // nothing here.
            if (HName0 != null && e.ColumnIndex == 0 && e.RowIndex == -1)
                DisplayFrmDbNode(HName0.Name);
        }

        protected override void btn1_Click(object sender, EventArgs e)
        {
            DrNode n = HName0 as DrNode;
            if (n == null)
                return;
            if (DbScreen.RemoveResultsInquiry1.Process(FrmParent) < 0)
            {
                MessageBox.Show("The operation has been cancelled. No data replacement occur. ");
                return;
            }
            // The snapshot restores the node on a parse failure, decides whether anything changed,
            // and becomes the undo entry.
            DrNode n0 = new DrNode(n);
            try
            {
                // ToDbLength takes the cell text and converts it from the display length unit to
                // the stored unit; bad text raises the FormatException caught below.
                n.PointT.X = Unit0.ToDbLength(Dgv1.Rows[0].Cells[1].Value.ToString());
                n.PointT.Y = Unit0.ToDbLength(Dgv1.Rows[1].Cells[1].Value.ToString());
                n.PointT.Z = Unit0.ToDbLength(Dgv1.Rows[2].Cells[1].Value.ToString());
            }
            catch (FormatException ex)
            {
                n.Set(n0);
                MessageBox.Show(ex.Message, "Bad Data");
                return;
            }
            if (!n0.EqualD(n) && Update("this Node object"))
            {
                if (DbScreen.Node.Replace(n))
                    Undo1.SingleReplaceAction(n0);
                DbScreen.ReDraw();
            }
        }

        protected override void btnUndo_Click(object sender, EventArgs e)
        {
            if (Undo1.Apply(true))
            {
                // After undo, the node is fetched again by name from DbNode rather than reused, so
                // the grid shows the restored record.
                SetAfter(DbNode.GetNode(HName0.Name));
                DbScreen.ReDraw();
            }
        }
    }
}
