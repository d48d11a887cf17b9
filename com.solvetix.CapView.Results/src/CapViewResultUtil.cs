/*
 * Fetches a member's start- and end-node force histories from the analysis results and turns them
 * by the section's principal angle plus rotation. The public method allocates twelve float arrays
 * of noOfSteps, the private overload has ToSeaStar fill them in place and then rotates them, and
 * the arrays come back in one list. A failed fetch returns null.
 */
using System.Collections;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.SpecialFiles;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results {
	public sealed class CapViewResultUtil {
		private CapViewResultUtil() {
		}
		public static ArrayList GetMemForceHistoryWithRotAgnle(DrGenericMember member, string lcFolder,
		int startsn, int noOfSteps) {
			float[] SBF1=new float[noOfSteps];
			float[] SSF1=new float[noOfSteps];
			float[] SSF2=new float[noOfSteps];
			float[] STF=new float[noOfSteps];
			float[] SMF1=new float[noOfSteps];
			float[] SMF2=new float[noOfSteps];

			float[] EBF1=new float[noOfSteps];
			float[] ESF1=new float[noOfSteps];
			float[] ESF2=new float[noOfSteps];
			float[] ETF=new float[noOfSteps];
			float[] EMF1=new float[noOfSteps];
			float[] EMF2=new float[noOfSteps];

			string lcPath=lcFolder;
			if(!GetMemForceHistoryWithRotAgnle(member, lcPath, SBF1, SSF1, SSF2, STF, SMF1, SMF2, 
											EBF1, ESF1, ESF2, ETF, EMF1, EMF2, startsn, noOfSteps))
				return null;

			// List order: start axial, shear 1, shear 2, torsion, moment 1, moment 2, then the
			// same six for the end.
			ArrayList list=new ArrayList();
			list.Add(SBF1);
			list.Add(SSF1);
			list.Add(SSF2);
			list.Add(STF);
			list.Add(SMF1);
			list.Add(SMF2);

			list.Add(EBF1);
			list.Add(ESF1);
			list.Add(ESF2);
			list.Add(ETF);
			list.Add(EMF1);
			list.Add(EMF2);

			return list;
		}
		//startsn: starting step number
		//noOfSteps: no of steps to be retrieved
		private static bool GetMemForceHistoryWithRotAgnle(DrGenericMember member, string lcFolder,
				float[] fa1, 
				float[] fsi1, float[] fsi2, float[] fti, float[] fmi1, float[] fmi2,
				float[] faj, 
				float[] fsj1, float[] fsj2, float[] ftj, float[] fmj1, float[] fmj2, 
				int startsn, int noOfSteps) {
			// The group is looked up by the member's name, and its SequenceNumber is what the
			// results lookup uses as the group number.
			DrGroup group=DbGroup.GetGroup(member.Name);
			int objectNumber=member.ObjectNumber;
			int groupNumber=group.SequenceNumber;
			string groupName=member.Name;

			int result=ToSeaStar.GetMemForceHistory(lcFolder, fa1,
				fsi1, fsi2, fti, fmi1, fmi2,
				faj,
				fsj1, fsj2, ftj, fmj1, fmj2, 
				groupNumber, objectNumber, groupName,
				startsn, noOfSteps);

			if(result<0)
				return false; 
				
			// Axial and torsion are not rotated; only the shear and moment pairs change.
			double rotAngleInRad=member.GetSecPrincipalAngleInRadPlusRotation();
			if(rotAngleInRad!=0.0)
				RotateForces(rotAngleInRad, 
					fa1,
					fsi1, fsi2, fti, fmi1, fmi2,
					faj,
					fsj1, fsj2, ftj, fmj1, fmj2);
			return true;
		}
		/// <summary>
		/// Applies a plane rotation to each shear and moment pair at every step, in place. With 90
		/// degrees, cos is 0 and sin is 1, so (s1, s2) becomes (-s2, s1). The step count comes from
		/// fa1, so all arrays must be at least that long.
		/// </summary>
		private static void RotateForces(double rotAngleInRad, 
				float[] fa1, 
				float[] fsi1, float[] fsi2, float[] fti, float[] fmi1, float[] fmi2,
				float[] faj, 
				float[] fsj1, float[] fsj2, float[] ftj, float[] fmj1, float[] fmj2) {
			if(rotAngleInRad==0.0) return;
			int noOfSteps=(fa1==null)?0:fa1.Length;
			double aCos=System.Math.Cos(rotAngleInRad);
			double aSin=System.Math.Sin(rotAngleInRad);
			double v1, v2;
			for(int i=0; i<noOfSteps; i++) {
				// v1 and v2 are both computed before either array is written, because the second
				// formula needs the old first value.
				v1=aCos*fsi1[i]-aSin*fsi2[i];
				v2=aSin*fsi1[i]+aCos*fsi2[i];
				fsi1[i]=(float)v1;
				fsi2[i]=(float)v2;

				v1=aCos*fmi1[i]-aSin*fmi2[i];
				v2=aSin*fmi1[i]+aCos*fmi2[i];
				fmi1[i]=(float)v1;
				fmi2[i]=(float)v2;

				v1=aCos*fsj1[i]-aSin*fsj2[i];
				v2=aSin*fsj1[i]+aCos*fsj2[i];
				fsj1[i]=(float)v1;
				fsj2[i]=(float)v2;

				v1=aCos*fmj1[i]-aSin*fmj2[i];
				v2=aSin*fmj1[i]+aCos*fmj2[i];
				fmj1[i]=(float)v1;
				fmj2[i]=(float)v2;
			}
		}
	}
}
