/*
 * Holds current settings, and Write stores the blockage factor, stretch type, occurrence time and
 * velocity profile in GS.ProjProp; DfCurrentHistory.Read falls back on the CURRENT_PROFILE and
 * CURRENT_OCCUR_TIME values stored here when its own data file is absent.
 */
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Objects
{
    public class DfCurrent
    {
        public const string DataFileName = "textDB/CurrentRel.txt";
        public int nTimes = 1;
        public double tolp;

        public int nPoints;
        public double[] currentVelocityProfile= new double[]{};
        public double blockageFactor = 1;
        public int currentstretchcode = 1;
        public int ipw;
        public int printCode;
        public double occurTime;

        public DfCurrent() { }
        public void Write()
        {   
            GS.ProjProp.Put(CapPropList.CURRENT_BROKAGE_FACTOR, blockageFactor);
            GS.ProjProp.Put(CapPropList.CURRENT_STRETCH_TYPE, currentstretchcode);
            GS.ProjProp.Put(CapPropList.CURRENT_OCCUR_TIME, occurTime);

            // The velocity array is wrapped in a DtCurrentProfile and stored as its
            // comma-separated text; the Put runs even for the default empty array.
            DtCurrentProfile dtCurrentProfile = new DtCurrentProfile(currentVelocityProfile, 1);
            GS.ProjProp.Put(CapPropList.CURRENT_PROFILE, dtCurrentProfile.ToString(","));
        }
    }
}
