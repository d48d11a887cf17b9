/*
 * Holds a plate group's name and three scale factors (bending, stretch, twist), each starting at
 * 1, and copies or compares them with another instance. The copy constructor and Set both go
 * through SetType, which copies the name along with the factors, while SetDefaults resets only the
 * factors and keeps the name. Equal and EqualForObjectsInTableOnly compare the factors with exact
 * double equality, whereas EqualD routes the name and every factor through CapObject.EqualD.
 */
using System.Collections.Generic;

using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class GroupPlate : HasName, ISet
    {
        public double BendingSF = 1;
        public double StretchSF = 1;
        public double TwistSF = 1;

        #region Constructor
        public GroupPlate()
        {
        }

        public GroupPlate(GroupPlate p) : base(p)
        {
            if (p != null)
            {
                SetType(p);
            }
        }
        #endregion

        #region ISet Members
        public void Set(object o)
        {
            if (o is GroupPlate)
            {
                SetType((GroupPlate)o);
            }
        }

        public void SetType(GroupPlate p)
        {
            if (p == null) return;
            if (this == p) return;
            this.Name = p.Name;
            this.BendingSF = p.BendingSF;
            this.StretchSF = p.StretchSF;
            this.TwistSF = p.TwistSF;
        }

        public void SetDefaults()
        {
            this.BendingSF = 1;
            this.StretchSF = 1;
            this.TwistSF = 1;
        }

        public override bool Equal(HasName n1)
        {
            // A null argument or one of another type gives false here instead of an exception,
            // since the type test fails on null.
            if (!(n1 is GroupPlate))
            {
                return false;
            }
            else
            {
                return Equal1((GroupPlate)n1);
            }
        }

        private bool Equal1(GroupPlate gp)
        {
            if (!CapObject.EqualD(this.Name, gp.Name)) return false;
            if (this.BendingSF != gp.BendingSF) return false;
            if (this.StretchSF != gp.StretchSF) return false;
            if (this.TwistSF != gp.TwistSF) return false;
            return true;
        }

        /// <summary>
        /// Unlike Equal, there is no type or null test, so gp must be non-null or reading gp.Name
        /// throws.
        /// </summary>
        public bool EqualD(GroupPlate gp)
        {
            if (!CapObject.EqualD(this.Name, gp.Name)) return false;
            if (!CapObject.EqualD(this.BendingSF, gp.BendingSF)) return false;
            if (!CapObject.EqualD(this.StretchSF, gp.StretchSF)) return false;
            if (!CapObject.EqualD(this.TwistSF, gp.TwistSF)) return false;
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
