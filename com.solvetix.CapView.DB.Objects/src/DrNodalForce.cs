/*
 * Turns per-node force and moment sums into NodalForce records, stores them as rows of the
 * NodalForce table, and draws each one as an arrow at its node. Table reads and writes go through
 * DrRecord in DbColumnNames order, with each vector taking three columns. Drawing looks the node
 * up by name through DbNode on every call, so a record whose node is missing is neither drawn nor
 * hit by the mouse. Draw and IsInsideProximity share GetArrow, which puts the arrow head on the
 * projected node.
 */
using System;
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A NodalForce record of the NodalForce table.
    /// </summary>
    public class DrNodalForce : NodalForce, IDrHasName, IDraw
    {
        public static string[] DbColumnNames = { "Name", "EntityId", "Node", "ForceX", "ForceY", "ForceZ", "MomentX", "MomentY", "MomentZ" };

        public DrNodalForce() : base() { }
        public DrNodalForce(NodalForce o) : base(o) { }
        public DrNodalForce(string name) : base(name) { }
        public DrNodalForce(DataRow dr) { SetFrom(dr); }
        public DrNodalForce(string[] strs) { SetFrom(strs); }

        /// <summary>
        /// One force record a node, named after the node, from node names to Double6D force and
        /// moment sums.
        /// </summary>
        public static System.Collections.ArrayList Convert(System.Collections.SortedList nodalForces)
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            // SortedList enumerates its keys in sorted order, so the records come out ordered by
            // node name; a value that is not a Double6D throws InvalidCastException.
            foreach (string nodeName in nodalForces.Keys)
            {
                Double6D f = (Double6D)nodalForces[nodeName];
                DrNodalForce nf = new DrNodalForce(nodeName);
                nf.Node = nodeName;
                // The first three components of the sum are the force, the last three the moment.
                nf.Force = f.GetFirst3();
                nf.Moment = f.GetLast3();
                list.Add(nf);
            }
            return list;
        }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            // Id is stored in the EntityId column; Force and Moment each fill three columns, X, Y
            // then Z.
            Id = r.Long();
            Node = r.Str();
            Force = r.D3();
            Moment = r.D3();
        }
        public void SetFrom(DataRow dr)
        {
            SetFrom(DrRecord.ToStrings(dr, DbColumnNames));
        }
        public void ConvertTo(DataRow dr)
        {
            DrRecord.ToRow(dr, DbColumnNames, ConvertToStrings());
        }
        public string[] ConvertToStrings()
        {
            return new DrRecord.Writer()
                .Add(Name)
                .Add(Id)
                .Add(Node)
                .Add(Force)
                .Add(Moment)
                .ToArray();
        }
        public string GetTableName()
        {
            return "NodalForce";
        }
        public string GetInsertStmt()
        {
            return DrRecord.GetInsertStmt(GetTableName(), DbColumnNames, ConvertToStrings());
        }
        public string GetUpdateStmt()
        {
            return DrRecord.GetUpdateStmt(GetTableName(), DbColumnNames, ConvertToStrings());
        }
        /// <summary>
        /// Equal when the rows of the two records are.
        /// </summary>
        public new bool EqualForObjectsInTableOnly(HasName hn)
        {
            return DrRecord.EqualRows(this, hn);
        }
        #endregion

        /// <summary>
        /// Length in pixels of the arrow of a nodal load.
        /// </summary>
        public static int LOADDIM = 20;

        #region Drawing
        public void Draw(ScreenEntity se, Image image, Graphics g)
        {
            Draw(se, image, g, DbScreen.DefaultColor);
        }
        public void Draw(ScreenEntity se, Image image, Graphics g, Color color)
        {
            Draw(se, image, g, color, 1);
        }
        public void DrawHighlighted(ScreenEntity se, Image image, Graphics g, Color color)
        {
            Draw(se, image, g, color, 2);
        }
        private void Draw(ScreenEntity se, Image image, Graphics g, Color color, int thickness)
        {
            Draw(se, image, g, color, thickness, 1, 1);
        }
        /// <summary>
        /// An arrow pointing at the node along the force, LOADDIM pixels times forceScale long, or
        /// along the moment when there is no force, times momentScale.
        /// </summary>
        public void Draw(ScreenEntity se, Image image, Graphics g, Color color, int thickness, double forceScale, double momentScale)
        {
            if (!IsShownOnScreen(se, 0, image.Width, 0, image.Height)) return;
            Point p0, p1;
            // The length follows the vector the arrow shows: with forceScale 1.5, a nonzero force
            // gives Math.Round(20 * 1.5) = 30 pixels; with a zero force, momentScale is used
            // instead.
            if (!GetArrow(out p0, out p1, (int)Math.Round(LOADDIM * (Force.EqualsZero() ? momentScale : forceScale)))) return;
            Pen pen = new Pen(color, thickness);
            // The 3 by 3 cap goes at the end of the line, which is the node, so the arrow points
            // at the node along the force.
            pen.CustomEndCap = new System.Drawing.Drawing2D.AdjustableArrowCap(3, 3);
            g.DrawLine(pen, p0, p1);
        }
        private bool GetArrow(out Point tail, out Point head)
        {
            return GetArrow(out tail, out head, LOADDIM);
        }
        private bool GetArrow(out Point tail, out Point head, int length)
        {
            tail = head = Point.Empty;
            DrNode n = DbNode.GetNode(Node);
            if (n == null) return false;
            Double3D loc = n.GetLocation3DAmplified();
            // A zero force falls back to the moment, matching the scale chosen in Draw.
            Double3D dir = Force.EqualsZero() ? Moment : Force;
            head = DbScreen.Get2DPoint(loc);
            // With both vectors zero, the arrow collapses to the node point and still counts as
            // found.
            if (dir.EqualsZero())
            {
                tail = head;
                return true;
            }
            // Projecting the node plus a unit step along dir gives the on-screen direction; d is
            // that direction passed through GetNewPointWithGivenLength with length, and the tail
            // is set back from the head by d, on the side opposite dir.
            Point p = DbScreen.Get2DPoint(loc + dir.Normalized());
            Point d = DbScreen.GetNewPointWithGivenLength(new Point(p.X - head.X, p.Y - head.Y), length);
            tail = new Point(head.X - d.X, head.Y - d.Y);
            return true;
        }
        public bool IsShownOnScreen(ScreenEntity se, int x0, int x1, int y0, int y1)
        {
            DrNode n = DbNode.GetNode(Node);
            return Visible && n != null && n.IsInsideDrawArea(se, x0, x1, y0, y1);
        }
        public bool IsFullyShownOnScreen(ScreenEntity se, int x0, int x1, int y0, int y1)
        {
            // The arrow is judged by its node alone, so being shown and being fully shown are the
            // same test.
            return IsShownOnScreen(se, x0, x1, y0, y1);
        }
        public bool IsInsideProximity(ScreenEntity se, Point mouse, int x0, int x1, int y0, int y1)
        {
            Point p0, p1;
            // The hit test uses the arrow at plain LOADDIM length, whatever scales were last
            // passed to Draw.
            if (!IsShownOnScreen(se, x0, x1, y0, y1) || !GetArrow(out p0, out p1)) return false;
            // The inherited distance field keeps the result; a negative value means the mouse is
            // not within MemberAperture of the arrow.
            distance = com.solvetix.UtilG.DrawUtil.ProximityDistance(p0, p1, mouse, DbScreen.MemberAperture);
            return distance >= 0;
        }
        #endregion
    }
}
