/*
 * Holds the settings of a frequency analysis macro, with defaults, copying and an equality check
 * over its six fields.
 */
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class MacroEign : Macro
    {
        public char Ifpr;
        public int Nitr;
        public char Ifss;
        public int Nf;
        public double Coft;
        public double Shift;

        public MacroEign()
        {
            SetDefaults();
        }

        public void SetDefaults()
        {
            // Type 5 matches MacroProperties.EIGN, the index of "EIGN" in TYPESTR.
            Type = 5;
            MacTitle = "Frequency Analysis";

            Ifpr = (char)0x00;
            Nitr = 16;
            Ifss = (char)0x00;
            Nf = 20;
            Coft = 0.0;
            Shift = 0.0;
        }

        /// <summary>
        /// The Macro copy constructor copies the base state first, then SetNew copies the six
        /// fields declared here.
        /// </summary>
        public MacroEign(MacroEign m) : base(m)
        {
            SetNew(m);
        }

        private void SetNew(MacroEign m)
        {
            Ifpr = m.Ifpr;
            Nitr = m.Nitr;
            Ifss = m.Ifss;
            Nf = m.Nf;
            Coft = m.Coft;
            Shift = m.Shift;
        }
        public override bool EqualD(Macro macro)
        {
            if (!(macro is MacroEign))
            {
                return false;
            }
            // BasicEquals covers the shared Macro fields. After it, the ints and chars are
            // compared exactly and the two doubles through CapObject.EqualD.
            if (!base.BasicEquals(macro))
            {
                return false;
            }
            MacroEign a = (MacroEign)macro;
            if (Ifpr != a.Ifpr || Nitr != a.Nitr || Ifss != a.Ifss || Nf != a.Nf || !CapObject.EqualD(Coft, a.Coft) || !CapObject.EqualD(Shift, a.Shift))
            {
                return false;
            }
            return true;
        }
    }
}
