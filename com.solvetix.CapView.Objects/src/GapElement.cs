/*
 * Holds the data of a gap element (four node names, a contact plane, a material name, a Tola value
 * and an output flag) and of a gap material (a set of numeric coefficients and a display colour).
 * Both classes follow the same pattern: SetDefaults resets the fields, and a copy constructor and
 * Set fill one object from another. Several equality methods then differ in whether they check Id,
 * Name, the base Equals or the colour, and in whether values go through CapObject.EqualD or an
 * exact comparison.
 */
using System;
using System.Collections.Generic;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects {
    public class GapElement : Entity {
        public bool PrintOutput = true;

        public string Node1N, Node2I, Node3J, ContactPlane, Mat;
        public double Tola;

        public string Node4M;

        public GapElement() { }

        /// <summary>
        /// Calls the Initialize hook before the base reset so a subclass can prepare its own state,
        /// then clears every gap field; PrintOutput goes back to true, matching its initializer.
        /// </summary>
        public void SetDefaults() {
            Initialize();
            base.SetDefaults();
            Node1N = Node2I = Node3J = ContactPlane = Mat = null;
            Tola = 0;
            PrintOutput = true;
            Node4M = null;
        }

        /// <summary>
        /// The base constructor runs first with g; the gap fields are copied only when g is
        /// non-null, so a null source leaves the field initializers in place (PrintOutput true, the
        /// rest null or zero).
        /// </summary>
        public GapElement(GapElement g) : base(g) {
            if (g != null) SetGapElem(g);
        }

        /// <summary>
        /// base.Set always runs, but the gap fields are copied only when o is a GapElement; any
        /// other type leaves them unchanged.
        /// </summary>
        public override void Set(Object o) {
            base.Set(o);
            if (o is GapElement) {
                GapElement g = (GapElement)o;
                SetGapElem(g);
            }
        }

        /// <summary>
        /// No-op hook. SetDefaults and SetGapElem call it before writing fields, so an override
        /// runs ahead of each reset or copy.
        /// </summary>
        public virtual void Initialize() { }

        /// <summary>
        /// Also copies Name. g must be non-null, because every field read dereferences it.
        /// </summary>
        public void SetGapElem(GapElement g) {
            Initialize();
            Name = g.Name;
            Node1N = g.Node1N;
            Node2I = g.Node2I;
            Node3J = g.Node3J;
            ContactPlane = g.ContactPlane;
            Mat = g.Mat;
            Tola = g.Tola;
            PrintOutput = g.PrintOutput;
            Node4M = g.Node4M;
        }

        /// <summary>
        /// Strictest comparison: the object must be a GapElement with the same Id, pass the base
        /// Equals, and match every field in Equal0.
        /// </summary>
        public override bool Equal(HasName n1) {
            if (!(n1 is GapElement)) return false;
            GapElement g = (GapElement)n1;
            if (Id != g.Id) return false;
            return Equal1(g);
        }

        /// <summary>
        /// Like Equal but without its own Id check, so the result rests on the base Equals and the
        /// field data alone.
        /// </summary>
        public bool EqualD(GapElement g) {
            if (!CapObject.EqualD(Tola, g.Tola)) return false;
            return Equal1(g);
        }

        private bool Equal1(GapElement g) {
            if (!Equals(g)) return false;
            return Equal0(g);
        }

        /// <summary>
        /// PrintOutput is compared exactly; Tola and every string field, Name included, go through
        /// CapObject.EqualD.
        /// </summary>
        private bool Equal0(GapElement g) {
            if (PrintOutput != g.PrintOutput) return false;
            if (!CapObject.EqualD(Tola, g.Tola)) return false;
            if (!CapObject.EqualD(Name, g.Name)) return false;
            if (!CapObject.EqualD(Node1N, g.Node1N)) return false;
            if (!CapObject.EqualD(Node2I, g.Node2I)) return false;
            if (!CapObject.EqualD(Node3J, g.Node3J)) return false;
            if (!CapObject.EqualD(Node4M, g.Node4M)) return false;
            if (!CapObject.EqualD(ContactPlane, g.ContactPlane)) return false;
            if (!CapObject.EqualD(Mat, g.Mat)) return false;
            return true;
        }

        /// <summary>
        /// Checks Id and the field data but, unlike Equal, skips the base Equals call.
        /// </summary>
        public bool EqualForObjectsInTableOnly(HasName hn) {
            if (!(hn is GapElement)) return false;
            GapElement g = (GapElement)hn;
            if (Id != g.Id) return false;
            return Equal0(g);
        }

        /// <summary>
        /// Each constant spells the name of the field it pairs with, so renaming a field means
        /// changing its constant too.
        /// </summary>
        public const string DcNode1N = "Node1N";
        public const string DcNode2I = "Node2I";
        public const string DcNode3J = "Node3J";
        public const string DcContactPlane = "ContactPlane";
        public const string DcMat = "Mat";
        public const string DcTola = "Tola";
        public const string DcPrintOutput = "PrintOutput";
        public const string DcNode4M = "Node4M";
    }

    public class GapMaterial : HasNameColor, ISet, IEqual {
        public double Gap, K1, YF1, K2, YF2, K3, Ktang, FCoeff, Krx, Kry, Krz, FCoeffV;
        /// <summary>
        /// Starting value for FCoeffVelContact; SetDefaults writes the same figure, so the two must
        /// change together.
        /// </summary>
        public double FCoeffVelContact = 45.74;

        public GapMaterial() { }

        /// <summary>
        /// Resets all coefficients to zero except FCoeffVelContact, which gets its starting value,
        /// and sets the colour to pink; Name is left as it is.
        /// </summary>
        public void SetDefaults() {
            Gap = 0;
            K1 = YF1 = K2 = YF2 = K3 = Ktang = FCoeff = Krx = Kry = Krz = FCoeffV = 0;
            FCoeffVelContact = 45.74;
            this.ColorRep = System.Drawing.Color.Pink;
        }

        /// <summary>
        /// Anything other than a GapMaterial is ignored, leaving this object unchanged.
        /// </summary>
        public void Set(Object mat) {
            if (mat is GapMaterial) SetGapMat((GapMaterial)mat);
        }

        public void SetGapMat(GapMaterial gm) {
            Gap = gm.Gap;
            K1 = gm.K1;
            YF1 = gm.YF1;
            K2 = gm.K2;
            YF2 = gm.YF2;
            K3 = gm.K3;
            Ktang = gm.Ktang;
            FCoeff = gm.FCoeff;
            Krx = gm.Krx;
            Kry = gm.Kry;
            Krz = gm.Krz;
            FCoeffV = gm.FCoeffV;
            FCoeffVelContact = gm.FCoeffVelContact;
            ColorRep = gm.ColorRep;
        }

        public GapMaterial(GapMaterial gm) : base(gm) {
            if (gm != null) SetGapMat(gm);
        }

        /// <summary>
        /// Exact comparison: every coefficient with !=, and the colour by ToArgb, so a named colour
        /// and an unnamed colour with the same ARGB value still match. Name is not compared.
        /// </summary>
        public bool Equal(Object g) {
            if (!(g is GapMaterial)) return false;
            GapMaterial gl = (GapMaterial)g;
            if (Gap != gl.Gap || K1 != gl.K1 || YF1 != gl.YF1 || K2 != gl.K2 || YF2 != gl.YF2 ||
                K3 != gl.K3 || Ktang != gl.Ktang || FCoeff != gl.FCoeff || Krx != gl.Krx || Kry != gl.Kry ||
                Krz != gl.Krz || FCoeffV != gl.FCoeffV || FCoeffVelContact != gl.FCoeffVelContact) return false;
            if (ColorRep.ToArgb() != gl.ColorRep.ToArgb()) return false;
            return true;
        }

        public bool EqualD(GapMaterial gm) {
            if (!CapObject.EqualD(Name, gm.Name)) return false;
            return EqualDExceptName(gm);
        }

        /// <summary>
        /// Compares all thirteen coefficients through CapObject.EqualD; unlike Equal, it leaves the
        /// colour out.
        /// </summary>
        public bool EqualDExceptName(GapMaterial gm) {
            if (!CapObject.EqualD(Gap, gm.Gap) || !CapObject.EqualD(K1, gm.K1) || !CapObject.EqualD(YF1, gm.YF1) ||
                !CapObject.EqualD(K2, gm.K2) || !CapObject.EqualD(YF2, gm.YF2) || !CapObject.EqualD(K3, gm.K3) ||
                !CapObject.EqualD(Ktang, gm.Ktang) || !CapObject.EqualD(FCoeff, gm.FCoeff) ||
                !CapObject.EqualD(Krx, gm.Krx) || !CapObject.EqualD(Kry, gm.Kry) || !CapObject.EqualD(Krz, gm.Krz) ||
                !CapObject.EqualD(FCoeffV, gm.FCoeffV) || !CapObject.EqualD(FCoeffVelContact, gm.FCoeffVelContact)) return false;
            return true;
        }

        /// <summary>
        /// Table comparison uses the exact Equal and also compares Name.
        /// </summary>
        public bool EqualForObjectsInTableOnly(HasName hn) {
            // Equal has already rejected anything that is not a GapMaterial, so the cast below
            // cannot fail.
            if (!Equal(hn)) return false;
            return CapObject.EqualD(Name, ((GapMaterial)hn).Name);
        }

    }
}
