namespace com.solvetix.CapView.Util
{
    using System.Collections;

    /// <summary>
    /// Multiplies the transposed mode shapes by the nodal masses: for each mode and degree of
    /// freedom (X, Y, Z, Rx, Ry, Rz) the sum of shape times mass over the node-dof keys of that
    /// degree of freedom both files hold. Shown as one table row per mode.
    /// </summary>
    public class FrmToolModeShapesXMass : FrmToolModeShapesXFile
    {
        private static readonly string[] DofNames = { "X", "Y", "Z", "Rx", "Ry", "Rz" };

        public FrmToolModeShapesXMass() : base("FrmToolModeShapesXMass", "Mode Shapes(T) x Mass",
            "Mode Shape File (Results>Response Spectrum Analysis>Mode Shapes to Text File)",
            "Mass File (Results>Summary Report>Mass>SeaStar(DYN2))", "mass",
            "//Mode Shapes(T) x Mass: a row for each mode, a column for each DOF", "Mode Shapes File", "Mass File")
        {
        }

        protected override double[,] Multiply(SortedList modeShapes, SortedList secondData)
        {
            return PHITxMASS(modeShapes, secondData);
        }

        protected override string ColumnName(int j)
        {
            return DofNames[j];
        }

        /// <summary>
        /// result[i, d] is the sum over the keys "node-dof" of degree of freedom d + 1 held in both
        /// lists of phi[i] times the first mass value; the mode count comes from the first row of
        /// the mode shapes. For example, keys "1-1" with [1, 2] and [10] and "2-1" with [0.5, 0]
        /// and [4] give X sums 12 and 20.
        /// </summary>
        public static double[,] PHITxMASS(SortedList modeShapes, SortedList massVector)
        {
            int n = ((double[])modeShapes.GetByIndex(0)).Length;
            double[,] product = new double[n, DofNames.Length];
            foreach (string key in massVector.GetKeyList())
            {
                double[] mass = (double[])massVector[key];
                double[] phi = (double[])modeShapes[key];
                int dash = key.LastIndexOf("-");
                int dof;
                if ((mass == null) || (mass.Length == 0) || (phi == null) || (dash < 0)
                    || !int.TryParse(key.Substring(dash + 1), out dof) || (dof < 1) || (dof > DofNames.Length))
                {
                    continue;
                }
                for (int i = 0; i < n && i < phi.Length; i++)
                {
                    product[i, dof - 1] += phi[i] * mass[0];
                }
            }
            return product;
        }
    }
}
