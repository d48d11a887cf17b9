/*
 * Builds the rows of the gap member force report. For each entry in the inherited gaps array, the
 * first loop fills the group and member name columns and collects the sequence number, object
 * number and name. ToSeaStar.GetMemForcesNew then fills twelve zeroed float buffers in place for
 * the current load case, storyRange and LoadStep, and its result codes are reported. The second
 * loop scales the three forces by the force multiplier and the three moments by the moment
 * multiplier.
 */
namespace com.solvetix.CapView.Results.Forms {
    using System;
    using com.solvetix.CapView.DB.Objects;
    using com.solvetix.CapView.Objects;
    using com.solvetix.CapView.Report;
    using com.solvetix.CapView.Util;

    public class RptGapForces : RptGap {
        /// <summary>
        /// Load step passed to GetMemForcesNew in SetData, so a report instance reads results for
        /// one step only.
        /// </summary>
        public int LoadStep;

        public RptGapForces(int loadStep) {
            LoadStep = loadStep;
        }

        public override void SetTitle() {
            Title = "//CAP Gap Member Force Report " + GetTitleAppended();
        }

        public override void SetHeaders() {
            Headers = new String[8] { "//Group_Name", "Gap_Name", "Fx", "Fy", "Fz", "Mx", "My", "Mz" };
        }

        public override void SetData() {
            int noOfCols = gaps.Length;
            // One row per gap, with the eight columns matching SetHeaders. An empty gaps array
            // gives a zero-row table, and the call still runs with noOfCols 0.
            Data = new String[noOfCols, 8] ;
            int[] sequenceNumbers = new int[noOfCols];
            int[] gapGroupTypes = new int[noOfCols];
            String[] names = new String[noOfCols];
            float[] fx = new float[noOfCols];
            float[] fy = new float[noOfCols];
            float[] fz = new float[noOfCols];
            float[] mx = new float[noOfCols];
            float[] my = new float[noOfCols];
            float[] mz = new float[noOfCols];
            float[] cntrNodeTx = new float[noOfCols];
            float[] cntrNodeTy = new float[noOfCols];
            float[] cntrNodeTz = new float[noOfCols];
            float[] cntrNodeRx = new float[noOfCols];
            float[] cntrNodeRy = new float[noOfCols];
            float[] cntrNodeRz = new float[noOfCols];
            double factorM, factorF;

            for (int i = 0; i < noOfCols; i++) {
                // The casts throw InvalidCastException if an entry is not a DrGapElement or its
                // group is not a MemberGroup.
                DrGapElement gap = (DrGapElement)gaps[i];
                DrGroup gr = GetGroup(gap.Name);
                Data[i,0] = GetGroupName(gap.Name);
                Data[i,1] = GetMemberName(gap.Name);
                names[i] = gap.Name;
                sequenceNumbers[i] = ((MemberGroup)gr).SequenceNumber;
                gapGroupTypes[i] = gap.ObjectNumber;
                fx[i] = 0f;
                fy[i] = 0f;
                fz[i] = 0f;
                mx[i] = 0f;
                my[i] = 0f;
                mz[i] = 0f;
                cntrNodeTx[i] = 0f;
                cntrNodeTy[i] = 0f;
                cntrNodeTz[i] = 0f;
                cntrNodeRx[i] = 0f;
                cntrNodeRy[i] = 0f;
                cntrNodeRz[i] = 0f;
            }
            
            // The buffers are index-aligned with sequenceNumbers, gapGroupTypes and names, so
            // element i of each output belongs to gaps[i].
            System.Collections.SortedList err = ToSeaStar.GetMemForcesNew(LoadCaseUtil.GetLoadCaseFullName(),
                fx, fy, fz, mx, my, mz, cntrNodeTx, cntrNodeTy, cntrNodeTz, cntrNodeRx, cntrNodeRy, cntrNodeRz, 
                sequenceNumbers, gapGroupTypes, storyRange, noOfCols, LoadStep, names);
            ToSeaStar.ReportSeaStarDatafileProcessCodes(err);
            factorM = Unit.GetMomentMultiplier();
            factorF = Unit.GetForceMultiplier();
            // For example, with a force multiplier of 0.5, fx[i]=10 is shown as the display string
            // of 5.
            for (int i = 0; i < noOfCols; i++) {
                Data[i,2] = RptBase.ToDisplayString(factorF * fx[i]);
                Data[i,3] = RptBase.ToDisplayString(factorF * fy[i]);
                Data[i,4] = RptBase.ToDisplayString(factorF * fz[i]);
                Data[i,5] = RptBase.ToDisplayString(factorM * mx[i]);
                Data[i,6] = RptBase.ToDisplayString(factorM * my[i]);
                Data[i,7] = RptBase.ToDisplayString(factorM * mz[i]);
            }

        }
    }
}
