using System;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;

using com.solvetix.CapView.Objects;
using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.Import
{
    /// <summary>
    /// Process SACS input text file.
    /// </summary>
    public partial class ImportSacsInput : ImportTextInput
    {
        private bool processJointElasti()
        {
            // An empty list is reported and counts as success, so the rest of the import carries
            // on.
            if (ElastiList.Count == 0)
            {
                status.NextMessage("No JOINT ELASTI cards to process.");

                return true;
            }

            UnitSystem UnitSI;

            // A blank units flag is treated the same as 'E'. This rule repeats in every unit
            // conversion in this file, so a change here must be made everywhere.
            if (units == 'E' || units == ' ')
                UnitSI = new UnitSystem(UnitSystem.Names[3]);
            else
                UnitSI = new UnitSystem(UnitSystem.Names[0]);


            DrGroup group = new DrGroup();
            group.Name = "ELASTI-";
            group.ElementType = 17;
            // A failed group insert is reported but does not stop processing, so the elements
            // below are still created with the "ELASTI-" name prefix.
            if (!dbGroup.AddQuick(group))
                LineProcessFailed("Failed to create an element group for Lumped Node elements.");

            
            foreach (String jointName in this.ElastiList.GetKeyList())
            {
                Double6D v = (Double6D)ElastiList[jointName];

                string[] nodes = (string[])ElastiNodesList[jointName];

                DrMatrixK6x6 mat = new DrMatrixK6x6();
                mat.Name = jointName;

                mat.Set(v);
                // The stiffness values are taken as given in the file's unit system and converted
                // to database units. An English or blank units flag selects UnitSystem.Names[3],
                // and any other flag selects Names[0].
                mat.ConvertToDbUnit(UnitSI);

                if (!DbScreen.MatK6x6.Add(mat))
                    LineProcessFailed("Failed to create a stiffness matrix for Lumped Node element " + mat.Name + ".");

                DrLumpedNode elem = new DrLumpedNode();
                elem.Name = group.Name + jointName;

                elem.NodeN = jointName;
                elem.StiffMatrixName = mat.Name;

                if (nodes != null && nodes.Length > 1)
                {
                    elem.NodeI = jointName;
                    elem.NodeJ = nodes[0];
                    elem.NodeK = nodes[1];
                }

                if (DbScreen.LumpedNodeE.AddQuick(elem))
                {
                    WriteInfo("The JOINT " + jointName + " ELASTI card is converted into a CAP Lumped Node element, " + elem.Name + ".");

                    //turn off extra dof at the joints
                    DrNode joint = DbNode.GetNode(jointName);

                    // A joint DOF that the ELASTI card stiffens is switched off here. The spring
                    // matrix then carries that direction and the joint is not also left free in
                    // it. Components that are zero leave the joint's existing DOF unchanged, and a
                    // DOF already off is never turned back on.
                    if (joint.DofT.X && v.Data[0] != 0) joint.DofT.X = false;
                    if (joint.DofT.Y && v.Data[1] != 0) joint.DofT.Y = false;
                    if (joint.DofT.Z && v.Data[2] != 0) joint.DofT.Z = false;

                    if (joint.DofR.X && v.Data[3] != 0) joint.DofR.X = false;
                    if (joint.DofR.Y && v.Data[4] != 0) joint.DofR.Y = false;
                    if (joint.DofR.Z && v.Data[5] != 0) joint.DofR.Z = false;
                }
                else
                    LineProcessFailed("Failed to create a CAP Lumped Node element from the Joint " + jointName + " ELASTI card.");
            }

            return true;
        }

        /// <summary>
        /// PLATE
        /// PLATE will be imported as Quad1 element;
        /// OFFSETS will be converted into eccentricities calculated along perpendicular to plate thickness direction.
        /// </summary>
        /// <returns></returns>
        private bool getPlates()
        {
            #region PGRUP cards
            bool succ = getPGRUP();

            /** Seacli does not check whether any PGRUP exists.
             * It is one bug that can cause CAP crush.
             * For the model that doesn't have a single PGRUP card, no read ahead
             * text will be generated and all following file reading will have a problem.
             * */
            if (pgrups.Count <= 0) return false;
            #endregion

            #region Locate the beginning of PLATE cards
            // DF.StartsWith positions the reader on the section header when it is found. A false
            // result means the file has no PLATE section, and the method returns false without
            // changing the database.
            succ = (!DF.StartsWith("PLATE"));

            if (succ)
            {
                ///There is no element card in this file. No a fatal error.
                status.NextMessage("No PLATE card.");

                return false;
            }

            dbQuadMat = DbScreen.QuadMat1;
            dbQuad = DbScreen.QuadElem;

            LineProcessSucceed();

            //skip the line of "  PLATE" and  move forward to the first card 
            // of this type.
            succ = !DF.GetNextLine();
            #endregion

            #region Read/Link/Store each element.
            // The loop ends at the first line that does not start with "PLATE" or at end of file.
            // An exception from one card is logged and the reader moves to the next line, so one
            // bad card does not abort the section.
            while (!succ && DF.CurrentLine.StartsWith("PLATE"))
            {
                try
                {
                    succ = processPlate();
                }
                catch (Exception e)
                {
                    LineProcessFailed(e.Message);
                    succ = !DF.GetNextLine();
                }

            }

            #endregion

            return true;
        }

        /// <summary>
        /// Process PLATE
        /// </summary>
        /// <returns></returns>
        private bool processPlate()
        {
            bool succ = true;

            string elemName = DF.ReadStringTrim(6, 4);
            string node1 = DF.ReadStringTrim(11, 4);
            string node2 = DF.ReadStringTrim(15, 4);
            string node3 = DF.ReadStringTrim(19, 4);
            string node4 = DF.ReadStringTrim(23, 4);
            string grupName = DF.ReadStringTrim(27, 3);
            // A blank group field falls back to the group key "plate", which must exist in pgrups
            // for the property lookup to find a group.
            if (grupName == null || grupName.Length <= 0) grupName = "plate";

            char eccentricDataType = DF.ReadChar(42);

            DrNode jt1 = GetNode(node1);
            DrNode jt2 = GetNode(node2);
            DrNode jt3 = GetNode(node3);

            // The plate card's own E, Poisson ratio, Fy and density fields are read here. A zero
            // or blank field means the PGRUP value is used instead, as applied further down.
            double Estl = convertMat(DF.strtof(48, 51));
            double PRatio = DF.strtof(55, 58);
            double Fy = convertFy(DF.strtof(60, 63));
            double density = convertDensity(DF.strtof(70, 73));


            SacsPGRUP grup = (SacsPGRUP)pgrups[grupName];

            String grpEntityName = grupName + "-";
            var grp = DbGroup.GetGroup(grpEntityName);
            if (grp == null)
            {
                grp = new DrGroup();
                grp.Name = grpEntityName;
                grp.ElementType = 14;

                dbGroup.AddQuick(grp);
            }

            DrQuadMat mat = null;

            // The group material is shared by every plate in the group and is created only once,
            // the first time the group name is seen.
            if (dbQuadMat.Get(grupName))
                mat = dbQuadMat.QuadMat;
            else
            {
                mat = new DrQuadMat();
                mat.Name = grupName;

                //SeaStar PGRUP only has limited number of parameters.
                mat.YoungsModulus = grup.YoungModulus;
                mat.PoissonsRatio = grup.PoissonRatio;
                mat.YieldStress = grup.FY;
                mat.WeigthDensity = grup.Weight;

                if (dbQuadMat.AddQuick(mat))
                    mat = dbQuadMat.QuadMat;
            }

            ///Override with plate card setting if needed.
            double thick = 0;
            if (grup != null)
            {
                if (Estl <= 0)
                    Estl = grup.YoungModulus;
                // thick is always 0 at this point, so the plate thickness always comes from the
                // PGRUP card.
                if (thick <= 0)
                    thick = grup.Thickness;
                if (Fy <= 0)
                    Fy = grup.FY;
                if (density <= 0)
                    density = grup.Weight;
            }

            // A property counts as overridden only when the card gives a positive value that
            // differs from the group material. Zero or blank fields never trigger an override.
            bool diffE = Estl > 0 && !ObjectUtil.EqualDObjects(mat.YoungsModulus, Estl);
            bool diffPRatio = PRatio > 0 && !ObjectUtil.EqualDObjects(mat.PoissonsRatio, PRatio);
            bool diffFy = Fy > 0 && !ObjectUtil.EqualDObjects(mat.YieldStress, Fy);
            bool diffDensity = density > 0 && !ObjectUtil.EqualDObjects(mat.WeigthDensity, density);

            if (mat == null || diffE || diffPRatio || diffFy || diffDensity)
            {
                // An overriding plate gets its own copy of the group material, named after the
                // element, so other plates in the group keep the group values. For example, a
                // plate 101 that gives Fy 50 in a group with Fy 36 gets the material "101" with Fy
                // 50 and the remaining values copied from the group.
                mat = new DrQuadMat(mat);
                mat.Name = elemName;

                if (diffE) mat.YoungsModulus = Estl;
                if (diffPRatio) mat.PoissonsRatio = PRatio;
                if (diffFy) mat.YieldStress = Fy;
                if (diffDensity) mat.WeigthDensity = density;

                if (dbQuadMat.AddQuick(mat))
                    mat = dbQuadMat.QuadMat;
            }

            DrQuadElem quadE = new DrQuadElem();
            quadE.Name = grp.NameDashAdded + elemName;
            quadE.Thickness = thick;

            quadE.Nodes[0] = node1;
            quadE.Nodes[1] = node2;
            quadE.Nodes[2] = node3;
            quadE.Nodes[3] = node4;

            if (mat != null)
                quadE.MatName = mat.Name;


            /// <remarks>
            /// The following code will set up kluge eccentricities so the 
            /// the number of tie off files can be minimized.
            /// The idea is that at each node the eccentricity needs to be 
            /// recorded * somewhere *, otherwise, it won't be caputured during
            /// the export.  Therefore, in the export, kluge data comes in
            /// an orderly fashion * at every node that has non-zero member
            /// offsets *, the strength of the eccentricity comes from the
            /// step 3 optimization. 
            /// It is * potentially * a flaw here.  The env member eccentricities
            /// are not verified against those from the QuadElem.
            /// </remarks>
            DbEntity.UpdateQuery(quadE, true);
            // The reader assumes OFFSETS cards may follow and reads the next line below, whether
            // or not the insert succeeds, so the caller's loop moves on to the next card.
            bool hasOffsets = true;
            if (dbQuad.AddQuick(quadE))
                LineProcessSucceed();
            else
                LineProcessFailed("Failed to create a CAP plate element from PLATE card " + elemName + ".");
            // succ is returned to the plate loop as its end-of-input flag. It starts as false
            // and is reset by the reads that follow.
            succ = !hasOffsets;

            ///Tubular plates are supported for dabgend special file format now. 
            ///all offsets are sent out at step 3 optimization as kluge data.
            Double3D xgg = new Double3D(1, 0, 0);
            Double3D ygg = new Double3D(0, 1, 0);
            Double3D zgg = new Double3D(0, 0, 1);
            // For offset type '2', an orthonormal plate frame is built. x runs from node 1 to node
            // 2, z is normal to the plane through nodes 1, 2 and 3, and y = z × x completes a
            // right-handed frame. The offsets are then turned from this local frame into global
            // axes.
            if (eccentricDataType == '2')
            {
                xgg = jt2.PointT - jt1.PointT;
                xgg.NormalizeItSelf();
                ygg = jt3.PointT - jt1.PointT;
                zgg = xgg.CrossProduct(ygg);
                zgg.NormalizeItSelf();
                ygg = zgg.CrossProduct(xgg);
                ygg.NormalizeItSelf();
            }


            if (hasOffsets)
            {
                succ = !DF.GetNextLine();

                int offsetCardCount = 0;
                // OFFSETS continuation lines are recognised by the keyword starting at column 7.
                // The first card gives the offsets for nodes 1 and 2, and the second card gives
                // them for nodes 3 and 4. Any further cards are skipped with a warning, but they
                // are still consumed.
                while (!succ && DF.CurrentLine.IndexOf("OFFSETS") == 7)
                {
                    offsetCardCount++;
                    if (offsetCardCount > 2)
                    {
                        LineProcessWarning("Ignore plate offsets because more than 3 offsets lines are defined.");
                    }
                    else
                    {
                        Double6D offsets = ProcessPlateOffset(eccentricDataType);

                        if (offsetCardCount == 1)
                        {
                            quadE.Eccs[0] = offsets.GetFirst3();
                            quadE.Eccs[1] = offsets.GetLast3();
                            if (eccentricDataType == '2')
                            {
                                quadE.Eccs[0] = quadE.Eccs[0].MultipliedBy(xgg, ygg, zgg);
                                quadE.Eccs[1] = quadE.Eccs[1].MultipliedBy(xgg, ygg, zgg);
                            }
                        }
                        else if (offsetCardCount == 2)
                        {
                            quadE.Eccs[2] = offsets.GetFirst3();
                            quadE.Eccs[3] = offsets.GetLast3();
                            if (eccentricDataType == '2')
                            {
                                quadE.Eccs[2] = quadE.Eccs[2].MultipliedBy(xgg, ygg, zgg);
                                quadE.Eccs[3] = quadE.Eccs[3].MultipliedBy(xgg, ygg, zgg);
                            }
                        }

                        LineProcessSucceed();
                    }

                    succ = !DF.GetNextLine();
                }

                // The eccentricities are only optimized when at least one OFFSETS card was read.
                if (offsetCardCount > 0)
                    quadE.EccentricitiesOptimization();
            }

            /// <remarks>
            /// The following code is to determine whether the square plate
            /// is buckled or not.  This is done by checking the two potential
            /// cross vector.  If their cross product are both pointing inward or
            /// outward.  Then the two vectors are parallel to each other and
            /// the plate is okay.  Otherwise, plate buckling has to be fixed
            /// by switching node 3 and node 4.
            /// </remarks>
            if (node4 != null && node4.Length > 0)
            {
                DrNode jt4 = GetNode(node4);

                Double3D v1 = new Double3D(jt1.PointT);
                if (quadE.Eccs[0] != null)
                    v1.Add(quadE.Eccs[0]);

                Double3D v2 = new Double3D(jt2.PointT);
                if (quadE.Eccs[1] != null)
                    v2.Add(quadE.Eccs[1]);

                Double3D v3 = new Double3D(jt3.PointT);
                if (quadE.Eccs[2] != null)
                    v3.Add(quadE.Eccs[2]);

                Double3D v4 = new Double3D(jt4.PointT);
                if (quadE.Eccs[3] != null)
                    v4.Add(quadE.Eccs[3]);

                // The normals of triangles (1,2,3) and (2,3,4) are compared using the
                // offset-adjusted positions. A negative dot product means the quad is
                // self-crossing in the order given, so nodes 3 and 4 are swapped together with
                // their eccentricities to keep each node paired with its own offset.
                if (MathUtil.GetCrossProduct(v1, v2, v3).
                    DotProduct( MathUtil.GetCrossProduct(v2, v3, v4)) < 0)
                {
                    //switch their order
                    string node = quadE.Nodes[3];
                    quadE.Nodes[3] = quadE.Nodes[2];
                    quadE.Nodes[2] = node;

                    Double3D e = quadE.Eccs[2];
                    quadE.Eccs[2] = quadE.Eccs[3];
                    quadE.Eccs[3] = e;
                }
            }


            return succ;
        }

        /// <summary>
        /// OFFSETS
        /// </summary>
        /// <param name="ecDataType"></param>
        /// <returns></returns>
        private Double6D ProcessPlateOffset(char ecDataType)
        {
            /*
             A "1" within the first two columns of this card identifies this as a "1-Tube" card. 
             *A "2" within the first two columns of this card identifies this as a "2-Tube" card.
             *Please see Part 1 - Simulation Technolo`gy for more details on the differences between 
             *1-Tube and 2-Tube vectors.
            */

            Double6D des = new Double6D(
            DF.ReadDouble(35, 6),
            DF.ReadDouble(41, 6),
            DF.ReadDouble(47, 6),
            DF.ReadDouble(53, 6),
            DF.ReadDouble(59, 6),
            DF.ReadDouble(65, 6));

            // Offsets are read in inches or centimetres and converted to feet. For example, 6 in
            // becomes 6 / 12 = 0.5 ft, and 15 cm becomes 15 / 30.48 ≈ 0.49 ft.
            if (units == 'E' || units == ' ')
                des.Multiply(1.0 / 12);
            else
                des.Multiply(1.0 / 30.48);

            return des;
        }

        private bool ProcessWindAreaCards()
        {
            bool read = (!DF.StartsWith("AREA"));
            if (read)
            {
                ///No wind card is ok, but generate an info message.
                status.NextMessage("No Area cards to process.");

                return false;
            }


            // The section header line itself is marked as processed before the first AREA card is
            // read.
            DF.StartsWith("AREA");
            LineProcessSucceed();

            read = (!DF.GetNextLine());
            // A failing AREA card is logged and skipped, and the loop still moves on to the next
            // line. The return value is true only when the loop stopped on a non-AREA line rather
            // than at end of file.
            while (!read && DF.CurrentLine.StartsWith("AREA"))
            {
                try
                {
                    processEachArea();
                    LineProcessSucceed();
                }
                catch (Exception e)
                {
                    LineProcessFailed(e.Message);
                }

                read = (!DF.GetNextLine());
            }

            return !read;
        }

        /// <summary>
        /// <see cref="BaseClasses.DbHasName.GetNewName"/>
        /// Remove the SACSII factor. 
        /// </summary>
        /// <returns></returns>
        private string ReplaceDashWithN(string name)
        {
            int i = name.IndexOf('-');
            if (i >= 0)
            {
                // Every dash in the name is replaced by 'N'. For example, "A-" becomes "AN". This
                // keeps the dash free as the separator between group and element names.
                name = name.Replace("-", "N");
            }

            return name;
        }

        /// <summary>
        /// Build name
        /// Convert to SI unit
        /// No property group
        /// </summary>
        /// <returns></returns>
        private bool processEachArea()
        {
            string grpName = DF.ReadStringTrim(4, 2);
            if (grpName == null || grpName.Length == 0)
                return false;

            grpName = ReplaceDashWithN(grpName);
            // When the converted name is not already a group, GetNewName may return a different
            // name, and a type-20 group is created for the name it returns.
            if (!this.dbGroup.GetNameList().Contains(grpName))
            {
                grpName = this.dbGroup.GetNewName(grpName);
                AddGroupWhenNeeded(grpName, 20);
            }

            DrWindLoadElem area = new DrWindLoadElem();

            int position = 50;
            int counter = -1;
            string node = DF.ReadStringTrim(position, 4);
            // Up to seven 4-column node fields are read, starting at column 50, and reading stops
            // at the first blank field. A node that is not in the model aborts the card with an
            // exception, which the caller logs.
            while (node != null && node.Length > 0 && counter < 6)
            {
                counter++;
                area.StructuralNodes[counter] = node;
                if (!DbScreen.Node.Contains(node))
                {
                    throw new Exception("Node " + node + " does not exist. Fail to process Wind AREA card:\t" + DF.CurrentLine);
                }
                position += 4;
                node = DF.ReadStringTrim(position, 4);
            }

            // A card with no nodes is skipped without adding an element.
            if (counter < 0) return false;

            /*             CHARACTER*1 SURF             D2E01935.680
Not  Used: SURF - This type of Area element is always used as a plane surface located at the 
given 'NODE' 'X LOCATION', 'Y LOCATION', 'Z LOCATION' and facing the direction 
indicated on the DIRECTION card that follows in the input stack.
*Not  Used: X LOCATION - X coordinate of the wind area interpolation point.
*Not  Used: Y LOCATION - Y coordinate of the wind area interpolation point.
*Not  Used: Z LOCATION - Z coordinate of the wind area interpolation point. ESA51933
CHARACTER*1 IDBE   
Identifies the block type of the wind area.
'D' - Drag block (uses N,I,J,K,L,M nodes) TYPE = 0.0
'S' - Surface block (uses N,I,J,K) TYPE = 0.0
'R' - Rectangular block (uses N,I,J,K,L,M,X/Y/Z LOCATION) TYPE = 1.0
'V' - Vee Shape block (uses N,I,J,X/Y/Z LOCATION) TYPE = 7.0

IBETHE - Theta angle relative to global X axis for surface or shape drag blocks.
*Not  Used: PERIOD - Wind period about local axis system (for each of I, J, K, L, M). 

REAL XBS             

XB - Length of block
REAL SHAPE              

SHAPE - Shape factor                        
Wind force calculations must comply with the latest edition of Recommended Practice 2A, 
published by the American Petroleum Institute, as well as any other applicable codes.

                       
  REAL YB                0.000000        ESA54101       
                       
THE   - Theta angle relative to global X axis for surface or shape drag blocks.
*Not  Used: PROF - Wind profile table number.             
Not Used: N/A.
XBS   - Block size in the local X direction. 
*Not  Used: METHD - Balance method indicator.
Not  Used: N/A.

YB    - Length of block.
ZB    - Height of Block.
XC    - X coordinate from the given NODE to the center of the block.
YC    - Y coordinate from the given NODE to the center of the block.
ZC    - Z coordinate from the given NODE to the center of the block.
SHAPE - Shape Factor. If left blank, it defaults to 1.
 */
            area.NodeRef = null;
            area.ThetaInDegFromX = 0;
            area.AreaType = 0;
            string type = DF.ReadStringWithSpaces(78, 1);
            area.SurfaceType = 0;
            // A block type of 'R' sets SurfaceType 1, and 'D' sets AreaType 1. Every other letter,
            // including 'S' and 'V', keeps both at 0.
            if (type.Equals("R"))
                area.SurfaceType = 1;
            else if (type.Equals("D"))
                area.AreaType = 1;

            area.BlockSize.X = DF.ReadDouble(6, 6);
            area.BlockSize.Y = DF.ReadDouble(12, 6);
            area.BlockSize.Z = DF.ReadDouble(18, 6);

            area.CentLocation2RefNode.X = DF.ReadDouble(24, 7);
            area.CentLocation2RefNode.Y = DF.ReadDouble(31, 7);
            area.CentLocation2RefNode.Z = DF.ReadDouble(38, 7);
            //m -> ft
            if (units != 'E' && units != ' ')
            {
                // Metric values are converted to feet. When AreaType is 0, the block size is
                // converted as an area (1 ft² = 0.09290304 m²), and when AreaType is 1 it is
                // converted as a length. For example, a block of 2 m² becomes 2 / 0.09290304 ≈
                // 21.53 ft².
                area.CentLocation2RefNode.DividedBy(0.3048);
                if (area.AreaType == 0)
                {
                    area.BlockSize.DividedBy(0.09290304);
                }
                else
                {
                    area.BlockSize.DividedBy(0.3048);
                }
            }

            double shapeFactor = DF.ReadDouble(45, 5);
            // A blank shape factor reads as zero and defaults to 1.
            if (shapeFactor == 0)
                shapeFactor = 1.0;

            area.ShapeFactor = shapeFactor;

            DbEntity.UpdateQuery(area, true);

            // An entity id is assigned only when UpdateQuery leaves the area without a positive
            // id.
            if (area.Id <= 0)
                area.Id = DbEntity.GetNextEntityId();

            bool succ = true;
            // The name is made unique by a running counter shared across the whole import. For
            // example, with maxElemNumber at 41, the name becomes "<group>-42".
            area.Name = grpName + "-" + (++maxElemNumber).ToString();
            if (!DbScreen.WindLoadE.AddQuick(area))
            {
                succ = false;
            }


            return succ;
        }

        /// <summary>
        /// Trap
        /// Invalid ELEM card.
        /// </summary>
        /// <returns></returns>
        private bool getElems()
        {
            bool succ = (!DF.StartsWith("MEMBER"));

            if (succ)
            {
                ///This error might exist because of a bad model.
                status.NextMessage("Can't find MEMBER card.");
                return false;
            }


            LineProcessSucceed();

            succ = !DF.GetNextLine();
            while (!succ && DF.CurrentLine.StartsWith("MEMBER"))
            {
                try
                {
                    processElem();
                    LineProcessSucceed();
                }
                catch (Exception e)
                {
                    LineProcessFailed(e.Message);
                }

                succ = !DF.GetNextLine();
            }

            if (options.TwoTubesToOne == SacsImportOptions.Tubes2Trusses.Convert)
            {//Convert tubes check

                // With the Convert option, tube splitting runs once over all members, after every
                // MEMBER card has been read.
                dbGenMember.SplitTubes(dbGenMember.GetArrayList());
            }

            // This is true when the loop stopped on a non-MEMBER line, and false when it ran to
            // end of file.
            return !succ;
        }

        /// <summary>
        /// MEMBER
        /// CASETO
        /// </summary>
        /// <returns>
        /// False fatal error such as EOF.
        /// True small failure in this card, go ahead to read the next.
        /// </returns>
        private bool processElem()
        {
            bool succ = true;

            #region The complete description of the MEMBER card
            /// From Seacli User Guide part 2.
            ///COLUMN         - DESCRIPTION
            ///001 - 005      - Blank
            ///006            - 1-Tube vector (blank or 1), or 2-tube vector (Number 2) when columns 
            ///                 16-20 are blank (DATATYPE = MEMBER), and Tube vector (1 or 2) when 
            ///                 columns 16-20 is filled by data (DATATYPE = CASETO)
            ///007 - 010      - Near member end node
            ///011 - 014      - Far member end node
            ///015            - Blank
            ///016 - 020      - Group name for this member group if member is a MEMBER card type or Load 
            ///                 Case number if member is a CASETO card type.  If columns 16-20 
            ///                 are blank, DATATYPE = MEMBER.  If columns 16-20 contain a group name, then 
            ///                 Column 15 CANNOT be Blank, must be at least a zero. 
            ///                 DATATYPE = MEMBER.  If columns 16-20 are filled with load case 
            ///                 number, then DATATYPE = CASETO. 
            ///021            - Blank
            ///022 - 023      - Unique Global X axis rule code
            ///024 - 025      - Unique Global Y axis rule code
            ///026 - 027      - Unique Global Z axis rule code
            ///028 - 029      - Unique Local x axis rule code
            ///030 - 031      - Unique Local y axis rule code
            ///032 - 033      - Unique Local z axis rule code
            ///034 - 035      - Blank
            ///036 - 041      - Near node X offset if you enter a value in columns 6 and 7 
            ///                 and if columns 54-59 are 
            ///                 blank (1-Tube), 
            ///                 Near node X component 
            ///                 of the unit vector 
            ///                 direction of the TUBE 
            ///                 if columns 6 and 7 are 
            ///                 blank and if there are 
            ///                 data in columns 54-59 
            ///                 (2-Tube, Transverse 
            ///                 Tube3D (friction 
            ///                 resisting), or Transverse 
            ///                 Tube2D cross vector)
            /// *042 - 047      - Near node Y offset if 
            ///                 you enter a value in 
            ///                 columns 6 and 7 and if
            ///                 columns 60-65 are blank
            ///                 (1-Tube), Near node Y
            ///                 component of the unit 
            ///                 vector direction of 
            ///                 the TUBE if columns 6 
            ///                 and 7 are blank and if 
            ///                 there are data in 
            ///                 columns 60-65 
            ///                 (2-Tube, Transverse 
            ///                 Tube3D (friction
            ///                 resisting), or 
            ///                 Transverse Tube2D 
            ///                 cross vector)
            /// *048 - 053      - Near node Z offset if columns 6 and 7 are blank and if columns 66-71 are 
            ///                 blank (1-Tube), Near node Z component of the unit vector direction of 
            ///                 the TUBE if columns 6 and 7 are blank and if there are data in 
            ///                 columns 66-71 (2-Tube, Transverse Tube3D (friction resisting), or 
            ///                 Transverse Tube2D cross vector)
            ///054 - 059      - Far node X offset if 
            ///                 you enter a value in 
            ///                 columns 6 and 7 and if
            ///                 columns 1-5 are blank
            ///                 (1-Tube), Near node X
            ///                 component of the TUBE if columns 
            ///                 6 and 7 are blank and if there are data in columns 1- 5 (2-
            ///                 Tube, Transverse Tube3D (friction resisting), or Transverse Tube2D cross 
            ///                 vector)
            ///060 - 065      - Far node Y offset if 
            ///                 you enter a value in 
            ///                 columns 6 and 7 and if 
            ///                 columns 1-5 are blank 
            ///                 (1-Tube), Near node Y 
            ///                 component of the 
            ///                 TUBE if columns 6 and 
            ///                 7 are blank and if 
            ///                 there are data in 
            ///                 columns 1-5 (2-Tube, 
            ///                 Transverse Tube3D 
            ///                 (friction resisting), or 
            ///                 Transverse Tube2D 
            ///                 cross vector)
            ///066 - 071      - Far node Z offset if columns 6 and 7 are blank and if columns 1-5 are 
            ///                 blank (1-Tube), Near node Z component of the TUBE if columns 6 and 
            ///                 7 are blank and if there are data in columns 1-5 (2-Tube, Transverse 
            ///                 Tube3D (friction resisting), or Transverse Tube2D cross vector)
            ///NOTE:            All dimensions are in feet and degrees.  The Local X axis should point from the 
            ///                 near node A to the far end node B. The local y axis can be directed 
            ///                 arbitrarily along occasionally for beams or trusses.
            ///NOTE:            The vector that passes through either the vector forces or the cross areas of 
            ///                 the tubulars to relate the shear, bending and torsional resistance should 
            ///                 be supplied as part of the member card information.  This is done 
            ///                 either as a 1-Tube vector using columns 36-41, columns 42-47 and 
            ///                 columns 48-53 or as a 2-Tube vector using columns 54-59, columns 
            ///                 60-65 and columns 66-71 
            ///*NOTE:           This is the unit vector from the near member end to the location of the far 
            ///                 member end.
            ///*NOTE:           This is the unit vector of the direction for the shear should be measured from 
            ///                 the near member end without referencing the far member end.
            ///NOTES:           The member cards support member grouping to allow reduced labeling of 
            ///                 member releases, non-standard fixed ends, member offsets and 
            ///                 member slenderness locations. The MEMB1 and MEMB2 cards include 
            ///                 MEMBER GROUPNAME in columns 16-20. This identifier must match 
            ///                 to the MEMBER DATA group name in the PROP data.  DATATYPE must 
            ///                 equal MEMBER.  GROUP TAGS can only be used for non-standard 
            ///                 fixed ends (MEMB1), slenderness locations (MEMB2) and member 
            ///                 releases (MEMB3).  Two other SACS objects which support tagging 
            ///                 are LOAD VECTORS @ MEMBERS, a type of load and wind area and 
            ///                 BASE SHEAR DIRECTION, which only occurs in RSTAB.
            ///NOTE:            Column 15 must be at least a zero if columns 16-20 are defined and 
            ///                 DATATYPE = MEMBER.  If columns 16-20 contain the load case 
            ///                 number, then column 15 must either be left blank or it can be 
            ///                 anything.  DATATYPE = CASETO.  MEMBER GROUP names are always 
            ///                 concatenated internally to avoid name overlaps since the PROP 
            ///                 item group name is a member type.  Note, the CASETO card group 
            ///                 name can be the same as the MEMBER group name.
            #endregion

            char ElementType = DF.ReadChar(6);
            char subType = DF.ReadChar(15);
            string nodeI = DF.ReadStringTrim(7, 4);
            string nodeJ = DF.ReadStringTrim(11, 4);
            string nodeK = DF.ReadStringTrim(41, 4);
            string name = DF.ReadStringTrim(16, 3);
            double angle = DF.strtof(36, 41);
            string relStrI = DF.ReadString(22, 6);
            string relStrJ = DF.ReadString(28, 6);


            int releaseI = 0;
            int releaseJ = 0;
            for (int i = 0; i < 6; i++)
            {
                // Each '1' in the six-character release string sets the bit for that position,
                // with bit 0 as the first character. For example, "000011" gives 16 + 32 = 48.
                if (relStrI != null && relStrI.Length > i && relStrI[i] == '1')
                    releaseI += (1 << i);
                if (relStrJ != null && relStrJ.Length > i && relStrJ[i] == '1')
                    releaseJ += (1 << i);
            }

            #region Beams
            char tapered = DF.ReadChar(45);

            bool uniform = true;

            double E1 = DF.strtof(52, 55);
            double E2 = DF.strtof(56, 59);

            // The L flag marks a non-uniform member. Its E1 and E2 values are converted from
            // metres to feet only in metric files.
            if (DF.ReadChar(46) == 'L')
            {
                uniform = false;

                if (units != 'E' && units != ' ')
                {
                    E1 /= 0.3048;
                    E2 /= 0.3048;
                }
            }
            #endregion


            double thickness = DF.strtof(60, 64);
            double thicknss2 = 0;

            // Sub-type 'A' needs a MEMB2 card on the next line to supply a second thickness. If
            // that card is missing, an error is logged and succ becomes false, but the line has
            // already been consumed.
            if (subType == 'A')
            {
                succ = !DF.GetNextLine();

                if (!DF.ReadStringTrim(0, 5).Equals("MEMB2"))
                {
                    succ = false;
                    WriteError("an MEMB2 card shall follow the MEMBER card when the column 16 in the MEMBER card has a letter A.");
                }
                else
                {
                    thicknss2 = DF.strtof(46, 50);

                    if (units != 'E' && units != ' ')
                    {
                        thicknss2 /= 0.3048;
                    }
                }
            }



            int memberOffsetsExist = 0;

            Double3D offsetI = new Double3D();
            Double3D offsetJ = new Double3D();

            // Offset types '1' and '2' read their values from the card on the following line.
            // Those values are in inches or centimetres and are converted to feet.
            if (ElementType == '1' || ElementType == '2')
            {
                LineProcessSucceed();
                succ = !DF.GetNextLine();

                offsetI.X = DF.strtof(36, 41);
                offsetI.Y = DF.strtof(42, 47);
                offsetI.Z = DF.strtof(48, 53);
                offsetJ.X = DF.strtof(54, 59);
                offsetJ.Y = DF.strtof(60, 65);
                offsetJ.Z = DF.strtof(66, 71);

                if (units == 'E' || units == ' ')
                {
                    offsetI.DividedBy(12);
                    offsetJ.DividedBy(12);
                }
                else
                {
                    offsetI.DividedBy(30.48);
                    offsetJ.DividedBy(30.48);
                }

                if (ElementType == '2')
                {

                    // Build a rotation matrix
                    RotationMatrix rm = this.GetRotMat(nodeI, nodeJ, nodeK);
                    
                    // convert the excentricities 
                    offsetI = rm.MultipliedBy(offsetI);
                    offsetJ = rm.MultipliedBy(offsetJ);


                }


                /// <summary>
                /// Save memeber end offsets 
                /// </summary>
                /// <remarks>Some SACS models contain hundreds 
                /// of duplicated member offsets.  The if below 
                /// will eliminate unecessary data saving so that
                /// the CAP model won't grow too big.</remarks>
                string offsetKey = nodeI + "-" + nodeJ;
                // Only the first offset set for each I-J pair is stored. Later members with the
                // same pair only produce a warning. Reversed pairs such as J-I get a different
                // key.
                if (memberOffsets.Contains(offsetKey) == true)
                {
                    WriteWarning("Member with same end nodes already exists.");
                }
                else
                {
                    memberOffsets.Add(offsetKey, new Double6D(offsetI, offsetJ));
                }
            }
            else
            {
                offsetI = new Double3D();
                offsetJ = new Double3D();
            }

            ArrayList elements = new ArrayList();


            // memberOffsetsExist is never changed from 0, so every member goes through
            // genElements.
            if (memberOffsetsExist != 0)
            {
                string name1 = SeaStarName("Shim", shimNumber, ++maxShimNumber);
                shimInGroupCount++;
                // After 40 shims in one group, the counter starts a new shim group, so each group
                // stays small.
                if (shimInGroupCount > 40)
                {
                    shimInGroupCount = 0;
                    shimNumber++;
                }

                status.NextMessageAutoSkip("SACS element " + nodeI + " " + nodeJ + " is CAP element " + name1);

                DrGenericMember shimMem = new DrGenericMember();

                shimMem.Name = name1;
                shimMem.NodeI = nodeI;
                shimMem.NodeJ = nodeJ;
                shimMem.NodeK = nodeK;
                shimMem.AngleInDegMSR = angle;


                AddGroupWhenNeeded( name1, 10);

                this.dbGenMember.Add(shimMem);

                elements.Add(shimMem);
            }
            else
            {
                genElements(name, nodeI, nodeJ, nodeK,
                    releaseI, releaseJ, offsetI, offsetJ,
                    tapered, uniform, E1, E2, thickness, thicknss2, angle, elements);
            }


            string nodesKey = nodeI + "-" + nodeJ;
            // Only the elements of the first member for each I-J pair are kept for later lookup.
            if (this.MembersbyConnections.Contains(nodesKey))
            {
                WriteWarning("Multiple members with the same two joints " + nodesKey 
                    + ". Only the first one is saved for a reference prupose.");
            }
            else
                this.MembersbyConnections.Add(nodesKey, elements);


            return succ;
        }


        /// <summary>
        /// Add a group when it does not exist.
        /// If a node is created for SACS import, add a buddy group for this node.
        /// </summary>
        /// <param name="memberName">element name</param>
        /// <param name="elementType"></param>
        private void AddGroupWhenNeeded(string memberName, int elementType)
        {
            // Group names are taken from the element name up to and including its dash, so
            // elements with the same prefix share one group.
            var groupName = GroupBase.GetGroupNameWithDash(memberName);

            if (!dbGroup.Get(groupName))
            {
                DrGroup grp = new DrGroup();
                grp.Name = groupName;
                grp.ElementType = elementType;

                dbGroup.AddQuick(grp);
            }
        }

        /// <summary>
        /// Convert integer to I string.
        /// </summary>
        /// <param name="i">integer</param>
        /// <returns>string I</returns>
        private string getIString(int i)
        {
            string name = null;
            // Valid for 0 to 19. A value from 10 to 19 gives "1" plus the last digit, and a value
            // below 10 gives "-" plus the digit. For example, 13 gives "13" and 7 gives "-7".
            if (i > 9)
                name = "1";
            else
                name = "-";

            name += ((char)('0' + i % 10)).ToString();


            return name;
        }
    }
}
