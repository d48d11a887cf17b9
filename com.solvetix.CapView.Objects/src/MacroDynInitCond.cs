/*
 * Describes a dynamic initial condition as a Macro with nr, a direction code, a velocity, an
 * acceleration and a node name. It supports copying of single items and whole lists, and an
 * equality check.
 */
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class MacroDynInitCond : Macro
    {
        public int nr;
        public char kdir;
        public double velocity;
        public double acceleration;
        public string AppliedNodeName;

        /// <summary>
        /// Fields stay at their C# defaults, which are the same values SetDefaults assigns.
        /// </summary>
        public MacroDynInitCond()
        {
        }

        public void SetDefaults()
        {
            nr = 0;
            kdir = (char)0x00;
            velocity = 0.0;
            acceleration = 0.0;
            AppliedNodeName = null;
        }

        public MacroDynInitCond(MacroDynInitCond ic)
        {
            if (ic != null)
            {
                SetMacroDynInitCond(ic);
            }
        }

        private void SetMacroDynInitCond(MacroDynInitCond ic)
        {
            nr = ic.nr;
            kdir = ic.kdir;
            velocity = ic.velocity;
            acceleration = ic.acceleration;
            AppliedNodeName = ic.AppliedNodeName;
        }

        /// <summary>
        /// Builds a new list of copies in the same order. Each element is cast to MacroDynInitCond,
        /// so any other type throws InvalidCastException, and a null element becomes an instance
        /// with default fields.
        /// </summary>
        public static ArrayList NewList(ArrayList aList)
        {
            ArrayList list = new ArrayList();
            foreach (MacroDynInitCond item in aList)
            {
                list.Add(new MacroDynInitCond(item));
            }
            return list;
        }
        public override bool EqualD(Macro macro)
        {
            if (!(macro is MacroDynInitCond))
            {
                return false;
            }
            // The shared Macro fields are compared through BasicEquals before the fields declared
            // here.
            if (!BasicEquals(macro))
            {
                return false;
            }
            MacroDynInitCond a = (MacroDynInitCond)macro;
            if (nr != a.nr)
            {
                return false;
            }
            if (kdir != a.kdir)
            {
                return false;
            }
            if (!CapObject.EqualD(velocity, a.velocity) || !CapObject.EqualD(acceleration, a.acceleration))
            {
                return false;
            }
            if (!CapObject.EqualD(AppliedNodeName, a.AppliedNodeName))
            {
                return false;
            }
            return true;
        }

    }
}
