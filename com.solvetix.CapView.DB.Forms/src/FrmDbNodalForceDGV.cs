/*
 * Shows one nodal force in a two-column grid in current units and writes edits back. SetAfter
 * rebuilds the rows from the object. Replace parses them by fixed row index into the object and
 * stores the record with an undo entry. Undo restores the record and rebuilds the grid from a
 * fresh fetch.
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
    /// Property grid of a nodal force: the node (row 0), the forces (rows 1 to 3) and moments
    /// (rows 4 to 6). Replace stores the edit, Undo takes it back; the header opens the nodal
    /// force dialog, the node row the node dialog.
    /// </summary>
    public class FrmDbNodalForceDGV : FrmDbDGV
    {
        /// <summary>
        /// The click handler is attached before SetAfter fills the grid, and the size is set once
        /// the rows exist.
        /// </summary>
        public FrmDbNodalForceDGV(Form parent, HasName hN) : base(parent, hN)
        {
            Text = "Nodal Force Properties";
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
            // The unit system is read again on every rebuild. Unit0 also converts edits back, so
            // display and write-back use the same units.
            Unit0 = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
            HName0 = hN;
            Dgv1.Rows.Clear();
            Dgv1.ColumnCount = 2;
            SetColumn(Dgv1.Columns[0], "Nodal Force");
            DrNodalForce nf = hN as DrNodalForce;
            // An object that is not a DrNodalForce leaves a grid with no rows, and btn1_Click then
            // returns at once.
            if (nf == null)
                return;
            SetColumn(Dgv1.Columns[1], nf.Name);
            string f = " (" + Unit0.GetForceUnit() + ")";
            string m = " (" + Unit0.GetMomentUnit() + ")";
            // The row order is what btn1_Click relies on: row 0 is the node, rows 1 to 3 are force
            // X, Y and Z, and rows 4 to 6 are moment X, Y and Z.
            AddNewStringRow("Node", nf.Node, Dgv1);
            AddNewStringRow("X Force" + f, ToDisplayString(Unit0.FromDbForce(nf.Force.X)), Dgv1);
            AddNewStringRow("Y Force" + f, ToDisplayString(Unit0.FromDbForce(nf.Force.Y)), Dgv1);
            AddNewStringRow("Z Force" + f, ToDisplayString(Unit0.FromDbForce(nf.Force.Z)), Dgv1);
            AddNewStringRow("X Moment" + m, ToDisplayString(Unit0.FromDbMoment(nf.Moment.X)), Dgv1);
            AddNewStringRow("Y Moment" + m, ToDisplayString(Unit0.FromDbMoment(nf.Moment.Y)), Dgv1);
            AddNewStringRow("Z Moment" + m, ToDisplayString(Unit0.FromDbMoment(nf.Moment.Z)), Dgv1);
        }

        protected override void OpenDialogue(DataGridViewCellEventArgs e)
        {
            DrNodalForce nf = HName0 as DrNodalForce;
            if (nf == null || e.ColumnIndex != 0)
                return;
            if (e.RowIndex == -1)
            {
                FrmDbNodalForce c = new FrmDbNodalForce(nf.Name);
                c.ShowAt(FrmParent);
                DialogueList.Add(c);
            }
            else if (e.RowIndex == 0)
                DisplayFrmDbNode(nf.Node);
        }

        private double Cell(int row)
        {
            // Reads the value column of a row as a double. Non-numeric text makes double.Parse
            // throw FormatException, which btn1_Click catches.
            return double.Parse(Dgv1.Rows[row].Cells[1].Value.ToString());
        }

        protected override void btn1_Click(object sender, EventArgs e)
        {
            DrNodalForce nf = HName0 as DrNodalForce;
            if (nf == null)
                return;
            if (DbScreen.RemoveResultsInquiry1.Process(FrmParent) < 0)
            {
                MessageBox.Show("The operation has been cancelled. No data replacement occur. ");
                return;
            }
            // The copy taken before parsing is restored on a failed parse, compared by EqualD, and
            // kept as the undo entry.
            DrNodalForce nf0 = new DrNodalForce(nf);
            try
            {
                nf.Node = (string)Dgv1.Rows[0].Cells[1].Value;
                // Cell values are in display units and are converted back to stored units. For
                // example, Cell(4) reads row 4, the X moment, and passes it through ToDbMoment.
                nf.Force.X = Unit0.ToDbForce(Cell(1));
                nf.Force.Y = Unit0.ToDbForce(Cell(2));
                nf.Force.Z = Unit0.ToDbForce(Cell(3));
                nf.Moment.X = Unit0.ToDbMoment(Cell(4));
                nf.Moment.Y = Unit0.ToDbMoment(Cell(5));
                nf.Moment.Z = Unit0.ToDbMoment(Cell(6));
            }
            catch (FormatException ex)
            {
                nf.Set(nf0);
                MessageBox.Show(ex.Message, "Bad Data");
                return;
            }
            if (!nf0.EqualD(nf) && Update("this Nodal Force object"))
            {
                // The undo entry is recorded only when Replace succeeds; the redraw happens either
                // way.
                if (DbScreen.NodalForce.Replace(nf))
                    Undo1.SingleReplaceAction(nf0);
                DbScreen.ReDraw();
            }
        }

        protected override void btnUndo_Click(object sender, EventArgs e)
        {
            // The grid is rebuilt only when the undo applies and the record can be fetched again
            // by name. SetAfter then shows the fetched NodalForce.
            if (Undo1.Apply(true) && DbScreen.NodalForce.Get(HName0.Name))
            {
                SetAfter(DbScreen.NodalForce.NodalForce);
                DbScreen.ReDraw();
            }
        }
    }
}
