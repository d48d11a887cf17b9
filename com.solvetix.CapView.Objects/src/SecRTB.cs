/*
 * Describes an RTB rectangular box section whose corner radius is stored in K, using Thickness for
 * every wall when building the SecGeneral. Its hydro geometry treats the outline as a Depth by
 * Width rectangle with four rounded corners of radius K. Areas are turned into equal-area circle
 * diameters.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class SecRTB : SecAISC
    {
        public new const int SubType = 10;
        public new const string TypeLabel = "RTB";

        public SecRTB()
        {
            SecType = SubType;
        }

        public SecRTB(SecAISC s)
            : base(s)
        {
            SecType = SubType;
        }

        /// <summary>
        /// The last argument is stored as K, the corner radius used by the hydro methods.
        /// </summary>
        public SecRTB(double aDepth, double at, double b, double d)
        {
            SecType = SubType;
            Depth = aDepth;
            Thickness = at;
            Width = b;
            K = d;
        }

        public double SacsA
        {
            get { return D; }
            set { D = value; }
        }
        public double SacsB
        {
            get { return Tw; }
            set { Tw = value; }
        }
        public double SacsC
        {
            get { return Bf; }
            set { Bf = value; }
        }
        public double SacsD
        {
            get { return K; }
            set { K = value; }
        }

        public double Depth
        {
            get { return D; }
            set { D = value; }
        }
        public double Thickness
        {
            get { return Tw; }
            set { Tw = value; }
        }
        public double Width
        {
            get { return Bf; }
            set { Bf = value; }
        }

        public override SecGeneral GetSecGen()
        {
            SecGeneral s = new SecGeneral();
            s.SetBox(Depth, Thickness, Width, Thickness);
            return s;
        }

        public override string GetTypeLabel()
        {
            return TypeLabel;
        }
        //SubType = 10
        public override double GetEquivalentInternalDiameterForEntrappedWater()
        {
            // Four square corners of side K, minus four quarter circles, leave (4 − π)·K² of the
            // outline lost to rounding.
            double holeArea = (4 - Math.PI) * K * K;
            double area = Depth * Width - holeArea - GetAxialArea();    //inside hole area
            // A non-positive remainder returns 0 instead of taking the square root.
            return area > 0 ? Math.Sqrt(area * 4 / Math.PI) : 0;
        }

        //SubType = 10
        public override double GetEquivalentOutsideDiameterForBuoyancy(double marineGrowthInDiam)
        {
            double holeArea = (4 - Math.PI) * K * K;
            double area = (Depth + marineGrowthInDiam) * (Width + marineGrowthInDiam) - holeArea;
            // Example: Depth and Width 1, K 0.1 and no growth give an area of 1 − 0.00858 =
            // 0.99142 and a diameter of about 1.124.
            return area > 0 ? Math.Sqrt(area * 4 / Math.PI) : 0;
        }

        //SubType = 10
        public override double GetOutsideCircumferenceLength(double marineGrowthInDiam)
        {
            // Each corner trims 2K of straight edge and adds a quarter arc, giving 2(Depth +
            // Width) − 8K + 2πK for zero growth.
            return (Depth + marineGrowthInDiam
                    + Width + marineGrowthInDiam
                    - 4 * K + Math.PI * K) * 2;
        }

        //SubType = 10
        public override double GetEquivalentWidthForDrag(double marineGrowthInDiam, double angleInDegFromAxis2)
        {
            return GetEquivalentWidthForDrag(angleInDegFromAxis2,
                                                     Depth + marineGrowthInDiam,
                                                     Width + marineGrowthInDiam);
        }

    } //End of class SecRTB
} //End of namespace
