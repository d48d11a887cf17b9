/*
 * Describes a tube section with a hole, keeping the outside diameter in D, the wall thickness in
 * Tf and the hole width in Bf. Its hydro geometry is that of the plain circular tube. Hole width
 * enters only GetSecGen, and neither it nor Angle affects the hydro values.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class SecTubeHole : SecAISC
    {
        public new const int SubType = 15;
        public new const string TypeLabel = "Hole";

        public SecTubeHole()
        {
            SecType = SubType;
        }

        public SecTubeHole(SecAISC s) : base(s)
        {
            SecType = SubType;
        }
        //SubType = 15
        public double OutsideDiameter
        {
            get { return D; }
            set { D = value; }
        }
        public double Thickness
        {
            get { return Tf; }
            set { Tf = value; }
        }
        public double HoleWidth
        {
            get { return Bf; }
            set { Bf = value; }
        }
        public double Angle
        {
            get { return angle; }
            set { angle = value; }
        }

        //SubType = 15
        public override SecGeneral GetSecGen()
        {
            SecGeneral s = new SecGeneral();
            double IClosest = 0;
            double ICenter = 0;
            // SetHOLE receives the two inertia values by reference; they start at 0, and whatever
            // it stores in them is discarded.
            s.SetHOLE(D, Tf, Bf, ref IClosest, ref ICenter);
            return s;
        }

        public override string GetTypeLabel()
        {
            return TypeLabel;
        }
        //SubType = 15
        public override double GetEquivalentInternalDiameterForEntrappedWater()
        {
            // Bore diameter of the tube, unaffected by the hole or by marine growth.
            return OutsideDiameter - 2 * Thickness;
        }
        //SubType = 15
        public override double GetEquivalentOutsideDiameterForBuoyancy(double marineGrowthInDiam)
        {
            return OutsideDiameter + marineGrowthInDiam;
        }
        //SubType = 15
        public override double GetOutsideCircumferenceLength(double marineGrowthInDiam)
        {
            return Math.PI * (OutsideDiameter + marineGrowthInDiam);
        }
        //SubType = 15
        public override double GetEquivalentWidthForDrag(double marineGrowthInDiam, double angleInDegFromAxis2)
        {
            // Angle is ignored, because a circle presents the same width from every direction.
            return GetEquivalentOutsideDiameterForBuoyancy(marineGrowthInDiam);
        }

    } //End of class SecTubeHole
} // End of namespace
