/*
 * Writes one nonlinear truss element as a fixed-width line of node, material, section and control
 * numbers. A second line follows with tolerances and, for KBUCK 2 groups, prestress pairs. Node
 * names are resolved to numbers at write time; names that fail to resolve are counted as errors,
 * and the lines are still written.
 */
using System.IO;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.SeaStar
{
	/// <summary>
	/// Summary description for E01NLTruss.
	/// </summary>
	public class E01NLTruss : SsNLTruss, IWrite
	{
		/// <summary>
		/// Defaults to a new DrGroupTruss, so Write can read KBUCK even when no group truss data
		/// was passed in.
		/// </summary>
		private DrGroupTruss GrpTruss = new DrGroupTruss();
		private DfEditMacro editMacro;

		public E01NLTruss()
		{
		}

		public E01NLTruss(
			DrGenericMember generic, 
			DfEditMacro em, 
			Double12D moments,
			DrGroupTruss grpTruss) : base(generic)
		{
			NoCatenary = DbScreen.Catenary.GetObjectNumber(generic.CatenaryName);
			editMacro = em;
			Moments = moments;
			if (grpTruss != null)
				GrpTruss = grpTruss;
		}

		//*****************************************
		//# Label NL Control Flag Outside_Dia In_Dia Material 
		//		NLProp Section Num_Hydro Pre-tension Geo-Stiffness
		//		Results Buck-Code Curve-Number Wave-Integration Buoyancy
		//		Compression-Tolerance Tension-Tolerance

		public int Write(StreamWriter outFile, int grpElemType)
		{
			int error = 0;

			// A negative node number means the name did not resolve. Each such end adds one to the
			// returned error count.
			int nodeINum = NodeNumber(NodeI);
			if (nodeINum < 0)
				error ++;
			int nodeJNum = NodeNumber(NodeJ);
			if (nodeJNum < 0)
				error ++;

			outFile.Write("{0, 5:G}", ObjectNumber);
			outFile.Write("{0, 5:G}", nodeINum);
			outFile.Write("{0, 5:G}", nodeJNum);
			outFile.Write("{0, 5:G}", MatNo);
			outFile.Write("{0, 5:G}", SecNo);
			double initForce = InitForce;
			// An initial force of zero falls back to element 7 of Moments, when moments were
			// given.
			if (initForce == 0 && Moments != null)
				initForce = Moments.Data[7];
			outFile.Write(To10Chars(initForce));
			// Number of Hydro.
			outFile.Write("{0, 5:G}", 1);
			// Geometric Stiffness Flag
			int geometricStiffnessFlag = (GeometricStiffness == 0) ? 0 : 1;
			// The macro override takes precedence over the member setting: Linear forces 0 and
			// Negative forces 1.
			if (editMacro.GeometricStiffnessOverride == EditMacro.Linear)
				geometricStiffnessFlag = 0;
			else if (editMacro.GeometricStiffnessOverride == EditMacro.Negative)
				geometricStiffnessFlag = 1;

			outFile.Write("{0, 5:G}", geometricStiffnessFlag);
			outFile.Write("{0, 5:G}", PrintResults());
			// KBUCK above 2 is written as 1. A tension-only group (KBUCK 3) therefore appears here
			// as 1; its behaviour comes from the ghost material set in E01List.
			int kbuck = (GrpTruss.KBUCK > 2) ? 1 : GrpTruss.KBUCK;
			outFile.Write("{0, 5:G}", kbuck);
			outFile.Write("{0, 5:G}", NoCatenary);
			outFile.Write("{0, 5:G}", NoWavefDivs);
			outFile.WriteLine("{0, 5:G}", Buoy);
			outFile.Write(To10Chars(toly));
			outFile.Write(To10Chars(tolu));
			if (GrpTruss.KBUCK == 2)
			{
				// Each pair becomes two ten-character fields on the tolerance line.
				System.Collections.ArrayList prestressList = GrpTruss.GetD2FCondensedList();
				foreach (Double2D double2D in prestressList)
				{
					outFile.Write(To10Chars(double2D.X));
					outFile.Write(To10Chars(double2D.Y));
				}
			}
			outFile.WriteLine();

			// The message appears once per element, after its lines are written, however many node
			// names failed.
			if (error > 0)
				MessageBox.Show("An error is found in a truss element with SeaStar ID " + ObjectNumber.ToString()); 

			return error;
		}

		private int NodeNumber(string nodeName)
		{
			return DbScreen.Node.GetNodeNumberWithError(nodeName);
		}
	}
}
