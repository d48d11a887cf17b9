/*
 * Produces the regular wave table for a load case group. The base class reads each load case and
 * calls AddTo, which adds one five-cell row, matching the five headers, only when the case's wave
 * load flag is 1.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using System.Collections;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
    /// <summary>
    /// Reports regular wave height, period and direction for load cases whose wave load flag is 1.
    /// </summary>
    public class RptLcGroupRegularWave : RptLcGroup
    {

        public RptLcGroupRegularWave()
            : base()
        {

            base.Title2 = "//" + CapPropList.IEF_LC_WAVE_CONTROL;

        }



        public override void SetTitle()
        {
            Title = "//CAP Load Case Group Report " + GetTitleAppended();
        }

        public override void SetHeaders()
        {

       

            Headers = new string[] { 
                "//LcName", 
                "WaveType", 

                "WaveHeight",
                "WavePeriod(sec)", 
                "WaveDirection(deg)"
            };

        }



        public override bool AddTo(ArrayList dataList, DfEditMacro em, String loadCaseName)
        {

            // Any other flag value, including 0, skips the case without a row; with three cases of
            // which one has the flag set, the table has one row.
            if (em.WaveLoad == 1)
            {

                ArrayList params0 = new ArrayList();
                params0.Add(loadCaseName);

                // WaveSelection is written as its raw number under WaveType, not as a name.
                params0.Add(em.WaveSelection + "");

                // Height is converted from database length units; period and angle are shown as
                // stored.
                params0.Add(RptBase.ToDisplayStringShort(Unit.FromDbLength(em.GetRegularWaveHeight())));


                params0.Add(RptBase.ToDisplayStringShort(em.GetRegularWavePeriod()));


                params0.Add(RptBase.ToDisplayStringShort(em.GetRegularWaveAngleInDeg()));


                dataList.Add(params0);
            }
            // The base GetDataList does not check this result.
            return true;
        }
    }
}
