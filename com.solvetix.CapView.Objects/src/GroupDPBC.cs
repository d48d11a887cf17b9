using System.Collections.Generic;

using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    /// <summary>
    /// Settings for a DPBC element group: a KTYP code and four scale terms, each defaulting to 2.
    /// </summary>
    public class GroupDPBC : HasName, ISet
    {
        public int KTYP = 2;      //(0=isotropic)
        //The values of A1 through A4 is the scale terms in the orthogonal bis. As they are alpha1 through alpha4.
        public double A1 = 2;     //The scale term in the orthogonal colum side direction.
        public double A2 = 2;     //The scale term in the orthogonal line direction.
        public double A3 = 2;     //The scale term in the orthogonal shear direction.
        public double A4 = 2;     //The scale term in the orthogonal rotation direction.

        #region Constructor
        public GroupDPBC()
        {
        }

        public GroupDPBC(GroupDPBC g) : base(g)
        {
            if (g != null)
            {
                // SetType also copies Name, so a null source leaves only what the base constructor
                // set.
                SetType(g);
            }
        }
        #endregion

        #region ISet Members
        public void Set(object o)
        {
            if (o is GroupDPBC)
            {
                SetType((GroupDPBC)o);
            }
        }

        /// <summary>
        /// Copies every field including Name; a null source or self-copy leaves this unchanged.
        /// </summary>
        public void SetType(GroupDPBC g)
        {
            if (g == null) return;
            if (this == g) return;
            this.Name = g.Name;
            this.KTYP = g.KTYP;
            this.A1 = g.A1;
            this.A2 = g.A2;
            this.A3 = g.A3;
            this.A4 = g.A4;
        }

        /// <summary>
        /// Name is left unchanged, so a reset keeps the group's identity.
        /// </summary>
        public void SetDefaults()
        {
            this.KTYP = 2;
            this.A1 = 2;
            this.A2 = 2;
            this.A3 = 2;
            this.A4 = 2;
        }

        public override bool Equal(HasName n1)
        {
            if (!(n1 is GroupDPBC))
            {
                return false;
            }
            else
            {
                return Equal1((GroupDPBC)n1);
            }
        }

        /// <summary>
        /// Exact comparison: the doubles must match bit for bit, so 2.0 and 2.0000001 differ here
        /// but may pass EqualD.
        /// </summary>
        private bool Equal1(GroupDPBC g)
        {
            if (!CapObject.EqualD(this.Name, g.Name)) return false;
            if (this.KTYP != g.KTYP) return false;
            if (this.A1 != g.A1) return false;
            if (this.A2 != g.A2) return false;
            if (this.A3 != g.A3) return false;
            if (this.A4 != g.A4) return false;
            return true;
        }

        public bool EqualD(GroupDPBC g)
        {
            if (!CapObject.EqualD(this.Name, g.Name)) return false;
            return EqualD0(g);
        }

        /// <summary>
        /// Same as EqualD but ignores Name, for comparing the settings of two differently named
        /// groups.
        /// </summary>
        public bool EqualD0(GroupDPBC g)
        {
            if (this.KTYP != g.KTYP) return false;
            if (!CapObject.EqualD(this.A1, g.A1)) return false;
            if (!CapObject.EqualD(this.A2, g.A2)) return false;
            if (!CapObject.EqualD(this.A3, g.A3)) return false;
            if (!CapObject.EqualD(this.A4, g.A4)) return false;
            return true;
        }
        #endregion

        #region IEqual methods
        public bool EqualForObjectsInTableOnly(HasName hn)
        {
            return Equal(hn);
        }
        #endregion
    }
}
