/*
 * Wraps the base tube section with a lazy cache: each override returns its stored property if that
 * value is positive and otherwise asks the base class, and most of them store the answer for later
 * calls. Zero marks a value as not yet computed; Initialize sets it after the constructor has
 * assigned the outside diameter and wall thickness. Because a non-positive result counts as
 * missing, such a value is recomputed on every call.
 */
namespace com.solvetix.Objects
{
    public class TubeSaved : Tube
    {
        /// <summary>
        /// Cached results, one per getter; 0 or less means the getter has not computed the value
        /// yet. Nothing resets them when OutsideDiameter or WallThickness change later, so the
        /// dimensions are expected to stay fixed after the first read.
        /// </summary>
        double AreaNet;
        double AreaOutside;
        double AreaShear;
        double AreaInside;
        double RadiusOfGyration;
        double TorsionOfInertia;
        double TorsionElasticModulus;
        double TorsionPlasticityModulus;
        double DiameterInternal;
        double MomentOfInertia;
        double SectionElasticModulus;
        double SectionPlasticityModulus;
        /// <summary>
        /// Cached ratio of outside diameter to wall thickness, filled by GetDoT.
        /// </summary>
        double DoT;

        /// <summary>
        /// The dimensions are assigned first and every cached value is then cleared, so the first
        /// getter call computes from these dimensions.
        /// </summary>
        public TubeSaved(double od, double t)
        {
            this.OutsideDiameter = od;
            this.WallThickness = t;
            this.Initialize();
        }

        /// <summary>
        /// Sets every cache field to 0, the not-computed marker, and leaves the dimensions
        /// untouched.
        /// </summary>
        private void Initialize()
        {
            this.DiameterInternal = 0;
            this.AreaNet = 0;
            this.AreaOutside = 0;
            this.AreaShear = 0;
            this.AreaInside = 0;
            this.RadiusOfGyration = 0;
            this.TorsionOfInertia = 0;
            this.TorsionElasticModulus = 0;
            this.TorsionPlasticityModulus = 0;
            this.DiameterInternal = 0;
            this.MomentOfInertia = 0;
            this.SectionElasticModulus = 0;
            this.SectionPlasticityModulus = 0;
            this.DoT = 0;
        }

        /// <summary>
        /// The first call stores the base result, and later calls return it without recomputing.
        /// </summary>
        public override double GetAreaNet()
        {
            if (this.AreaNet <= 0)
            {
                this.AreaNet = base.GetAreaNet();
            }
            return this.AreaNet;
        }

        /// <summary>
        /// Returns the stored value only when it is positive; otherwise it returns the base result,
        /// which is not stored here.
        /// </summary>
        public override double GetAreaOutside()
        {
            if (this.AreaOutside <= 0)
            {
                return base.GetAreaOutside();
            }
            return AreaOutside;
        }

        public override double GetShearArea()
        {
            if (this.AreaShear <= 0.0)
            {
                this.AreaShear = base.GetShearArea();
            }
            return this.AreaShear;
        }

        public override double GetAreaInside()
        {
            if (this.AreaInside <= 0.0)
            {
                this.AreaInside = base.GetAreaInside();
            }
            return this.AreaInside;
        }

        public override double GetRadiusOfGyration()
        {
            if (this.RadiusOfGyration <= 0.0)
            {
                this.RadiusOfGyration = base.GetRadiusOfGyration();
            }
            return this.RadiusOfGyration;
        }

        public override double GetTorsionOfInertia()
        {
            if (this.TorsionOfInertia <= 0.0)
            {
                this.TorsionOfInertia = base.GetTorsionOfInertia();
            }
            return this.TorsionOfInertia;
        }

        public override double GetTorsionModulus()
        {
            if (this.TorsionElasticModulus <= 0.0)
            {
                this.TorsionElasticModulus = base.GetTorsionModulus();
            }
            return this.TorsionElasticModulus;
        }

        public override double GetTorsionPlasticityModulus()
        {
            if (this.TorsionPlasticityModulus <= 0.0)
            {
                this.TorsionPlasticityModulus = base.GetTorsionPlasticityModulus();
            }
            return this.TorsionPlasticityModulus;
        }

        /// <summary>
        /// An internal diameter of 0 is never cached, so it is asked of the base on every call.
        /// </summary>
        public override double GetInternalDiameter()
        {
            if (this.DiameterInternal <= 0)
            {
                this.DiameterInternal = base.GetInternalDiameter();
            }
            return DiameterInternal;
        }

        public override double GetMomentOfInertia()
        {
            if (this.MomentOfInertia <= 0)
            {
                this.MomentOfInertia = base.GetMomentOfInertia();
            }
            return this.MomentOfInertia;
        }

        public override double GetSectionModulus()
        {
            if (this.SectionElasticModulus <= 0)
            {
                this.SectionElasticModulus = base.GetSectionModulus();
            }
            return this.SectionElasticModulus;
        }

        public override double GetSectionPlasticityModulus()
        {
            if (this.SectionPlasticityModulus <= 0)
            {
                this.SectionPlasticityModulus = base.GetSectionPlasticityModulus();
            }
            return this.SectionPlasticityModulus;
        }

        /// <summary>
        /// Computes OutsideDiameter / WallThickness directly rather than through the base class, so
        /// 500 and 20 give 25, and caches the result like the other values.
        /// </summary>
        public double GetDoT()
        {
            if (DoT <= 0.0)
            {
                DoT = OutsideDiameter / WallThickness;
            }
            return DoT;
        }
    }
}
