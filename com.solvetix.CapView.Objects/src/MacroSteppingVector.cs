/*
 * Describes a stepping vector as a Macro with two scalars and an ordered list of components; each
 * component holds a node name, a degree-of-freedom char and a factor. The copy constructors build
 * new component objects. EqualD compares the scalars with exact equality and the components
 * pairwise in list order, so order matters.
 */
using System.Collections;

namespace com.solvetix.CapView.Objects
{
    public class MacroSteppingVectorComp
    {
        public string NodeName;
        public char Dof;
        public double Factor;

        public MacroSteppingVectorComp() { }

        public MacroSteppingVectorComp(MacroSteppingVectorComp c) { NodeName = c.NodeName; Dof = c.Dof; Factor = c.Factor; }

        /// <summary>
        /// Uses exact comparison, including for Factor. NodeName must not be null on this side, or
        /// Equals throws NullReferenceException.
        /// </summary>
        public bool EqualD(MacroSteppingVectorComp c)
        {
            if (Dof != c.Dof) return false;
            if (Factor != c.Factor) return false;
            if (!NodeName.Equals(c.NodeName)) return false;

            return true;
        }
    }
    
    public class MacroSteppingVector : Macro
    {
        public int Ndgc = 0;
        public double Faci = 0;
        public ArrayList Components = new ArrayList();

        public MacroSteppingVector() : base() { }

        public MacroSteppingVector(MacroSteppingVector sv)
            : base((Macro)sv)
        {
            this.Ndgc = sv.Ndgc;
            this.Faci = sv.Faci;
            // Gives the copy its own component objects, so editing them leaves sv's components
            // unchanged.
            this.Components = sv.ComponentsNew();
        }

        public ArrayList ComponentsNew()
        {
            ArrayList newList = new ArrayList();
            foreach (MacroSteppingVectorComp c in this.Components) newList.Add(new MacroSteppingVectorComp(c));
            return newList;
        }

        /// <summary>
        /// Faci is compared with exact == rather than CapObject.EqualD, so values that differ only
        /// by rounding count as different.
        /// </summary>
        public override bool EqualD(Macro macro)
        {
            if (!(macro is MacroSteppingVector)) return false;
            if (!this.BasicEquals(macro)) return false;

            MacroSteppingVector m = (MacroSteppingVector)macro;
            if (Ndgc != m.Ndgc)
                return false;
            if (!(Faci == m.Faci))
                return false;

            if (Components.Count != m.Components.Count) return false;
            for (int i = 0; i < Components.Count; i++)
            {
                if (!((MacroSteppingVectorComp)(this.Components[i])).EqualD(((MacroSteppingVectorComp)m.Components[i]))) return false;
            }
            return true;
        }

        /// <summary>
        /// Deep-copies each vector into a new list; an element of another type throws
        /// InvalidCastException.
        /// </summary>
        public static ArrayList NewList(ArrayList aList)
        {
            ArrayList b = new ArrayList();
            foreach (MacroSteppingVector sv in aList) b.Add(new MacroSteppingVector(sv));
            return b;
        }

    }
}
