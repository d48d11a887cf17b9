/*
 * Turns one SACS member line into CapView beam elements. genElements splits the member into the
 * segments of its GRUP, applies overrides to each segment's card, sizes the segments, adds
 * optional grouting loads and intermediate nodes, and calls CreateElem once per segment.
 * CreateElem works out the section, hydrodynamic coefficients (through MemberHydro), material
 * (through GetMaterial), end cans, K factors, Cm type and sub-group name, then stores the beam.
 * Counters on the importer are shared across calls: group name and number, element, node and
 * material numbers, and per-group element counts. Names therefore depend on the order in which
 * members are imported. GetRotMat stands apart and builds an orientation from three joints.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{
    public partial class ImportSacsInput : ImportTextInput
    {
        /// <summary>
        /// Generates the members of a GRUP between two joints.
        /// </summary>
        /// <param name="grupName"></param>
        /// <param name="jointI"></param>
        /// <param name="jointJ"></param>
        /// <param name="jointK"></param>
        /// <param name="offsetI"></param>
        /// <param name="offsetJ"></param>
        void genElements(string grupName, string jointI, string jointJ, string jointK,
            int endFixity0, int endFixity1, Double3D offsetI, Double3D offsetJ, char floodCond, bool kValue,
            double ky, double kz, double value0, double ringSpacing, double chordAngle, ArrayList generatedMembers)
        {
            // Splits one member between jointI and jointJ into the segments of its GRUP and
            // creates a beam for each, adding intermediate nodes between them. Consecutive calls
            // for the same group keep grpNumber and elemInGroupCount; a new group name restarts
            // them at 1 and 0.
            if (!grupName.Equals(oldGrupName))
            {
                grpNumber = 1;
                elemInGroupCount = 0;
                oldGrupName = grupName;
            }
            string seqId = jointI;
            string beamId = jointJ;
            // Member-specific overrides are keyed by "jointI-jointJ"; when absent, mov is null and
            // only group-level overrides apply.
            SacsMember mov = (SacsMember)MemovList[seqId + "-" + beamId];
            
            DrGroup grup = (DrGroup)GroupList[grupName];
            // A missing group, or one with zero segments, produces a warning and no members, nodes
            // or loads.
            if (grup == null || grup.NumOfElements == 0)
            {
                this.WriteWarning("No members are generated since GRUP, " + grupName + " cannot be found.");
                return;
            }
            int numMbr = grup.NumOfElements;
            string grupNameK = null;

            if (grupName.Length > 2)
                grupNameK = grupName.Substring(0, 3);
            else
                grupNameK = grupName;

            // Create array of grups for each member and make any overrides
            // Assume that all elements of grp are the same except names, member length, OD, wt, Tapers
            GrupCard[] grupCard = new GrupCard[numMbr];
            double totalMemberLen = 0.0;
            bool needNewSegmentLen = true;
            GrupCard gAll = null;

            // Each segment gets a new GrupCard built from the GrupCardList entry under grupName
            // plus the segment suffix. Overrides then apply in order, so later ones win: first
            // flood condition and K factors from the member line, then the segment's group
            // override (or the first segment's all-segments override), then the member override.
            for (int m = 0; m < numMbr; m++)
            {
                grupNameK = grupName + this.getIString(m);

                GrupCard gTmp = (GrupCard)GrupCardList[grupNameK];

                grupCard[m] = new GrupCard(gTmp);

                // A blank flood condition keeps the group's own value.
                if (floodCond != ' ')
                    grupCard[m].FloodCond = floodCond;
                // K factors override only when positive and kValue is set; when kValue is false,
                // the same ky and kz reach CreateElem as unbraced lengths instead.
                if (ky > 0 & kValue)
                    grupCard[m].ky = ky;
                if (kz > 0 & kValue)
                    grupCard[m].kz = kz;

                // get end, lenth, section, and CD,CM,CT,CAM overrides then update the grupCard.
                GrupCard g = (GrupCard)grpOvList[grupNameK];

                if (null != g)
                {
                    // An override flagged for all segments is remembered only from the first
                    // segment, and is applied to every later segment that has no override of its
                    // own.
                    if (m == 0 & g.IsForAllSegments)
                        gAll = g;
                    grupCard[m].OverridenBy(g);
                }
                else if (gAll != null)
                    grupCard[m].OverridenBy(gAll);

                if (null != mov)
                    grupCard[m].OverridenBy(mov);
                // maxElemNumber advances once per segment, so every generated name carries a fresh
                // number, even across groups.
                grupCard[m].name = SeaStarName(grupName, grpNumber, ++maxElemNumber);

                totalMemberLen += grupCard[m].memLength;
                // Segment lengths are read as fractions of the member length only when none is
                // near zero and they sum to 1 within 0.0001. For example, 0.25, 0.5, 0.25
                // qualifies, while 3, 0, 2 does not.
                if (Math.Abs(grupCard[m].memLength) < 0.0001)
                    needNewSegmentLen = false;
                elemInGroupCount++;
            }

            if (Math.Abs(totalMemberLen - 1.0) > 0.0001)
                needNewSegmentLen = false;


            // After more than 40 elements the group number advances; this only affects names given
            // in later calls, since this member's names are already set.
            if (elemInGroupCount > 40)
            {
                elemInGroupCount = 0;
                grpNumber++;
            }

            DrNode ni = this.GetNode(jointI);
            DrNode nj = this.GetNode(jointJ);
            Double3D pt = offsetJ - offsetI;
            pt.Add(nj.PointT);
            pt.Subtract(ni.PointT);

            double grpLenUnOS = pt.Magnitude();

            // Fractional case: each fraction is scaled by grpLenUnOS, e.g. 0.25, 0.5, 0.25 on a
            // length of 20 gives 5, 10, 5.
            if (needNewSegmentLen)
            {
                for (int m = 0; m < numMbr; m++)
                {
                    grupCard[m].memLength *= grpLenUnOS;
                }
            }
            else
            {
                totalMemberLen = 0.0;

                for (int m = 0; m < numMbr; m++)
                {
                    // Absolute lengths under any unit setting other than 'E' or blank are divided
                    // by 0.3048 before summing.
                    if (this.units != 'E' && this.units != ' ')
                        grupCard[m].memLength /= 0.3048;

                    totalMemberLen += grupCard[m].memLength;
                }

                for (int m = 0; m < numMbr; m++)
                {
                    // A zero-length segment takes the rest of the member length, e.g. lengths 3,
                    // 0, 2 on a length of 12 give the middle segment 12 - 5 = 7.
                    if (grupCard[m].memLength < 0.0001)
                        grupCard[m].memLength = grpLenUnOS - totalMemberLen;
                }

            }


            // Grouting weight uses only the first segment's section and is split into two equal
            // downward point loads, one at each joint. For example, grouted area 0.5, density 0.15
            // and length 40 give 0.5 * 0.15 * 40 / 2 = 1.5 per joint.
            if (this.options.CreateGroutingWeight && numMbr > 0)
            {
                bool wasFlodCond = (grupCard[0].FloodCond == 'F');
                string secName0 = grupCard[0].secName;
                if (secName0 != null && secName0.Length > 0 && SecList[secName0] != null && SecVsGroutedAreaList.Contains(secName0))
                {
                    double Inormal = (double)(SecVsGroutedAreaList[secName0]) * this.options.GroutingWeightDensity * grpLenUnOS / 2.0;

                    // A flooded member carries only the grout's excess over water, so the load is
                    // scaled by (grout density - water density) / grout density.
                    if (wasFlodCond)
                    {
                        Inormal *= (this.options.GroutingWeightDensity - this.waterData.WeightDensity) / this.options.GroutingWeightDensity;
                    }

                    // Each load is named by the grouting load case name, a dash and the joint
                    // name, giving one distinct load per joint.
                    this.AssignNodalLoad(this.options.GroutingLoadCaseName + "-" + jointI, jointI, new Double3D(0, 0, -Inormal), new Double3D(0, 0, 0));
                    this.AssignNodalLoad(this.options.GroutingLoadCaseName + "-" + jointJ, jointJ, new Double3D(0, 0, -Inormal), new Double3D(0, 0, 0));
                }
            }

            string firstNodeName = null, secondNodeName = null;
            Double3D ioffset = null, joffset = null;
            int efi = 0, efj = 0;

            double previousOD0 = 0;

            for (int m = 0; m < numMbr; m++)
            {
                DrNode n0 = new DrNode(), n1 = new DrNode();

                // Only the first segment starts at jointI with offsetI and endFixity0; later
                // segments start at the node the previous segment created, with no offset and
                // fixity 0.
                if (m == 0)
                {
                    firstNodeName = ni.Name;
                    ioffset = new Double3D(offsetI);
                    efi = endFixity0;
                }
                else
                {
                    firstNodeName = secondNodeName;
                    ioffset = new Double3D();
                    efi = 0;
                }

                // Only the last segment ends at jointJ with offsetJ and endFixity1, so a
                // one-segment group creates no new node.
                if (m == numMbr - 1)
                {
                    secondNodeName = nj.Name;
                    joffset = new Double3D(offsetJ);
                    efj = endFixity1;
                }
                else
                {
                    n0 = this.GetNode(firstNodeName);
                    // pt keeps its direction and is rescaled to this segment's length. The new
                    // node is placed that far from the start node plus its offset, so intermediate
                    // nodes lie on the line between the offset ends.
                    pt *= grupCard[m].memLength / pt.Magnitude();
                    n1.PointT = n0.PointT + ioffset;
                    n1.PointT.Add(pt);

                    // New nodes are named by the incremented maxNodeNumber as a plain number.
                    this.maxNodeNumber++;
                    secondNodeName = this.maxNodeNumber.ToString();
                    n1.Name = secondNodeName;
                    if (!options.NoNewNodeGenerationMessage)
                        this.WriteInfo("Generate new node, Name=" + n1.Name + ", " + n1.PointT.ToString());
                    this.dbNode.AddQuick(n1);
                    joffset = new Double3D();
                    efj = 0;
                }

                this.status.NextMessageAutoSkip("SACS element " + jointI.ToString() + " " + jointJ.ToString() +
                                " is CAP element " + grupCard[m].name);

                // previousOD0 is passed by reference, so each segment sees the tube diameter of
                // the segment before it; it starts at 0 for every member.
                this.CreateElem(grupCard[m].name, firstNodeName, secondNodeName, jointK,
                    grupCard[m].matName, grupCard[m].secName,
                    efi, efj, ioffset, joffset, grupCard[m].ky, grupCard[m].kz, grupCard[m].CM, grupCard[m], grupName,
                    numMbr, kValue, ky, kz, ringSpacing, grpLenUnOS, chordAngle, value0, ref previousOD0, generatedMembers);

            }


        }

        /// <summary>
        /// Returns the project material for matName and throws when MatList lacks it. A positive
        /// weight density that differs under display precision yields a copy named Mat plus the
        /// counter. GetOrAdd may hand back an existing record instead, so maxMatNumber advances
        /// only when the returned record carries the new name.
        /// </summary>
        DrGenericMaterial GetMaterial(string matName, double WeightDensityOverride)
        {
            string name1 = "Mat" + maxMatNumber.ToString();
            DrGenericMaterial material = (DrGenericMaterial)this.MatList[matName];
            if (material == null)
                throw new Exception("Cannot find GRUP material Name: " + matName);
            if (WeightDensityOverride > 0 && !material.WeightDensity.EqualUnderDisplay(WeightDensityOverride))
            {
                material = new DrGenericMaterial(material);
                material.Name = name1;
                material.WeightDensity = WeightDensityOverride;
                material = (DrGenericMaterial)this.dbGenMat.GetOrAdd(material);
                if (material.Name == name1)
                    this.maxMatNumber++;
            }
            else
                material = (DrGenericMaterial)this.dbGenMat.GetOrAdd(material);

            return material;
        }

        /// <summary>
        /// Finds drag and inertia coefficients for a tube diameter from HydroList. An empty list
        /// gives HydroDefault and an exact key match is returned as is. Other diameters are
        /// interpolated linearly between neighbouring entries taken by index, a walk that assumes
        /// ascending HydrForD.
        /// </summary>
        SacsCDM MemberHydro(double diam)
        {
            if (this.HydroList.Count == 0)
                return this.HydroDefault;

            SacsCDM sacsCdm = (SacsCDM)this.HydroList[diam];
            if (sacsCdm != null)
                return sacsCdm;

            // Diameters at or below the first entry take that entry unchanged.
            SacsCDM sacsCdmA = (SacsCDM)this.HydroList.GetByIndex(0);
            if (diam <= sacsCdmA.HydrForD)
                return sacsCdmA;

            sacsCdm = new SacsCDM();
            sacsCdm.HydrForD = diam;

            for (int i = 1; i < this.HydroList.Count; i++)
            {
                SacsCDM sacsCdmB = (SacsCDM)this.HydroList.GetByIndex(i);

                if (diam <= sacsCdmB.HydrForD)
                {
                    // diffA becomes the fraction of the way from A to B. For example, A at 1.0
                    // with Cd 0.7 and B at 2.0 with Cd 0.6 give diffA 0.5 and Cd 0.65 for a
                    // diameter of 1.5; the smooth and rough pairs are interpolated alike.
                    double diffA = diam - sacsCdmA.HydrForD;
                    double diffB = sacsCdmB.HydrForD - sacsCdmA.HydrForD;
                    // Entries whose diameters differ by no more than 1.0E-6 would divide by nearly
                    // zero, so B is copied instead.
                    if (Math.Abs(diffB) > 1.0E-6)
                    {
                        diffA /= diffB;
                        sacsCdm.CdSmooth = (sacsCdmB.CdSmooth - sacsCdmA.CdSmooth) * diffA + sacsCdmA.CdSmooth;
                        sacsCdm.CmSmooth = (sacsCdmB.CmSmooth - sacsCdmA.CmSmooth) * diffA + sacsCdmA.CmSmooth;

                        sacsCdm.CdRought = (sacsCdmB.CdRought - sacsCdmA.CdRought) * diffA + sacsCdmA.CdRought;
                        sacsCdm.CmRought = (sacsCdmB.CmRought - sacsCdmA.CmRought) * diffA + sacsCdmA.CmRought;
                    }
                    else
                        sacsCdm = new SacsCDM(sacsCdmB);

                    return sacsCdm;
                }

                sacsCdmA = sacsCdmB;
            }

            // Diameters above every entry take a copy of the last one.
            sacsCdm = new SacsCDM(sacsCdmA); // Get the larest one we defined.

            return sacsCdm;
        }

        void SetCans(DrGenericMember newBeam, string grupName)
        {
            GrupCard gc = (GrupCard)GRUPEndIList[grupName];
            SetCan(newBeam.CanI, gc);

            gc = (GrupCard)GRUPEndJList[grupName];
            SetCan(newBeam.CanJ, gc);
        }
        void SetCan(MemberCan can, GrupCard gc)
        {
            if (null != gc)
            {
                DrGenericMaterial gmat = null;
                // The can's yield stress starts at the global default and becomes local only when
                // its material's differs.
                can.Fy4CC = this.GlobalDefaultFy;
                can.IsLocalFy4CC = false;
                if (gc.matName != null && gc.matName.Length > 0)
                {
                    // GetMaterial throws when the card's material name is not in MatList, aborting
                    // this member.
                    gmat = this.GetMaterial(gc.matName, gc.WeightDensity);
                    can.MatName = gmat.Name;
                    if (gmat.YieldStress != can.Fy4CC)
                    {
                        can.IsLocalFy4CC = true;
                        can.Fy4CC = gmat.YieldStress;

                    }
                }
                // Can lengths follow the same unit rule as segment lengths: divided by 0.3048
                // unless units are 'E' or blank.
                if (this.units != 'E' && this.units != ' ')
                    can.Length = gc.memLength / 0.3048;
                else
                    can.Length = gc.memLength;


                if (gc.secName != null && gc.secName.Length > 0)
                {
                    Object o = SecList[gc.secName];
                    // Only tube sections are assigned; other section types leave can.Tube
                    // unchanged.
                    if (o != null && o is SecTube)
                    {
                        can.Tube = (SecTube)o;
                    }
                }
            }
        }

        /// <summary>
        /// Set the wave coefficient locals based on the given information.
        /// </summary>
        private void SetWaveCoefficientLocal(GrupCard gd, DrGenericMember newBeam)
        {
            // Clears the local flag of each wave coefficient (drag, tangential drag, inertia,
            // added mass) that the card does not override; overridden ones keep the flag already
            // set.
            if (!gd.orCd)
                newBeam.IsDragCLocal = false;
            if (!gd.orCt)
                newBeam.IsDragTCLocal = false;
            if (!gd.orCm)
                newBeam.IsInertiaCLocal = false;
            if (!gd.orCam)
                newBeam.IsAddedMassCLocal = false;
        }

        /// <summary>
        /// Builds one beam from a segment card and adds it to the member table. It sets end
        /// releases, cans, section, hydrodynamic coefficients, K factors and unbraced lengths,
        /// material, Cm type, the axis swap for a K joint and sub-group naming, in that order.
        /// </summary>
        void CreateElem(string segmentName, string firstNodeName, string secondNodeName, string nodeK, string matName, string secName,
            int efi, int efj, Double3D IoffSet, Double3D JoffSet,
            double ky, double kz, int CM, GrupCard gd, string grupName, int grupCount, bool kValue,
            double ly, double lz, double ringSpacing, double defUnbracedLength, double chordAnlge, double lbTorsion,
            ref double previousOD0, ArrayList generatedMembers)
        {
            DrGenericMember newBeam = new DrGenericMember();

            newBeam.Name = segmentName;
            newBeam.NodeI = firstNodeName;
            newBeam.NodeJ = secondNodeName;
            newBeam.NodeK = nodeK;

            // Fixity integers are expanded into six release flags by Bool6D.
            newBeam.CanI.EndRelease = new Bool6D(efi);
            newBeam.CanJ.EndRelease = new Bool6D(efj);

            // End cans are set only for a single-segment group, since the end cards are looked up
            // by group name, not by segment.
            if (grupCount == 1)
                SetCans(newBeam, grupName);

            newBeam.CanI.Eccentricity = IoffSet;
            newBeam.CanJ.Eccentricity = JoffSet;

            // All wave coefficient flags start local; SetWaveCoefficientLocal and the added-mass
            // check below clear the ones not overridden.
            newBeam.IsDragCLocal = true;
            newBeam.IsDragTCLocal = true;
            newBeam.IsInertiaCLocal = true;
            newBeam.IsDragCLocal = true;
            newBeam.IsAddedMassCLocal = true;

            // The ring spacing is used to calculate the built-in wand forces for buoyancy.
            newBeam.RingSpacing = ringSpacing;
            // The angle is used for combined axial and lateral check.
            newBeam.AngleInDegMSR = chordAnlge;

            bool isRougth = true;
            DrNode iNode = this.GetNode(newBeam.NodeI);
            DrNode jNode = this.GetNode(newBeam.NodeJ);

            double marineGrowthThickness = 0;
            // Marine growth is taken at the segment's mid-height and scaled by MarineGrowthSF. If
            // either node is not found, the thickness stays 0 and the member is treated as smooth.
            if (iNode != null && jNode != null)
            {
                double middlePointZ = (iNode.PointT.Z + jNode.PointT.Z) / 2;
                marineGrowthThickness = DbScreen.MarineGrowth.Get(middlePointZ)
                    * DbScreen.LoadCaseEditMacro.MarineGrowthSF;
            }

            if (marineGrowthThickness <= 0)
                isRougth = false;

            // Flags N and B force zero local marine growth and smooth coefficients regardless of
            // depth.
            if (gd.MarineGrowthFlag == 'N' || gd.MarineGrowthFlag == 'B')
            {
                newBeam.IsMarineGrowthLocal = true;
                newBeam.MarineGrowth = 0.0;
                isRougth = false;
            }

            double tempCd = gd.GetCd();
            double tempCt = gd.GetCt();
            double tempCm = gd.GetCm();
            double tempCam = gd.GetCam();

            // A non-overridden added-mass value that is not negative leaves added mass non-local.
            if (!gd.orCam && gd.cam >= 0)
                newBeam.IsAddedMassCLocal = false;

            object o = SecList[secName];
            double od0 = 0.0;
            if (o is SecTube)
            {
                // Tubular section
                newBeam.SecType = DrGenericMember.SEC_TYPE_TUBULAR_O_INDEX;
                newBeam.Tube = (SecTube)o;
                od0 = newBeam.Tube.OutsideDiameter;
                // Coefficients come from the hydro table at the tube's outside diameter.
                SacsCDM cdm = this.MemberHydro(newBeam.Tube.OutsideDiameter);
                if (cdm != null)
                {
                    // Rough values apply only when marine growth is present and the table gives a
                    // positive rough value.
                    double cdTemp = cdm.CdSmooth;
                    if (isRougth && cdm.CdRought > 0)
                        cdTemp = cdm.CdRought;

                    // Without an override the table value is used. A negative override multiplies
                    // GetCd() by the table value, and a positive override keeps the card's value;
                    // Cm below follows the same rule.
                    if (!gd.orCd)
                        tempCd = cdTemp;
                    else if (gd.cd < 0)
                        tempCd = gd.GetCd() * cdTemp;

                    double cmTemp = cdm.CmSmooth;
                    if (isRougth && cdm.CmRought > 0)
                        cmTemp = cdm.CmRought;

                    if (!gd.orCm)
                        tempCm = cmTemp;
                    else if (gd.cm < 0)
                        tempCm = gd.GetCm() * cmTemp;
                    // An overridden added-mass value is divided by the outside diameter.
                    if (gd.orCam)
                        tempCam = tempCam / newBeam.Tube.OutsideDiameter;
                }
                else
                {
                    // With no table entry, the card's coefficients stand, and the flags of the
                    // non-overridden ones are cleared.
                    SetWaveCoefficientLocal(gd, newBeam);
                    if (gd.orCam)
                        tempCam = tempCam / newBeam.Tube.OutsideDiameter;
                }
            }
            else
            {
                this.SetWaveCoefficientLocal(gd, newBeam);

                if (o is SecGeneral)
                {
                    // General sections are registered in the project's general section table once,
                    // under the member's section name.
                    newBeam.SecType = DrGenericMember.SEC_TYPE_GENERAL_AREA_INERTIA_INDEX;  //GEN
                    newBeam.SecName = secName;
                    DrSecGeneral drsg = (DrSecGeneral)DbScreen.SecGen.GetSecGeneral(secName);
                    if (drsg == null)
                    {
                        drsg = new DrSecGeneral((SecGeneral)o);
                        drsg.Name = secName;
                        DbScreen.SecGen.AddQuick(drsg);
                    }
                }
                else
                {
                    newBeam.SecType = DrGenericMember.SEC_TYPE_AISC_SPECIAL_INDEX; // AISC
                    string secName1 = secName;
                    DrSecAISC sasc = null;
                    // Sections are looked up in order: the SACS section list, the project's AISC
                    // table, the user library, then the program library. Library sections are
                    // copied into the project.
                    if (o != null)
                    {
                        sasc = new DrSecAISC((SecAISC)o);
                        secName1 = sasc.Name;
                        if (!this.dbSecAisc.Get(secName1))
                            this.dbSecAisc.AddQuick(sasc);
                    }
                    else if (this.dbSecAisc.Get(secName))
                        sasc = (DrSecAISC)this.dbSecAisc.ODr;
                    else
                    {
                        if (this.dbUserAisc.Get(secName))
                        {
                            sasc = new DrSecAISC(this.dbUserAisc.SecAISC);
                            this.dbSecAisc.AddQuick(sasc);
                            this.outFile.WriteLine("Copy AISC section {0} from the user's library into this project.", secName);
                        }
                        else if (this.dbProgramAisc.Get(secName))
                        {
                            sasc = new DrSecAISC(this.dbProgramAisc.SecAISC);
                            this.dbSecAisc.AddQuick(sasc);
                            this.outFile.WriteLine("Copy AISC section {0} from the program's library into this project.", secName);
                        }
                        else
                        {
                            bool remain = true;
                            // Unknown names of the form L plus six digits become angle sections:
                            // two digits each for D and Bf divided by 10 and 12, and two for
                            // thickness divided by 16 and 12. For example, L505005 gives D = Bf =
                            // 50/10/12 ≈ 0.417 and Tf = Tw = 5/16/12 ≈ 0.026.
                            if (secName.StartsWith("L") && secName.Length == 7)
                            {
                                try
                                {
                                    int od = int.Parse(secName.Substring(1, 2));
                                    int wt = int.Parse(secName.Substring(3, 2));
                                    int tk = int.Parse(secName.Substring(5, 2));
                                    sasc = new DrSecAISC();
                                    sasc.Name = secName;
                                    sasc.Description = "Created during SACS Import";
                                    sasc.D = od / 10.0 / 12.0;
                                    sasc.Bf = wt / 10.0 / 12.0;
                                    sasc.Tf = tk / 16.0 / 12.0;
                                    sasc.Tw = sasc.Tf;
                                    sasc.SecType = SecAngle.SubType;
                                    this.dbSecAisc.AddQuick(sasc);
                                    this.WriteInfo("Create new AISC section " + secName);

                                    remain = false;
                                }
                                catch
                                {
                                }
                            }
                            // A name that fails to parse leaves remain true, so the section is
                            // reported missing and the member keeps only the name.
                            if (remain)
                                this.LineProcessWarning("Cannot find this member's AISC section, " + secName);
                        }
                    }

                    // A box that follows a tube whose diameter matches the box width but not its
                    // depth gets a rotated section, with depth and width swapped.
                    if (sasc != null && sasc.SecType == SecBox.SubType
                        && previousOD0 > 0 && !previousOD0.EqualUnderDisplay(sasc.D) && previousOD0.EqualUnderDisplay(sasc.Bf))  // Add TQWr sections
                    {
                        int found = 0;
                        // Make sure there is a column with TQWr equal
                        while (found == 0)
                        {
                            // Each pass appends another r. An existing section with swapped
                            // dimensions is reused, a name held by other dimensions moves on to
                            // the next r, and a free name gets a new rotated copy.
                            secName1 += "r";
                            DrSecAISC sascR = null;
                            if (this.dbSecAisc.Get(secName1))
                            {
                                sascR = (DrSecAISC)this.dbSecAisc.ODr;
                                if (sascR.D.EqualUnderDisplay(sasc.Bf) && sascR.Bf.EqualUnderDisplay(sasc.D))
                                    found = 1;
                            }
                            else
                            {
                                sascR = new DrSecAISC(sasc, true);
                                sascR.Name = secName1;
                                found = -1;
                            }
                            if (found == -1)
                            {
                                this.dbSecAisc.AddQuick(sascR);
                                this.WriteInfo("Create new AISC section " + secName1);
                            }
                        }
                    }

                    newBeam.SecName = secName1;
                }
            }
            // Non-tubular segments reset previousOD0 to 0, so the rotation check only applies
            // directly after a tube.
            previousOD0 = od0;

            newBeam.KY = ky;
            newBeam.KZ = kz;

            // K factors are local only when nonzero and different from the global default.
            if ((newBeam.KY != 0 && newBeam.KY != this.GlobalDefaultKy) ||
                (newBeam.KZ != 0 && newBeam.KZ != this.GlobalDefaultKz))
            {
                newBeam.IsLocalK = true;
            }

            // When kValue is false, the ky and kz from the member line arrive here as unbraced
            // lengths, and they apply only when positive.
            if (!kValue)
            {
                if (ly > 0.0)
                    newBeam.UnbracedLengthY = ly;
                if (lz > 0.0)
                    newBeam.UnbracedLengthZ = lz;
            }

            // Multi-segment members default any unbraced length still at zero to the full length
            // between the offset ends, not to the segment length.
            if (grupCount > 1)
            {
                if (newBeam.UnbracedLengthY == 0.0)
                    newBeam.UnbracedLengthY = defUnbracedLength;
                if (newBeam.UnbracedLengthZ == 0.0)
                    newBeam.UnbracedLengthZ = defUnbracedLength;
            }

            newBeam.BuoyancyType = gd.GetBouyancyType();
            // With no hydrodynamic loading, all four coefficients are forced to local zero,
            // replacing the values worked out above.
            if (gd.NoHydrodynamicLoading())
            {
                newBeam.IsDragCLocal = true;
                newBeam.WaveCoeffs.Drag = 0;
                newBeam.IsDragTCLocal = true;
                newBeam.WaveCoeffs.DragTangential = 0;
                newBeam.IsInertiaCLocal = true;
                newBeam.WaveCoeffs.Inertia = 0;
                newBeam.IsAddedMassCLocal = true;
                newBeam.WaveCoeffs.AddedMass = 0;
            }
            else
            {
                newBeam.WaveCoeffs.Drag = tempCd;
                newBeam.WaveCoeffs.DragTangential = tempCt;
                newBeam.WaveCoeffs.Inertia = tempCm;
                newBeam.WaveCoeffs.AddedMass = tempCam;
            }

            // Assign material name to this element
            DrGenericMaterial gmat = this.GetMaterial(matName, gd.WeightDensity);

            newBeam.YieldStress = this.GlobalDefaultFy;
            newBeam.IsLocalYieldStress = false;
            // Yield stress is local only when the material's differs from the global default.
            if (gmat.YieldStress != newBeam.YieldStress)
            {
                newBeam.IsLocalYieldStress = true;
                newBeam.YieldStress = gmat.YieldStress;
            }

            newBeam.MaterialName = gmat.Name;

            // The converted type applies to both axes and is marked local only when it differs
            // from the global default.
            int nextWord = this.ConvertCmFromSacsToCAP(CM);
            newBeam.CmYTypeValue = nextWord;
            newBeam.CmZTypeValue = nextWord;

            if (newBeam.CmYTypeValue != this.GlobalDefaultCM ||
                newBeam.CmZTypeValue != this.GlobalDefaultCM)
            {
                newBeam.IsLocalCm = true;
            }
            else
                newBeam.IsLocalCm = false;

            // Keep the time history permanently.
            newBeam.SaveTimeHistory = 1; // To SSModel.out

            // With a reference joint K, the angle is reduced by 90 and every Y/Z pair is swapped
            // to match: K factors, unbraced lengths, Cm types and end releases.
            if (nodeK != null && nodeK.Length > 0)
            {
                newBeam.AngleInDegMSR -= 90;
                double ds = newBeam.KY;
                newBeam.KY = newBeam.KZ;
                newBeam.KZ = ds;

                ds = newBeam.UnbracedLengthY;
                newBeam.UnbracedLengthY = newBeam.UnbracedLengthZ;
                newBeam.UnbracedLengthZ = ds;

                ds = newBeam.CmYTypeValue;
                newBeam.CmYTypeValue = newBeam.CmZTypeValue;
                newBeam.CmZTypeValue = ds;

                newBeam.CanI.EndRelease.SwapYAndZAndMyAndMz();
                newBeam.CanJ.EndRelease.SwapYAndZAndMyAndMz();
            }

            string grupName1 = GroupBase.GetGroupName(newBeam.Name); // Get the group name without sub-group.
            int elemInGrpCount = 0; // Get the real index for elements in each group

            // ElemNumberInGroups counts members per group across all calls; each entry is removed
            // and re-added with the incremented count.
            if (ElemNumberInGroups.Contains(grupName1))
            {
                elemInGrpCount = (int)ElemNumberInGroups[grupName1];

                ElemNumberInGroups.Remove(grupName1);
            }
            elemInGrpCount++;
            ElemNumberInGroups.Add(grupName1, elemInGrpCount);

            // A new sub-group starts every 99 members: counts 1 to 98 keep the name, while 99 to
            // 197 become group + "s1-" + first name, and so on.
            int subIndex = elemInGrpCount / 99; // Calculate the subGroup name.

            if (subIndex > 0)
            {
                newBeam.Name = grupName1 + "s" + subIndex.ToString() + "-" + GroupBase.GetFirstName(newBeam.Name);
            }

            this.AddGroupWhenNeeded(newBeam.Name, (int)EnMemberElementType.BEAM);
            this.dbGenMember.Add(newBeam);
            // The torsional unbraced length is stored as a ratio to the member's true length, only
            // for AISC sections and a positive lbTorsion, which is value0 from genElements.
            if (newBeam.SecType == DrGenericMember.SEC_TYPE_AISC_SPECIAL_INDEX && lbTorsion > 0)
                this.UpdateMemberCCData(newBeam.Name, lbTorsion / newBeam.GetMemberTrueLength());

            generatedMembers.Add(newBeam);

        }

        /// <summary>
        /// Stores the Lb/L ratio for a member. A new record is created only when the ratio is not
        /// exactly 1; an existing record is always updated.
        /// </summary>
        void UpdateMemberCCData(string name, double lbOverL)
        {
            xGenericMemberCC ccDara = DbScreen.DxMemberCC.GetxGenericMemberCC(name);
            if (ccDara == null)
            {
                if (lbOverL == 1)
                    return;
                ccDara = new xGenericMemberCC(name);
                DbScreen.DxMemberCC.List.Add(name, ccDara);
            }
            ccDara.LbOverL = lbOverL;
        }


        /// <summary>
        /// Convert the CM number back to CapView CM type vlaue.
        /// </summary>
        /// <param name="CM"></param>
        /// <returns></returns>
        private int ConvertCmFromSacsToCAP(int CM)
        {
            // Integer division maps CM 1 and 2 to 0, 3 and 4 to 1, and 5 to 2.
            return (CM - 1) / 2;
        }
        /// <summary>
        /// Builds a rotation matrix from the I, J and optional K node positions; a K node that is
        /// not found is passed as null.
        /// </summary>
        RotationMatrix GetRotMat(string jointI, string jointJ, string jointK)
        {
            RotationMatrix rotMat = new RotationMatrix();


            // Determine rotation angle.
            DrNode nodeI = this.GetNode(jointI);
            DrNode nodeJ = this.GetNode(jointJ);
            DrNode nodeK = this.GetNodeK(jointK);
            Double3D tptK = null;
            if (nodeK != null)
                tptK = nodeK.PointT;
            return new RotationMatrix(nodeI.PointT, nodeJ.PointT, tptK);
        }

    }
}
