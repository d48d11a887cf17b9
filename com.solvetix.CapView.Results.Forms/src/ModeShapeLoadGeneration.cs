/*
 * Turns a mode shape into nodal loads, optionally weighted by nodal mass, and adds one
 * six-component load per node through AddLoads. CreateLoads looks up each node's equation numbers
 * and reads the mode shape value for each chosen degree of freedom. It scales by mass the first
 * time an equation is met and converts to database force and moment units. Without a mode shape
 * vector, translations get 1 and rotations 0.
 */
using System;
using System.Collections;

using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Results;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Generates nodal loads from a mode shape.
	/// </summary>
	public class ModeShapeLoadGeneration : NodalLoadGeneration
	{
        private int ModeNumber;
        private bool MassIncluded;
        /// <summary>
        /// 0 selects all six components; 1 to 6 select one component, X, Y, Z translation then the
        /// three rotations.
        /// </summary>
        private int ApplicableDof;
        private UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
        // =============================================================


		public ModeShapeLoadGeneration(string lpName, int modeNumber, bool massIncluded, int aDOF, UnitSystem unit)
			:base(lpName)
		{
			// A blank pattern name is replaced, for example mode 3 gives "ModeShape3".
			if (LoadPatternName == null || LoadPatternName.Trim().Length == 0)
				LoadPatternName =  "ModeShape" + modeNumber.ToString();
			ModeNumber = modeNumber;
			MassIncluded = massIncluded;
			ApplicableDof = aDOF;
			Unit = unit;
		}

        /// <summary>
        /// Creates nodal loads from the mode shape vector, optionally scaled by the nodal masses.
        /// </summary>
		public override int CreateLoads()
		{
			double[] modeShapeVector = null;
			// Mode numbers of 0 or below leave the vector null, which gives unit translations in
			// place of mode shape values.
			if (ModeNumber > 0) modeShapeVector = ToSeaStar.GetModeShapeVector(ModeNumber);
			SortedList nodalMasses = null;
			if (MassIncluded) nodalMasses = new SeaStarNodalMasses(LoadCaseUtil.GetLoadCaseFullName()).Get();

			int[] equations = ToSeaStar.Equations;
			if (equations == null) return -1;

			int lastEq = ToSeaStar.NuOfEquations;

			int[] eqUsed = new int[lastEq+1];
			for (int i = 0; i < lastEq; i++) eqUsed[i] = 1;

            IList nodes = DbScreen.Node.GetList().GetValueList();

			// Translational equations of all nodes come first, three per node, and rotational ones
			// follow this offset.
			int incre = nodes.Count * 3;
			int n = 0;
			double ubm = Unit.FromDbMass(1), ubm_r = Unit.FromDbRotMass(1);
			double ubfd = Unit.ToDbForce(1), ubm_rd = Unit.ToDbMoment(1);
			foreach (DrNode node in nodes)
			{
				int nodeNo = node.ObjectNumber;
				Double6D load = new Double6D();
				Double6D mass = null;
				if (nodalMasses != null)
				{
					mass = (Double6D)nodalMasses[nodeNo];
					// When masses are requested, a node without a mass entry gets no load.
					if (mass == null) continue;
				}
				string label = node.Name;

				// Example with 10 nodes: node 2 has nodeEq 3, its X translation at equations[3]
				// and its first rotation at equations[3+30+0], that is [33].
				int nodeEq = (nodeNo-1)*3;
				{
					int eqIndex = 0, index = 6;
					if (ApplicableDof == 0)
					{eqIndex = 0; index = 6;}
					else if (ApplicableDof == 1)
					{eqIndex = 0; index = 1;}
					else if (ApplicableDof == 2)
					{eqIndex = 1; index = 2;}
					else if (ApplicableDof == 3)
					{eqIndex = 2; index = 3;}
					else if (ApplicableDof == 4)
					{eqIndex = 3; index = 4;}
					else if (ApplicableDof == 5)
					{eqIndex = 4; index = 5;}
					else if (ApplicableDof == 6)
					{eqIndex = 5; index = 6;}
					
					for (int i = eqIndex; i < index; i++)
					{
						if (i < 3)
							n = equations[nodeEq + i]-1;
						else
							n = equations[nodeEq + incre + i - 3]-1;
						load.Data[i] = modeShapeVector == null? (i < 3? 1.0 : 0.0) : modeShapeVector[n];
						// Mass weighting is applied only the first time an equation index is met,
						// so an equation shared by nodes is weighted once.
						if (eqUsed[n] != 0)
						{
							eqUsed[n] = 0;
							if (mass != null)
							{
								if (i < 3)
									load.Data[i] *= mass.Data[i] * ubm;
								else
									load.Data[i] *= mass.Data[i] * ubm_r;
							}
						}
						// Values are taken as display units and converted to database force or
						// moment units.
						if (i < 3)
							load.Data[i] *= ubfd;
						else
							load.Data[i] *= ubm_rd;
					}
				}
                AddLoads(node.Name, load);
			}
			return 0;
		}
	}
}
