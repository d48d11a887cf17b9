/*
 * Turns SACS weight and load cards into CapView nodal and member loads. getWGT first reads the
 * WTCMB cards into WeightGroup2WTCMB. That map links a weight group id to a SortedList of
 * combination ids and factors. It then reads the WGTJT, WGTFP and WGTMEM cards. Each of these
 * looks up its group in that map and writes a scaled load for every combination. It also follows
 * the map two more levels, so a combination that is itself a group key gets the load too. Every
 * reader works on DF's current line and advances it with GetNextLine, so WTCMB must be read before
 * the WGT cards.
 */
using System;
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
    /// <summary>
    /// The data input for SACS.
    /// </summary>
    public partial class ImportSacsInput : ImportTextInput
    {
        private void processLoadUNIF0ToMemberLoad(string lcName, double sf, string node1No,
                                                  string node2No, DrGenericMember mem, double distance2I,
                                                  double valueI, double distanceL, double valueJ, int direction)
        {

            // Registers load case lcName before the load is added. The member load name starts
            // from lcName, a dash, the member's first name and "uf", and dbMemLoad supplies the
            // next available name from that base.
            dbNFC.AddLoadCaseWhenNeeded(lcName, 1);
            string name = dbMemLoad.GetNextAvailableName(lcName + '-' +
                                                         GroupBase.GetFirstName(mem.Name) + "uf");
            const bool isConc = false;
            const bool isGlobal = true;
            // direction is zero-based here, as in the s6 indexing of the nodal version.
            // AddMemberLoad takes it one-based, so direction 2 is passed as 3.
            AddMemberLoad(name, mem.Name, isConc, direction + 1, isGlobal, distance2I, valueI, distanceL, valueJ);

        }

        /// <summary>
        /// Replaces a distributed load on the span between node1No and node2No with equivalent
        /// loads at the two nodes. Without a rotation matrix it uses simple-beam end shears along
        /// the load direction. With one it computes clamped-end forces in local axes and rotates
        /// them to global.
        /// </summary>
        private void processLoadUNIF0ToNodalLoad(string lcName, double sf, string node1No,
                                                 string node2No, double length, double distanceA, double fa,
                                                 double distanceL, double fb, int direction, RotationMatrix rotMat)
        {
            string lname1 = GetLoadName0(lcName, node1No);
            string lname2 = GetLoadName0(lcName, node2No);
            double[] s6;
            // With no rotation matrix only the shear split is produced, so both nodes get zero
            // moments.
            if (rotMat == null)
            {
                s6 = new double[6];
                for (int i = 0; i < 6; i++)
                    s6[i] = 0.0;

                Double2D f2 = LoadUtil.GetTwoEndShearsFromDistributedLoadSimple(length, distanceA, fa,
                    distanceL, fb);
                // Only s6[0..2] form the force vector passed on. The node-1 shear goes in the load
                // direction and the moment is left as a default Double3D.
                s6[direction] = f2.X;
                AssignNodalLoad(lname1, node1No, new Double3D(s6[0], s6[1], s6[2]), new Double3D());

                // The same slot is overwritten with the node-2 shear, and the other entries stay
                // zero. s6 can therefore be reused for the second node.
                s6[direction] = f2.Y;
                AssignNodalLoad(lname2, node2No, new Double3D(s6[0], s6[1], s6[2]), new Double3D());
            }
            else
            {
                // ToLocalDirection takes the one-based direction, hence direction + 1.
                Double3D local3 = LoadUtil.ToLocalDirection(direction + 1, rotMat);
                // Clamped-end member forces evaluated at position 0, the first end of the span.
                Double6D fm0 = LoadUtil.GetMemberForcesFromDistributedLoadOnClampedEnds(0, length,
                    distanceA, fa, distanceL, fb, local3);
                // The same forces are evaluated at position length, the far end, and then negated.
                // Both ends are packed into a 12-component vector: the first six values go to
                // node1No and the last six to node2No.
                Double6D fm1 = LoadUtil.GetMemberForcesFromDistributedLoadOnClampedEnds(length, length,
                    distanceA, fa, distanceL, fb, local3);
                fm1.Multiply(-1.0);
                // direction > 2 is passed to the global transform as a flag together with the
                // rotation matrix.
                Double12D f12 = LoadUtil.GetGlobalFromLocalForces(new Double12D(fm0, fm1), rotMat,
                    direction > 2);
                AssignNodalLoad(lname1, node1No, f12.GetDouble6D(0));
                AssignNodalLoad(lname2, node2No, f12.GetDouble6D(6));
            }
        }

        /// <summary>
        /// Dispatches one load card on the 4-character type field at offset 65 and the direction
        /// field at offset 60. JOIN goes to the joint handler whatever the direction. CONC, MOMT
        /// and UNIF are converted only when the direction is GLOB. DMOM and unknown types only
        /// write an error, so nothing is added for them.
        /// </summary>
        private void processLoad0(string lcName, double totalLoadCaseFactor)
        {
            string loadType = DF.ReadString(65, 4);
            string direction = DF.ReadString(60, 4);
            if ("JOIN".Equals(loadType))
            {
                processLoadJOIN0(lcName, totalLoadCaseFactor);
            }
            else if ("CONC".Equals(loadType) || "MOMT".Equals(loadType))
            {
                if ("GLOB".Equals(direction))
                    processLoadCONC0(lcName, totalLoadCaseFactor);
                else
                    WriteError("No implementation for this local load conversion.");
            }
            else if ("UNIF".Equals(loadType))
            {
                if ("GLOB".Equals(direction))
                    processLoadUNIF0(lcName, totalLoadCaseFactor);
                else
                    WriteError("No implementation for this local load conversion.");
            }
            else if ("DMOM".Equals(loadType))
            {
                WriteError("No implementation for this member distributed moment conversion.");
            }
            else
            {
                WriteError("The given type of load, " + loadType + " is not known.");
            }
        }

        private void getWGT()
        {
            // WTCMB must come first because every WGT card reads WeightGroup2WTCMB to find its
            // combinations. The booleans both readers return are discarded here.
            processWTCMB();
            processWGT();
        }

        /// <summary>
        /// Records that group groupId feeds combination wcId with factor sf. A null or blank group
        /// or a zero factor is ignored, so empty column pairs on a WTCMB line add nothing.
        /// Repeating the same group and combination makes SortedList.Add throw ArgumentException.
        /// </summary>
        private void AddWeightGroup2WTCMB(string groupId, double sf, string wcId)
        {
            if (groupId == null)
                return;
            groupId = groupId.Trim();
            if (sf != 0 && groupId.Length > 0)
            {
                // An unseen group gives null here, so a new SortedList is created and stored under
                // the trimmed id before the entry is added.
                SortedList wtcmbs = (SortedList) WeightGroup2WTCMB[groupId];
                if (wtcmbs == null)
                {
                    wtcmbs = new SortedList();
                    WeightGroup2WTCMB.Add(groupId, wtcmbs);
                }
                wtcmbs.Add(wcId, sf);
            }
        }

        private bool processWTCMB()
        {
            // When the current line is not a WTCMB card, a message is posted and true is returned,
            // so the caller goes on without combinations.
            bool eofFlag = !(DF.StartsWith("WTCMB"));
            if (eofFlag)
            {
                status.NextMessage("No WTCMB card.");
                return true;
            }
            while (!eofFlag && DF.CurrentLine.StartsWith("WTCMB"))
            {
                string groupId;
                // Each WTCMB line holds a combination id at offset 6 and up to seven group/factor
                // pairs. The groups are 4 characters at offsets 11, 21 … 71 and the factors are 6
                // characters at 15, 25 … 75, defaulting to 0. For example, group DL with factor
                // 1.2 on a line for combination W1 stores W1 → 1.2 under DL.
                string wcId = DF.ReadString(6, 4).Trim();
                groupId = DF.ReadString(11, 4);
                AddWeightGroup2WTCMB(groupId, DF.ReadDouble(15, 6, 0), wcId);
                groupId = DF.ReadString(21, 4);
                AddWeightGroup2WTCMB(groupId, DF.ReadDouble(25, 6, 0), wcId);
                groupId = DF.ReadString(31, 4);
                AddWeightGroup2WTCMB(groupId, DF.ReadDouble(35, 6, 0), wcId);
                groupId = DF.ReadString(41, 4);
                AddWeightGroup2WTCMB(groupId, DF.ReadDouble(45, 6, 0), wcId);
                groupId = DF.ReadString(51, 4);
                AddWeightGroup2WTCMB(groupId, DF.ReadDouble(55, 6, 0), wcId);
                groupId = DF.ReadString(61, 4);
                AddWeightGroup2WTCMB(groupId, DF.ReadDouble(65, 6, 0), wcId);
                groupId = DF.ReadString(71, 4);
                AddWeightGroup2WTCMB(groupId, DF.ReadDouble(75, 6, 0), wcId);

                LineProcessSucceed();
                // The loop stops at the first line not starting with WTCMB or at end of file. The
                // return value is false only when the file ran out.
                eofFlag = !(DF.GetNextLine());
            }
            return (!eofFlag);
        }

        private bool processWGT()
        {
            bool eofFlag = !(DF.StartsWith("WGT"));
            if (eofFlag)
            {
                status.NextMessage("No WGTJT card.");
                return true;
            }
            // Reads every consecutive line starting with WGT. Lines that are not WGTJT, WGTFP or
            // WGTMEM are logged as failed and skipped.
            while (!eofFlag && DF.CurrentLine.StartsWith("WGT"))
            {
                if (DF.CurrentLine.StartsWith("WGTJT"))
                {
                    processWGTJTCard();
                    LineProcessSucceed();
                    eofFlag = !(DF.GetNextLine());
                }
                else if (DF.CurrentLine.StartsWith("WGTFP"))
                {
                    // processWGTFPCard advances the file itself, because it may also consume a
                    // following WGTFP2 line. It returns the end-of-file flag directly rather than
                    // a success flag.
                    eofFlag = processWGTFPCard();
                }
                else if (DF.CurrentLine.StartsWith("WGTMEM"))
                {
                    processWGTMEMCard();
                    LineProcessSucceed();
                    eofFlag = !(DF.GetNextLine());
                }
                else
                {
                    LineProcessFailed("This weight data in the following line is yet to be implemented.");
                    eofFlag = !(DF.GetNextLine());
                }
            }
            return (!eofFlag);
        }

        /// <summary>
        /// Reads a WGTMEM line: group, two joints, start distance and weight, a second distance
        /// passed on as the load length, end weight, and three factors. Factors read as zero become
        /// 1. These are followed by direction, type, density and an id. Any type other than UNIF is
        /// treated as concentrated.
        /// </summary>
        private void processWGTMEMCard()
        {
            string groupId = DF.ReadString(6, 4).Trim();
            string jointA = DF.ReadString(10, 4).Trim();
            string jointB = DF.ReadString(14, 4).Trim();
            double distance2A = DF.ReadDouble(18, 7, 0);
            double weight = DF.ReadDouble(25, 7, 0);
            double distance2B = DF.ReadDouble(32, 7, 0);
            double weightEnd = DF.ReadDouble(39, 7, 0);
            var sf = new Double3D(DF.ReadDouble(46, 4, 1), DF.ReadDouble(50, 4, 1), DF.ReadDouble(54, 4, 1));
            if (sf.X == 0)
                sf.X = 1;
            if (sf.Y == 0)
                sf.Y = 1;
            if (sf.Z == 0)
                sf.Z = 1;
            string direction = DF.ReadString(58, 4).Trim();
            string weightType = DF.ReadString(62, 4).Trim();
            double density = DF.ReadDouble(66, 6, 0);
            string wtid = DF.ReadString(72, 8).Trim();
            bool isConc = true;
            if (weightType.Equals("UNIF"))
                isConc = false;
            // Units 'E' or blank leave the values as they are. Any other unit code divides
            // distances by 0.3048 (to feet, per the comment) and weights by 4.4482. For UNIF, the
            // start and end weights are then multiplied by 0.3048 as well, since they are per
            // length. Example: 2 m becomes 6.5617.
            if (!(units == 'E' || units == ' '))
            {
                distance2A = distance2A / 0.3048; // Convert to Foot (English).
                weight = weight / 4.4482;
                distance2B = distance2B / 0.3048;
                weightEnd = weightEnd / 4.4482;
                density = density / 4.4482 / 0.028316846592; // in pounds per cu. ft.
                if (!isConc)
                {
                    weight = weight * 0.3048;
                    weightEnd = weightEnd * 0.3048;
                }
            }
            if (density != 0)
            {
                // Density is only reported and has no effect on the load.
                WriteWarning("The density option in the following data line is ignored.");
            }
            // When both the start and end weights are zero, the line only triggers a warning and
            // no load is made.
            if (weight != 0 || weightEnd != 0)
            {
                bool isGlobal = direction.Equals("GLOB");
                // For GLOB, both weights change sign, so a positive card weight becomes a negative
                // value in direction 3 for member loads and in Z for nodal loads.
                if (isGlobal)
                {
                    weight = -weight;
                    weightEnd = -weightEnd;
                }
                // Unequal factors are only warned about. On the nodal path only sf.Z is applied
                // later.
                if (!(sf.X == sf.Y && sf.X == sf.Z))
                {
                    WriteWarning(
                        "Three load application factors are not the same. The one in the Z direction is used."
                        );
                }
                // A nonzero WGTMEM2MemberLoads option tries a member load first. When no member
                // joins the two joints, the card falls back to nodal loads.
                if (options.WGTMEM2MemberLoads != 0)
                {
                    DrGenericMember mem = GetQualifiedGenericMemberForLoad(jointA, jointB);
                    if (mem == null)
                    {
                        processWGTMEMNodalLoad(groupId, jointA, jointB, distance2A, weight,
                            distance2B, weightEnd, sf, isGlobal, isConc, wtid);
                    }
                    else
                    {
                        processWGTMEMMemLoad(groupId, mem, jointA, jointB, distance2A, weight,
                            distance2B, weightEnd, sf, isGlobal, isConc, wtid);
                    }
                }
                else
                {
                    processWGTMEMNodalLoad(groupId, jointA, jointB, distance2A, weight,
                        distance2B, weightEnd, sf, isGlobal, isConc, wtid);
                }
            }
            else
            {
                WriteWarning("No weight is found. Skip the the following data line.");
            }
        }

        /// 
        /// <summary>
        /// Get the maximum load idealized member from a SACS member.
        /// The member can be extremely long with a pretty different XSectionName.
        /// We only get the member with the maximum area.
        /// 
        /// </summary>
        public DrGenericMember GetQualifiedGenericMemberForLoad(string jointA, string jointB)
        {
            // Collects all generic members between the two joints and keeps the one with the
            // largest axial area. Because of the strict comparison, ties keep the earlier member.
            // An empty result returns null at once, with no warning.
            ArrayList rlt = DbGenericMember.GetGenericMembers(jointA, jointB);
            int n = rlt.Count;
            if (n == 0)
                return null;
            DrGenericMember rm = null;
            foreach (DrGenericMember mem in rlt)
            {
                if (rm == null)
                    rm = mem;
                else if (rm.GetAxialArea() < mem.GetAxialArea())
                    // Keep the actual cross-section member,
                    {
                        rm = mem;
                    }
            }
            if (rm == null)
            {
                WriteWarning("No qualified member is found to have two end joints: " + jointA + " and "
                             + jointB + ". Convert this to nodal load.");
            }
            else
            {
                // Several members on the same joints are still accepted. The warning records how
                // many were found and which one was used.
                if (n > 1)
                {
                    WriteWarning(n + " members are found to have the same two end joints: " + jointA
                                 + " and " + jointB + ". The qualified member is " + rm.Name + ".");
                }
            }
            return rm;
        }

        private void processWGTMEMMemLoad(string groupId, DrGenericMember mem, string jointA,
                                          string jointB, double distance2A, double weight, double loadLength,
                                          double weightEnd, Double3D sf, bool isGlobal, bool isConc, string weightId)
        {
            // The card is dropped with a warning when its group has no WTCMB entry, since there is
            // no case to load.
            var wcs = (SortedList) WeightGroup2WTCMB[groupId];
            if (wcs == null)
            {
                WriteWarning("No weight combination load case is found for the group, " + groupId
                             + ". Skip the data.");
                return;
            }

            double distance2I = distance2A;
            double weightI = weight;
            double weightJ = weightEnd;

            double memLength = mem.GetMemberLength();
            // A zero load length means the load runs from distance2A to the far end. Example: a 40
            // ft member with distance2A 10 gives a load length of 30.
            if (loadLength == 0.0)
            {
                loadLength = memLength - distance2A;
            }

            // When jointA is the member's J node, the position is mirrored. A concentrated load at
            // 10 on a 40 ft member sits at 30 from I. A distributed load at 10 with length 20
            // starts at 40 − 10 − 20 = 10 from I, and its end weights are swapped so each value
            // stays at its physical point.
            if (mem.NodeJ.Equals(jointA))
            {
                if (isConc)
                {
                    distance2I = memLength - distance2A;
                }
                else
                {
                    distance2I = memLength - distance2A - loadLength;
                    weightI = weightEnd;
                    weightJ = weight;
                }
            }

            // Each combination wc with factor sf1 gets a member load in case "Wc"+wc+"mload". If
            // wc is itself a group key, its combinations get factor sf2×sf1, and one further level
            // gets sf3×sf2. Example: G → W1 at 1.1 and W1 → W2 at 2 loads W1 with 1.1× and W2 with
            // 2.2×. Deeper chains are not followed.
            foreach (string wc in wcs.GetKeyList())
            {
                double sf1 = (double) wcs[wc];
                // Dead Load
                AddMemberLoad("Wc" + wc + "mload", groupId, mem.Name, isConc, 3,
                    isGlobal, distance2I, weightI * sf1, loadLength, weightJ * sf1
                    );
                // Live Load
                var lwcs = (SortedList) WeightGroup2WTCMB[wc];
                if (lwcs != null)
                {
                    foreach (string lwc in lwcs.GetKeyList())
                    {
                        double sf2 = (double) lwcs[lwc];
                        sf2 = sf2 * sf1;
                        AddMemberLoad("Wc" + lwc + "mload", groupId, mem.Name, isConc, 3,
                            isGlobal, distance2I, weightI * sf2, loadLength, weightJ * sf2
                            );
                        // Live Load
                        var alwcs = (SortedList) WeightGroup2WTCMB[lwc];
                        if (alwcs != null)
                        {
                            foreach (string alwc in alwcs.GetKeyList())
                            {
                                double sf3 = (double) alwcs[alwc];
                                sf3 = sf3 * sf2;
                                AddMemberLoad("Wc" + alwc + "mload", groupId, mem.Name, isConc, 3,
                                    isGlobal, distance2I, weightI * sf3, loadLength, weightJ * sf3
                                    );
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Member length here is the straight distance between the two joints' points. The load is
        /// replaced by simple-beam end reactions at the two joints, scaled per combination.
        /// </summary>
        private void processWGTMEMNodalLoad(string groupId, string jointA, string jointB, double distance2A,
                                            double weight, double loadLength, double weightEnd, Double3D sf, bool isGlobal,
                                            bool isConc, string weightId)
        {
            DrNode nodeA = GetNode(jointA);
            DrNode nodeB = GetNode(jointB);
            double memLength = nodeA.PointT.GetDistanceTo(nodeB.PointT);

            // As on the member path, a zero load length runs the load from distance2A to the far
            // joint.
            if (loadLength == 0.0)
            {
                loadLength = memLength - distance2A;
            }

            // Only GLOB loads are converted on this path. Any other direction writes an error and
            // adds nothing.
            if (isGlobal)
            {
                var wcs = (SortedList) WeightGroup2WTCMB[groupId];
                // Without a WTCMB entry for the group, the card is skipped with a warning, before
                // any reaction is computed.
                if (wcs == null)
                {
                    WriteWarning("No weight combination load case is found for the group, " + groupId
                                 + ". Skip the data.");
                    return;
                }

                string loadName = "load-" + groupId + "n";
                string massName = "mass-" + groupId + "n";
                // Calculate the reaction load shears at both end.
                Double2D reactions = null;
                // A concentrated load uses the point-load reactions at distance2A. A distributed
                // load uses the linearly varying load from weight to weightEnd over loadLength.
                if (isConc)
                {
                    reactions = LoadUtil.GetTwoEndShearsFromConcentratedLoadSimple(memLength, distance2A,
                        weight);
                }
                else
                {
                    reactions = LoadUtil.GetTwoEndShearsFromDistributedLoadSimple(memLength, distance2A,
                        weight, loadLength, weightEnd);
                }

                // The combination expansion matches the member path: three levels with multiplied
                // factors. Each level rescales the original reactions rather than the previous
                // level's values.
                foreach (string wc in wcs.GetKeyList())
                {
                    double sf1 = (double) wcs[wc];
                    double reactions0 = reactions.X*sf1;
                    double reactions1 = reactions.Y*sf1;

                    // Dead Load
                    AddWGTMEMload(wc, loadName, jointA, jointB, sf, reactions0, reactions1);

                    // Live Load
                    var lwcs = (SortedList) WeightGroup2WTCMB[wc];
                    if (lwcs != null)
                    {
                        foreach (string lwc in lwcs.GetKeyList())
                        {
                            double sf2 = (double) lwcs[lwc]*sf1;
                            reactions0 = reactions.X*sf2;
                            reactions1 = reactions.Y*sf2;
                            // Dead Load
                            AddWGTMEMload(lwc, loadName, jointA, jointB, sf, reactions0, reactions1);
                            // Live Load
                            var alwcs = (SortedList) WeightGroup2WTCMB[lwc];
                            if (alwcs != null)
                            {
                                foreach (string alwc in alwcs.GetKeyList())
                                {
                                    double sf3 = (double) alwcs[alwc]*sf2;
                                    reactions0 = reactions.X*sf3;
                                    reactions1 = reactions.Y*sf3;
                                    // Dead Load
                                    AddWGTMEMload(alwc, loadName, jointA, jointB, sf, reactions0, reactions1);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                WriteError(
                    "The option for weight along member axis is yet to implement. Skip the the following data line."
                    );
            }
        }

        /// <summary>
        /// Writes a Z-only force of sf.Z times the reaction at each joint, with no moment. The load
        /// names are "Wc"+wc+loadName followed by the joint name, so each joint and combination
        /// gets its own load. The trailing true is passed unchanged to AssignNodalLoad.
        /// </summary>
        private void AddWGTMEMload(string wc, string loadName, string jointA, string jointB, Double3D sf,
                                   double reactions0, double reactions1)
        {
            string lname = "Wc" + wc + loadName;
            AssignNodalLoad(lname + jointA, jointA,
                new Double3D(0, 0, sf.Z*reactions0), new Double3D(0, 0, 0),
                true);
            AssignNodalLoad(lname + jointB, jointB,
                new Double3D(0, 0, sf.Z*reactions1), new Double3D(0, 0, 0),
                true);
        }

        /// <summary>
        /// Builds mass-style loads from the absolute reactions, scaled by all three factors, using
        /// the same naming scheme as AddWGTMEMload with massName.
        /// </summary>
        private void AddWGTMEMmass(string wc, string massName, string jointA, string jointB, Double3D sf,
                                   double reactions0, double reactions1)
        {
            string lname = "Wc" + wc + massName;
            reactions0 = Math.Abs(reactions0);
            reactions1 = Math.Abs(reactions1);
            AssignNodalLoad(lname + jointA, jointA,
                new Double3D(sf.X*reactions0, sf.Y*reactions0, sf.Z*reactions0),
                new Double3D(0, 0, 0), true);
            AssignNodalLoad(lname + jointB, jointB,
                new Double3D(sf.X*reactions1, sf.Y*reactions1, sf.Z*reactions1),
                new Double3D(0, 0, 0), true);
        }

        /// <summary>
        /// Reads a WGTJT line: group, weight, joint, density, three radii and three factors, with
        /// the factors defaulting to 1. The 8-character field at offset 17 is read but not kept.
        /// </summary>
        private void processWGTJTCard()
        {
            string groupId = DF.ReadString(6, 4).Trim();
            double weight = DF.ReadDouble(10, 7, 0);
            DF.ReadString(17, 8).Trim();
            string jointName = DF.ReadString(25, 4).Trim();
            double density = DF.ReadDouble(29, 7, 0);
            double rx = DF.ReadDouble(36, 6, 0);
            double ry = DF.ReadDouble(42, 6, 0);
            double rz = DF.ReadDouble(48, 6, 0);
            double fx = DF.ReadDouble(54, 5, 1);
            double fy = DF.ReadDouble(59, 5, 1);
            double fz = DF.ReadDouble(64, 5, 1);
            processWGTJT(groupId, weight, jointName, density, rx, ry, rz, fx, fy, fz);
        }

        /// <summary>
        /// Reads a WGTFP footprint weight and the optional WGTFP2 line after it, then spreads the
        /// weight evenly over the nodes found around the distribution center. When the reference
        /// flag is 'R', the center is added to the reference point.
        /// </summary>
        private bool processWGTFPCard()
        {
            bool eofFlag = false;
            string groupId = DF.ReadString(6, 4).Trim();
            double weight = DF.ReadDouble(10, 7, 0);
            DF.ReadString(17, 8).Trim();
            DF.ReadString(25, 4).Trim();
            var distributionCenter = new Double3D(DF.ReadDouble(29, 6, 0), DF.ReadDouble(35, 6, 0),
                DF.ReadDouble(41, 6, 0));
            char distRef = DF.ReadChar(47);
            var referencePoint = new Double3D(DF.ReadDouble(48, 6, 0), DF.ReadDouble(54, 6, 0),
                DF.ReadDouble(60, 6, 0));
            if (distRef == 'R')
            {
                referencePoint.Add(distributionCenter);
            }

            // warngingWGTFP is cleared after the first warning, so the approximation notice
            // appears once per import, not once per card.
            if (warngingWGTFP) // WGTFP distributes weight evenly on all nodes.
            {
                WriteWarning(
                    "The skid weights defined in WGTFP cards are all assumed to be distributed evenly on qualified nodes. Thus, the center of gravity is only approximate."
                    );
                warngingWGTFP = false;
            }

            // The tolerances are used for the node search. The two format codes after them are
            // read and discarded, so their rules play no part in the search.
            double planeTolerance = DF.ReadDouble(66, 5, 0);
            double angleTolerance = DF.ReadDouble(71, 5, 0);
            // Format 2 meaning
            // 1 = parallel to earth's surface
            // 2 = variable with respect to a plane surface
            // 3 = variable with respect to an axis
            DF.ReadInt(76, 2);
            // Format 3 meaning
            // 0 = 2 directional weights
            // 1 = 3 directional weights
            DF.ReadInt(78, 2);
            // skip the rules
            LineProcessSucceed();
            // These defaults hold when no WGTFP2 line follows: unit factors, zero angle, zero
            // radii, zero mp and zero ma.
            var sf = new Double3D(1, 1, 1);
            // default applicable factor
            double angle = 0.0;
            var rxyz = new Double3D();
            double mp = 0.0;
            double ma = 0.0;

            // The file is advanced past the WGTFP line here. Only a directly following WGTFP2 line
            // is consumed. Any other line is left current for processWGT.
            eofFlag = !DF.GetNextLine();
            if (!eofFlag && DF.CurrentLine.StartsWith("WGTFP2"))
            {
                // Each factor read as zero becomes 1, the same rule as on WGTMEM cards.
                sf.X = DF.ReadDouble(10, 4, 1);
                if (sf.X == 0)
                    sf.X = 1;
                sf.Y = DF.ReadDouble(14, 4, 1);
                if (sf.Y == 0)
                    sf.Y = 1;
                sf.Z = DF.ReadDouble(18, 4, 1);
                if (sf.Z == 0)
                    sf.Z = 1;
                if (!(sf.X == sf.Y && sf.X == sf.Z))
                {
                    WriteWarning(
                        "Three weight application factors are not the same. The one in the Z direction is used."
                        );
                }
                angle = DF.ReadDouble(22, 4, 0);
                // Package number
                DF.ReadChar(26);
                // if packDir == 'R', 3 radii will be divided by the drag factor.
                rxyz.X = DF.ReadDouble(27, 5, 0);
                rxyz.Y = DF.ReadDouble(32, 5, 0);
                rxyz.Z = DF.ReadDouble(37, 5, 0);
                mp = DF.ReadDouble(42, 6, 0);
                ma = DF.ReadDouble(48, 6, 0);
                // The radii and mp are only warned about. ma is the only extra value that reaches
                // the node search, where it is converted from degrees to radians.
                if (!rxyz.EqualsZero())
                {
                    WriteWarning("The radii of gyration in the below line are ignored.");
                }
                if (mp != 0)
                {
                    WriteWarning("Weight density in the following line is ignored.");
                }
                LineProcessSucceed();
                eofFlag = !DF.GetNextLine();
            }

            // Sof with FT-LB. Convert Unit id needed.
            if (!(units == 'E' || units == ' '))
            {
                // Same unit rule as on WGTMEM cards. In non-English units the weight is divided by
                // 4.4482. The center, reference point, both tolerances, radii and angle are
                // divided by 0.3048, and mp by its own constant.
                weight = weight / 4.4482;
                distributionCenter.DividedBy(0.3048);
                referencePoint.DividedBy(0.3048);
                planeTolerance = planeTolerance/0.3048;
                angleTolerance = angleTolerance/0.3048;
                if (mp != 0)
                    mp = mp/0.12595899701053442;
                rxyz.DividedBy(0.3048);
                angle = angle/0.3048;
            }

            // Nodes are looked up first through the generic members. Only when that finds none are
            // plain nodes searched with the same arguments. If neither finds any, an error is
            // written and no load is made.
            IList nodeList = DbGenericMember.GetQualifiedNodes(distributionCenter,
                planeTolerance, angleTolerance, ma/180*Math.PI, angle);
            if (nodeList.Count == 0)
                nodeList = DbNode.GetQualifiedNodes(distributionCenter,
                    planeTolerance, angleTolerance, ma/180*Math.PI, angle);
            if (nodeList.Count > 0)
            {
                processWGTFPLoad(groupId, weight, sf, nodeList);
            }
            else
            {
                WriteError("No qualified nodes are found for the following data line. Skip the data.");
            }
            // The returned flag reflects the line after WGTFP, or after WGTFP2 when present. True
            // means end of file.
            return eofFlag;
        }

        /// <summary>
        /// Splits the weight evenly over the qualified nodes and applies it per combination, using
        /// the same three-level expansion with multiplied factors. Example: 120 over 4 nodes is 30
        /// each, and a combination factor of 1.5 makes 45 per node.
        /// </summary>
        private void processWGTFPLoad(string groupId, double weight, Double3D sf, IList nodeList)
        {
            int num = nodeList.Count;
            double weight1 = weight/num;
            var wcs = (SortedList) WeightGroup2WTCMB[groupId];
            // A group with no WTCMB entry is skipped with a warning, so no footprint load is
            // created.
            if (wcs == null)
            {
                WriteWarning("No weight combination load case is found for the group, " + groupId
                             + ". Skip the data.");
                return;
            }
            string loadName = "load-" + groupId + "n";
            string massName = "mass-" + groupId + "n";
            foreach (string wc in wcs.GetKeyList())
            {
                double sf1 = (double) wcs[wc];
                double weight11 = sf1*weight1;
                // Dead Load
                processWGTFP(wc, loadName, massName, sf, weight11, nodeList);

                // Live Load
                var lwcs = (SortedList) WeightGroup2WTCMB[wc];
                if (lwcs != null)
                {
                    foreach (string lwc in lwcs.GetKeyList())
                    {
                        double sf2 = (double) lwcs[lwc];
                        sf2 = sf2*sf1;
                        weight11 = sf2*weight1;
                        // Dead Load
                        processWGTFP(lwc, loadName, massName, sf, weight11, nodeList);

                        // Live Load
                        var alwcs = (SortedList) WeightGroup2WTCMB[lwc];
                        if (alwcs != null)
                        {
                            foreach (string alwc in alwcs.GetKeyList())
                            {
                                double sf3 = (double) alwcs[alwc];
                                sf3 = sf3*sf2;
                                weight11 = sf3*weight1;
                                // Dead Load
                                processWGTFP(alwc, loadName, massName, sf, weight11, nodeList);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every node gets a Z force of −sf.Z × wcsf and no moment. The load is named
        /// "Wc"+wc+loadName+node name, giving a separate load per node and combination.
        /// </summary>
        private void processWGTFP(string wc, string loadName, string massName, Double3D sf, double wcsf,
                                  IList nodeList)
        {
            string lname = "Wc" + wc + loadName;
            foreach (DrNode n in nodeList)
            {
                string nName = n.Name;
                AssignNodalLoad(lname + nName, nName, new Double3D(0, 0, -sf.Z*wcsf),
                    new Double3D(0, 0, 0), true);
            }
        }

        /// <summary>
        /// Applies a joint weight to each combination of its group. Density only writes an error,
        /// and the weight is still applied. In non-English units the weight is divided by 4.4482
        /// and the radii by 0.3048.
        /// </summary>
        private void processWGTJT(string groupId, double weight, string jointName, double density, double rx,
                                  double ry, double rz, double fx, double fy, double fz)
        {
            double d = 0.0;
            if (density != 0)
            {
                WriteError("No implementation for the density option in the WGTJT card.");
            }
            if (units == 'E' || units == ' ')
            {
                d *= 1000.0;
            }
            else
            {
                weight /= 4.4482;
                rx /= 0.3048;
                ry /= 0.3048;
                rz /= 0.3048;
            }

            // The joint-specific part of every load name, for example group DL at joint 101 gives
            // "DLn101".
            string firstName = groupId + 'n' + jointName;

            var wcs = (SortedList) WeightGroup2WTCMB[groupId];
            // When the group has no combinations, the joint weight is still kept, unscaled, in a
            // load named "WGTJT"+group+"-"+firstName. Example: "WGTJTDL-DLn101".
            if (wcs == null)
            {
                WriteWarning("No weight combination load case is found for the group, " + groupId
                             + ". Add it to a special WGTJT group named WGTJT" + groupId + ".");
                AddWGTJTLoad0(weight, fx, fy, fz, rx, ry, rz, "WGTJT" + groupId + "-" + firstName,
                    jointName);
                return;
            }

            // Each combination and the next two levels get a load named
            // "Wc"+combination+"load-"+firstName. The weight is multiplied by the chained factors,
            // as for the other weight cards.
            foreach (string wc in wcs.GetKeyList())
            {
                double sf1 = (double) wcs[wc];
                double wcsf = sf1*weight;
                AddWGTJTLoad(wcsf, fx, fy, fz, rx, ry, rz, wc, firstName, jointName);

                // Add sub load cases
                var lwcs = (SortedList) WeightGroup2WTCMB[wc];
                if (lwcs != null)
                {
                    foreach (string lwc in lwcs.GetKeyList())
                    {
                        double sf2 = (double) lwcs[lwc];
                        sf2 = sf2*sf1;
                        wcsf = sf2*weight;
                        AddWGTJTLoad(wcsf, fx, fy, fz, rx, ry, rz, lwc, firstName, jointName);

                        // Add sub load cases again
                        var alwcs = (SortedList) WeightGroup2WTCMB[lwc];
                        if (alwcs != null)
                        {
                            foreach (string alwc in alwcs.GetKeyList())
                            {
                                double sf3 = (double) alwcs[alwc];
                                sf3 = sf3*sf2;
                                wcsf = sf3*weight;
                                AddWGTJTLoad(wcsf, fx, fy, fz, rx, ry, rz, alwc, firstName, jointName);
                            }
                        }
                    }
                }
            }
        }

        private void AddWGTJTLoad(double wcsf, double fx, double fy, double fz,
                                  double rx, double ry, double rz, string wc, string firstName, string jointName)
        {
            string loadName = "Wc" + wc + "load-" + firstName;
            AddWGTJTLoad0(wcsf, fx, fy, fz, rx, ry, rz, loadName, jointName);
        }

        private void AddWGTJTLoad0(double wcsf, double fx, double fy, double fz,
                                   double rx, double ry, double rz, string loadName, string jointName)
        {
            // Only the Z factor fz is applied, giving a downward Z force of −wcsf × fz with zero
            // moment. fz defaults to 1, so a blank factor keeps the full weight. fx, fy and the
            // radii have no effect here.
            var f = new Double3D(0, 0, -wcsf*fz);
            var m = new Double3D();
            AssignNodalLoad(loadName, jointName, f, m, true);
        }

        private bool getLoads()
        {
            // A LOAD card is required. Without it false is returned and no load case is read.
            bool eofFlag = !(DF.StartsWith("LOAD"));
            if (eofFlag)
            {
                status.NextMessage("Can't find LOAD card.");
                return false;
            }
            // The LOAD line itself carries nothing used here. It is marked processed and the
            // LOADCN cards after it are read with query 0, which asks nothing and checks nothing.
            LineProcessSucceed();
            eofFlag = !(DF.GetNextLine());
            eofFlag = !processLOADCNCards(eofFlag, 0);
            return (!eofFlag);
        }

        /// <param name="eofFlag"></param>
        /// <param name="query">
        ///                  1: ask the user for each load case; 2: report load cases that already exist.
        ///                  
        /// </param>
        private bool processLOADCNCards(bool eofFlag, int query)
        {
            // Each LOADCN line starts a load case. The case id is at offset 6 and two factors are
            // at offsets 11 and 32, each becoming 1 when zero. Their product scales every card of
            // the case. Example: 1.5 and blank give 1.5.
            while (!eofFlag && DF.CurrentLine.StartsWith("LOADCN"))
            {
                // assume the format is the same.
                string loadCase = DF.ReadStringTrim(6, 4);
                double sf1 = DF.ReadDouble(11, 7);
                if (sf1 == 0)
                    sf1 = 1;
                double sf2 = DF.ReadDouble(32, 7);
                if (sf2 == 0)
                    sf2 = 1;
                double sf = sf1*sf2;
                string lname = GetLoadGroupName(loadCase);

                // With query 1, the user may decline a case, which stops all LOADCN processing
                // with false. With query 2, an info message is only written when the case already
                // exists, and processing continues.
                if (query > 0)
                {
                    if (query == 1)
                    {
                        if (!QueryLoadPatternToContinue(lname))
                        {
                            return false;
                        }
                    }
                    else if (query == 2)
                    {
                        if (dbNFC.Get(lname))
                        {
                            WriteInfo("Load Case " + loadCase + " already exists. Skip LOAD data import.");
                        }
                    }
                }
                // The load case is ensured before its cards are read, so each card can attach
                // loads to it.
                dbNFC.AddLoadCaseWhenNeeded(lname);

                status.NextMessage("Load Case No " + loadCase);
                LineProcessSucceed();
                eofFlag = !(DF.GetNextLine());
                // processIndividualLoadCards returns the end-of-file flag. The loop then continues
                // only while the current line is another LOADCN card.
                eofFlag = processIndividualLoadCards(eofFlag, lname, sf, query);
            }
            // ignore any data other than LOADCN cards.
            return (!eofFlag);
        }

        private DfEditMacro GetEditMacro(string loadCondNo)
        {
            // Returns the edit macro for a load condition number, creating and storing an empty
            // one on first use. Later calls for the same number therefore share one object.
            var em = (DfEditMacro) LoadConditionList[loadCondNo];
            if (em == null)
            {
                em = new DfEditMacro();
                LoadConditionList.Add(loadCondNo, em);
            }
            return em;
        }
    }
}
