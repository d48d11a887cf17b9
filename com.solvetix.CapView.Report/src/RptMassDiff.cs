/*
 * Reports, per node, the difference between the mass CapView estimates and the mass SeaStar used
 * for the current load case. GetSelected starts from the CapView totals that RptMassCAP leaves in
 * NodeMassList and subtracts the SeaStar masses in place. It then zeroes components whose DOF flag
 * is set on the node and drops nodes left with all-zero mass. Finally it moves slave masses onto
 * their masters for equal-displacement links. Sums that nearly cancel are snapped to zero against
 * the relative TOLERANCE.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Report
{
	public class RptMassDiff : RptMassCAP
	{
		/// <summary>
		/// Relative cut-off: a sum whose magnitude is below 0.5 percent of the summed magnitudes of
		/// its inputs counts as zero.
		/// </summary>
		private const double TOLERANCE = 0.005;

		public override void GetSelected()
        {
            base.GetSelected();
            // cMassSL is the same list object as NodeMassList, so every change below edits the
            // report data. CapView entries are keyed by node name, SeaStar entries by node object
            // number.
            SortedList cMassSL = NodeMassList;
            SortedList sMassSL = new MassAtNodes(LoadCaseUtil.GetLoadCaseFullName()).Get();
            foreach (DrNode node in DbScreen.Node.GetList().GetValueList())
            {
                Double6D sM6 = sMassSL[node.ObjectNumber] as Double6D;
                object obj = cMassSL[node.Name];
                Double6D cM6 = null;


                // With no SeaStar mass the difference is the CapView mass itself. A 3D entry is
                // replaced by a 6D one with zero rotational mass, and nodes with neither entry are
                // skipped.
                if (sM6 == null)//only cap assigned
                {
                    if (obj is Double3D)
                    {
                        cM6 = new Double6D(obj as Double3D, new Double3D());
                        cMassSL.Remove(node.Name);
                        cMassSL.Add(node.Name, cM6);
                    }
                    else
                    {
                        if (obj is Double6D == false)
                            continue;
                        cM6 = obj as Double6D;
                    }

                }
                else // seastar assigned
                {
                    // Negating the SeaStar entry in place turns the sums below into CapView minus
                    // SeaStar.
                    sM6.Multiply(-1);
                    if (obj == null)// only SS
                    {
                        // cM6 stays null here, so the DOF cleanup and zero removal below do not
                        // run for this node.
                        cMassSL.Add(node.Name, sM6);
                    }
                    else if (obj is Double3D)
                    {
                        cM6 = sM6;
                        // The CapView mass, widened to six components, is added into the negated
                        // SeaStar entry, which then replaces the CapView entry.
                        Add(cM6, new Double6D(obj as Double3D, new Double3D()));
                        cMassSL.Remove(node.Name);
                        cMassSL.Add(node.Name, sM6);
                    }
                    else if (obj is Double6D)
                    {
                        cM6 = obj as Double6D;
                        Add(cM6, sM6);
                    }
                }

                if (cM6 != null)
                {
                    // Components on set DOF flags are cleared before the zero check, so a node
                    // whose only differences lie on those DOFs leaves the report.
                    CleanupMass(node, cM6);
                    if (cM6.EqualZero())
                        cMassSL.Remove(node.Name);
                }
            }

            // Runs after all nodes are processed, so slave and master entries already hold
            // differences.
            CleanupEqualDisplacementNodes(cMassSL);
		}

        /// <summary>
        /// Zeroes, in place, each of the six components whose translational or rotational DOF flag
        /// is set on the node.
        /// </summary>
        private void CleanupMass(DrNode node, Double6D m6)
        {
            if (node.DofT.X)
                m6.Data[0] = 0.0;
            if (node.DofT.Y)
                m6.Data[1] = 0.0;
            if (node.DofT.Z)
                m6.Data[2] = 0.0;
            if (node.DofR.X)
                m6.Data[3] = 0.0;
            if (node.DofR.Y)
                m6.Data[4] = 0.0;
            if (node.DofR.Z)
                m6.Data[5] = 0.0;
        }

        private void CleanupMass(DrNode node, Double3D m3)
        {
            if (node.DofT.X)
                m3.X = 0.0;
            if (node.DofT.Y)
                m3.Y = 0.0;
            if (node.DofT.Z)
                m3.Z = 0.0;
        }

        /// <summary>
        /// For each equal-displacement record with a slave mass entry, moves the slaved components
        /// onto the master node, creating the master entry with the slave's type if it is absent. A
        /// slave left all zero is removed; the master is then cleared on its set DOF flags and
        /// removed if zero. Entries that are not Double3D take the 6D path.
        /// </summary>
        protected void CleanupEqualDisplacementNodes(SortedList nmList)
        {
            foreach (DrEQSlave eq in DbScreen.EQSlave.GetList().GetValueList())
            {
                DrNode sNode = DbNode.GetNode(eq.SlavedNodeName);
                object sMass = nmList[sNode.Name];

                if (sMass == null)
                    continue;

                DrNode mNode = DbNode.GetNode(eq.MasterNodeName);
                object mMass = nmList[mNode.Name];

                if (sMass is Double3D)
                {
                    if (mMass == null)
                    {
                        mMass = new Double3D();
                        Convert3(mMass as Double3D, sMass as Double3D, eq);
                        nmList.Add(mNode.Name, mMass);
                    }
                    else
                    {
                        Convert3(mMass as Double3D, sMass as Double3D, eq);
                    }

                    if ((sMass as Double3D).EqualsZero())
                        nmList.Remove(sNode.Name);

                    CleanupMass(mNode, mMass as Double3D);

                    if ((mMass as Double3D).EqualsZero())
                        nmList.Remove(mNode.Name);
                }
                else //6D
                {
                    if (mMass == null)
                    {
                        mMass = new Double6D();
                        Convert6(mMass as Double6D, sMass as Double6D, eq);
                        nmList.Add(mNode.Name, mMass);
                    }
                    else
                    {
                        Convert6(mMass as Double6D, sMass as Double6D, eq);
                    }

                    if ((sMass as Double6D).EqualZero())
                        nmList.Remove(sNode.Name);

                    CleanupMass(mNode, mMass as Double6D);

                    if ((mMass as Double6D).EqualZero())
                        nmList.Remove(mNode.Name);
                }
            }
        }

        /// <summary>
        /// Each slaved axis adds the slave mass into the master and zeroes the slave, with the
        /// magnitude total taken before adding. For example, master 10.0 and slave -9.96 give a
        /// total of 19.96 and a sum of 0.04; the ratio of about 0.002 is below TOLERANCE, so the
        /// axis becomes 0. When both values are zero, 0/0 is NaN, the comparison is false and the
        /// value stays 0.
        /// </summary>
        private void Convert3(Double3D mMass, Double3D sMass, DrEQSlave eq)
        {
            if (eq.IsSlaved.X)
            {
                double total = Math.Abs(mMass.X) + Math.Abs(sMass.X);

                mMass.X += sMass.X;
                sMass.X = 0.0;
                if (Math.Abs(mMass.X) / total < TOLERANCE && total > 0.0)
                {
                    mMass.X = 0.0;
                }
            }

            if (eq.IsSlaved.Y)
            {
                double total = Math.Abs(mMass.Y) + Math.Abs(sMass.Y);

                mMass.Y += sMass.Y;
                sMass.Y = 0.0;
                if (Math.Abs(mMass.Y) / total < TOLERANCE && total > 0.0)
                {
                    mMass.Y = 0.0;
                }
            }

            if (eq.IsSlaved.Z)
            {
                double total = Math.Abs(mMass.Z) + Math.Abs(sMass.Z);

                mMass.Z += sMass.Z;
                sMass.Z = 0.0;
                if (Math.Abs(mMass.Z) / total < TOLERANCE && total > 0.0)
                {
                    mMass.Z = 0.0;
                }
            }
        }

        /// <summary>
        /// Same transfer as Convert3, applied over all six components with the record's six slaved
        /// flags.
        /// </summary>
        private void Convert6(Double6D mMass, Double6D sMass, DrEQSlave eq)
        {
            for (int i = 0; i < 6; i++)
            {
                if (eq.IsSlaved.Data[i])
                {
                    double total = Math.Abs(mMass.Data[i]) +
                        Math.Abs(sMass.Data[i]);
                    mMass.Data[i] += sMass.Data[i];
                    sMass.Data[i] = 0.0;
                    if (Math.Abs(mMass.Data[i]) / total < TOLERANCE && total > 0.0)
                    {
                        mMass.Data[i] = 0.0;
                    }
                }
            }
        }

        /// <summary>
        /// Adds d2 into d1 component by component with the same snap-to-zero rule. For example,
        /// 100.2 and -100.0 give 0.2 over a total of 200.2, a ratio of 0.001, so the component
        /// becomes 0. 100 and -90 give 10/190, about 0.053, so that component is kept.
        /// </summary>
        private void Add(Double6D d1, Double6D d2)
        {
            for (int i = 0; i < 6; i++)
            {
                double total = Math.Abs(d1.Data[i]) + Math.Abs(d2.Data[i]);
                d1.Data[i] += d2.Data[i];
                if (Math.Abs(d1.Data[i]) / total < TOLERANCE && total > 0.0)
                {
                    d1.Data[i] = 0.0;
                }
            }
        }

        public override void SetTitle()
        {
            Title = "//CAP Summary Report for Mass Difference between those used in SeaStar " +
                "and those estimated by CapView "  + this.GetTitleAppended();
        }
    }
}
