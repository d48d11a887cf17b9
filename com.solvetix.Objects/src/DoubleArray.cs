namespace com.solvetix.Objects
{
    /// <summary>
    /// A table kept row by row in one array: row i, column j is Data[i * NoOfColumns + j].
    /// </summary>
    public class DoubleArray
    {
        public double[] Data;
        public int NoOfColumns;

        public DoubleArray(double[] data, int noOfColumns)
        {
            Data = data;
            NoOfColumns = noOfColumns;
        }

        public int NoOfRows
        {
            get { return Data.Length / NoOfColumns; }
        }
        public double Get(int row, int column)
        {
            return Data[row * NoOfColumns + column];
        }
        public void Scale(int row, int column, double factor)
        {
            Data[row * NoOfColumns + column] *= factor;
        }
        public bool FirstColumnContains(double v)
        {
            for (int i = 0; i < NoOfRows; i++)
            {
                if (Get(i, 0) == v) return true;
            }
            return false;
        }
    }
}
