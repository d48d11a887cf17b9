/*
 * Base for side-friction style curves stored as parallel ZV, TV and TD arrays, which each subclass
 * sizes and fills in its curve builder.
 */
using System;
using Math = System.Math;

namespace com.solvetix.SoilUtil
{
    /// <summary>
    /// Summary description for SoilTz.
    /// </summary>
    public abstract class SoilTz : SoilCurve
    {
        public double[] ZV;
        public double[] TV;
        public double[] TD;

        public SoilTz(double piled, double zm, int codeType) : base(piled, zm, codeType)
        {   
        }
    }
}
