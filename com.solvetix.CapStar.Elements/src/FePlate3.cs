/*
 * Wraps a four-node plate: Init copies this element's properties into a new inner FePlate and
 * initializes it, and every analysis call is then forwarded to that plate. After Stat and Stif the
 * plate's stiffness flag KST is copied back, so the caller sees whether the plate needs a new
 * stiffness. The state-copy members copy this object's own fields through the base class, then
 * copy the inner plate through Sync. Init must run before any forwarded call, because the plate is
 * null until then.
 */
using System;

using com.solvetix.UtilG;

using com.solvetix.CapStar.Objects;

namespace com.solvetix.CapStar.Elements
{
    /// <summary>
    /// Plate element of the "Plate" group (type 8): four nodes with six degrees of freedom. Its
    /// mechanics are those of the four-node plate FePlate, which this element builds from its
    /// own properties at Init and runs for it.
    /// </summary>
    public class FePlate3 : CsPlate3, IElement
    {
        public const int ThisGroupType = 8;
        public const int ThisNDF = 24;

        /// <summary>
        /// Null until Init runs or Sync takes a copy from another element.
        /// </summary>
        private FePlate plate;

        public FePlate3(FeGroup group) : base(group) { }

        public FePlate3(IElement p) : base((CsPlate3)p)
        {
            FePlate3 q = (FePlate3)p;
            // The inner plate is duplicated, so the copy and the original do not share one plate.
            if (q.plate != null) plate = (FePlate)q.plate.DuplicateObject();
        }

        public IElement DuplicateObject()
        {
            return new FePlate3(this);
        }

        /// <summary>
        /// Calls through IElement reach the plate's members whether FePlate implements them
        /// implicitly or explicitly.
        /// </summary>
        private IElement Plate { get { return plate; } }

        public void Init(int[] na, int iel)
        {
            // Any other node count throws before the plate is built.
            if (NODES != 4) throw new Exception("Plate element " + Name + " needs four nodes.");
            plate = new FePlate((FeGroup)Group);
            plate.Name = Name;
            for (int i = 0; i < 4; i++) plate.NODEQ[i] = NODEQ[i];
            plate.THICK = THICK;
            plate.KTHO = KTHO;
            plate.YoungsModulus = YModul;
            plate.PoissonRatio = PRatio;
            plate.WDen = WDen;
            plate.ShearFactor = SherSF;
            // The plate is initialized only after all properties are copied into it.
            plate.Init(na, iel);
            IMEM = iel;
            KST = 1;
            // The location vector comes from the plate, so assembly uses the plate's equations.
            ndkodlm = plate.GetLM();
        }

        public void Evnt(double[] q, ref double efac, ref int iev) { Plate.Evnt(q, ref efac, ref iev); }
        public void Rint(double[] q, double[] vel, double[] fe, double[] fd, double time, int IFLAG) { Plate.Rint(q, vel, fe, fd, time, IFLAG); }
        public void Rdyn(double[] vel, double[] acc, double[] fz, double c7, double c8) { Plate.Rdyn(vel, acc, fz, c7, c8); }
        public void Outs(int kpr, double time, ref bool pTitle) { Plate.Outs(kpr, time, ref pTitle); }
        public void Mdse(double[] dvele) { Plate.Mdse(dvele); }
        public void WMFss(SsWriteElementForces file) { Plate.WMFss(file); }
        public void WMFNew(WriteBinary file) { Plate.WMFNew(file); }

        public void Stat(double[] q, double[] vel, double[] acc, double time)
        {
            Plate.Stat(q, vel, acc, time);
            KST = Plate.GetKST();
        }

        public void Stif(int istep, double cdko, double cdkt, double[] fk, int istfc)
        {
            Plate.Stif(istep, cdko, cdkt, fk, istfc);
            KST = Plate.GetKST();
        }

        /// <summary>
        /// kind tells Sync which copy to repeat on the inner plate: 0 SetAll, 1 SetStatOnly, 2
        /// Update, 3 UpdateState, 4 UpdateStiffness.
        /// </summary>
        void IElement.SetAll(object o) { base.SetAll(o); Sync(o, 0); }
        void IElement.SetStatOnly(object o) { base.SetStatOnly(o); Sync(o, 1); }
        void IElement.Update(object o) { base.Update(o); Sync(o, 2); }
        void IElement.UpdateState(object o) { base.UpdateState(o); Sync(o, 3); }
        void IElement.UpdateStiffness(object o) { base.UpdateStiffness(o); Sync(o, 4); }

        /// <summary>
        /// Carries the same copy over to the inner plate.
        /// </summary>
        private void Sync(object o, int kind)
        {
            FePlate3 q = (FePlate3)o;
            // When the source has no plate, the inner plate is left as it is.
            if (q.plate == null) return;
            if (plate == null)
            {
                // When this element has no plate yet, it takes a duplicate of the source's plate
                // for every kind.
                plate = (FePlate)q.plate.DuplicateObject();
                return;
            }
            switch (kind)
            {
                case 0: Plate.SetAll(q.plate); break;
                case 1: Plate.SetStatOnly(q.plate); break;
                case 2: Plate.Update(q.plate); break;
                case 3: Plate.UpdateState(q.plate); break;
                default: Plate.UpdateStiffness(q.plate); break;
            }
        }
    }
}
