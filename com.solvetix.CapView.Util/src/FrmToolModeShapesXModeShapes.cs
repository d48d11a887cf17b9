namespace com.solvetix.CapView.Util
{
    using System.Collections;

    /// <summary>
    /// Multiplies the transposed mode shapes of one file by the mode shapes of another: for each
    /// pair of modes the sum over the node-dof keys both files hold of shape times shape. Shown
    /// as one table row per mode of the first file and one column per mode of the second.
    /// </summary>
    public class FrmToolModeShapesXModeShapes : FrmToolModeShapesXFile
    {
        public FrmToolModeShapesXModeShapes() : base("FrmToolModeShapesXModeShapes", "Mode Shapes(T) x Mode Shapes",
            "First Mode Shape File (Results>Response Spectrum Analysis>Mode Shapes to Text File)",
            "Second Mode Shape File (Results>Response Spectrum Analysis>Mode Shapes to Text File)", "mode shape",
            "//Mode Shapes(T) x Mode Shapes: a row for each mode of the first file", "Mode Shapes File 1", "Mode Shapes File 2")
        {
        }

        protected override double[,] Multiply(SortedList modeShapes, SortedList secondData)
        {
            return PHITxPHI(modeShapes, secondData);
        }

        protected override string ColumnName(int j)
        {
            return "Mode" + (j + 1).ToString();
        }

        /// <summary>
        /// result[i, j] is the sum over the keys both lists hold of phi1[i] * phi2[j]; the mode
        /// counts come from the first row of each list. For example, keys "1-1" with [1, 2] and
        /// [3] and "2-1" with [0.5, 0] and [4] give [[5], [6]].
        /// </summary>
        public static double[,] PHITxPHI(SortedList modeShapes1, SortedList modeShapes2)
        {
            int n1 = ((double[])modeShapes1.GetByIndex(0)).Length;
            int n2 = ((double[])modeShapes2.GetByIndex(0)).Length;
            double[,] product = new double[n1, n2];
            foreach (string key in modeShapes1.GetKeyList())
            {
                double[] phi1 = (double[])modeShapes1[key];
                double[] phi2 = (double[])modeShapes2[key];
                if ((phi1 == null) || (phi2 == null))
                {
                    continue;
                }
                for (int i = 0; i < n1 && i < phi1.Length; i++)
                {
                    for (int j = 0; j < n2 && j < phi2.Length; j++)
                    {
                        product[i, j] += phi1[i] * phi2[j];
                    }
                }
            }
            return product;
        }
    }
}
