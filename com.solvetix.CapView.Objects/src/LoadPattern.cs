/*
 * Abstract base for named load patterns; Set copies only the name and display color from another
 * LoadPattern, and EqualD compares the name and the color.
 */
using System.Collections.Generic;

using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public abstract class LoadPattern : GroupBase
    {
        #region Constructors
        public LoadPattern()
        {
        }

        public LoadPattern(string name) : base(name)
        {
        }
        #endregion

        #region ISet methods
        public override void Set(object o)
        {
            if (o is LoadPattern)
            {
                SetLoadPattern((LoadPattern)o);
            }
        }

        public void SetLoadPattern(LoadPattern lp)
        {
            Name = lp.Name;
            ColorRep = lp.ColorRep;
        }

        public bool EqualD(LoadPattern d)
        {
            // A null argument returns false.
            if (d == null) return false;
            if (!CapObject.EqualD(Name, d.Name)) return false;
            // Colors count as equal when their ARGB integers match.
            if (this.ColorRep.ToArgb() != d.ColorRep.ToArgb()) return false;
            return true;
        }
    
        #endregion
    }
}
