using System.Collections;

namespace com.solvetix.Objects
{
    /// <summary>
    /// A time record: DataList holds Double2D (time, value) pairs in ascending time.
    /// </summary>
    public class Double2DArray
    {
        public ArrayList DataList = new ArrayList();

        /// <summary>
        /// The value at time, interpolated linearly between the two pairs around it. Outside the
        /// record the value is 0.
        /// </summary>
        public double GetY(double time)
        {
            for (int i = 1; i < DataList.Count; i++)
            {
                Double2D d0 = (Double2D)DataList[i - 1];
                Double2D d1 = (Double2D)DataList[i];
                if (time >= d0.X && time <= d1.X)
                {
                    if (d1.X == d0.X) return d1.Y;
                    return d0.Y + (d1.Y - d0.Y) * (time - d0.X) / (d1.X - d0.X);
                }
            }
            return 0;
        }
        /// <summary>
        /// The change of the value from time0 to time1.
        /// </summary>
        public double GetDy(double time1, double time0)
        {
            return GetY(time1) - GetY(time0);
        }
    }
}
