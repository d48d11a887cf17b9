/*
 * Lists the irregular wave settings of the load cases in the group. The four columns are the case
 * name, the wave selection, the scale factor, and the irregular wave record name. Cases whose
 * WaveLoad is not 1 add no row.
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
    public class RptLcGroupIrregWave : RptLcGroup
    {

        public RptLcGroupIrregWave()
            : base()
        {

            base.Title2 = "//" + CapPropList.IEF_LC_IRREGULAR_WAVE;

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
                "ScaleFactor",
                "RecordName"
               
               
            };

        }


        public override bool AddTo(ArrayList dataList, DfEditMacro em, String loadCaseName)
        {

            // Returning true here still skips the case. GetDataList ignores the return value, so
            // only the dataList.Add below decides whether a row appears.
            if (em.WaveLoad != 1)
                return true;

            ArrayList params0 = new ArrayList();
            params0.Add(loadCaseName);

            // WaveSelection is written as its raw number in the WaveType column.
            params0.Add(em.WaveSelection + "");

            params0.Add(RptBase.ToDisplayStringShort(em.IrregWaveScaleFactor));

            params0.Add(em.IrregularWaveName);

            dataList.Add(params0);
            return true;
        }
    }
}
