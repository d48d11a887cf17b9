/*
 * Edits truss groups. The behavior is an index into GroupTruss.BuckNames. The points are written
 * as one line of pairs that is parsed back into the group's D2FList.
 */
using System.Collections;
using System.Text;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Truss group table form: the buckling behavior (GroupTruss.BuckNames) and the list of
    /// point pairs.
    /// </summary>
    public class FrmDbGroupTruss : FrmDbFields
    {
        public FrmDbGroupTruss() : this(null)
        {
        }

        public FrmDbGroupTruss(string name)
        {
            Text = "Truss Group";
            DB = new DbGroupTruss(name);
            Open(name);
        }

        protected override void AddFields()
        {
            StringBuilder names = new StringBuilder();
            // The label lists each index with its name: with names A and B it would read Behavior
            // (0 A, 1 B).
            for (int i = 0; i < GroupTruss.BuckNames.Length; i++)
                names.Append((i == 0 ? "" : ", ") + i + " " + GroupTruss.BuckNames[i]);
            Fields.AddInt<GroupTruss>("Behavior (" + names + ")", g => g.KBUCK, (g, v) => g.KBUCK = v);
            Fields.Add<GroupTruss>("Points (x y; x y; ...)", g => ToText(g.D2FList), (g, v) => ToList(v, g.D2FList));
        }

        private static string ToText(ArrayList points)
        {
            StringBuilder sb = new StringBuilder();
            // Points are separated by a semicolon and X from Y by a space, the form ToList reads
            // back.
            foreach (Double2D d in points)
                sb.Append((sb.Length == 0 ? "" : "; ") + ObjectUtil.ToDisplayString(d.X) + " " + ObjectUtil.ToDisplayString(d.Y));
            return sb.ToString();
        }

        private static void ToList(string text, ArrayList points)
        {
            // Pairs are read into a new list first, so a bad pair throws before D2FList is touched
            // and the old points stay.
            ArrayList read = new ArrayList();
            foreach (string pair in StringUtil.SplitToArray(text, ';'))
            {
                string[] s = StringUtil.SplitBlankAndComma(pair);
                // A pair with one value or with three throws FormatException, and double.Parse
                // throws on a value it cannot read.
                if (s.Length != 2)
                    throw new System.FormatException("Give two values a point.");
                read.Add(new Double2D(double.Parse(s[0]), double.Parse(s[1])));
            }
            points.Clear();
            points.AddRange(read);
        }
    }
}
