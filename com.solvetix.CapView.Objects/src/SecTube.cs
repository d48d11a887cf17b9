using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    /// <summary>
    /// Summary description for geTube.
    /// </summary>
    public class SecTube : CapObject
    {
        /// <summary>
        /// Tube section type code.
        /// </summary>
        public const int Type = 0;
        /// <summary>
        /// All geometry is held in Tube1; OutsideDiameter and WallThickness only forward to it.
        /// </summary>
        public Tube Tube1 = new Tube();

        #region Access Methods

        public double OutsideDiameter
        {
            get { return Tube1.OutsideDiameter; }
            set { Tube1.OutsideDiameter = value; }
        }

        public double WallThickness
        {
            get { return Tube1.WallThickness; }
            set { Tube1.WallThickness = value; }
        }

        #endregion Access Methods
        public void SetDefaults()
        {
            OutsideDiameter = 0;
            WallThickness = 0;
        }

        public SecTube() { SetDefaults(); }
        /// <summary>
        /// A null source leaves Tube1 at the zero values of a new Tube, without calling
        /// SetDefaults.
        /// </summary>
        public SecTube(SecTube s)
        {
            if (s != null)
                SetSecTube(s);
        }
        /// <summary>
        /// Builds a new Tube instead of holding the caller's instance, so later edits on either
        /// side are not shared.
        /// </summary>
        public SecTube(Tube t)
        {
            if (t != null)
                Tube1 = new Tube(t.OutsideDiameter, t.WallThickness);
        }

        private void SetSecTube(SecTube s)
        {
            OutsideDiameter = s.OutsideDiameter;
            WallThickness = s.WallThickness;
        }

        public SecTube(double outsideDiameter, double wallThickness)
        {
            OutsideDiameter = outsideDiameter;
            WallThickness = wallThickness;
        }

        public SecTube(double MomentOfInertia, double AreaAxial, double pi)
        {
            SetDefaults();
            double dTemp1 = 8 * MomentOfInertia / AreaAxial;
            double dTemp2 = 2 * AreaAxial / pi;
            // When 8I/A is not above 2A/pi no real bore exists, so a solid bar of area A is
            // returned, with thickness equal to the radius.
            if (dTemp2 < dTemp1)
            {
                OutsideDiameter = Math.Sqrt(dTemp1 + dTemp2);
                WallThickness = (OutsideDiameter - Math.Sqrt(dTemp1 - dTemp2)) / 2;
            }
            else
            {
                OutsideDiameter = Math.Sqrt(dTemp2 * 2);
                WallThickness = OutsideDiameter / 2;
            }
        }

        public SecTube(object outsideDiameter, object wallThickness)
        {
            OutsideDiameter = ObjectUtil.ToDouble(outsideDiameter);
            WallThickness = ObjectUtil.ToDouble(wallThickness);
        }

        /// <summary> Returns a boolean flag stting whether the input tube equals this one.
        /// Small difference is also consider equal.
        /// </summary>
        /// <param name="sec">the input tube.</param>
        /// <returns> a boolean flag stting whether the input tube equals this one.
        /// </returns>
        public bool EqualD(SecTube sec)
        {
            return EqualD(OutsideDiameter, sec.OutsideDiameter) &&
                 EqualD(WallThickness, sec.WallThickness);
        }
        public bool Equal(SecTube sec)
        {
            return OutsideDiameter == sec.OutsideDiameter &&
                WallThickness == sec.WallThickness;
        }

        public bool EqualZero()
        {
            return OutsideDiameter == 0 && WallThickness == 0;
        }

        /// <summary> Gets the net area.
        /// </summary>
        /// <returns> the net area.
        /// </returns>
        public double GetAreaNet()
        {
            return Tube1.GetAreaNet();
        }

        /// <summary> Gets the outside area surrounded by the OutsideDiameter.
        /// </summary>
        /// <returns> the outside area.
        /// </returns>
        public double GetAreaOutside()
        {
            return Tube1.GetAreaOutside();
        }

        /// <summary> Returns the inside area of the InternalDiameter.
        /// </summary>
        /// <returns> the inside area.
        /// </returns>
        public double GetAreaInside()
        {
            return Tube1.GetAreaInside();
        }
        public double GetRadiusOfGyration()
        {
            return Tube1.GetRadiusOfGyration();
        }
        public double GetTorsionOfInertia()
        {
            return Tube1.GetTorsionOfInertia();
        }

        /// <summary>
        /// Derived from diameter and wall thickness; it is negative when the wall is thicker than
        /// the radius.
        /// </summary>
        public double InternalDiameter
        {
            get
            {
                return Tube1.OutsideDiameter - 2 * Tube1.WallThickness;
            }
        }

        public double GetMomentOfInertia()
        {
            return Tube1.GetMomentOfInertia();
        }

        public double GetSectionModulus()
        {
            return Tube1.GetSectionModulus();
        }

        public double GetSectionPlasticityModulus()
        {
            return Tube1.GetSectionPlasticityModulus();
        }

        /// <summary>
        /// Torsional section modulus J / (D/2).
        /// </summary>
        public double GetTorsionalConstant3()
        {
            return GetTorsionOfInertia() * 2 / OutsideDiameter;
        }

        public double AreaShear
        {
            get
            {
                double D = OutsideDiameter;
                double d = D - 2 * WallThickness;
                double T = WallThickness;
                double As = 0;
                return As;
            }
        }

        public double EquivalentThickness(double netArea)
        {
            return EquivalentThickness(OutsideDiameter, netArea);
        }

        /// <summary>
        /// Inverts the ring area: d = sqrt(D^2 - 4A/pi) and t = (D - d)/2. With D=10 and A=15.71, d
        /// is about 8.94 and t about 0.53. A larger area than the full circle gives NaN.
        /// </summary>
        public static double EquivalentThickness(double outsideDiameter, double netArea)
        {
            double temp = Math.Sqrt(outsideDiameter * outsideDiameter - netArea * 4 / Math.PI);
            return 0.5 * (outsideDiameter - temp);
        }

        /**
        * Averages the vector sum of this pipe with the specified target pipe
        * to get an effective result.  This is exactly the reverse function
        * of ScaleMult but it assumes that the two pipes being averaged have
        * equal weight.  This is a handy function used to derive the weakest
        * uniform thickness pipe out of a mix of two pipe section types.
        * @param the pipe to average this one with
        * @return a representative pipe of type geTube
        */
        public SecTube Average(SecTube b)
        {
            // The diameter and the wall thickness are each averaged, not the areas.
            double od = (OutsideDiameter + b.OutsideDiameter) / 2;
            double wt = (WallThickness + b.WallThickness) / 2;
            SecTube return_value;
            return_value = new SecTube(od, wt);
            return return_value;
        }

        /// <summary>
        /// b2aRatio weights b against this tube. A negative ratio or a b with zero size returns a
        /// copy of this tube unchanged.
        /// </summary>
        public SecTube EquivalentTube(SecTube b, double b2aRatio)
        {
            if (b2aRatio < 0 || b.OutsideDiameter == 0 || b.WallThickness == 0)
                return new SecTube(OutsideDiameter, WallThickness);
            double totalRatio = 1 + b2aRatio;

            // First finds the diameter whose outside area is the weighted mean of both outside
            // areas, then the wall that gives the weighted mean net area at that diameter.
            double equivOd = new SecTube(OutsideDiameter, WallThickness).GetAreaOutside();
            equivOd += b.GetAreaOutside() * b2aRatio;
            equivOd /= totalRatio;
            equivOd = Math.Sqrt(equivOd * 4 / Math.PI);

            double equivNetArea = GetAreaNet();
            equivNetArea += b.GetAreaNet() * b2aRatio;
            double equivWt = equivNetArea / totalRatio;
            equivWt = EquivalentThickness(equivOd, equivWt);
            return new SecTube(equivOd, equivWt);
        }

        public void EquivalentCombine(SecTube b, double b2aRatio)
        {
            if (b2aRatio < 0 || b.OutsideDiameter == 0 || b.WallThickness == 0)
                return;
            SecTube secTube = EquivalentTube(b, b2aRatio);
            OutsideDiameter = secTube.OutsideDiameter;
            WallThickness = secTube.WallThickness;
        }

        public string ToString(double scale, string unit)
        {
            return "Diameter=" + (OutsideDiameter * scale) + ", Thickness=" + (WallThickness * scale) + unit;
        }

        /// <summary> Returns a boolean flag stting whether the input tube is stronger than this one.
        /// At current stage, just check with outside diameter and thickness, without consider
        /// other aspects.
        /// 
        /// </summary>
        /// <param name="tube">the input tube.</param>
        /// <returns> a boolean flag stting whether the input tube is stronger than this one.
        /// </returns>
        public bool StrongerThan(SecTube tube)
        {
            double compareValue = OutsideDiameter - tube.OutsideDiameter;
            // Diameters within 0.001 count as equal, and then the wall thickness decides; equal
            // sizes return false.
            if (Math.Abs(compareValue) < 0.001)
            {
                compareValue = WallThickness - tube.WallThickness;
            }
            if (compareValue > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary> Get the gamma pnc value for this tube.
        /// </summary>
        /// <returns> the gamma pnc value.
        /// </returns>
        public double GetGammaPnc()
        {
            // Radius to thickness ratio; 0 when there is no wall, to avoid dividing by zero.
            if (WallThickness > 0)
                return OutsideDiameter / 2 / WallThickness;
            return 0;
        }
    }
}
