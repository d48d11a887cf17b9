namespace com.solvetix.CapView.Results.Forms {
    using System;
    using com.solvetix.CapView.DB.Objects;
    using com.solvetix.CapView.Objects;
    using com.solvetix.CapView.Report;
    using com.solvetix.CapView.Util;
    using com.solvetix.Objects;

    /// <summary>
    /// Frame member force report for one load step. Raw I/J end values are remapped, and their
    /// signs adjusted, into the 15 header columns.
    /// </summary>
    public class RptMemberForces : RptMembersForcesBase{
        public int LoadStep;

        public RptMemberForces(int loadStep) {
            LoadStep = loadStep;
        }

         public override void SetHeaders() {
           Headers = new String[15] { "//Group_Name", "Member_Name", "Axial_Modified", "I_Moment22", "J_Moment22", "I_Moment33", "J_Moment33", "I_Torsion", "J_Torsion", "I_Axial", "J_Axial", "I_Shear2", "J_Shear2", "I_Shear3", "J_Shear3" };
        }

        public override void SetData(){
           SetDataAll();
        }
 
        /// <summary>
        /// Gives one row per member. The group's ElementType decides the sign handling for braces
        /// and columns.
        /// </summary>
        private void SetDataAll(){
            int noOfCols = members.Length;
            Data = new String[noOfCols, 15] ;
            int[] sequenceNumbers = new int[noOfCols];
            int[] beamGroupTypes = new int[noOfCols];
            int[] objectNumbers = new int[noOfCols];
            String[] names = new String[noOfCols];
            float[] stpi = new float[noOfCols];
            float[] ai = new float[noOfCols];
            float[] aj = new float[noOfCols];
            float[] ti = new float[noOfCols];
            float[] tj = new float[noOfCols];
            float[] vi = new float[noOfCols];
            float[] vj = new float[noOfCols];
            float[] mi = new float[noOfCols];
            float[] mj = new float[noOfCols];
            float[] ui = new float[noOfCols];
            float[] uj = new float[noOfCols];
            float[] wi = new float[noOfCols];
            double factorM, factorF, factorF2;

            // The key arrays must line up index-for-index with the value buffers passed to the
            // query.
            for (int i = 0; i < noOfCols; i++) {
                DrGenericMember beam = (DrGenericMember)members[i];
                DrGroup gr = GetGroup(beam.Name);
                beamGroupTypes[i] = ((MemberGroup)gr).ElementType;
                Data[i,0] = GetGroupName(beam.Name);
                Data[i,1] = GetMemberName(beam.Name);
                names[i] = beam.Name;
                sequenceNumbers[i] = ((MemberGroup)gr).SequenceNumber;
                objectNumbers[i] = beam.ObjectNumber;
                stpi[i] = 0f;
                ai[i] = 0f;
                aj[i] = 0f;
                ti[i] = 0f;
                tj[i] = 0f;
                vi[i] = 0f;
                vj[i] = 0f;
                mi[i] = 0f;
                mj[i] = 0f;
                ui[i] = 0f;
                uj[i] = 0f;
                wi[i] = 0f;
            }
            
            // The twelve float buffers are filled in place. Their order in the call fixes which
            // raw value each letter-named array holds: ai, aj the I and J axial forces, ti, vj the
            // shears 2, tj, vi the shears 3, mj, uj the torsions, mi, wi the moments 2 and stpi,
            // ui the moments 3.
            System.Collections.SortedList err = ToSeaStar.GetMemForcesNew(LoadCaseUtil.GetLoadCaseFullName(),
                ai, ti, tj, mj, mi, stpi, aj, vj, vi, uj, wi, ui, sequenceNumbers, objectNumbers, storyRange, noOfCols, LoadStep,names);
            ToSeaStar.ReportSeaStarDatafileProcessCodes(err);
            factorM = Unit.GetMomentMultiplier();
            factorF = Unit.GetForceMultiplier();
            factorF2 = factorF/2;
            double doubf=0;
            for (int i = 0; i < noOfCols; i++) {
                double sm;
                // When the I and J axial forces have opposite signs, the value is half their
                // difference. For example, aj=10 and ai=-6 give 0.5*(10+6)=8, times the force
                // multiplier. A zero in either value falls through to the else branch.
                if (ai[i]*aj[i]<0){ //opposite signs
                     Data[i,2] = RptBase.ToDisplayString(factorF2 * (aj[i]-ai[i]));
                }else{// same signed axial forces
                     // When the signs match, or either value is zero, the column shows the negated
                     // I axial force.
                     Data[i,2] = RptBase.ToDisplayString(-factorF * ai[i]);
                }
                Data[i,3] = RptBase.ToDisplayString(factorM*mi[i]);
                Data[i,4] = RptBase.ToDisplayString(factorM*wi[i]);
                Data[i,5] = RptBase.ToDisplayString(factorM*stpi[i]);
                Data[i,6] = RptBase.ToDisplayString(factorM*ui[i]);
                // Column 8 always shows doubf, the J torsion.
                sm=factorM*mj[i];
                doubf=factorM*uj[i];
                // Braces flip the sign of both sm and doubf before they are written to columns 7
                // and 8.
                if(beamGroupTypes[i]==BeamOrColGroup.BC_BRACE){sm=-sm;doubf=-doubf;}
                // For columns, I_Torsion shows -doubf, the negated J torsion. Other types show sm
                // there, the I torsion, sign-flipped for braces.
                if(beamGroupTypes[i]==BeamOrColGroup.BC_COLUMN){
                    Data[i,7]=RptBase.ToDisplayString(-doubf);
                }else{
                    Data[i,7]=RptBase.ToDisplayString(sm);
                }
                Data[i,8] = RptBase.ToDisplayString(doubf);
                Data[i,9] = RptBase.ToDisplayString(factorF*ai[i]);
                Data[i,10] = RptBase.ToDisplayString(factorF*aj[i]);
                Data[i,11] = RptBase.ToDisplayString(factorF*ti[i]);
                Data[i,12] = RptBase.ToDisplayString(factorF*vj[i]);
                Data[i,13] = RptBase.ToDisplayString(factorF*tj[i]);
                Data[i,14] = RptBase.ToDisplayString(factorF*vi[i]);
            }
        }

 

    }
}
