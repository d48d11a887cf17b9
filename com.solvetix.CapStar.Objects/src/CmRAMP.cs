/*
 * Returns a time-dependent scale factor interpolated from the RAMPTM/RAMPSF table. NTCURR keeps
 * the search position between calls, so each search starts where the last one stopped.
 */
using com.solvetix.UtilG;

namespace com.solvetix.CapStar.Objects
{
    public class CmRAMP
    {
        public static double RTIME;
        public static int NORAMP;
        public static int NTCURR;
        public static double[] RAMPTM;
        public static double[] RAMPSF;

        public static double GetSF(double TIME)
        {
            int LS = 0;
            if (NORAMP == 0 || NTCURR > NORAMP)
                return 1;
            for (LS = NTCURR; LS < NORAMP; LS++)
            {
                if (RAMPTM[LS] > TIME)
                    break;
            }
            // Past the last table time, NTCURR is pushed beyond NORAMP so every later call returns
            // 1 at once.
            if (LS == NORAMP)
            {
                NTCURR = NORAMP + 1;
                return 1;
            }
            if (LS == 0)
                return 1;
            // For times {0, 10}, factors {0, 1} and TIME 5, the loop stops at LS 1 and the result
            // is 0.5.
            NTCURR = LS - 1;
            return RAMPSF[NTCURR] + (RAMPSF[LS] - RAMPSF[NTCURR]) / (RAMPTM[LS] - RAMPTM[NTCURR]) * (TIME - RAMPTM[NTCURR]);

        }
    }
}
