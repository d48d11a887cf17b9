/*
 * Base for curves stored as three parallel arrays: positions in YV, with PV and PD values at the
 * same index, each filled by a subclass.
 */
using System;
using Math = System.Math;

namespace com.solvetix.SoilUtil
{
    public abstract class SoilPy : SoilCurve
    {
        public double[] YV;
        public double[] PV;
        public double[] PD;


        public SoilPy(double piled, double zm, int codeType) : base(piled, zm, codeType)
        {
        }
    }
}
