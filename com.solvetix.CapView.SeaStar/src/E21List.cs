/*
 * Builds and writes the SeaStar group of inelastic beam-column elements, type 21. Convert turns
 * each generic member into an E21InelasticBeam. It builds the member's material, section,
 * eccentricity and initial force entries and stores their 1-based list positions in the element
 * for the ElementList base to write. WriteGroupControl2 then writes the list counts, the largest
 * soft K ratio met in Convert and the strut deduction block.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.CapStar;

namespace com.solvetix.CapView.SeaStar
{
	public class E21List : ElementList
	{
        public int MsBehaviorCode = 1;
		MStructDeductionPars MSPars = null;
        public MStrutDeduction Deduction = new MStrutDeduction();
		public double KRatio;
        public int SeaStarVersion;

		public E21List(DbGenericMaterial dbMaterial, int ssVersion, MStructDeductionPars msPars) : base(dbMaterial)
        {
            MSPars = msPars;
            SeaStarVersion = ssVersion;
		}
        protected override int GetElementType()
		{
			return 21;
		}

		public int Convert(ArrayList eList, ref int seastarNumber, DrGroup group, DfEditMacro editMacro, 
			SortedList mList)
		{
			int errorCount = 0;
			Clear();
			// analysisMode is passed by ref to each E21Section, so one value is shared across the
			// loop; it is not read again here.
			bool analysisMode = true;
			foreach(DrGenericMember swp in eList)
			{
				swp.ObjectNumber = seastarNumber++;
				DrGenericMaterial mt = GetMaterial(swp);
				E21InelasticBeam bms = new E21InelasticBeam(swp, editMacro, mt, 
					this.MSPars, (Double12D)mList[swp.Name]);
				// A missing material is counted and reported, and the element gets material number
				// -1 with no section number set.
				if(mt == null)
				{
					errorCount ++;
					MessageBox.Show("The given material in element " + swp.Name + " is not defined.");
					bms.MatNo = -1;
				}else
				{
					// The material is copied before it is changed, so removing weight or scaling
					// stiffness leaves the shared material unchanged. When the gravity and water
					// load generation code is 0, weight is removed from both the copy and the
					// derived E21Material.
					DrGenericMaterial dm = new DrGenericMaterial(mt);
					if(editMacro.SeaStarGravityWaterLoadGenerationCode == 0)
					{
						dm.RemoveWeight();
					}
					E21Section sc = new E21Section(dm, swp, editMacro, SeaStarVersion, ref analysisMode);
					sc.Hydro.ConductorShieldingFactor = editMacro.GetConductorShieldFactor(group.Name);
					// List positions are 0-based and element fields are 1-based, hence the + 1.
					bms.SecNo = this.IndexOfSecList(sc) + 1;
					bool btox = false;
					E21Material mat = new E21Material(dm, swp, group.SpecialCode == 1, SeaStarVersion, btox);
					mat.StiffnessMultipliedBy(editMacro.StiffnessMultiplier);
					if (editMacro.SeaStarGravityWaterLoadGenerationCode == 0)
					{
						mat.RemoveWeight();
					}
					bms.MatNo = this.IndexOfMatList(mat) + 1;
                    bms.PrincipalAngleinRad = mat.PrincipalAngleinRad;
				}
				EndEccentricity ecc = new EndEccentricity(swp.CanI.Eccentricity, swp.CanJ.Eccentricity);
				// An eccentricity number is assigned only when an end eccentricity is non-zero;
				// otherwise EccNo is not set here.
				if(!ecc.EqualZero())
				{
					bms.EccNo = this.IndexOfEccList(ecc) + 1;
				}
				double softK = swp.GetSoftK();
				// KRatio keeps the largest soft K seen, and Convert does not reset it.
				if(softK > KRatio) KRatio = softK;
				bms.InitialForceNo = GetInitialForceNo(bms.InitForce, bms.Moments);
				ElemList.Add(bms);
			}
			return errorCount;
		}

        protected override string ElementTypeName()
        {
            return "UBeamCol";
        }

        protected override void WriteGroupControl2(StreamWriter outFile, DrGroup group)
        {
            outFile.Write("{0, 5:G}", MatList.Count);
            outFile.Write("{0, 5:G}", SecList.Count);
            outFile.Write("{0, 5:G}", EccList.Count);
            outFile.Write("{0, 5:G}", ForceList.Count);
            outFile.Write("{0, 5:G}", group.NumOfGaussPoints);
            outFile.Write("{0, 5:G}", 1);	// KROTB
            string sacsOrStrud = "SACS ";
            // A non-zero local axes option writes STRUD instead of SACS; both labels are five
            // characters wide.
            if (GS.GetInt(CapPropList.MEMBER_LOCAL_AXES_OPTION, 0)!=0)
            {
                sacsOrStrud = "STRUD";
            }
            outFile.Write("{0}", sacsOrStrud);
            outFile.Write(SsBase.To10Chars(KRatio));
            outFile.Write("                                 ");
            outFile.WriteLine("{0, 1:G}", this.MsBehaviorCode);
            Deduction.Write(outFile, false);
        }

        protected override void WriteForce(StreamWriter outFile, DrGroup group)
        {
            base.WriteForce(outFile, group);
        }
	}
}
