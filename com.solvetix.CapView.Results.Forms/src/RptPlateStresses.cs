/*
 * Builds the plate element stress report and a utilization-ratio text file. SetData(int) keeps
 * only quads whose group ElementType is 14 and fills index-aligned zeroed buffers through
 * ToSeaStar.GetMemForcesNew. It then scales the results to stresses and derives centre, top and
 * bottom von Mises values. Type 0 lays out the thirteen report columns plus Max and Min rows. Type
 * 1 lays out three columns: names and yield ratio. WriteUR and WriteUR1 call GetSelected before
 * SetData(1), then write those three columns to UrOverrideFile.txt.
 */
namespace com.solvetix.CapView.Results.Forms {
    using System;
    using System.Collections;
    using com.solvetix.CapView.DB.Objects;
    using com.solvetix.CapView.Objects;
    using com.solvetix.CapView.Report;
    using com.solvetix.CapView.Util;
    using com.solvetix.Objects;
    using com.solvetix.UtilG;
    using System.Windows.Forms;

    public class RptPlateStresses : RptQuad {
        /// <summary>
        /// Load step forwarded to GetMemForcesNew and written as the LS= line of the ratio file.
        /// </summary>
        public int LoadStep;

        public RptPlateStresses(int loadStep) {
            LoadStep = loadStep;
        }

        public override void SetTitle() {
            Title = "//CAP Plate Element Stress Report " + GetTitleAppended();
        }

        public override void SetHeaders() {
            Headers = new String[13] { "//Group_Name", "Name",
                "Sig11S", "Sig22S", "Sig12S", "Sig11B", "Sig22B","Sig12B","Sig23B","Sig31B",
                "VMS_Center","VMS_Top_Surface","VMS_Btm_Surface"};
        }

        public override void SetData() {
            SetData(0);
        }

        /// <summary>
        /// Type 0 gives the full stress table; any other value gives the three-column ratio table
        /// used by WriteUR and WriteUR1.
        /// </summary>
        private void SetData(int type) {
            int noOfQuads = quads.Length;
            System.Collections.ArrayList plates = new System.Collections.ArrayList();
            for (int i = 0; i < noOfQuads; i++) {
                DrQuadElem quad = (DrQuadElem)quads[i];
                // Filtering happens before any buffer is sized, so noOfCols counts only the kept
                // plates. Other quad types never get a row.
                if(((MemberGroup)DbGroup.GetGroup(quad.Name)).ElementType==14){plates.Add(quad);}
            }
            int noOfCols = plates.Count;
            if (type == 0) {
                // The two extra rows hold the Max and Min summary written after the main loop.
                // Type 1 has no summary rows.
                Data = new String[noOfCols + 2, 13];
            } else {
                Data = new String[noOfCols, 3];
            }
            int[] sequenceNumbers = new int[noOfCols];
            int[] quadGroupTypes = new int[noOfCols];
            String[] names = new String[noOfCols];
            float[] sig11Ss = new float[noOfCols];
            float[] sig22Ss = new float[noOfCols];
            float[] sig12Ss = new float[noOfCols];
            float[] sig11Bs = new float[noOfCols];
            float[] sig22Bs = new float[noOfCols];
            float[] sig12Bs = new float[noOfCols];
            float[] sig13Bs = new float[noOfCols];
            float[] sig23Bs = new float[noOfCols];
            float[] sig31Bs = new float[noOfCols];
            float[] sig32Bs = new float[noOfCols];
            float[] sig33Bs = new float[noOfCols];
            float[] spare = new float[noOfCols];
            // Only columns 0 and 1 are filled here. The stress or ratio columns wait until the raw
            // values come back from GetMemForcesNew.
            for (int i = 0; i < noOfCols; i++) {
                DrQuadElem quad = (DrQuadElem)plates[i];
                DrGroup quadGroup = GetGroup(quad.Name);
                Data[i,0] = GetGroupName(quad.Name);
                Data[i,1] = GetMemberName(quad.Name);
                names[i] = quad.Name;
                sequenceNumbers[i] = ((MemberGroup)quadGroup).SequenceNumber;
                quadGroupTypes[i] = quad.ObjectNumber;
                sig11Ss[i] = 0;
                sig22Ss[i] = 0;
                sig12Ss[i] = 0;
                sig11Bs[i] = 0;
                sig22Bs[i] = 0;
                sig12Bs[i] = 0;
                sig13Bs[i] = 0;
                sig23Bs[i] = 0;
                sig31Bs[i] = 0;
                sig32Bs[i] = 0;
                sig33Bs[i] = 0;
                spare[i] = 0;
            }

            // The buffers are filled in place in the order given. Their position in the call, not
            // their names, fixes which raw result each holds.
            System.Collections.SortedList err = ToSeaStar.GetMemForcesNew(LoadCaseUtil.GetLoadCaseFullName(),
                sig11Ss, sig22Ss, sig12Ss, sig11Bs, sig22Bs, sig12Bs, sig13Bs,sig23Bs, sig31Bs, sig32Bs, sig33Bs, spare,
                sequenceNumbers, quadGroupTypes, storyRange, noOfCols, LoadStep, names);

            ToSeaStar.ReportSeaStarDatafileProcessCodes(err);
            double factorS = Unit.GetStressMultiplier();
            double SQRT2= Math.Sqrt(2);
            Double2D Sigma11S = new Double2D(), Sigma22S = new Double2D(), Sigma12S = new Double2D();
            Double2D Sigma11B = new Double2D(), Sigma22B = new Double2D(), Sigma12B = new Double2D();
            Double2D Sigma13B = new Double2D(), Sigma23B = new Double2D();
            Double2D VMCSr = new Double2D(), VMSTr = new Double2D(), VMSBr = new Double2D();
            for (int i = 0; i < noOfCols; i++) {
                DrQuadElem quad = (DrQuadElem)plates[i];
                double factor = factorS;
                // Elements with three valid nodes get double the stress multiplier. For example,
                // with a multiplier of 1, a raw 5 becomes 10 on a triangle and stays 5 on a quad.
                if (quad.NoOfValidNodes() == 3) { factor = 2 * factor; }
                DrGroup quadGroup = GetGroup(quad.Name);
                double Sig11S = factor * sig11Ss[i];
                // Every scaled value goes into UpdateRange of its own Double2D. Their Second and
                // First later fill the Max and Min rows, so the summary covers all kept plates.
                Sigma11S.UpdateRange(Sig11S);
                double Sig22S = factor * sig22Ss[i];
                Sigma22S.UpdateRange(Sig22S);
                double Sig12S = factor * sig12Ss[i];
                Sigma12S.UpdateRange(Sig12S);
                double Sig11B = factor*sig11Bs[i];
                Sigma11B.UpdateRange(Sig11B);
                double Sig22B = factor*sig22Bs[i];
                Sigma22B.UpdateRange(Sig22B);
                double Sig12B = factor * sig12Bs[i];
                Sigma12B.UpdateRange(Sig12B);
                double Sig13B = factor * sig13Bs[i];
                Sigma13B.UpdateRange(Sig13B);
                double Sig23B = factor * sig23Bs[i];
                Sigma23B.UpdateRange(Sig23B);

                // Von Mises at the mid-plane uses the membrane stresses and the two transverse
                // shears. For example, Sig11S=100 with all others zero gives
                // sqrt(100²+0+100²)/sqrt(2)=100.
                double VMCS = Math.Sqrt((Sig11S - Sig22S) * (Sig11S - Sig22S) +
                    Sig22S * Sig22S + Sig11S * Sig11S + 6 * (Sig12S * Sig12S + Sig23B * Sig23B + Sig13B * Sig13B)) / SQRT2;
                VMCSr.UpdateRange(VMCS);

                // The top surface adds the bending component to the membrane one. With Sig11S=100
                // and Sig11B=100, the normal term is 200 and the result is 200.
                double VMST = Math.Sqrt(((Sig11B + Sig11S) - (Sig22B + Sig22S)) * ((Sig11B + Sig11S) - (Sig22B + Sig22S)) +
                    ((Sig22B + Sig22S)) * ((Sig22B + Sig22S)) + ((Sig11B + Sig11S)) * ((Sig11B + Sig11S)) +
                     6 * ((Sig12B + Sig12S) * (Sig12B + Sig12S) + (Sig13B) * (Sig13B) + (Sig23B) * (Sig23B))) / SQRT2;
                VMSTr.UpdateRange(VMST);

                // The bottom surface subtracts the bending component. The same Sig11S=100 and
                // Sig11B=100 cancel to 0 there, so the sign of the bending stress decides which
                // face is larger.
                double VMSB = Math.Sqrt(((-Sig11B + Sig11S) - (-Sig22B + Sig22S)) * ((-Sig11B + Sig11S) - (-Sig22B + Sig22S)) +
                    ((-Sig22B + Sig22S)) * ((-Sig22B + Sig22S)) + ((-Sig11B + Sig11S)) * ((-Sig11B + Sig11S)) +
                    6 * ((-Sig12B + Sig12S) * (-Sig12B + Sig12S) + (Sig13B) * (Sig13B) + (Sig23B) * (Sig23B))) / SQRT2;
                VMSBr.UpdateRange(VMSB);

                if (type == 0) {
                    Data[i,2] = RptBase.ToDisplayString(Sig11S);
                    Data[i,3] = RptBase.ToDisplayString(Sig22S);
                    Data[i,4] = RptBase.ToDisplayString(Sig12S);
                    Data[i,5] = RptBase.ToDisplayString(Sig11B);
                    Data[i,6] = RptBase.ToDisplayString(Sig22B);
                    Data[i,7] = RptBase.ToDisplayString(Sig12B);
                    // Column 8 takes Sig23B and column 9 takes Sig13B. This follows the header
                    // order, not the buffer order of the call.
                    Data[i,8] = RptBase.ToDisplayString(Sig23B);
                    Data[i,9] = RptBase.ToDisplayString(Sig13B);
                    Data[i,10] = RptBase.ToDisplayString(VMCS);
                    Data[i,11] = RptBase.ToDisplayString(VMST);
                    Data[i,12] = RptBase.ToDisplayString(VMSB);
                } else {
                    // The ratio column starts as "99" and keeps it when the material name is not
                    // found or its yield stress is not positive. A zero yield stress therefore
                    // never reaches the division.
                    Data[i,2] = "99";
                    // The ratio uses the larger surface von Mises value. For example, VMST=180,
                    // VMSB=120 and yield 240 give 0.75.
                    double vmMax = VMST > VMSB ? VMST : VMSB;
                    DrQuadMat mat = null;
                    if (DbScreen.QuadMat1.Get(quad.MatName)) {
                        mat = DbScreen.QuadMat1.QuadMat;
                        if (mat.YieldStress > 0) {
                            Data[i,2] = RptBase.ToDisplayString(vmMax / mat.YieldStress);
                        }
                    }

                }
            }
            // Both summary rows use "for_all" as the member name, so they read as rows of their
            // own.
            if (type == 0) {
                int rw = noOfCols;
                Data[rw,0] = "//Max";
                Data[rw,1] = "for_all";
                Data[rw,2] = RptBase.ToDisplayString(Sigma11S.Second);
                Data[rw,3] = RptBase.ToDisplayString(Sigma22S.Second);
                Data[rw,4] = RptBase.ToDisplayString(Sigma12S.Second);
                Data[rw,5] = RptBase.ToDisplayString(Sigma11B.Second);
                Data[rw,6] = RptBase.ToDisplayString(Sigma22B.Second);
                Data[rw,7] = RptBase.ToDisplayString(Sigma12B.Second);
                Data[rw,8] = RptBase.ToDisplayString(Sigma23B.Second);
                Data[rw,9] = RptBase.ToDisplayString(Sigma13B.Second); 
                Data[rw,10] = RptBase.ToDisplayString(VMCSr.Second);
                Data[rw,11] = RptBase.ToDisplayString(VMSTr.Second);
                Data[rw,12] = RptBase.ToDisplayString(VMSBr.Second);
                rw += 1;
                Data[rw,0] = "//Min";
                Data[rw,1] = "for_all";
                Data[rw,2] = RptBase.ToDisplayString(Sigma11S.First);
                Data[rw,3] = RptBase.ToDisplayString(Sigma22S.First);
                Data[rw,4] = RptBase.ToDisplayString(Sigma12S.First);
                Data[rw,5] = RptBase.ToDisplayString(Sigma11B.First);
                Data[rw,6] = RptBase.ToDisplayString(Sigma22B.First);
                Data[rw,7] = RptBase.ToDisplayString(Sigma12B.First);
                Data[rw,8] = RptBase.ToDisplayString(Sigma23B.First);
                Data[rw,9] = RptBase.ToDisplayString(Sigma13B.First);
                Data[rw,10] = RptBase.ToDisplayString(VMCSr.First);
                Data[rw,11] = RptBase.ToDisplayString(VMSTr.First);
                Data[rw,12] = RptBase.ToDisplayString(VMSBr.First);
            }
        }
        /// <summary>
        /// Sets up the current selection through GetSelected, then builds the three-column table
        /// and writes one tab-separated line per plate after a two-line comment header and the LS=
        /// line.
        /// </summary>
        public void WriteUR() {
            this.GetSelected();
            SetData(1);
            // For type 1, Data has three cells per row, so Length/3 is the plate count. For
            // example, 4 plates give 12 cells and 4 rows. With no plates, no file is opened.
            int noOfRows = Data == null ? 0 : Data.Length / 3;
            if (noOfRows == 0) { return; }

            // The file path comes from LoadCaseUtil.GetFullName for the current load case.
            // OpenFileToWriteAlways precedes every WriteLine, and CloseFileToWrite ends the
            // sequence.
            WriteToTextFile txt = new WriteToTextFile(LoadCaseUtil.GetFullName("UrOverrideFile.txt"));
            txt.OpenFileToWriteAlways();
            txt.WriteLine("//LS=\tLoad_Step_Number");
            txt.WriteLine("//Group_Name Member_Name UR=von_Mises_Stress/Fy");
            txt.WriteLine("LS=\t" + LoadStep);
            for (int i = 0; i < noOfRows; i++) {
                String s = Data[i, 0] + "\t" + Data[i, 1] + "\t" + Data[i, 2];
                txt.WriteLine(s);
            }
            txt.CloseFileToWrite();
        }
        	/// <summary>
        	/// Runs the same steps as WriteUR: GetSelected, SetData(1), and the same header, LS
        	/// line and per-row output to UrOverrideFile.txt.
        	/// </summary>
        	public void WriteUR1()
		{
            this.GetSelected();
            SetData(1);
            int noOfRows = Data == null ? 0 : Data.Length / 3;
            if (noOfRows == 0) { return; }

            WriteToTextFile txt = new WriteToTextFile(LoadCaseUtil.GetFullName("UrOverrideFile.txt"));
            txt.OpenFileToWriteAlways();
            txt.WriteLine("//LS=\tLoad_Step_Number");
            txt.WriteLine("//Group_Name Member_Name UR=von_Mises_Stress/Fy");
            txt.WriteLine("LS=\t" + LoadStep);
            for (int i = 0; i < noOfRows; i++) {
                String s = Data[i, 0]+ "\t"+Data[i, 1] + "\t" + Data[i, 2];
                txt.WriteLine(s);
            }
            txt.CloseFileToWrite();

		}
    }
}
