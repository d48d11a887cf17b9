/*
 * Writes one generalized inelastic beam-column element (SeaStar type 21) built from a generic
 * member, its material, the edit macro settings and the strut deduction parameters. E21List
 * creates each instance and sets its material, section, eccentricity and initial force numbers
 * before Write runs. Write emits a node and property record and then a tolerance and strength
 * record. It adds a Marshall Strut ratio record when the strength type needs it and a Cm record
 * when local Cm applies. Node lookup failures are counted and reported, while invalid Marshall
 * Strut data or a cancelled warning dialog stops the write by throwing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.CapStar;
using com.solvetix.UtilG;


namespace com.solvetix.CapView.SeaStar
{
	public class E21InelasticBeam : SsLinearBeam, IWrite
	{
		private DfEditMacro editMacro = null;
		private DrGenericMember Mem = null;
		private DrGenericMaterial Mat = null;
		private MStructDeductionPars MSPars = null;
		private double rkate;
		private double toly = 0.1;
		private double tolu;

        public E21InelasticBeam()
        {

        }

		public E21InelasticBeam(DrGenericMember generic, DfEditMacro em, DrGenericMaterial genMat, MStructDeductionPars mspars, Double12D moments) : base(generic)
		{
			this.Moments = moments;
			// Ratio of the member's soft KL to its true length, written in the second record.
			this.rkate = generic.GetSoftKL()/generic.GetMemberTrueLength();
            // NoCatenary is the object number of the member's named catenary, written in the NOCAT
            // field.
            this.NoCatenary = DbScreen.Catenary.GetObjectNumber(((GenericMember)generic).CatenaryName);
			this.editMacro = em;
			this.Mem = generic;
			this.Mat = genMat;
			this.MSPars = mspars;
		}

        public override void ConvertFrom(GenericMember generic)
        {
            base.ConvertFrom(generic);
        }

        public override int PrintResultsForFatigue()
        {
            int value = base.PrintResultsForFatigue();
            // In analysis mode 1, a fatigue print flag of 1 from the base class is cleared to 0.
            if (value == 1 && editMacro.AnalysisMode == 1)
                value = 0;
            return value;
        }

		public int Write(StreamWriter outFile, int grpElemType)
		{
			int errorCount = 0;
			int wNodI = this.NodeNumber(this.NodeI);
			if(wNodI < 0) errorCount++;
			int wNodJ = this.NodeNumber(this.NodeJ);
			if(wNodJ < 0) errorCount++;
            int wNodK = DbScreen.Node.GetNodeKNumberWithError(this.NodeK);
			if(wNodK < 0) errorCount++;
			outFile.Write("{0, 5:G}", this.ObjectNumber);// NPN #1
			outFile.Write("{0, 5:G}", wNodI);	// I
			outFile.Write("{0, 5:G}", wNodJ);	// J
			outFile.Write("{0, 5:G}", 1);	//JTP
			outFile.Write("{0, 5:G}", wNodK);	// K
			outFile.Write("          ");
			outFile.Write("{0, 5:G}", this.MatNo);
			outFile.Write("{0, 5:G}", this.SecNo);
			outFile.Write("{0, 5:G}", this.EccNo);
			outFile.Write("{0, 5:G}", this.InitialForceNo);
			outFile.Write("{0, 5:G}", 2);	// EHMOD

            // The edit macro override forces both geometric stiffness flags to 0 or to 1.
            // Otherwise both follow the member: 0 when GeometricStiffness is 0 and 1 for any other
            // value.
            if (editMacro.GeometricStiffnessOverride == CapUtil.OVERRIDE_GEOMETRICSTIFF_AXIAL_ONLY)
            {
                outFile.Write("{0, 5:G}", 0);
                outFile.Write("{0, 5:G}", 0);
            }
            else if (editMacro.GeometricStiffnessOverride == CapUtil.OVERRIDE_GEOMETRICSTIFF_AXIAL_ANDBENDING)
            {
                outFile.Write("{0, 5:G}", 1);
                outFile.Write("{0, 5:G}", 1);
            }
            else
            {
                outFile.Write("{0, 5:G}", this.GeometricStiffness == 0? 0 : 1);
                outFile.Write("{0, 5:G}", this.GeometricStiffness == 0? 0 : 1);
            }

			outFile.Write("{0, 5:G}", this.NoCatenary);	// NOCAT
			outFile.Write("{0, 2:G}", this.Buoy);	//IBUOY
			outFile.Write("{0, 2:G}", 0);
			// WriteLine ends the first record with the fatigue print flag.
			outFile.WriteLine("{0, 1:G}", PrintResultsForFatigue());
			outFile.Write(To10Chars(0.1));
			outFile.Write(To10Chars(toly));
			outFile.Write(To10Chars(tolu));
			outFile.Write("{0, 5:G}", 0);
			outFile.Write(To10Chars(rkate));
			// mstype 1 selects the Marshall Strut strength model. It is set when the member has
			// strength type 1 or a non-zero section type, or when the tubular Pcr and post-Pcr
			// settings differ from 1 and 0. It decides whether the ratio record below is written.
			int mstype = 0;
			if(Mem.StrengthType == 1 || Mem.SecType != 0
				|| MSPars.StrengthPcrForTubular != 1 || MSPars.StrengthPostPcrForTubular != 0)
				mstype = 1;
			outFile.Write("{0, 5:G}", mstype);
			// oledop is 1 only for a member with local Cm when IBUK is 3 or 4, and it decides
			// whether the Cm record is written at the end.
			int oledop = 0;
			if (Mem.IsLocalCm)
			{
				if (MSPars.IBUK == 3
					|| MSPars.IBUK == 4)
				{
					oledop = 1;
				}
			}
			outFile.Write("{0, 5:G}", oledop);
			// The written angle adds the material's principal angle, set by E21List, to the
			// member's own angle in radians.
			double ang = Mem.AngleInRadMSR() + this.PrincipalAngleinRad;
			outFile.WriteLine(To10Chars(ang));
            if (mstype == 1)
            {
                MatMarshallStrut mms = DbGenericMember.GetMarshallStrutDefaultProperties(Mem, Mat, MSPars);
                if (mms != null)
                {
                    // The default strut properties are overridden from the material and then
                    // turned into ratios against its yield stress.
                    mms.Override(Mat);
                    MatMarshallStrutRatios mmsRatio = new MatMarshallStrutRatios(mms, Mat.YieldStress);
                    if (!mmsRatio.AreDataValid())
                    {
                        // Marking the member as selected lets the user find it after the exception
                        // ends the write.
                        Mem.QuerySelected = true;
                        throw new Exception("Some Marshall Strut parameters in material " + Mat.Name 
                        + " are not valid for member " + Mem.Name + ".");
                    }
                    {
                        outFile.Write(To10Chars(mmsRatio.StrainSM1));
                        outFile.Write(To10Chars(mmsRatio.StrainSM2));
                        outFile.Write(To10Chars(mmsRatio.Cyie2Fy));
                        outFile.Write(To10Chars(mmsRatio.Cbuk2Cyie));
                        outFile.Write(To10Chars(mmsRatio.Tyie2Fy));
                        outFile.WriteLine(To10Chars(mmsRatio.Tbuk2Tyie));
                        // A TBUK/TYIE ratio of 1.0 or more still has its record written, but the
                        // member is added to DB2SeaStar.ErrorMembers. Unless the user has already
                        // chosen to ignore this warning, Yes sets the ignore flag for the rest of
                        // the run, Cancel throws to stop the file, and any other answer just
                        // continues.
                        if(mmsRatio.Tbuk2Tyie>=1.0)
                        {
                            DB2SeaStar.ErrorMembers.Add(Mem.Name);
                            if(!DB2SeaStar.IgnoreErrorTBUK)
                            {
                                DialogResult answ = MessageUtil.ConfirmationCancel(
       "Warning on Member " + Mem.Name + " properties where TBUK/TYIE=" + mmsRatio.Tbuk2Tyie +
       " that should be smaller than 1.0. You can fix the problem by using the Stength Type option of "+
       "Using Marshall Strut Curve given in the Generic Material dialogue."+
       "\r\nDo you want to continue to create SSModel.inp by ignoring this type of warning messages?"+
       "\r\n(Click Cancel to abort the SSModel.inp creation.)");
                                if (DialogResult.Yes.Equals(answ))
                                    DB2SeaStar.IgnoreErrorTBUK = true;
                                else if (DialogResult.Cancel.Equals(answ))
                                    throw new Exception("Errors are encountered. Stop creating SSModel.inp file.");
                            }
                        }
                    }
                }else
                {
                    Mem.QuerySelected = true;
                    throw new Exception("The auto generation Strength Type option for Generalized " +
             "Beam Column is not available for member " + Mem.Name + ". Use the other Strength Type option.");
                }
            }
            if(oledop==1)
            {
                // Both Cm values are converted to SeaStar form and only the larger one is written.
                double cm = DBToFEM.ToSeaStarCm(Mem.GetCmzTypeValue());
                double cm2 = DBToFEM.ToSeaStarCm(Mem.GetCmyTypeValue());
                if (cm2 > cm)
                    cm = cm2;
                outFile.WriteLine(To10Chars(cm));
            }
			if (errorCount > 0)
			{
				MessageBox.Show("An error is found in a Generalized Beam Column element with SeaStar ID " + ObjectNumber);
			}
			// Returns the count of failed node lookups, from 0 to 3.
			return errorCount;
		}

        protected int NodeNumber(string nodeName)
		{
			return DbScreen.Node.GetNodeNumber(nodeName);
		}
	}
}
