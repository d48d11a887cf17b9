using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapStar.Util;
using com.solvetix.CapStar.Objects;

namespace com.solvetix.CapStar.Objects
{
	/// <summary>
	/// CommonBlock 0 values.  These are all referenced at least
	/// once fromthe FORTRAN code.
	/// </summary>
	public class CM0
	{
		/// <summary>
		/// Shared analysis state kept as static fields, so it is one instance per process and it is
		/// not thread-safe.
		/// </summary>
		public static double TOLK = 1.0E-10;

		public static string CapStarVersion = "CapStar V0.034";
		

		// program storage for nodes and elements.

		// Total of neq + nre Equations
		public static ArrayList Nodes = null;
		public static ArrayList ElementGroups = null;

		/// <summary>
		/// Maps a node name to its index in Nodes. NFLoadId and NDLoadId map load names to indices
		/// in the same way.
		/// </summary>
		public static SortedList NodeId = null;

		public static ArrayList NodalForcesData = null;
		public static ArrayList NodalDisplacementsData = null;

		public static ArrayList AnalysisMacros = null;
		public static ArrayList StaticCurrentProfile = null;

		public static int StaticCurrentCode = 1;


		public static WriteToTextFile StatusFile = null;
		public static WriteToTextFile LdfFile = null;
		public static WriteToTextFile OutFile = null;


		/// <summary>
		///  The key to this list is the string name of the dof
		///  The elements of this list are of the type CsEqualDof
		/// </summary>
		public static SortedList EqualDofs = new SortedList ();

		/// <summary>
		/// Slaved nodes in the order given by their equation numbers past NEQ. GetSlavedNodes
		/// indexes this list with (lm - neq - 1) / 6.
		/// </summary>
		public static ArrayList SlavedListMS = new ArrayList ();

		/// <summary>
		///  Contains the index to the master dof of the constrained dof.
		/// </summary>
		public static ArrayList SlaveToMasterDof = new ArrayList ();



		public static ArrayList NodalForceGroups = null;
		public static ArrayList NodalDisplacementGroups = null;

		public static SortedList NFLoadId = null, NDLoadId = null;


		public static int MSTOR = 0;
		public static int NDELKB = 0;
		public static int NEQ = 0;
		public static int NEQQ = 0;
		public static int MBAND = 0;
		public static double TIME = 0.0;
		public static int LENRES = 0;

		public static int KKSUF = 0;   // analysis data common block
		public static int KKUF = 0;    // analysis data common block


		public static int IISDUF = 0;

		public static double[] FACI = new double[4];
		public static double[] IDIR = new double[4];

		public static int NOSEQ = 0;		// number of nodal displacement sequences

		public static double[,] SSV = new Double[20, 5];
		public static double[] SDV = new Double[20];
		public static double[] SIV = new Double[20];
		public static int[,] ISV = new Int32[20, 5];
		public static int[] IDV = new Int32[20];
		public static int[] IIV = new Int32[20];
		public static int[] NVGC = new Int32[6];

		public static double[] DDIS = null;
		public static double[] RVEC = null;
		public static double[] DIS = null;

		public static double[] RInternal = null;
		public static double[] RU = null;
		public static double[] RA = null;
		public static double[] RZ = null;
		
		public static double[] DMIN = null;
		public static double[] UPDIS = null;
		public static double[] RIMIN = null;
		public static double[] PDPAT = null;
		public static int[] LBC = null;
		public static int[] LBCP = null;
		public static double[] BIGK = null;
		public static double[] BIGKD = null;
		public static double[] FACAL = null;
		public static double[] STWT = null;
		public static double[] BUOY = null;
		public static double[] CURLD = null;


		// Constrained nodaldisplacements and nodal accelerations
		//*********************************************************************
		// note: the write pointer is set in OpenSSMFFile when record 3
		// is written - long before it is first used.

		public static CsWriteNodalDisp WriteND = null;
		public static CsWriteNodalDisp WriteNA = null;

		public static SsWriteElementForces WriteSsMF = null;

		//*********************************************************************

		/// <summary>
		/// Returns the matrix index of the node of the given name.
		/// </summary>
		/// <param name="nodeName"></param>
		/// <returns></returns>
		public static int GetNodeIndex (string nodeName)
		{
			// An unknown name returns -1 instead of throwing. Callers must check for it before
			// indexing.
			object objInd = NodeId [nodeName];
			if (objInd == null)
				return -1;
			else
				return (int)objInd;
		}

		/// <summary>
		/// Returns the node of the given name.
		/// </summary>
		/// <param name="nodeName"></param>
		/// <returns></returns>
		public static CsNode GetNode (string nodeName)
		{
			object objInd = NodeId [nodeName];
			if (objInd == null)
				return null;
			else
				return (CsNode) (Nodes [(int)objInd]);
		}

		public static int GetNFLoadIndex (string loadName)
		{
			object ob = NFLoadId [loadName];
			if (ob == null)
				return -1;
			else
				return (int)ob;
		}

		public static int GetNDLoadIndex (string loadName)
		{
			object ob = NDLoadId [loadName];
			if (ob == null)
				return -1;
			else
				return (int)ob;
		}


		/// <summary>
		/// Sets the slaved nodal displacements from the master displacement.
		/// </summary>
		/// <param name="disp"></param>
		public static void SetSlavedNodeDisplacements (double[] disp)
		{
			foreach (CsNodeSlaved ns in SlavedListMS)
			{
				ns.ExpandDisplacement (disp);
			}
		}

		public static void SetSlavedNodeVelocities (double[] vel)
		{
			foreach (CsNodeSlaved ns in SlavedListMS)
			{
				ns.ExpandVelocity (vel);
			}
		}

		/// <summary>
		/// Gets a list of CsNodeSlaved or nulls for every dof in the member.
		/// </summary>
		public static ArrayList GetSlavedNodes (int[] lm, int ndof, int neq, ref bool anySlaved)
		{
			ArrayList nodeList = new ArrayList ();

			anySlaved = false;
			for (int i=0; i<ndof; i++)
			{
				int lmInd = lm [i];
				if (lmInd > neq)
				{
					// A DOF numbered past neq belongs to a slaved node, with six DOFs per slaved
					// node. For example, neq = 100 and lm = 113 give ind6 = 2.
					int ind6 = (lmInd - neq - 1) / 6;
					nodeList.Add (SlavedListMS [ind6]);
					anySlaved = true;
				}
				else
					nodeList.Add (null);
			}

			return nodeList;
		}

		//*******************************************************************
		//     THIS SUBROUTINE CORRECTS THE SEMIBANDWIDTH DUE
		//     TO THE POSSIBILITY OF FREEING DEGREES OF FREEDOM
		//*******************************************************************
		public static void sband (int[] na, int[] lm, int ndof)
		{
			for (int l=0; l<ndof; l++)
			{
				int num = lm [l];
				// Slaved DOFs are replaced by their master DOF before the column height is
				// updated, so the band reflects the equations that are actually assembled.
				if (num > NEQ) num = (int)SlaveToMasterDof [num - NEQ];
				int ib = na [num];

				for (int m=0; m<ndof; m++)
				{
					int val = lm [m];
					if (val > NEQ) val = (int)SlaveToMasterDof [val - NEQ];

					// na[num] keeps the lowest coupled equation number that is not above num. This
					// is the top of the skyline for column num.
					if (num >= val && val < ib)
					{
						na [num] = val;
						ib = val;
					}
				}
			}
		}

		public static int JCOL = 0;


		// common /cspm0/ nsub, evtfac[ 32766], ffac, evfac ,ievnt, ievel, ievgr;
		public static int ISTFC = 0;

		public static int LBLOKM = 0;
		public static int MAXCB = 0;

		public static int LIMBLK = 0;
		public static int[] NA = null;	// KSTO + 1

		public static int NITD = 0;
		public static int NMACRO = 0;


		public static int LSOFAR = 0;
		public static int NSTO = 0;

		public static int KEDAT = 0;
		public static int KEVAR = 0;


		public static int LAVSST = 0;
		public static int LAVSED = 0;

		public static int ISTEP = 0;

		public static int KPR = 0;
		public static int KUPD = 0;
		public static int KITRN = 0;
		public static int KTEMP = 0;

		public static int NSTREF = 0;

		public static int NSTBK = 0;
		public static int NEDBK = 0;
		public static int NTELS = 0;

		//     BACKUP FLAG. WHEN ISTAG.EQ.1 THE DATA SAVED BY THE PREVIOUS
		//     SYSTEM MATRIX ASSEMBLY IS USED. THIS IS NEEDED FOR STORING
		//     IN DISC THE BOUNDARY CONDITION DATA READ FROM RESTART FILE
		//     FOLLOWING ANY WRITE SEQUENCE FOR OUTPUT

		public static int ISTAG = 0;
		public static int NODTP = 0;

		//**************************************************************************

		public static int ICL = 0;
		public static int ISTAT = 0;
		public static int ISTIF = 0;
		public static int ISUBST = 0;
		public static int ISAVE = 0;

		public static int IREAD = 0;
		public static int NSUB = 0;

		public static double EVFAC = 0;

		public static int IEVNT = 0;
		public static int IEVEL = 0;
		public static int IEVGR = 0;

		public static double UPALFA = 0.0;
		public static double ALFA = 0.0;
		public static double DDALFA = 0.0;
		public static double TOL = 0.0;
		public static double WTFAC = 0.0;
		public static double RNORM = 0.0;
		public static double DENOM = 0.0;
		public static double RNUM = 0.0;
		public static double WFAC = 0.0;
		public static double CONV = 0.0;
		public static double GRACE = 0.0;
		public static int MAXIT = 0;
		public static int ITKOD = 0;
		public static int ITPR = 0;

		public static double EVTFAC = 0.0;
		public static double FFAC = 0.0;

		// COMMON /CSLS/  PNMN, GAM, GAM1, GAM2, UNB1, RNMIN, GAMIN, SNORM, UPLS, BMLS, UNBLS, ALPH, LSK, NDIAG, NDUM1

		public static double PNMN = 0.0;
		public static double GAM = 0.0;
		public static double GAM1 = 0.0;
		public static double GAM2 = 0.0;
		public static double UNB1 = 0.0;
		public static double RNMIN = 0.0;
		public static double GAMIN = 0.0;
		public static double SNORM = 0.0;
		public static double UPLS = 0.0;
		public static double BMLS = 0.0;
		public static double UNBLS = 0.0;
		public static double ALPH = 0.0;
		public static int LSK = 0;
		public static int NDIAG = 0;
		public static int NDUM1 = 0;

		public static double CSPI = 0.0;
		public static double CSPO = 0.0;
		public static double CSP = 0.0;
		public static double DDALFO = 0.0;
		public static int NDIAGO = 0;

		/// <summary>Common block variables from CSARC5.</summary>
		public static int NSTEP = 0;
		public static double STEPI = 0.0, DLAMRL = 0.0, DSTEP5 = 0.0;
		public static double ARCL = 0.0, STPSZ = 0.0;
		public static int NCVEC = 0, NDIRV = 0;
		public static double STEP = 0.0, DISI = 0.0;
		public static int KTYS = 0, KNMS = 0, KDIR = 0, KTYI = 0, KNMI = 0, NDNM = 0;

		public static void SSEXIT ()
		{
			string emsg = "CapStar unexpectedly stops!";
			
			if (OutFile != null)
			{
				OutFile.WriteLine (emsg);
				OutFile.CloseFileToWrite ();
			}

			if (StatusFile != null)
			{
				StatusFile.WriteLine (emsg);
				StatusFile.CloseFileToWrite ();
			}

			if (WriteND != null)
				WriteND.Close ();
			if (WriteNA != null)
				WriteNA.Close ();
			if (WriteSsMF != null)
				WriteSsMF.Close ();

			// called methods often return before exiting the program,
			// so the process is ended here
			Application.Exit ();
			Environment.Exit (0);
		}
	}
}
