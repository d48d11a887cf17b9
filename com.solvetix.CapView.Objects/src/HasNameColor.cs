/*
 * Adds a display color, starting as yellow, to a named object, with constructors that pass a name
 * or another HasName to the base.
 */
using System.Drawing;

namespace com.solvetix.CapView.Objects
{
    public class HasNameColor : HasName
    {
        public Color ColorRep = Color.Yellow;

        public HasNameColor()
        {
        }

        public HasNameColor(HasName hasName) : base(hasName)
        {
        }

        public HasNameColor(string name):base(name)
        {
        }
    }
}
