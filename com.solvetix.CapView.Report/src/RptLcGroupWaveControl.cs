/*
 * Reports the wave load control settings of a load case as a single row, and only when its
 * WaveLoad field equals 1. Numeric values go through RptBase.ToDisplayStringShort; storm surge is
 * first converted from database length units with Unit.FromDbLength. The three computation choices
 * come as text from the DfEditMacro getters.
 */
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
    public class RptLcGroupWaveControl : RptLcGroup
    {
        public RptLcGroupWaveControl()
        {
            Title2 = "//" +  CapPropList.IEF_LC_WAVE_CONTROL;
        }

        public override void SetTitle()
        {
            Title = "//CAP Load Case Group Report " + this.GetTitleAppended();
        }

        public override void SetHeaders()
        {
            Headers =
                new[]
                {
                    "//LcName",
                    "StormSurge",
                    "Ramp(sec)",
                    "WK_Scale_Factor",
                    "WK_Computation",
                    "VariableAddedMass",
                    "DragForceVelocity",
                    "CutoffDiameter"
                 } ;
        }

        public override bool AddTo(ArrayList dataList, DfEditMacro em,  string loadCaseName)
        {
            // Any other WaveLoad value leaves dataList unchanged, so load cases without wave
            // loading have no row in this section.
            if(em.WaveLoad != 1)
                return true;

            ArrayList temp = new ArrayList();
            temp.Add(loadCaseName);
            temp.Add(RptBase.ToDisplayStringShort(Unit.FromDbLength(em.StormSurge)));
            temp.Add(RptBase.ToDisplayStringShort(em.GetRampTime()) );
            temp.Add(RptBase.ToDisplayStringShort(em.GetWaveKSF()));
            temp.Add(em.GetWaveKiDeformedType());
            temp.Add(em.GetVariableAddedMassType());
            temp.Add(em.GetDragForceRelVelocityType());
            temp.Add(RptBase.ToDisplayStringShort(em.CutoffDiamRelVel));
            dataList.Add(temp);

            return true;
        }
    }
}
