/*
 * Represents a large-displacement beam element and writes it as a fixed-width control line of
 * node, material, section, stiffness and load codes. When loads are present, a line of end moments
 * and possibly a line of deformations follow. The edit macro can override the geometric stiffness
 * codes, and it suppresses fatigue output in large-displacement analysis. Node names are resolved
 * at write time; failures are counted and reported once per element.
 */
using System.IO;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.SeaStar
{
	/// <summary>
	/// Summary description for E02LargeDisplacementBeam.
	/// </summary>
	public class E02LargeDisplacementBeam : SsLinearBeam, IWrite
	{
		private DfEditMacro editMacro;

		public E02LargeDisplacementBeam()
		{
		}

		public E02LargeDisplacementBeam(
			GenericMember generic, 
			DfEditMacro em,
			Double12D moments) : base(generic)
		{
			Moments = moments;
			// This constructor never leaves Deformations null.
			Deformations = new Double12D();
			NoCatenary = DbScreen.Catenary.GetObjectNumber(generic.CatenaryName);
			editMacro = em;
		}

		public E02LargeDisplacementBeam(
			GenericMember generic, 
			DfEditMacro em,
			Double12D moments,
			Double12D deformations) : base(generic)
		{
			Moments = moments;
			Deformations = deformations;
			NoCatenary = DbScreen.Catenary.GetObjectNumber(generic.CatenaryName);
			editMacro = em;
		}

		public override int PrintResultsForFatigue()
		{
			int p = base.PrintResultsForFatigue();
			// A fatigue print flag of 1 becomes 0 in large-displacement analysis; any other value
			// passes through unchanged.
			if (p == 1 && editMacro.AnalysisMode == EditMacro.LARGE_DISPLACEMENT)
				p = 0;
			return p;
		}

		//*****************************************
		public int Write(StreamWriter outFile, int grpElemType)
		{
			int error = 0;

			int nodeINum = NodeNumber(NodeI);
			if (nodeINum < 0)
				error ++;
			int nodeJNum = NodeNumber(NodeJ);
			if (nodeJNum < 0)
				error ++;
			int nodeKNum = 
				DbScreen.Node.GetNodeKNumberWithError(NodeK);
			if (nodeKNum < 0)
				error ++;

			outFile.Write("{0, 5:G}", ObjectNumber);
			outFile.Write("{0, 5:G}", nodeINum);
			outFile.Write("{0, 5:G}", nodeJNum);
			// A literal 0 is written between node J and node K.
			outFile.Write("{0, 5:G}", 0);
			outFile.Write("{0, 5:G}", nodeKNum);

			outFile.Write("{0, 5:G}", MatNo);			
			outFile.Write("{0, 5:G}", SecNo);
			outFile.Write("{0, 5:G}", PrintResultsForFatigue());
			// The defaults (camber 0, stiffness 3) hold for any setting other than linear or
			// geometric. Linear gives camber 1 and stiffness 1; geometric gives stiffness 2.
			int camberType = 0;
			int geometricStiffness = 3;
			if (GeometricStiffness == GS_LINEAR)
			{
				camberType = 1;
				geometricStiffness = 1;
			}
			else if (GeometricStiffness == GS_GEOMETRIC)
			{
				geometricStiffness = 2;
			}

			// The override replaces the member mapping entirely: Linear gives 1 and 1, Negative
			// gives 0 and 3.
			if (editMacro.GeometricStiffnessOverride == EditMacro.Linear)
			{
				camberType = 1;
				geometricStiffness = 1;
			}
			else if (editMacro.GeometricStiffnessOverride == EditMacro.Negative) 
			{
				camberType = 0;
				geometricStiffness = 3;
			}

			outFile.Write("{0, 5:G}", camberType);				
			outFile.Write("{0, 5:G}", geometricStiffness);					

			// init shear center calculation flag
			outFile.Write("{0, 5:G}", 2);
			// center line type
			int gType = 0;
			outFile.Write("{0, 5:G}", gType);
			outFile.Write("{0, 5:G}", NoCatenary);
			double initForce = InitForce;
			if (initForce == 0 && Moments != null)
				initForce = Moments.Data[7];
			outFile.Write(To10Chars(initForce));
			outFile.Write("{0, 5:G}", Buoy);
			// loadType 0 means no loads, 1 means nonzero moments and 2 means nonzero deformations.
			// Deformations set it to 2 even when all moments are zero.
			int loadType = 0;
			if (Moments != null && !Moments.EqualZero())
				loadType = 1;
			if (Deformations != null && !Deformations.EqualZero())
				loadType = 2;
			outFile.Write("{0, 5:G}", loadType);				
			outFile.Write("{0, 5:G}", EccNo);				
			// Hinge codes are written as strings, each right-aligned in a six-character field
			// after four spaces.
			outFile.WriteLine("    {0, 6:G}    {1, 6:G}", Hingei.ToString(), Hingej.ToString());
			if (loadType >= 1)
			{
				// With loadType 2 and zero moments, an empty line still takes the place of the
				// moment line, so the deformation line stays second.
				if (Moments != null && !Moments.EqualZero())
				{
					outFile.Write(To10Chars(Moments.Data[0]));
					outFile.Write(To10Chars(Moments.Data[1]));
					outFile.Write(To10Chars(Moments.Data[2]));
					outFile.Write(To10Chars(Moments.Data[3]));
					outFile.Write(To10Chars(Moments.Data[4]));
				}
				outFile.WriteLine("");
				if (loadType == 2)
				{
					if (Deformations != null && !Deformations.EqualZero())
					{
						// Deformation components 0 to 4 and 6 are written; component 5 is skipped.
						outFile.Write(To10Chars(Deformations.Data[0]));
						outFile.Write(To10Chars(Deformations.Data[1]));
						outFile.Write(To10Chars(Deformations.Data[2]));
						outFile.Write(To10Chars(Deformations.Data[3]));
						outFile.Write(To10Chars(Deformations.Data[4]));
						outFile.Write(To10Chars(Deformations.Data[6]));
					}
					outFile.WriteLine("");
				}
			}

			if (error > 0)
				MessageBox.Show("An error is found in a large displacement beam element with SeaStar ID " + ObjectNumber.ToString()); 

			return error;
		}

		protected int NodeNumber(string nodeName)
		{
			return DbScreen.Node.GetNodeNumber(nodeName);
		}
	}
}
