/*
 * Keeps the shared state of a dynamic analysis: lumped masses, per-equation flags, velocity and
 * acceleration vectors, and lists of ground motions and dynamic loads. Initialization needs
 * CM0.NEQ, CM0.NEQQ and CM0.Nodes to be set first. It allocates the arrays once and sums each
 * node's masses into its equations. PrintMass then writes that mass table at most once, passing
 * each node's row and the totals to PrintNodeData.
 */
using System.Collections;

using com.solvetix.Objects;
using com.solvetix.UtilG;


namespace com.solvetix.CapStar.Objects
{
	/// <summary>
	/// Data of the dynamic analysis.
	/// </summary>
	public class CMDyn
	{
		public static double[] FMASS;
		public static int[] IMUG;
		public static DynamicCurrentProfile CurrentP = null;

		public static double[] VEL;
		public static double[] ACC;

		public static ArrayList GroundMotionList = new ArrayList ();

		public static ArrayList DynamicForceList = new ArrayList ();
		public static ArrayList DynamicDisplacementList = new ArrayList ();


		private static bool printAlready = false;

		public CMDyn ()
		{
		}

		public static void Initialization ()
		{
			// Arrays have already been allocated.
			if (FMASS != null)
				return;

			/* Initialize first time */

			printAlready = false;
			int NEQ = CM0.NEQ;
			int NEQQ = CM0.NEQQ;

			// Arrays have NEQQ entries, but masses go only into equations below NEQ, so entries
			// from NEQ up stay zero with IMUG 1.
			FMASS = new double[NEQQ];
			IMUG = new int[NEQQ];

			VEL = new double[NEQQ];
			ACC = new double[NEQQ];

			for (int i=0; i<NEQQ; i++)
			{
				// IMUG stays 1 where no mass is added. A node dof i that has mass sets it to i +
				// 2, so dof 3 gives 4, and the last node to add mass to an equation decides its
				// value.
				IMUG[i] = 1;
				FMASS[i] = 0.0;
				VEL[i] = 0.0;
				ACC[i] = 0.0;
			}

			foreach (CsNode node in CM0.Nodes)
			{
				// Check to add in masses of nodes
				for (int i=0; i<6; i++)
				{
					int d = node.ndkod[i];
					// Skips node codes that are negative or at least NEQ.
					if (d >= 0 && d < NEQ)
					{
						double mass = node.Mass (i);
						if (mass > 0.0)
						{
							// Masses from several nodes that share an equation add up.
							FMASS[d] = FMASS[d] + mass;
							IMUG[d] = i + 2;
						}
					}
				}
			}
		}

		public static void PrintMass (WriteToTextFile outFile)
		{
			// printAlready is cleared only when Initialization allocates the arrays, so the table
			// prints once per allocation.
			if (printAlready)
				return;

			printAlready = true;
			//  Print Lumped Mass
			outFile.WriteLine ("\n************");
			outFile.WriteLine ("DYNAMIC DATA");
			outFile.WriteLine ("************\n");

			outFile.WriteLine ("\n**** TOTAL LUMPED MASS AT NODES");
			outFile.WriteLine ("\nNode       ----------- Translational Mass ---------- ------------ Rotational Mass ------------");
			outFile.WriteLine ("Name              X             Y             Z             X             Y             Z     ");

			PrintNodeData (outFile, FMASS, CM0.NEQ, CM0.Nodes);
		}

		public static void PrintNodeData (WriteToTextFile outFile, double[] data, int neq, ArrayList Nodes)
		{
			Double6D totForce = new Double6D ();

			// Each equation adds to the totals only once, even when several nodes share it. Every
			// such node's row still shows the shared value.
			int[] nodeListPrinted = new int[neq];

			Double6D forceOnNode = new Double6D ();
			foreach (CsNode node in Nodes)
			{
				for (int i=0; i<6; i++)
				{
					int id = node.ndkod[i];
					double tval = 0.0;
					if (id >= 0 && id < neq)
					{
						tval = data[id];
						if (nodeListPrinted[id] == 0)
						{
							nodeListPrinted[id] = 1;
							if (tval != 0.0)
								totForce.Data[i] += tval;
						}
					}
					// Dofs without a valid equation show 0 in the row.
					forceOnNode.Data[i] = tval;
				}

				if (!forceOnNode.EqualZero ())
				{
					outFile.WriteLine (
						ObjectUtil.ToStringAppendBlank (node.Name, 10) + " " + ObjectUtil.To13Chars (forceOnNode.Data[0]) + " " + ObjectUtil.To13Chars (forceOnNode.Data[1]) + " " + ObjectUtil.To13Chars (forceOnNode.Data[2]) + " " + ObjectUtil.To13Chars (forceOnNode.Data[3]) + " " + ObjectUtil.To13Chars (forceOnNode.Data[4]) + " " + ObjectUtil.To13Chars (forceOnNode.Data[5]));
				}
			}

			// Print the totals:
			outFile.Write (ObjectUtil.ToStringAppendBlank ("Total", 10));
			outFile.Write (" " + ObjectUtil.To13Chars (totForce.Data[0]));
			outFile.Write (" " + ObjectUtil.To13Chars (totForce.Data[1]));
			outFile.Write (" " + ObjectUtil.To13Chars (totForce.Data[2]));
			outFile.Write (" " + ObjectUtil.To13Chars (totForce.Data[3]));
			outFile.Write (" " + ObjectUtil.To13Chars (totForce.Data[4]));
			outFile.WriteLine (" " + ObjectUtil.To13Chars (totForce.Data[5]));
			outFile.WriteLine ("");
		}
	}
}
