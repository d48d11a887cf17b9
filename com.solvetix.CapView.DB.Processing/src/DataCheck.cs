/*
 * Runs a fixed sequence of consistency checks over the loaded structural model, writes each
 * finding as a line of text to a log stream and returns how many findings were counted. Check
 * opens a status box and hands it to Check0, which writes a header, tries to repair
 * equal-displacement slaving, then calls each category check in turn, updating the status message
 * before each and adding up the counts they return. Many checks also pass the offending entity to
 * DbEntity.UpdateQuery, and CheckNodes can rewrite a node's chord name. CheckMemberNodes builds a
 * per-node map of degrees of freedom supplied by elements, slaving and supports, then reports
 * every node left with a missing degree of freedom.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using Entity = com.solvetix.CapView.Objects.Entity;

namespace com.solvetix.CapView.DB.Processing
{
    public partial class DataCheck : DataCheckBase {
        /// <summary>
        /// Suggested upper limit on the number of elements in one group, indexed by the group's
        /// ElementType in CheckGroups; a group whose type index is 12 or more has no limit because
        /// CheckGroups skips the lookup. Exceeding a limit produces a counted warning, not a hard
        /// error.
        /// </summary>
        public static int[] MaxAllowableCount= {
						  150
						  ,150
						  ,150
						  ,100
						  ,150
						  ,150
						  ,150
						  ,150
						  ,50000
						  ,30
						  ,50000
						  ,100
						  };


        public DataCheck():base() { }

        /// <summary>
        /// Entry point for the general check. The status box created here is closed by Check0
        /// through status.Exit, so Check0 must keep that call as its last step.
        /// </summary>
        protected override int Check(StreamWriter errOut)
        {
            int errCount=0;
            FrmStatusBox status = new FrmStatusBox("Perform general data check ");
            errCount += Check0(errOut, status);
            return errCount;
        }

        /// <summary>
        /// Runs every category check in a fixed order and sums their returned counts. The returned
        /// total mixes errors with warnings, because several checks count warnings too, while some
        /// messages, such as the path-name error here, are written but not counted.
        /// </summary>
        protected int Check0(StreamWriter errOut, FrmStatusBox status) {
            int errCount = 0;
            // The log begins with a title line carrying the current time, followed by a blank
            // line.
            errOut.WriteLine("CAP Data Check Error/Warning Log {0}", StringUtil.TimeString(System.DateTime.Now));
            errOut.WriteLine();
            string capName = ProjectUtil.GetFolderFullName();
            // A null folder name skips the test. A path with two consecutive blanks is reported,
            // but errCount is not incremented.
            if (capName != null && capName.Contains("  "))
            {
                errOut.WriteLine("Error! Any part of the project full path name '" + capName +
                    "' should not contain two consecutive blank spaces.");
            }
            status.NextMessage("Check Important Data ...");
            status.NextMessage("Fixing EQ Displacement (Slaving) data if any ...");
            // FixTwoLevelSlavingIssue returns the slave definitions it could not repair, and each
            // one adds one to the count. The call runs before CheckMemberNodes, so the slaving
            // checks there read the data after this repair step.
            ArrayList invalidSlaves = DbScreen.EQSlave.FixTwoLevelSlavingIssue();
            if (invalidSlaves.Count > 0)
            {
                errOut.WriteLine("Error! The following Equal displacements are not set correctly "
                    + "and cannot be fixed:");
                foreach (EQSlave slave in invalidSlaves)
                {
                    errCount++;
                    errOut.WriteLine(slave.Name);
                }
            }
            errCount += CheckMisc(errOut);
            status.NextMessage("Check Group Data ...");
            errCount+=CheckGroups(errOut);
            status.NextMessage("Check Node Data ...");
            errCount += CheckNodes(errOut);
            status.NextMessage("Check Element and Connected Nodes Data ...");
            // CheckMemberNodes is static and does not read instance state, so the unit system is
            // passed in for formatting lengths in its messages.
            errCount+=CheckMemberNodes(errOut, unit);
            status.NextMessage("Check Member Matertial Data ...");
            errCount += CheckMemberMaterial(errOut);
            status.NextMessage("Check Member Section Data ...");
            errCount+=CheckMemberSection(errOut);
            DfEditMacro lceditm = DbScreen.LoadCaseEditMacro;
            // The wave-load check runs only when the current load case macro reports an applied
            // wave load; otherwise it adds nothing to the count.
            if (lceditm.IsWaveLoadApplied()) {
                status.NextMessage("Check Wave Load Data ...");
                errCount += CheckWaveLoad(errOut, lceditm);
            }
            
            status.NextMessage("Check Element Type ...");
            errCount += CheckElementType(errOut);
            status.NextMessage("Check Code Check Data ...");
            errCount += CheckCodeCheckData(errOut);
            status.NextMessage("Check miscellaneous Data ...");
            errCount += CheckmiscellaneousData(errOut);


            status.Exit();
            return errCount;
        }

        /// <summary>
        /// Makes two independent checks. The override-file warning adds one to the returned count,
        /// while the marine-growth message is written without being counted.
        /// </summary>
        private int CheckmiscellaneousData(StreamWriter errOut)
        {
            int rt = 0;
            string lcPath = LoadCaseUtil.GetLoadCaseFullName();
            // Both file names are looked up in the current load case folder, so an override file
            // counts as stray only when SSModel.pst is absent beside it.
            if (FileUtil.FileExists(lcPath, "UrOverrideFile.txt") &&
                    !FileUtil.FileExists(lcPath, "SSModel.pst"))
            {
                rt++;
                errOut.WriteLine("Warning: UR Override file UrOverrideFile.txt need be removed unless "
                    + "you know why it is here.");
            }

            // All three conditions must hold: the multiplier equals exactly zero, the marine
            // growth density property is positive (it reads as 0 when the property is unset), and
            // the marine growth data is nonzero.
            if (DbScreen.LoadCaseEditMacro.MarineGrowthSF == 0.0 &&
                GS.GetDouble(CapPropList.MARINE_GROWTH_DENSITY, 0) > 0 &&
                DbScreen.MarineGrowth.IsNotZero())
            {
                errOut.WriteLine("Marine Growth Thickness Multiplier is set to zero while nonzero marine "
                    + "growth data is defined.");
                errOut.WriteLine("MG Multiplier is defined in 'Analysis>Edit Selected Load Case>Edit "
                    + "Analysis Options>Edit Miscellaneous Options'");
            }


            return rt;
        }



        /// <summary>
        /// Compares the regular-wave heading with the soil-spring direction, both truncated to
        /// whole degrees, by taking the remainder of their absolute difference divided by 90. For
        /// example, wave 100 and spring 0 give remainder 10, which warns; wave 92 and spring 0 give
        /// 2 and wave 180 gives 0, which pass; wave 88 gives 88, which warns. The method returns
        /// zero in every case, so this warning never adds to the count.
        /// </summary>
        private int CheckWaveLoad(StreamWriter errOut, DfEditMacro em)
        {
            int rt = 0;
            if (em.IsRegularWaveApplied()) {

                // The int casts truncate toward zero, so 45.9 degrees becomes 45 before the
                // remainder is taken.
                int waveAngle = (int)em.GetRegularWaveAngleInDeg();
                int soilSpringAngle = (int)em.SoilSpringDirInDeg;
                int remainder;
                Math.DivRem(Math.Abs(waveAngle - soilSpringAngle), 90, out remainder);
                if (remainder > 5)
                {
                    errOut.WriteLine("Warning: Soil sprint direction, " + soilSpringAngle + " degress, is not asigned with the regular wave direction, "
                        + waveAngle + " degress.");
                }
            }
            return rt;
        }

        /// <summary>
        /// Applies four section tests to one tubular member, casting m.Tube to Tubular, which
        /// throws InvalidCastException for any other section type. Each message is handed to
        /// SetError with a {0} placeholder, along with the error counter by reference and the
        /// member.
        /// </summary>
        private void CheckTubularSection(ref int errorCount, StreamWriter errOut, DrGenericMember m, DrGroup group)
        {
            if ((((Tubular)m.Tube).OutsideDiameter <= 0 ||
                    ((Tubular)m.Tube).WallThickness <= 0))
            {
                // Groups of element type 6 are exempt from the zero-or-negative test only; they
                // still face the thickness-to-diameter test below.
                if ((((MemberGroup)group).ElementType != 6))
                { // unless brace
                    SetError(ref errorCount, errOut, m, "Member {0} Section Error: Tube section has zero or "
                    + "negative attributes.");
                }
            }
            // The wall may be at most half the outside diameter: diameter 10 with thickness 5
            // passes, while thickness 6 gives 10 < 12 and is reported. Diameter 0 with thickness 0
            // passes this test because 0 < 0 is false.
            if ((((Tubular)m.Tube).OutsideDiameter < (((Tubular)m.Tube).WallThickness * 2)))
            {
                SetError(ref errorCount, errOut, m, "Member {0} Section Error: Tube's thickness "
                + "is greater than half of the diameter size.");
            }
            if ((m.CanI.Length > 0) &&
                    (m.CanI.Tube.OutsideDiameter < (m.CanI.Tube.WallThickness * 2)))
            {
                SetError(ref errorCount, errOut, m, "Member {0} Section Error: I end's thickness "
                + "is greater than half of its diameter.");
            }
            if ((m.CanJ.Length > 0) &&
                    (m.CanJ.Tube.OutsideDiameter < (m.CanJ.Tube.WallThickness * 2)))
            {
                SetError(ref errorCount, errOut, m, "Member {0} Section Error: J end's thickness "
                + "is greater than half of its diameter.");
            }
        }

        /// <summary>
        /// Makes two passes. The first checks every material's stiffness, strength and, for names
        /// beginning with JntFlx, the curvature flag, and records the material names. The second
        /// checks that each member's material name is in that record and collects members with
        /// thermal expansion that will be ignored.
        /// </summary>
        private int CheckMemberMaterial(StreamWriter errOut)
        {
            int errCount = 0;
            DbGenericMaterial gm = DbScreen.GenMat;
            // SortedList serves as a name set with null values; SortedList.Add throws
            // ArgumentException if two materials share the same name.
            SortedList matList = new SortedList();
            foreach (DrGenericMaterial dv in gm.GetList().GetValueList())
            {
                matList.Add(dv.Name, null);
                if (((GenericMaterial)dv).YoungsModulus <= 0)
                {
                    errCount++;
                    errOut.WriteLine("Material Warning: Material {0} has zero or negative Young's modulus.", dv.Name);
                }

                if (((GenericMaterial)dv).YieldStress <= 0)
                {
                    errCount++;
                    errOut.WriteLine("Material Warning: Material {0} has zero or negative Yield Stress.", dv.Name);
                }
                // Only materials whose names start with JntFlx are checked for the curvature flag,
                // and a flag other than BendConst.CURVATURE_FLAG_UNIFORM counts as one finding.
                if (dv.Name.StartsWith("JntFlx") && ((GenericMaterial)dv).Bc.CurvatureFlag != BendConst.CURVATURE_FLAG_UNIFORM)
                {
                    errOut.WriteLine("Material Warning: Material {0} may be used by joint flexibility elements "
                        +"where the Curvature Flag is not set to a recommended option of \'Uniform\'.", dv.Name);
                    errCount++;
                }
            }
            ArrayList thermalMembers = new ArrayList();
            foreach (DrGenericMember dv in DbScreen.GenericMember.GetList().GetValueList())
            {
                // Members with no group, or in a SHIM group, are skipped here entirely, so their
                // material is never checked in this method.
                DrGroup group = (DrGroup)DbStatic.Group.GetFromList(GroupBase.GetGroupNameWithDash(dv.Name));
                if (group != null && group.ElementType != MemberGroup.SHIM) {
                    string matName = dv.MaterialName;
                    // A null material name is reported the same way as a name that is not in the
                    // material list.
                    if (matName == null || !matList.Contains(matName)) {
                        errCount++;
                        errOut.WriteLine("Member {0} Material Error: Material {1} is not defined.", dv.Name, matName);
                        DbEntity.UpdateQuery(dv, true);
                    }
                    else if (group.ElementType != 1
                        && dv.GetMaterial().ThermalEC != 0) {// Find thermal members
                        thermalMembers.Add(dv.Name);
                    }
                }
            }
            if (thermalMembers.Count > 0) {
                WriteMessageForNameList(errOut, "Warning! Thermal effects are considered only in Large Displacement Beams. The "
                    + "thermal effects of the following members are ignored because they are not LDB:", thermalMembers);
            }
            thermalMembers = null;
            return errCount;
        }
        /// <summary>
        /// Writes a blank line, the message, the names joined by ", " on a single line, and another
        /// blank line, so the block stands apart in the log.
        /// </summary>
        private void WriteMessageForNameList(StreamWriter errOut, string message, ArrayList nameList) {
            errOut.WriteLine();
            errOut.WriteLine(message);
            errOut.WriteLine(StringUtil.ToStringNoReturn(nameList, ", "));
            errOut.WriteLine();
        }
        /// <summary>
        /// Merges a node's degree-of-freedom flags into the map by OR, adding the node if the map
        /// has no entry for it. Every caller in this file first tests nodeDofs.Contains, so a node
        /// removed from the map because it is fully connected stays removed.
        /// </summary>
        private static void updateDofs(SortedList nodeDofs, string nName, Bool6D dofs) {
            Bool6D old = (Bool6D)nodeDofs[nName];
            if (old != null) {
                old.OR(dofs);
            }
            else {
                nodeDofs.Add(nName, dofs);
            }
        }

        /// <summary>
        /// Checks each node in turn: integer names under numbering scheme 1, catenary references,
        /// chord member references, and fatigue eligibility. An undefined chord name can be
        /// corrected in place, and each catenary message is written without adding to the count.
        /// </summary>
        private int CheckNodes(StreamWriter errOut)
        {
            int errCount = 0;
            int nodeNumSchm = GS.GetInt(CapPropList.NODE_NUMBERING_SCHEME, 0);
            // Once one non-integer name has been found, the flag turns off so the numbering-scheme
            // error is written and counted only once per run.
            bool isCheckNameInt = true;  // Make sure Node name is integer for the numbering scheme
            foreach (DrNode node in DbScreen.Node.GetList().GetValueList())
            {
                if (nodeNumSchm==1
                    && isCheckNameInt)
                {
                    try
                    {
                        // int.Parse throws for a null name, a non-numeric name or a number too
                        // large for int, and each of those cases goes to the catch block.
                        int.Parse(node.Name);
                    }
                    catch
                    {
                        // The trailing "Modeling Error" argument fills no placeholder in the text,
                        // so it does not appear in the log; the same pattern recurs in the
                        // messages below.
                        errOut.WriteLine("SeaStar Node Numbering Scheme cannot be set to the option of "
                            + "\'Same as CAP Node Name\' since Node " + node.Name + " is not an integer number.","Modeling Error");
                        errCount++;
                        isCheckNameInt = false;
                    }
                }
 
                // Catenary node validation
                SortedList catList = DbScreen.Catenary.GetList();
                if (node.CatenaryNode!=Node.NON_CATENARAY)
                {
                    if (node.CatenaryName==null || node.CatenaryName.Trim().Length==0)
                    {
                        errOut.WriteLine("Node " + node.Name + " is defined as a catenary node but the" 
                            + " catenary name is not provided.","Modeling Error");
                    }
                    else if (!catList.Contains(node.CatenaryName))
                    {
                        errOut.WriteLine("Node " + node.Name + " is defined as a catenary node but its" +
                            " catenary name, " + node.CatenaryName + ", is not defined.", "Modeling Error");
                        
                    }
                }

                // check chord refers to a defined member
                if (node.ChordName!=null && node.ChordName.Length>0 &&
                        !DbScreen.GenericMember.Get(node.ChordName))
                {
                    // A non-empty chord name that matches no generic member is reported and
                    // counted before any correction is attempted.
                    errOut.WriteLine("Node " + node.Name +" has an undefined chord member name, "
                        + node.ChordName + "!", "Modeling Error");
                    errCount++;
                    DbEntity.UpdateQuery(node, true);
                    // When the chord name has no dash, every member whose name ends with a dash
                    // plus that name is a candidate, and each match rewrites ChordName and is
                    // logged. For example, chord 101 with member G1-101 becomes G1-101; with
                    // several matches the last one in list order wins.
                    if (node.ChordName.IndexOf("-") < 0) {
                        string ending = "-" + node.ChordName;
                        foreach (string s in DbScreen.GenericMember.GetNameList()) {
                            if (s.EndsWith(ending)) {
                                errOut.WriteLine("Reset the chord name to " + s + ".", "Correction");
                                node.ChordName = s;
                            }
                        }
                    }
                }

                // A node marked for fatigue is reported when
                // DbGenericMember.IsNodeValidForFatigueAnalysis rejects it.
                if (node.IsFatigueCheck != 0 && !DbGenericMember.IsNodeValidForFatigueAnalysis(node.Name)) // Check joints for fatigue
                {
                    errOut.WriteLine("Node " + node.Name +" cannot be elected for Fatigue Analysis "
                        + "because it is connected only by a brace and a joint flexibility member.","Modeling Error");
                    errCount++;
                    DbEntity.UpdateQuery(node, true);
                }
            }
            return errCount;
        }

        /// <summary>
        /// Returns true when the group exists. Otherwise it writes one counted error naming the
        /// element, and callers then skip all further checks for that element.
        /// </summary>
        private static bool CheckGroupExistWithError(DrGroup group, StreamWriter errOut, 
                                                                            ref int errorCount, string name)
        {
            if (group==null)
            {
                errOut.WriteLine("The group for member " + name + " does not exist. "
                    + "Please create a group for it or remove this member.","Modeling Error");
                errorCount++;
                return false;
            }
            return true;
        }


        /// <summary>
        /// Checks connectivity of generic members, pile (PSAS) elements, plates, solids,
        /// wave-in-deck elements and slaving, and collects in nodeDofs the degrees of freedom each
        /// node receives. Removing a node from nodeDofs means it needs no further degree-of-freedom
        /// test. Nodes left in the map are then combined with their own fixity, slaving and nodal
        /// displacement loads, and any node still lacking a degree of freedom is reported. A final
        /// test warns when the model appears to have no supports.
        /// </summary>
        public static int CheckMemberNodes(StreamWriter errOut, UnitSystem unit) {
            int errCount = 0;
            // Collects the translational directions covered by pile elements and, later, by the
            // fixity of nodes removed from nodeDofs; it drives the missing-support warning at the
            // end.
            Bool3D allFixedInTR = new Bool3D();
            SortedList nodeList = DbScreen.Node.GetList();
            SortedList nodeDofs = new SortedList();

            // Every defined node starts in nodeDofs, so a node that no element touches is still
            // tested at the end using only its own fixity, slaving and displacement loads.
            foreach (string key in nodeList.GetKeyList())
            {
                nodeDofs.Add(key, new Bool6D());
            }
            foreach (DrGenericMember member in DbScreen.GenericMember.GetList().GetValueList()) {

                DrGroup group = (DrGroup)DbStatic.Group.GetFromList(GroupBase.GetGroupNameWithDash(member.Name));
                if (CheckGroupExistWithError(group, errOut, ref errCount, member.Name))
                {
                    // Check if K node is missing
                    if (member.NodeK != null && member.NodeK.Length > 0)
                    { // check to see wheather K node is equal  to other nodes
                        if (member.NodeK.Equals(member.NodeI))
                        {
                            errOut.WriteLine("K node " + member.NodeK + " is found to be the same as "
                                + "I node in generic member " + member.Name + "!", "Modeling Error");
                            errCount++;
                        }
                        else if (member.NodeK.Equals(member.NodeJ))
                        {
                            errOut.WriteLine("K node " + member.NodeK + " is found to be the same as "
                                + "J node in generic member " + member.Name + "!", "Modeling Error");
                            errCount++;
                        }
                    }
                    else if (group.ElementType == MemberGroup.SHIM)
                    {
                        errOut.WriteLine("K node is required for the Shim element " + member.Name +"!", "Modeling Error");
                        errCount++;
                    }
                    if (nodeList.Contains(member.NodeI))
                    {
                        if (nodeDofs.Contains(member.NodeI) && group.ElementType != 6)
                        {
                            // Beam, 3D beam and shim elements always merge the fixed pattern
                            // Bool6D(true, false) into the end node, whatever their end releases
                            // are.
                            if (group.ElementType == MemberGroup.BEAM
                                || group.ElementType == MemberGroup.BEAM3D
                                || group.ElementType == MemberGroup.SHIM)
                            {
                                updateDofs(nodeDofs, member.NodeI, new Bool6D(true, false));
                            }
                            else
                            {
                                // With no end release at all, the element is taken to restrain the
                                // node fully, so the node is dropped from the final test.
                                // Otherwise the reversed release pattern is merged into the node's
                                // flags.
                                if (member.CanI.EndRelease.IsAllFalse())
                                {
                                    nodeDofs.Remove(member.NodeI);
                                }
                                else
                                {
                                    Bool6D dof = new Bool6D(member.CanI.EndRelease);
                                    dof.Reverse();
                                    updateDofs(nodeDofs, member.NodeI, dof);
                                }
                            }
                        }
                    }
                    else
                    {
                        errOut.WriteLine("Undefined node " + member.NodeI + " found in generic member " + member.Name + "!", "Modeling Error");
                        errCount++;
                        DbEntity.UpdateQuery(member, true);
                    }

                    if (nodeList.Contains(member.NodeJ))
                    {
                        if (nodeDofs.Contains(member.NodeJ))
                        {
                            if (group.ElementType == MemberGroup.BEAM
                                || group.ElementType == MemberGroup.BEAM3D
                                || group.ElementType == MemberGroup.SHIM)
                            {
                                updateDofs(nodeDofs, member.NodeJ, new Bool6D(true, false));
                            }
                            else
                            {
                                if (member.CanJ.EndRelease.IsAllFalse())
                                {
                                    nodeDofs.Remove(member.NodeJ);
                                }
                                else
                                {
                                    Bool6D dof = new Bool6D(member.CanJ.EndRelease);
                                    dof.Reverse();
                                    updateDofs(nodeDofs, member.NodeJ, dof);
                                }
                            }
                        }
                    }
                    else
                    {
                        errOut.WriteLine("Undefined node " + member.NodeJ + " found in generic member " + member.Name + "!", "Modeling Error");
                        errCount++;
                        DbEntity.UpdateQuery(member, true);
                    }
                }
            }
            // water data
            double mudLine = DbScreen.LoadCaseWaterData.MudLineZElev;
            // Finds the deepest mudline, the lowest of the water-data mudline and every soil
            // profile's mudline. For example, water -100 with soils at -90 and -120 gives -120.
            foreach (DfSoilData soil in DbScreen.SoilProfiles.SoilProfiles.GetValueList()) {  // Find the deepest mudline
                if (mudLine > soil.MudLine) {
                    mudLine = soil.MudLine;
                }
                // The first layer of every non-empty soil profile must start at depth 0; an empty
                // profile is not checked.
                if (soil.Props.Count > 0 && ((SoilProperties)soil.Props[0]).Depth != 0)
                {
                    errOut.WriteLine("Modeling Error! Soil profile (" + soil.Name
                        + ") does not start from a zero depth!", "Modeling Error");
                    errCount++;
                }
            }
            ArrayList tipNodes = new ArrayList();
            SortedList dirNodes = new SortedList();
            foreach (DrPileElem member in DbScreen.PileElem.GetList().GetValueList())
            {
                // Pile/Soil
                
                DrGroup group = (DrGroup)DbStatic.Group.GetFromList(GroupBase.GetGroupNameWithDash(member.Name));
                if (CheckGroupExistWithError(group, errOut, ref errCount, member.Name))
                {
                    // The soil profile is found by the group name without its dash and may be
                    // null, in which case the axial-compression and mudline tests below are
                    // skipped; CheckGroups reports PSAS groups with no soil data.
                    DfSoilData soil = (DfSoilData)DbScreen.SoilProfiles.SoilProfiles[group.NameWithoutDash];
                    // Only soil model type 1 needs a positive axial-compression normalizing
                    // parameter.
                    if (member.TucAxialCompress<=0 && soil != null && soil.ModelType == 1)
                    {
                        errOut.WriteLine("Normalizing Parameter for Axial Compression in Psas element " + member.Name
                            + " must be greater than zero.", "Modeling Error");
                        errCount++;
                        DbEntity.UpdateQuery(member, true);
                    }
                    if (nodeList.Contains(member.NodeJPile))
                    {
                            if (nodeDofs.Contains(member.NodeJPile))
                            {
                                // A tip element covers the vertical translation and any other pile
                                // element the two horizontal ones; the rotational part stays an
                                // empty Bool3D.
                                Bool3D freeDir = new Bool3D();
                                if (member.IsTip)
                                {
                                    freeDir.Z=true;
                                }
                                else
                                {
                                    freeDir.X = true;
                                    freeDir.Y = true;
                                }
                                updateDofs(nodeDofs, member.NodeJPile, new Bool6D(freeDir, new Bool3D()));
                                allFixedInTR.OR(freeDir);
                            }
                            // The node is read again by name; the preceding Contains test on
                            // nodeList is what makes a non-null node expected here.
                            DrNode node = DbNode.GetNode(member.NodeJPile);
                            // Because mudLine is never above soil.MudLine, this test reduces to
                            // the node being at or above the element's own soil mudline. With a
                            // soil mudline of -100, a node at -100 is reported and a node at -101
                            // passes.
                            if (node.PointT.Z >= mudLine && soil != null && node.PointT.Z >= soil.MudLine)
                            {
                                errOut.WriteLine("Psas element " + member.Name
                                    + " cannot above or on the mudline at "
                                    + unit.FromDbLength(soil.MudLine).ToDisplayStringShort()
                                    + unit.GetLengthUnit(), "Modeling Error");
                                errCount++;
                                DbEntity.UpdateQuery(member, true);
                            }
                    }
                    else
                    {
                        errOut.WriteLine("Undefined pile node " + member.NodeJPile + " found in Psas element " + member.Name + "!", "Modeling Error");
                        errCount++;
                        DbEntity.UpdateQuery(member, true);
                    }

                    if (member.IsTip)
                    {
                        tipNodes.Add(member);
                    }

                    // Groups pile elements by their axial direction node; each group is later
                    // matched against its tip element, and groups left unmatched are reported.
                    if (nodeList.Contains(member.NodeKAxialDir))
                    {
                        ArrayList members = (ArrayList)dirNodes[member.NodeKAxialDir];
                        if (members==null)
                        {
                            members = new ArrayList();
                            dirNodes.Add(member.NodeKAxialDir, members);
                        }
                        members.Add(member);
                    }
                    else
                    {
                        errOut.WriteLine("Undefined pile direction node " + member.NodeKAxialDir 
                            + " found in Psas element " + member.Name + "!", "Modeling Error");
                        errCount++;
                        DbEntity.UpdateQuery(member, true);
                    }
                }
            }
            // For each tip element, collects the distinct pile nodes of all elements sharing its
            // direction node, keyed by elevation, then walks down the model from the highest of
            // them. Any lower node reached through a generic member that lacks a PSAS element is
            // reported.
            foreach (DrPileElem tip in tipNodes)
            {
                if (dirNodes.Contains(tip.NodeKAxialDir))
                {
                    ArrayList members = (ArrayList)dirNodes[tip.NodeKAxialDir];
                    ArrayList names = new ArrayList();
                    SortedList nodeZs = new SortedList();
                    foreach (DrPileElem member in members)
                    {
                        string nodeName = member.NodeJPile;
                        if (!names.Contains(member.NodeJPile))
                        {
                            names.Add(member.NodeJPile);
                            if (DbScreen.Node.Get(nodeName))
                            {
                                // Get loads the named node, and DbScreen.Node.Node is then read as
                                // that node. SortedList.Add throws ArgumentException if two of
                                // these pile nodes have exactly the same elevation.
                                nodeZs.Add(DbScreen.Node.Node.PointT.Z, nodeName);
                            }
                        }
                    }
                    // With only one pile node in the group the downward walk is skipped.
                    if (nodeZs.Count > 1)
                    {
                        // SortedList keeps keys ascending, so the last index holds the pile node
                        // with the highest elevation, where the walk starts.
                        string lastNodeName = (string)nodeZs.GetByIndex(nodeZs.Count - 1);
                        while (lastNodeName!=null)
                        {
                            // If the current node cannot be found, z stays 0.0 and only neighbours
                            // below elevation 0 continue the walk.
                            double z = 0.0;
                            if (DbScreen.Node.Get(lastNodeName))
                            {
                                z = DbScreen.Node.Node.PointT.Z;
                            }
                            SortedList members2 = DbGenericMember.GetMembersLinkedToNode(lastNodeName);
                            string nextNodeName = null;
                            foreach (string mName in members2.GetKeyList())
                            {
                                DrGenericMember member2 = (DrGenericMember)members2[mName];
                                // The end of each linked member that is not the current node is
                                // examined, and it becomes the next node only when it lies lower.
                                // When several neighbours are lower, the last one visited is
                                // followed, but each is checked for a PSAS element.
                                if (member2.NodeI.Equals(lastNodeName))
                                {
                                    if (DbScreen.Node.Get(member2.NodeJ)
                                        &&z > DbScreen.Node.Node.PointT.Z)
                                    {
                                        nextNodeName = member2.NodeJ;
                                        if (!names.Contains(member2.NodeJ))
                                        {
                                            errOut.WriteLine("Node " + member2.NodeJ 
                                                + " may require a PSAS element because the node above it has a PSAS element.");
                                            errCount++;
                                            DbEntity.UpdateQuery(DbScreen.Node.Node, true);
                                        }
                                    }
                                } 
                                else if (DbScreen.Node.Get(member2.NodeI)
                                    && z > DbScreen.Node.Node.PointT.Z)
                                {
                                    nextNodeName = member2.NodeI;
                                    if (!names.Contains(member2.NodeI))
                                    {
                                        errOut.WriteLine("Node " + member2.NodeI 
                                            + " may require a PSAS element because the node above it has a PSAS element.");
                                        errCount++;
                                        DbEntity.UpdateQuery(DbScreen.Node.Node, true);
                                    }
                                }
                            }
                            // The walk ends when no linked member leads to a lower node, which
                            // also ends it at a node that has no lower neighbour.
                            lastNodeName = nextNodeName;
                        }
                    }
                    // Removing the handled direction group leaves in dirNodes only the groups that
                    // have no tip element. A second tip sharing the same direction node finds the
                    // group already removed and is skipped.
                    dirNodes.Remove(tip.NodeKAxialDir);
                }
            }
            // The flag makes the two header lines appear only before the first unmatched group;
            // these warnings are written but not counted.
            bool isValid = true;
            foreach (string dirNode in dirNodes.GetKeyList())
            {
                if (isValid)
                {
                    errOut.WriteLine("Every PSAS element in the same pile group must have the same axial direction node.");
                    errOut.WriteLine("Warning! No tip element can be found to have the same axial direction node with the following PSAS elements.");
                    isValid = false;
                }
                errOut.WriteLine("     PSAS element with direction Node " + dirNode);
                foreach (DrPileElem member in (ArrayList)dirNodes[dirNode])
                {
                    errOut.WriteLine("         " + member.Name);
                }
            }

            //--------------------------------------------------------------------
            //                  Quad elements
            //--------------------------------------------------------------------
            foreach (DrQuadElem member in DbScreen.QuadElem.GetList().GetValueList())
            {
                // The same group lookup guards every element type, so an element without a group
                // gets only the missing-group error.
                DrGroup group = (DrGroup)DbStatic.Group.GetFromList(GroupBase.GetGroupNameWithDash(member.Name));
                if (CheckGroupExistWithError(group, errOut, ref errCount, member.Name))
                {
                    // Plate materials are looked up in QuadMat1, not in the generic material list
                    // checked in CheckMemberMaterial.
                    if (!DbScreen.QuadMat1.Get(member.MatName))
                    {
                        errCount++;
                        errOut.WriteLine("Plate {0} Material Error: Material {1} is not defined.", member.Name, member.MatName);
                        DbEntity.UpdateQuery(member, true);
                    }
                    // The node list is read up to its first null or empty entry. Each plate node
                    // found is removed from nodeDofs, so it counts as fully connected.
                    foreach (string nn in member.Nodes)
                    {
                        if (nn == null || nn.Length == 0)
                        {
                            break;
                        }
                        if (nodeList.Contains(nn))
                        {
                            if (nodeDofs.Contains(nn))
                            {
                                nodeDofs.Remove(nn);
                            }
                        }
                        else
                        {
                            errOut.WriteLine("Undefined node " + nn + " found in quad/plate element " + member.Name + "!", "Modeling Error");
                            errCount++;
                            DbEntity.UpdateQuery(member, true);
                        }
                    }
                    int nodeCount = member.NoOfValidNodes();
                    if (nodeCount == 4)
                    {
                        DrNode[] nodes = new DrNode[4];
                        bool isValidNodeNames = true;
                        for (int i = 0; i < 4; i++)
                        {
                            nodes[i] = DbNode.GetNode(member.Nodes[i]);
                            if (nodes[i] == null)
                            {
                                isValidNodeNames = false;
                            }
                        }
                        if (isValidNodeNames)
                        {
                            Double3D[] points = new Double3D[4];
                            for (int i = 0; i < 4; i++)
                            {
                                points[i] = new Double3D(nodes[i].PointT);
                                if (member.Eccs[i] != null)
                                {
                                    points[i].Add(member.Eccs[i]);
                                }
                            }
                            // Builds normals for the triangles formed by corners 0-1-2 and 1-2-3,
                            // with eccentricities added to the positions, and normalizes their dot
                            // product into a value from -1 to 1. A flat quad in the correct order
                            // gives 1; a negative value suggests crossed corner order. When a
                            // normal has zero length the division gives NaN, which fails the 0.990
                            // test and so writes nothing.
                            Double3D cp1 = MathUtil.GetCrossProduct(points[0], points[1], points[2]);
                            Double3D cp2 = MathUtil.GetCrossProduct(points[1], points[2], points[3]);
                            double dp = cp1.DotProduct(cp2);
                            if (Math.Abs(dp) >= 0)
                            {
                                dp = dp / (cp1.Magnitude() * cp2.Magnitude());
                                if (Math.Abs(dp) < 0.990)
                                {
                                    string str = "The four corner nodes of plate element " + member.Name;
                                    if (dp < 0)
                                    {
                                        str += " may be in a wrong order!";
                                    }
                                    else
                                    {
                                        str += " do not lie on the same plane!";
                                    }
                                    str = str + " The warping index value [-1,1] is " + dp.ToDisplayStringShort() + ".";
                                    errOut.WriteLine(str);
                                    errCount++;
                                    DbEntity.UpdateQuery(member, true);
                                }
                            }
                        }
                    }
                    else if (nodeCount < 3)
                    {
                        // Three valid nodes pass without a planarity test, since only four-node
                        // plates are checked for warping.
                        errOut.WriteLine("Quad/Plate element " + member.Name + " has only " + nodeCount + " connected nodes and it requires at least 3 nodes.", "Modeling Error");
                        errCount++;
                        DbEntity.UpdateQuery(member, true);
                    }
                    else if (nodeCount > 4)
                    {
                        errOut.WriteLine("Quad/Plate element " + member.Name + " has " + nodeCount + " connected nodes and it can have only up to 4 nodes.", "Modeling Error");
                        errCount++;
                        DbEntity.UpdateQuery(member, true);
                    }
                }
            } // quad

            //--------------------------------------------------------------------
            //               Generic 3D Solid elements
            //--------------------------------------------------------------------
            foreach (DrSolid3DElem member in DbScreen.Solid3DElem.GetList().GetValueList())
            {
                // Solid elements take their material from QuadMat1 and release their nodes from
                // nodeDofs the same way as plates.
                DrGroup group = (DrGroup)DbStatic.Group.GetFromList(GroupBase.GetGroupNameWithDash(member.Name));
                if (CheckGroupExistWithError(group, errOut, ref errCount, member.Name))
                {
                    if (!DbScreen.QuadMat1.Get(member.MatName))
                    {
                        errCount++;
                        errOut.WriteLine("Generic 3D Solid Element {0} Material Error: Material {1} is not defined.", member.Name, member.MatName);
                        DbEntity.UpdateQuery(member, true);
                    }
                    foreach (string nn in member.Nodes)
                    {
                        if (nn == null || nn.Length == 0)
                        {
                            break;
                        }
                        if (nodeList.Contains(nn))
                        {
                            if (nodeDofs.Contains(nn))
                            {
                                nodeDofs.Remove(nn);
                            }
                        }
                        else
                        {
                            errOut.WriteLine("Undefined node " + nn + " found in quad/plate element " + member.Name + "!", "Modeling Error");
                            errCount++;
                            DbEntity.UpdateQuery(member, true);
                        }
                    }
                    int nodeCount = member.NoOfValidNodes();
                    // Any count other than eight is reported, and the orientation test runs only
                    // for exactly eight nodes.
                    if (nodeCount != 8)
                    {
                        errOut.WriteLine("Hexahedral 3D Solid element " + member.Name + " has " + nodeCount + " connected nodes and it requires 8 nodes.", "Modeling Error");
                        errCount++;
                        DbEntity.UpdateQuery(member, true);
                    }
                    else
                    {
                        // Coordinates are stored with rows for X, Y and Z and one column for each
                        // of the eight nodes, in element node order.
                        double[,] coordinates = new double[3, 8];
                        bool isValidNodeNames = true;
                        for (int i = 0; i < 8; i++)
                        {
                            DrNode node = DbNode.GetNode(member.Nodes[i]);
                            if (node == null)
                            {
                                isValidNodeNames = false;
                                break;
                            }
                            coordinates[0, i] = node.PointT.X;
                            coordinates[1, i] = node.PointT.Y;
                            coordinates[2, i] = node.PointT.Z;
                        }
                        // A negative Jacobian determinant at the first Gauss point means the node
                        // ordering turns the element inside out. An undefined node skips this
                        // test, because that node has already been reported above.
                        if (isValidNodeNames && Hexahedra8Nodes.JacDetAtFirstGP(coordinates) < 0)
                        {
                            errOut.WriteLine("The order of the 8 nodes of the Hexahedral element " + member.Name + " are not in the right order.", "Modeling Error");
                            errCount++;
                            DbEntity.UpdateQuery(member, true);
                        }
                    }
                }
            } // gereric 3D solid elements


            //--------------------------------------------------------------------
            //               Wave in Deck
            //--------------------------------------------------------------------
            foreach (DrWaveInDeck member in DbScreen.WaveInDeckE.GetList().GetValueList())
            {
                // Wave-in-deck nodes must exist, but these elements do not change nodeDofs.
                DrGroup group = (DrGroup)DbStatic.Group.GetFromList(GroupBase.GetGroupNameWithDash(member.Name));
                if (CheckGroupExistWithError(group, errOut, ref errCount, member.Name))
                {
                    foreach (string nn in member.Nodes)
                    {
                        if (nn == null || nn.Length == 0)
                        {
                            break;
                        }
                        if (!nodeList.Contains(nn))
                        {
                            errOut.WriteLine("Undefined node " + nn + " found in Wave-In-Deck element " + member.Name + "!", "Modeling Error");
                            errCount++;
                            DbEntity.UpdateQuery(member, true);
                        }
                    }
                    // A block length of zero or less is accepted only when the number of vertical
                    // planes along x is 1; the width check below follows the same rule for y.
                    if (member.LengthA <= 0 && member.NX != 1)
                    {
                        errOut.WriteLine("The Length of Block must be greater than 0 unless Number of Vertical Planes along x axis is set to 1 in Wave-In-Deck element " + member.Name + "!", "Parameter Error");
                        errCount++;
                    }
                    if (member.WidthB <= 0 && member.NY != 1)
                    {
                        errOut.WriteLine("The Width of Block must be greater than 0 unless Number of Vertical Planes along y axis is set to 1 in Wave-In-Deck element " + member.Name + "!", "Parameter Error");
                        errCount++;
                    }
                }
            }
            

            // Accumulates, for each slaved node, the union of degrees of freedom slaved across all
            // its definitions. It detects overlaps and is also merged into the final
            // degree-of-freedom test.
            SortedList slaves = new SortedList();

            // A node that is slaved and also appears as a master is reported, and the node is
            // flagged by name.
            SortedList slaveNodes = DbEQSlave.GetEQSlaveMasterNameList();
            foreach (DrEQSlave member in DbScreen.EQSlave.GetList().GetValueList())
            {
                //check that the same node is not both a master and slave.
                if (slaveNodes.Contains(member.SlavedNodeName))
                {
                    errCount++;
                    errOut.WriteLine("Joint " + member.SlavedNodeName 
                        + " Slaving Error: This Joint cannot be a slaved node and a master node at the same time!");
                    DbScreen.Node.UpdateQuery(member.SlavedNodeName, true);
                }

                Bool6D slaveDofs = new Bool6D(member.IsSlaved.X, member.IsSlaved.Y, member.IsSlaved.Z,
                    member.IsSlaved.Rx, member.IsSlaved.Ry, member.IsSlaved.Rz);

                if (nodeList.Contains(member.SlavedNodeName))
                {
                    if (nodeDofs.Contains(member.SlavedNodeName))
                    {
                        // When all six degrees of freedom are slaved, the slave node is dropped
                        // from the final test; otherwise the slaved flags are merged into it. The
                        // master node below is treated the same way.
                        if (slaveDofs.IsAllTrue())
                        {
                            nodeDofs.Remove(member.SlavedNodeName);
                        }
                        else
                        {
                            updateDofs(nodeDofs, member.SlavedNodeName, slaveDofs);
                        }
                    }
                }
                else
                {
                    errOut.WriteLine("Undefined node " + member.SlavedNodeName + " found in slave definition " + member.Name + "!", "Modeling Error");
                    errCount++;
                }
                if (nodeList.Contains(member.MasterNodeName))
                {
                    if (nodeDofs.Contains(member.MasterNodeName))
                    {
                        if (slaveDofs.IsAllTrue())
                        {
                            nodeDofs.Remove(member.MasterNodeName);
                        }
                        else
                        {
                            updateDofs(nodeDofs, member.MasterNodeName, slaveDofs);
                        }
                    }
                }
                else
                {
                    errCount++;
                    // A missing master is reported under the slaved joint's name, unlike a missing
                    // slave node, which uses the general undefined-node message.
                    errOut.WriteLine("Joint " + member.SlavedNodeName + " Slaving Error: Master Joint " + member.MasterNodeName 
                        + " is missing in the slave definition, " + member.Name +"!");
                }

                // slaves is used for only consistency check
                Bool6D slaveDofs2 = (Bool6D)slaves[member.SlavedNodeName];
                // The first definition for a slaved node is stored as is. A later one that shares
                // any degree of freedom with the stored union means the node is slaved to more
                // than one master. For example, X,Y then Y,Rz overlap on Y and are reported, and
                // the stored union becomes X,Y,Rz.
                if (slaveDofs2 == null)
                {
                    slaves.Add(member.SlavedNodeName, slaveDofs);
                }
                else
                {
                    if ((slaveDofs2.X && slaveDofs.X)
                        || (slaveDofs2.Y && slaveDofs.Y)
                        || (slaveDofs2.Z && slaveDofs.Z)
                        || (slaveDofs2.Rx && slaveDofs.Rx)
                        || (slaveDofs2.Ry && slaveDofs.Ry)
                        || (slaveDofs2.Rz && slaveDofs.Rz))
                    {
                        errCount++;
                        errOut.WriteLine("Joint " + member.SlavedNodeName 
                            + " Slaving Error: Joint is slaved to more than one master Joint.");
                    }
                    slaveDofs2.OR(slaveDofs);
                }
            }
            // Nodal displacement loads supply degrees of freedom per node as Int6D values, looked
            // up by node name below.
            SortedList nodeDispLoads = DbScreen.NodalDisp.GetNodeToDispLoadDOFs();
            foreach (string key in nodeDofs.GetKeyList())
            {
                DrNode node = DbScreen.Node.GetNodeWithError(key);
                // Starts from the node's own translational and rotational fixity, then merges the
                // element contributions, slaved degrees of freedom and prescribed displacements.
                // If any of the six is still false the node is reported, listing the missing
                // degrees of freedom. For example, a node fixed only in X, Y and Z with no other
                // contribution is reported for its rotations.
                Bool6D dofT = new Bool6D(node.DofT, node.DofR);
                dofT.OR((Bool6D)nodeDofs[key]);
                dofT.OR((Bool6D)slaves[key]);
                Bool6D dofs = new Bool6D(dofT);
                dofs.OR((Int6D)nodeDispLoads[key]);
                if (!dofs.IsAllTrue())
                {
                    errCount++;
                    errOut.WriteLine("DOF Error: Joint {0} is not properly constrained in DOF: " + dofs.ToStringForDOFs(), key);
                    DbEntity.UpdateQuery(node, true);
                }

            }


            // When pile elements leave a direction uncovered, the fixity of nodes already removed
            // from nodeDofs is merged in, stopping as soon as X, Y and Z are all covered.
            if (!allFixedInTR.IsAllTrue())
            {
                foreach (DrNode node in DbScreen.Node.GetList().GetValueList())
                {
                    if (!nodeDofs.Contains(node.Name))
                    { // some nodes must be constrained 
                        allFixedInTR.OR(node.DofT);
                        if (allFixedInTR.IsAllTrue())
                        {
                            break;
                        }
                    }
                }
            }
            // The support warning is written only when the model has no pile elements at all.
            if (!allFixedInTR.IsAllTrue() && DbScreen.PileElem.GetList().Count==0)
            {
                errCount++;
                errOut.WriteLine("Warning! Model may lack fixed supports or soil supports.");
            }
            return errCount;
        }

        /// <summary>
        /// Checks that numbering scheme 1 has a node named 1 and that every generic member's group
        /// exists.
        /// </summary>
        private int CheckElementType(StreamWriter errOut)
        {
            int errCount = 0;
            if (GS.GetInt(CapPropList.NODE_NUMBERING_SCHEME, 0) == 1
                    && !DbScreen.Node.HasThisNameInList("1"))
            {
                errCount++;
                errOut.WriteLine("Default Analysis Parameter Error: CAP numbering scheme requires node 1 being defined.");
            }
            string lastGroupName = "";
            foreach (DrGenericMember member in DbScreen.GenericMember.GetList().GetValueList())
            {
                string groupName = GroupBase.GetGroupNameWithDash(member.Name);
                // Only the first of consecutive members with the same group name is looked up, so
                // a missing group is reported once for each run of adjacent members, and only the
                // first member of that run is flagged.
                if (!groupName.Equals(lastGroupName))
                {
                    if (!DbStatic.Group.HasThisNameInList(groupName))
                    {
                        errOut.WriteLine("Member Error: Group name {0} is undefined.", groupName);
                        errCount++;
                        DbEntity.UpdateQuery(member, true);
                    }
                    lastGroupName = groupName;
                }
            }
            return errCount;
        }

        /// <summary>
        /// Compares each soil profile's mudline with the general mudline at display precision, so
        /// values that differ only beyond the displayed digits pass. Each mismatch is one counted
        /// warning.
        /// </summary>
        private int CheckMisc(StreamWriter errOut) {
            int errCount = 0;
            foreach (DfSoilData sd in DbScreen.SoilProfiles.SoilProfiles.GetValueList()) {
                if (!sd.MudLine.EqualUnderDisplay(DbScreen.LoadCaseWaterData.MudLineZElev)) {
                    string soilML = unit.FromDbLength(sd.MudLine).ToDisplayString() + unit.GetLengthUnit();
                    string modelML = unit.FromDbLength(DbScreen.LoadCaseWaterData.MudLineZElev).ToDisplayString();
                    errOut.WriteLine("Soil data Warning for inconsistent mudline elevations: it is {1} for soil group "
                        + "{0} while the general muldline evelation is {2}.", sd.Name, soilML, modelML);
                    errCount++;
                }
            }
            return errCount;
        }

        /// <summary>
        /// Verifies that the maximum number of elements is not exceeded,
        /// the soil data is defined if required, and that no more than
        /// one Froude-Krylov wave load group is defined.
        /// </summary>
        private int CheckGroups(StreamWriter errOut) {
            int errCount=0;
            int countWaveFK = 0;
            foreach (DrGroup group in DbStatic.Group.GetList().GetValueList())
            {
                // Example: a group whose type index holds 100 warns at 101 elements, and exactly
                // 100 passes.
                if (group.ElementType < MaxAllowableCount.Length)
                {
                    int maxAllowed = MaxAllowableCount[group.ElementType];
                    int count = DbGroup.GetNumberOfElements(group);
                    if (count > maxAllowed) {
                        errCount = errCount + 1;
                        errOut.WriteLine("Group Warning: Group {0} has {1} elements that exceeds the suggested maximum number of {2}.", group.Name, count, maxAllowed);
                        errOut.WriteLine("     Action: Suggested to break this group into smaller groups.");
                    }
                }
                if (group.ElementType == MemberGroup.PSAS)
                {
                    string groupName = group.NameWithoutDash;
                    // The soil profile must be named like the PSAS group without its dash; the
                    // SortedList indexer returns null when no such profile exists.
                    if (DbScreen.SoilProfiles.SoilProfiles[groupName] == null)
                    {
                        errCount++;
                        errOut.WriteLine("PSAS Error: No soil data is defined Group {0}.", groupName);
                        errOut.WriteLine("     Action: Input soil data named " + groupName + " through the menu of Data>Soil Profile.");
                    }
                }
                else if (group.ElementType == MemberGroup.WAVE_LOAD)
                {
                    countWaveFK++;
                }
            }
            // Any number of wave-load groups above one counts as a single error, with the actual
            // count in the message.
            if (countWaveFK > 1)
            {
                errCount++;
                errOut.WriteLine("There are " + countWaveFK 
                    + " Froude-Krylov Wave Load Groups. Only one group is allowed. Please consolidate them into one group.");
            }
            return errCount;
        }

        /// <summary>
        /// Performs no checks and always returns zero, so it never adds to the total.
        /// </summary>
        private int CheckCodeCheckData(StreamWriter errOut) {
            return 0;
        }

    }
}
