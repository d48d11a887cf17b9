/*
 * Holds the settings of an iterative dynamic analysis macro on top of MacroDyn, with defaults, a
 * copy constructor and a field-by-field equality check. SetDefaults first runs the base defaults.
 * It then overwrites Type, the title, every field declared here, and kodenv and kedump from the
 * base class. SetDefaults, SetNew and EqualD all cover the same fields, so a field added here must
 * be added to all three.
 */
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class MacroDyn2 : MacroDyn
    {
        public int nstep;
        public int maxit;
        public int ksuf;
        public int kiuf;
        public int ksduf;
        public char iquit;
        public double tol;
        public char inrm;
        public char mocd;
        public int nunb;
        public char kcap;
        public int nithj;
        public int nithe;
        public int nienv;
        public int ksave;
        public int kpsave;
        public char krisav;

        public MacroDyn2()
        {
            SetDefaults();
        }

        public override void SetDefaults()
        {
            base.SetDefaults();
            // Type 4 matches MacroProperties.DYN2, whose string in TYPESTR is "DYN2".
            Type = 4;
            MacTitle = "Iterative Default Dynamic Analysis";

            nstep = 22;
            maxit = 5;
            ksuf = 1;
            kiuf = 1;
            ksduf = 6;
            iquit = (char)0x01;
            tol = 10.0;
            inrm = (char)0x00;
            mocd = (char)0x00;
            nunb = 0;
            kcap = (char)0x00;
            nithj = 0;
            nithe = 0;
            nienv = 0;
            ksave = 0;
            kodenv = (char)0x00;
            kedump = (char)0x00;
            kpsave = 1;
            krisav = (char)0x01;
        }

        /// <summary>
        /// The base copy constructor copies the MacroDyn state before SetNew copies the fields
        /// declared here. SetNew also assigns kodenv and kedump a second time.
        /// </summary>
        public MacroDyn2(MacroDyn2 d2) : base(d2)
        {
            SetNew(d2);
        }

        private void SetNew(MacroDyn2 d2)
        {
            nstep = d2.nstep;
            maxit = d2.maxit;
            ksuf = d2.ksuf;
            kiuf = d2.kiuf;
            ksduf = d2.ksduf;
            iquit = d2.iquit;
            tol = d2.tol;
            inrm = d2.inrm;
            mocd = d2.mocd;
            nunb = d2.nunb;
            kcap = d2.kcap;
            nithj = d2.nithj;
            nithe = d2.nithe;
            nienv = d2.nienv;
            ksave = d2.ksave;
            kodenv = d2.kodenv;
            kedump = d2.kedump;
            kpsave = d2.kpsave;
            krisav = d2.krisav;
        }

        public override bool EqualD(Macro macro)
        {
            if (!(macro is MacroDyn2))
            {
                return false;
            }
            MacroDyn2 d2 = (MacroDyn2)macro;
            if (nstep != d2.nstep)
            {
                return false;
            }
            // tol goes through CapObject.EqualD rather than !=, while the int and char fields are
            // compared exactly.
            if (maxit != d2.maxit || ksuf != d2.ksuf || kiuf != d2.kiuf || ksduf != d2.ksduf || iquit != d2.iquit || !CapObject.EqualD(tol, d2.tol) || inrm != d2.inrm || mocd != d2.mocd || nunb != d2.nunb || kcap != d2.kcap)
            {
                return false;
            }
            if (nithj != d2.nithj || nithe != d2.nithe || nienv != d2.nienv || ksave != d2.ksave || kodenv != d2.kodenv || kedump != d2.kedump || kpsave != d2.kpsave || krisav != d2.krisav)
            {
                return false;
            }
            // The base comparison runs only after every field declared here has matched, so any
            // mismatch above returns false without reaching it.
            if (!base.EqualD(macro))
            {
                return false;
            }
            return true;
        }
    }
}
