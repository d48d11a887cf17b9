/*
 * Models a circular tube section whose outside diameter and wall thickness live in the inherited D
 * and Tw fields. The overrides derive the load-related sizes from them: internal diameter for
 * entrapped water, and diameter or circumference grown by marine growth for buoyancy and drag.
 */
using System;

namespace com.solvetix.CapView.Objects
{
    /// <summary>
    /// A tube (circular hollow section) as a special section: the outside diameter is held in D
    /// and the wall thickness in Tw.
    /// </summary>
    public class SecTubeAisc : SecAiscDoubleSymmetry
    {
        /// <summary>
        /// Stored in SecType by every constructor.
        /// </summary>
        public const int SubType = 0;
        public const string TypeLabel = "Tube";

        public SecTubeAisc()
        {
            SecType = SubType;
        }

        public SecTubeAisc(SecAISC s) : base(s)
        {
            SecType = SubType;
        }

        /// <summary>
        /// Only the diameter and wall thickness are copied; the name comes from the constructor
        /// below.
        /// </summary>
        public SecTubeAisc(SecTube tube)
        {
            SecType = SubType;
            OutsideDiameter = tube.OutsideDiameter;
            WallThickness = tube.WallThickness;
        }

        public SecTubeAisc(string name, SecTube tube) : this(tube)
        {
            Name = name;
        }

        public double OutsideDiameter
        {
            get { return D; }
            set { D = value; }
        }

        public double WallThickness
        {
            get { return Tw; }
            set { Tw = value; }
        }

        public override SecGeneral GetSecGen()
        {
            SecGeneral sec = new SecGeneral();
            sec.SetAiscTube(OutsideDiameter, WallThickness);
            return sec;
        }

        public override string GetTypeLabel()
        {
            return TypeLabel;
        }

        /// <summary>
        /// D minus both walls, e.g. D = 1.0 and Tw = 0.05 give 0.9.
        /// </summary>
        public override double GetEquivalentInternalDiameterForEntrappedWater()
        {
            return OutsideDiameter - 2 * WallThickness;
        }

        /// <summary>
        /// Marine growth is given as an addition to the diameter, e.g. 1.0 plus 0.1 gives 1.1.
        /// </summary>
        public override double GetEquivalentOutsideDiameterForBuoyancy(double marineGrowthInDiam)
        {
            return OutsideDiameter + marineGrowthInDiam;
        }

        public override double GetOutsideCircumferenceLength(double marineGrowthInDiam)
        {
            return Math.PI * (OutsideDiameter + marineGrowthInDiam);
        }

        /// <summary>
        /// The angle is not used: a circle shows the same width from every direction.
        /// </summary>
        public override double GetEquivalentWidthForDrag(double marineGrowthInDiam, double angleInDegFromAxis2)
        {
            return OutsideDiameter + marineGrowthInDiam;
        }

        /// <summary>
        /// The value from GetTorsionOfInertia divided by the outer radius D / 2.
        /// </summary>
        public override double GetTorsionalConstantC()
        {
            return GetTorsionOfInertia() * 2 / OutsideDiameter;
        }
    }
}
