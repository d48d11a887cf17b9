/*
 * Converts a list of structural members into type-18 fiber beam-column records and writes them out
 * as text. Convert takes each member through material lookup, fiber slice generation for its cross
 * section, optional connection-hinge materials, segment layout and rigid end zones. Each element
 * stores only indices into seven shared definition lists. Those lists are filled during conversion
 * and emptied at the start of every Convert call, so Write must run after Convert for the written
 * tables and counts to match the elements. Write emits the control counts, then the material
 * tables, then the section-level tables, then the elements.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapView.SeaStar
{
    /// <summary>
    /// Keeps the converted elements in the inherited ElemList, next to the definition tables they
    /// point into. Material lookup, initial-force numbering and the first control line come from
    /// inherited members.
    /// </summary>
    public class E18List : ElementList
    {
        public int SeaStarVersion;
        /// <summary>
        /// Definition tables shared by every member converted in one Convert run. Elements,
        /// segments, hinges and geometry types hold positions obtained from these lists through
        /// GetIndexFrom, and WriteGroupControl2 writes their counts.
        /// </summary>
        ArrayList E18d4ElasticSlices = new ArrayList();
        ArrayList E18d5FiberSlices = new ArrayList();
        ArrayList E18d6ConnectionHinges = new ArrayList();
        ArrayList E18d2d1FiberMatType1s = new ArrayList();
        ArrayList E18d3d1HingeMatType1s = new ArrayList();
        ArrayList E18d7RigidEndZones = new ArrayList();
        ArrayList E18d8GeomTypes = new ArrayList();

        #region Constructors
        public E18List(DbGenericMaterial dbMaterial, int ssVersion) : base(dbMaterial)
        {
        }

        /// <summary>
        /// Identifies these records as element type 18.
        /// </summary>
        protected override int GetElementType()
        {
            return (18);
        }
        #endregion

        /// <summary>
        /// Empties all seven definition tables. Convert calls this together with the base Clear, so
        /// indices from an earlier conversion do not carry into a new one.
        /// </summary>
        private void ClearE18()
        {
            this.E18d5FiberSlices.Clear();
            this.E18d4ElasticSlices.Clear();
            this.E18d6ConnectionHinges.Clear();
            this.E18d2d1FiberMatType1s.Clear();
            this.E18d3d1HingeMatType1s.Clear();
            this.E18d7RigidEndZones.Clear();
            this.E18d8GeomTypes.Clear();
        }

        protected override string ElementTypeName()
        {
            return ("FiberBC");
        }

        // returns the number of elements that has not been converted due to undefined material
        public int Convert(ArrayList eList, ref int seastarNumber, DrGroup group, DfEditMacro editMacro, SortedList mList)
        {
            // Counts only members skipped for an undefined material. Members skipped for an
            // unsupported or missing section get a message box but are not counted here.
            int readyError = 0;
            this.Clear();
            this.ClearE18();

            foreach (DrGenericMember member in eList)
            {
                // The number is handed out before any check. A member that is skipped later still
                // uses up a number, and the caller's counter moves past it.
                member.ObjectNumber = seastarNumber++;
                E18FiberBeamColumn elem = new E18FiberBeamColumn(member, editMacro, (Double12D)mList[member.Name]);
                GenericMaterial genMat = GetMaterial(member);
                // A member without material gets MatNo -1 and is never added to ElemList.
                if (genMat == null)
                {
                    readyError++;
                    MessageBox.Show("The given material in element " + member.Name + " is not defined.");
                    elem.MatNo = -1;
                    continue;
                }
                elem.InitialForceNo = GetInitialForceNo(elem.InitForce, elem.Moments);
                // -1 means no geometry yet; it is replaced by the geometry-type index at the end
                // of the loop.
                elem.SecNo = -1;
                
                // Fiber settings come from the group named after the member. If that lookup fails,
                // the default-constructed settings supply the fiber count, segment count and hinge
                // code used below.
                DrGroupFiber groupFiber = new DrGroupFiber();
                if (DbStatic.GroupFiber.Get(GroupBase.GetGroupNameWithDash(member.Name)))
                {
                    groupFiber = (DrGroupFiber)DbStatic.GroupFiber.GroupFiber;
                }
                E18d8GeomType ssGroup = new E18d8GeomType();
                E18d2d1FiberMatType1 ssFiberMat = new E18d2d1FiberMatType1(genMat);
                
                // The fiber material index is found before the slice is built, because each fiber
                // created by the helpers carries it.
                int indexDefineFiberMat = ssFiberMat.GetIndexFrom(this.E18d2d1FiberMatType1s);
                int noOfFibers = groupFiber.NoOfFibers;
                E18d5FiberSlice ssFiberSlice = new E18d5FiberSlice();
                SecAISC aiscProps = null;
                // A continue inside this switch skips the whole member, not just the switch. The
                // default branch leaves the slice without fibers and carries on.
                switch (member.SecType)
                {
                    case (int)SecTypes.Tube:
                        SetFibersForTube(ssFiberSlice, genMat, member.Tube, noOfFibers, indexDefineFiberMat);
                        break;
                    case (int)SecTypes.Aisc:
                        // The AISC section is taken at the member's midpoint, and Calculate runs
                        // on it before its dimensions are read here and in the hinge block below.
                        aiscProps = member.GetAiscExpandedAtMidPoint();
                        if (aiscProps != null)
                        {
                            aiscProps.Calculate();
                            if (aiscProps.SecType == (int)SecTypes.WFlange)
                            {
                                SetFibersForWf(ssFiberSlice, genMat, (SecWF)aiscProps, noOfFibers, indexDefineFiberMat);
                            }
                            else if (aiscProps.SecType == (int)SecTypes.Angle)
                            {
                                SetFibersForAngle(ssFiberSlice, genMat, (SecAngle)aiscProps, noOfFibers, indexDefineFiberMat);
                            }
                            else if (aiscProps.SecType == (int)SecTypes.Channel)
                            {
                                SetFibersForChannel(ssFiberSlice, genMat, (SecChannel)aiscProps, noOfFibers, indexDefineFiberMat);
                            }
                            else if (aiscProps.SecType == (int)SecTypes.EquivT)
                            {
                                SetFibersForET(ssFiberSlice, genMat, (SecET)aiscProps, noOfFibers, indexDefineFiberMat);
                            }
                            else if (aiscProps.SecType == (int)SecTypes.TTUTruss)
                            {
                                SetFibersForTTUTruss(ssFiberSlice, genMat, (SecTTUTruss)aiscProps, noOfFibers, indexDefineFiberMat);
                            }
                            else
                            {
                                MessageBox.Show("No fiber element impelementation for an AISC section, named " + member.SecName);
                                continue;
                            }
                            // Only AISC slices are rotated by the member angle; tube slices are
                            // used as generated.
                            ssFiberSlice.RotateBy(member.AngleInDegMSR);
                        }
                        else
                        {
                            MessageBox.Show("Element " + member.Name + " have an undefined AISC section, named " + member.SecName);
                            continue;
                        }
                        break;
                    case (int)SecTypes.NonTubular:
                        MessageBox.Show("Non-tubular element " + member.Name + " cannot be a Fiber element.");
                        continue;
                    default:
                        break;
                }
                // Every segment of this member refers to this one index into E18d5FiberSlices.
                int indexDefineFiber = ssFiberSlice.GetIndexFrom(this.E18d5FiberSlices);
                int noOfSegments = groupFiber.NumberOfSegments;
                // The hinge code selects the hinged ends: 0 or less means none, 1 means end I, 2
                // means end J, and any other positive value means both ends.
                int noOfHinge = groupFiber.ConnHingeCode;
                
                if (noOfHinge > 0)
                {
                    // Yield moments follow Fy·I/c and rotational stiffnesses follow E·I. For a
                    // tube with outside diameter 10, I = 200 and Fy = 50, my = 50·200/5 = 2000.
                    // Section types other than tube and AISC leave all five values at zero.
                    double elemLength = member.GetMemberTrueLength();
                    double my = 0;
                    double mz = 0;
                    double ky = 0;
                    double kz = 0;
                    double noYieldArea = 0;
                    switch (member.SecType)
                    {
                        case (int)SecTypes.Tube:
                            SecTube tube = member.Tube;
                            noYieldArea = tube.GetAreaNet();
                            double tubeMoi = tube.GetMomentOfInertia();
                            my = genMat.YieldStress * tubeMoi / (tube.OutsideDiameter / 2);
                            mz = my;
                            ky = genMat.YoungsModulus * tubeMoi; ;
                            kz = ky;
                            break;
                        case (int)SecTypes.Aisc:
                            // aiscProps is non-null here, because the first switch already skipped
                            // members whose AISC section could not be found.
                            noYieldArea = aiscProps.Ax;
                            double momOfInertiaYY = aiscProps.GetMomentOfInertia22();
                            double momOfInertiaZZ = aiscProps.GetMomentOfInertia33();
                            if (aiscProps.SecType == (int)SecTypes.WFlange)
                            {
                                my = genMat.YieldStress * momOfInertiaYY / (aiscProps.D / 2);
                                mz = genMat.YieldStress * momOfInertiaZZ / (aiscProps.Bf / 2);
                            }
                            else if (aiscProps.SecType == (int)SecTypes.Angle)
                            {
                                SecAngle angle = (SecAngle)aiscProps;
                                double c1 = angle.GetCentroidDistanceToWebEdge();
                                double c2 = angle.GetCentroidDistanceToFlangeEdge();
                                // For an angle, the distance to the extreme fiber is the leg
                                // length minus the centroid's distance from that leg's edge, not
                                // half the depth.
                                my = genMat.YieldStress * momOfInertiaYY / (angle.D - c2);
                                mz = genMat.YieldStress * momOfInertiaZZ / (angle.Bf - c1);
                            }
                            else if (aiscProps.SecType == (int)SecTypes.Channel)
                            {
                                SecChannel channel = (SecChannel)aiscProps;
                                my = genMat.YieldStress * momOfInertiaYY / (channel.D / 2);
                                mz = genMat.YieldStress * momOfInertiaZZ / (channel.Bf / 2);
                            }
                            else if (aiscProps.SecType == (int)SecTypes.EquivT)
                            {
                                SecET channel = (SecET)aiscProps;
                                my = genMat.YieldStress * momOfInertiaYY / (channel.D / 2);
                                mz = genMat.YieldStress * momOfInertiaZZ / (channel.Bf / 2);
                            }
                            else if (aiscProps.SecType == (int)SecTypes.TTUTruss)
                            {
                                SecTTUTruss channel = (SecTTUTruss)aiscProps;
                                my = genMat.YieldStress * momOfInertiaYY / (channel.D / 2);
                                mz = genMat.YieldStress * momOfInertiaZZ / (channel.Bf / 2);
                            }
                            else
                            {
                                MessageBox.Show(member.Name + " uses an AISC section that has not been implemented for the Fiber element.");
                                continue;
                            }
                            ky = genMat.YoungsModulus * momOfInertiaYY;
                            kz = genMat.YoungsModulus * momOfInertiaZZ;
                            break;
                        case (int)SecTypes.NonTubular:
                            MessageBox.Show("Non-tubular element " + member.Name + " cannot be a Fiber element.");
                            continue;
                    }
                    // Both ends start at 0, meaning unhinged; only the ends picked by the hinge
                    // code get the index computed below.
                    ssGroup.EndIConnectionHingeType = 0;
                    ssGroup.EndJConnectionHingeType = 0;
                    E18d6ConnectionHinge ssConn = new E18d6ConnectionHinge();
                    // The axial hinge material is built from the section area and the material.
                    // Its index and the two moment material indices below all go into the same
                    // E18d3d1HingeMatType1s table.
                    E18d3d1HingeMatType1 ssMatType1 = new E18d3d1HingeMatType1(noYieldArea, genMat);
                    ssConn.AxialMaterialNumber = ssMatType1.GetIndexFrom(this.E18d3d1HingeMatType1s);
                    // Initial hinge stiffness is ten times the flexural stiffness EI/L. For
                    // example, EI = 2,000,000 and L = 100 give eei = 10·2,000,000/100 = 200,000.
                    double eei = ky * 10 / elemLength;
                    // The yy hinge uses the material's MyRatio and MyRigidity values; the zz hinge
                    // below uses the Mz values.
                    E18d3d1HingeMatType1 myMat = new E18d3d1HingeMatType1(my, genMat.Bc.MyRatio.X, eei, genMat.Bc.MyRigidity.X, genMat.Bc.MyRigidity.Y);
                    ssConn.YYMomentMaterialNumber = myMat.GetIndexFrom(this.E18d3d1HingeMatType1s);
                    double eei2 = kz * 10 / elemLength;
                    E18d3d1HingeMatType1 mzMat = new E18d3d1HingeMatType1(mz, genMat.Bc.MzRatio.X, eei2, genMat.Bc.MzRigidity.X, genMat.Bc.MzRigidity.Y);
                    ssConn.ZZMomentMaterialNumber = mzMat.GetIndexFrom(this.E18d3d1HingeMatType1s);
                    // This hinge index is shared by whichever ends the hinge code selects, so both
                    // ends get the same definition when both are hinged.
                    int connHingeIndex = ssConn.GetIndexFrom(this.E18d6ConnectionHinges);
                    if (noOfHinge == 1)
                    {
                        ssGroup.EndIConnectionHingeType = connHingeIndex;
                    }
                    else if (noOfHinge == 2)
                    {
                        ssGroup.EndJConnectionHingeType = connHingeIndex;
                    }
                    else
                    {
                        ssGroup.EndIConnectionHingeType = connHingeIndex;
                        ssGroup.EndJConnectionHingeType = connHingeIndex;
                    }
                    // With hinges the default is one segment; without them, three, which gives the
                    // 0.1/0.8/0.1 split below.
                    if (noOfSegments <= 0) noOfSegments = 1;
                }
                else
                {
                    if (noOfSegments <= 0) noOfSegments = 3;
                }

                // Exactly three segments get 10% of the length at each end and 80% in the middle,
                // whether the count came from the group or from the default. Any other count gets
                // equal fractions, so 4 segments are 0.25 each.
                if (noOfSegments == 3)
                {
                    ssGroup.E18d8d1Segments.Add(new E18d8d1Segment(0.1, 'F', indexDefineFiber));
                    ssGroup.E18d8d1Segments.Add(new E18d8d1Segment(0.8, 'F', indexDefineFiber));
                    ssGroup.E18d8d1Segments.Add(new E18d8d1Segment(0.1, 'F', indexDefineFiber));

                }
                else
                {
                    double dd = 1.0 / noOfSegments;
                    for (int i = 0; i < noOfSegments; i++)
                    {
                        ssGroup.E18d8d1Segments.Add(new E18d8d1Segment(dd, 'F', indexDefineFiber));
                    }
                }
                // Only nonzero end offsets become rigid end zone entries. A zero end leaves that
                // zone field of the geometry type unassigned.
                EndEccentricity eccentricity = new EndEccentricity(member.CanI.Eccentricity, member.CanJ.Eccentricity);
                if (!eccentricity.I.EqualsZero())
                {
                    ssGroup.EndIRidigEndZoneType = eccentricity.I.GetIndexFrom(this.E18d7RigidEndZones);
                }
                if (!eccentricity.J.EqualsZero())
                {
                    ssGroup.EndJRidigEndZoneType = eccentricity.J.GetIndexFrom(this.E18d7RigidEndZones);
                }
                // The geometry type bundles segments, hinges and end zones, so it is indexed last,
                // after all its fields are set.
                elem.SecNo = ssGroup.GetIndexFrom(this.E18d8GeomTypes);

                // Only members that reach this point are added; every continue above leaves the
                // member out of ElemList.
                this.ElemList.Add(elem);
            }
            return (readyError);
        }

        /// <summary>
        /// Splits the tube wall into equal-area fibers on a circle; one or fewer divisions become
        /// 8.
        /// </summary>
        private void SetFibersForTube(E18d5FiberSlice e18d5FiberSlice, GenericMaterial genMat, SecTube tube, int noOfDivisions, int matNumber)
        {
            // Torsional stiffness GJ goes on the slice, and the shear stiffnesses GAy and GAz are
            // set to zero; each section helper below does the same.
            e18d5FiberSlice.GJ = genMat.GetShearModulus() * tube.GetTorsionOfInertia();
            e18d5FiberSlice.GAy = 0;
            e18d5FiberSlice.GAz = 0;

            if (noOfDivisions <= 1) noOfDivisions = 8;
            double noYieldArea = tube.GetAreaNet()/noOfDivisions;
            double angle = 2 * Math.PI / noOfDivisions;
            double halfAngle = angle / 2;
            double angleOfElement = 0;
            // (OD − t)/2 is the mid-wall radius, scaled by sin(h)/h, which is the centroid
            // distance of a circular arc spanning 2h. With 8 fibers, h = π/8 and the factor is
            // about 0.9745.
            double radius = (tube.OutsideDiameter - tube.WallThickness) / 2 * Math.Sin(halfAngle) / halfAngle;
            for (int i = 0; i < noOfDivisions; i++)
            {
                E18d5d1Fiber fiber = new E18d5d1Fiber(noYieldArea, 1, matNumber);
                // The first fiber, at angle 0, lies on the CoorZ axis; each following fiber steps
                // 2π/n further around.
                fiber.CoorY = radius * Math.Sin(angleOfElement);
                fiber.CoorZ = radius * Math.Cos(angleOfElement);
                e18d5FiberSlice.E18d5d1Fibers.Add(fiber);
                angleOfElement += angle;
            }
        }

        /// <summary>
        /// Builds a wide-flange slice from two flanges of equal strips plus a web of equal strips.
        /// </summary>
        private void SetFibersForWf(E18d5FiberSlice e18d5FiberSlice, GenericMaterial genMat, SecWF wf, int noOfDivisions, int matNumber)
        {
            e18d5FiberSlice.GJ = genMat.GetShearModulus() * wf.GetTorsionOfInertia();
            e18d5FiberSlice.GAy = 0;
            e18d5FiberSlice.GAz = 0;
            // Fewer than 3 divisions fall back to 15. Each flange gets strongDivison fibers and
            // the web gets the rest: 15 gives 5 per flange and 5 in the web, and 10 gives 3 per
            // flange and 4 in the web.
            if (noOfDivisions < 3) noOfDivisions = 15;

            int weakDivision, strongDivison;
            weakDivision = strongDivison = noOfDivisions / 3;
            strongDivison = (noOfDivisions - weakDivision) / 2;
            weakDivision = noOfDivisions - strongDivison * 2;

            // Flange strips sit at the flange mid-thickness, (Depth − Tf)/2 above and below the
            // centroid. They start at the center of the leftmost strip, so they are symmetric
            // about lateral 0.
            double width = wf.Bf / strongDivison;
            double noYieldArea = width * wf.Tf;
            double height = (wf.Depth - wf.Tf) / 2;
            double latteral = -(wf.Bf - width) / 2;

            for (int i = 0; i < strongDivison; i++)
            {
                e18d5FiberSlice.E18d5d1Fibers.Add(new E18d5d1Fiber(noYieldArea, 1, matNumber, latteral, height));
                e18d5FiberSlice.E18d5d1Fibers.Add(new E18d5d1Fiber(noYieldArea, 1, matNumber, latteral, -height));
                latteral += width;
            }

            // The clear web between the flanges is cut into equal strips on the centerline,
            // starting at the bottom strip center and moving up.
            double webHeight = wf.Depth - 2 * wf.Tf;
            double height2 = webHeight / weakDivision;
            noYieldArea = height2 * wf.Tw;
            latteral = 0;
            height = -(webHeight - height2) / 2;
            for (int i = 0; i < weakDivision; i++)
            {
                e18d5FiberSlice.E18d5d1Fibers.Add(new E18d5d1Fiber(noYieldArea, 1, matNumber, latteral, height));
                height += height2;
            }
        }

        /// <summary>
        /// Uses the same split as the wide flange, but lateral positions are measured from the
        /// centroid, which lies GetCentroidDistanceToLeftWebEdge from the back of the web.
        /// </summary>
        private void SetFibersForChannel(E18d5FiberSlice e18d5FiberSlice, GenericMaterial genMat, SecChannel channel, int noOfDivisions, int matNumber)
        {
            e18d5FiberSlice.GJ = genMat.GetShearModulus() * channel.GetTorsionOfInertia();
            e18d5FiberSlice.GAy = 0;
            e18d5FiberSlice.GAz = 0;
            if (noOfDivisions < 3) noOfDivisions = 15;

            int weakDivision, strongDivison;
            weakDivision = strongDivison = noOfDivisions / 3;
            strongDivison = (noOfDivisions - weakDivision) / 2;
            weakDivision = noOfDivisions - strongDivison * 2;

            double centroid = channel.GetCentroidDistanceToLeftWebEdge();
            double width = channel.Bf / strongDivison;
            double noYieldArea = width * channel.Tf;
            double height = (channel.Depth - channel.Tf) / 2;
            // The first flange strip center is half a strip in from the web's back edge, expressed
            // relative to the centroid.
            double latteral = -(centroid - width / 2);


            for (int i = 0; i < strongDivison; i++)
            {
                e18d5FiberSlice.E18d5d1Fibers.Add(new E18d5d1Fiber(noYieldArea, 1, matNumber, latteral, height));
                e18d5FiberSlice.E18d5d1Fibers.Add(new E18d5d1Fiber(noYieldArea, 1, matNumber, latteral, -height));
                latteral += width;
            }

            double webHeight = channel.Depth - 2 * channel.Tf;
            double height2 = webHeight / weakDivision;
            noYieldArea = height2 * channel.Tw;
            // Web strips sit half a web thickness from the back edge, also relative to the
            // centroid.
            latteral = -(centroid - channel.Tw / 2);
            height = -(webHeight - height2) / 2;
            for (int i = 0; i < weakDivision; i++)
            {
                e18d5FiberSlice.E18d5d1Fibers.Add(new E18d5d1Fiber(noYieldArea, 1, matNumber, latteral, height));
                height += height2;
            }
        }

        /// <summary>
        /// Same layout as the channel, except the flange thickness is Thickness and the overall
        /// depth is GetChannelEqualWidth().
        /// </summary>
        private void SetFibersForET(E18d5FiberSlice e18d5FiberSlice, GenericMaterial genMat, SecET etChannel, int noOfDivisions, int matNumber)
        {
            e18d5FiberSlice.GJ = genMat.GetShearModulus() * etChannel.GetTorsionOfInertia();
            e18d5FiberSlice.GAy = 0;
            e18d5FiberSlice.GAz = 0;
            if (noOfDivisions < 3) noOfDivisions = 15;

            int weakDivision, strongDivison;
            weakDivision = strongDivison = noOfDivisions / 3;
            strongDivison = (noOfDivisions - weakDivision) / 2;
            weakDivision = noOfDivisions - strongDivison * 2;

            double centroid = etChannel.GetCentroidDistanceToLeftWebEdge();
            double width = etChannel.Bf / strongDivison;
            double noYieldArea = width * etChannel.Thickness;
            double height = (etChannel.GetChannelEqualWidth() - etChannel.Thickness) / 2;
            double latteral = -(centroid - width / 2);


            for (int i = 0; i < strongDivison; i++)
            {
                e18d5FiberSlice.E18d5d1Fibers.Add(new E18d5d1Fiber(noYieldArea, 1, matNumber, latteral, height));
                e18d5FiberSlice.E18d5d1Fibers.Add(new E18d5d1Fiber(noYieldArea, 1, matNumber, latteral, -height));
                latteral += width;
            }

            double webHeight = etChannel.GetChannelEqualWidth() - 2 * etChannel.Thickness;
            double height2 = webHeight / weakDivision;
            noYieldArea = height2 * etChannel.Tw;
            latteral =  -(centroid - etChannel.Tw/2);
            height = -(webHeight - height2) / 2;
            for (int i = 0; i < weakDivision; i++)
            {
                e18d5FiberSlice.E18d5d1Fibers.Add(new E18d5d1Fiber(noYieldArea, 1, matNumber, latteral, height));
                height += height2;
            }
        }

        /// <summary>
        /// Same layout as the ET helper: flange thickness is Thickness and the depth is
        /// GetChannelEqualWidth().
        /// </summary>
        private void SetFibersForTTUTruss(E18d5FiberSlice e18d5FiberSlice, GenericMaterial genMat, SecTTUTruss ctChannel, int noOfDivisions, int matNumber)
        {
            e18d5FiberSlice.GJ = genMat.GetShearModulus() * ctChannel.GetTorsionOfInertia();
            e18d5FiberSlice.GAy = 0;
            e18d5FiberSlice.GAz = 0;
            if (noOfDivisions < 3) noOfDivisions = 15;

            int weakDivision, strongDivison;
            weakDivision = strongDivison = noOfDivisions / 3;
            strongDivison = (noOfDivisions - weakDivision) / 2;
            weakDivision = noOfDivisions - strongDivison * 2;

            double centroid = ctChannel.GetCentroidDistanceToLeftWebEdge();
            double width = ctChannel.Bf / strongDivison;
            double noYieldArea = width * ctChannel.Thickness;
            double height = (ctChannel.GetChannelEqualWidth() - ctChannel.Thickness) / 2;
            double latteral = -(centroid - width / 2);


            for (int i = 0; i < strongDivison; i++)
            {
                e18d5FiberSlice.E18d5d1Fibers.Add(new E18d5d1Fiber(noYieldArea, 1, matNumber, latteral, height));
                e18d5FiberSlice.E18d5d1Fibers.Add(new E18d5d1Fiber(noYieldArea, 1, matNumber, latteral, -height));
                latteral += width;
            }

            double webHeight = ctChannel.GetChannelEqualWidth() - 2 * ctChannel.Thickness;
            double height2 = webHeight / weakDivision;
            noYieldArea = height2 * ctChannel.Tw;
            latteral = -(centroid - ctChannel.Tw / 2);
            height = -(webHeight - height2) / 2;
            for (int i = 0; i < weakDivision; i++)
            {
                e18d5FiberSlice.E18d5d1Fibers.Add(new E18d5d1Fiber(noYieldArea, 1, matNumber, latteral, height));
                height += height2;
            }
        }

        /// <summary>
        /// Builds an angle slice from one row of strips along the Bf leg and one along the Depth
        /// leg, with positions measured from the centroid.
        /// </summary>
        private void SetFibersForAngle(E18d5FiberSlice e18d5FiberSlice, GenericMaterial genMat, SecAngle angle, int noOfDivisions, int matNumber)
        {
            e18d5FiberSlice.GJ = genMat.GetShearModulus() * angle.GetTorsionOfInertia();
            e18d5FiberSlice.GAy = 0;
            e18d5FiberSlice.GAz = 0;
            // Fewer than 2 divisions become 10. Half, rounded down, go to the Depth leg and the
            // rest to the Bf leg, so 7 gives 3 and 4.
            if (noOfDivisions < 2) noOfDivisions = 10;
            
            int strongDivision, weakDivison;
            strongDivision = weakDivison = noOfDivisions / 2;
            weakDivison = noOfDivisions - strongDivision;

            double strongCentroid = angle.GetCentroidDistanceToFlangeEdge();
            double weakCentroid = angle.GetCentroidDistanceToWebEdge();
            double width = angle.Bf / weakDivison;
            double noYieldArea = width * angle.Tf;
            // Bf-leg strips sit at that leg's mid-thickness, below the centroid by the centroid's
            // distance to the flange edge minus Tf/2.
            double height = -(strongCentroid - angle.Tf / 2);
            double latteral = -(weakCentroid - width / 2);

            for (int i = 0; i < weakDivison; i++)
            {
                e18d5FiberSlice.E18d5d1Fibers.Add(new E18d5d1Fiber(noYieldArea, 1, matNumber, latteral, height));
                latteral += width;
            }

            // Depth-leg strips cover only Depth − Tf, starting just past the Bf leg, so the corner
            // square is counted once, in the Bf leg.
            double height2 = (angle.Depth - angle.Tf) / strongDivision;
            noYieldArea = height2 * angle.Tw;
            latteral = -(weakCentroid - angle.Tw / 2);
            height = -(strongCentroid - angle.Tf - height2/2);

            for (int i = 0; i < strongDivision; i++)
            {
                e18d5FiberSlice.E18d5d1Fibers.Add(new E18d5d1Fiber(noYieldArea, 1, matNumber, latteral, height));
                height += height2;
            }
        }

        /// <summary>
        /// Writes the sections in a fixed order: control lines, material tables, section tables,
        /// then elements. All of them read the tables that Convert filled.
        /// </summary>
        public override void Write(StreamWriter outFile, DrGroup group)
        {
            this.WriteControl(outFile, group);
            this.WriteMat(outFile, group);
            this.WriteSec(outFile, group);
            this.WriteElem(outFile, group);
        }

        /// <summary>
        /// The first group control line comes from the inherited WriteGroupControl1; the second
        /// carries this element type's table counts.
        /// </summary>
        protected override void WriteControl(StreamWriter outFile, DrGroup group)
        {
            this.WriteGroupControl1(outFile, group);
            this.WriteGroupControl2(outFile, group);
        }

        /// <summary>
        /// First line: five table counts and a zero, each in a 5-character column, followed by a
        /// five-character code. The code is SACS padded with a space when the member local axes
        /// option is SacsIIA, and STRUD otherwise. Second line: the fiber material count and the
        /// hinge material count, each followed by a zero right-aligned in 35 characters.
        /// </summary>
        protected override void WriteGroupControl2(StreamWriter outFile, DrGroup group)
        {
            outFile.Write("{0, 5:G}", this.E18d4ElasticSlices.Count);
            outFile.Write("{0, 5:G}", this.E18d5FiberSlices.Count);
            outFile.Write("{0, 5:G}", this.E18d6ConnectionHinges.Count);
            outFile.Write("{0, 5:G}", this.E18d7RigidEndZones.Count);
            outFile.Write("{0, 5:G}", this.E18d8GeomTypes.Count);
            outFile.Write("{0, 5:G}", 0);
            string code = "SACS ";
            if (GS.GetInt(CapPropList.MEMBER_LOCAL_AXES_OPTION, 0) != (int)AxesOptions.SacsIIA)
            {
                code = "STRUD";
            }
            outFile.WriteLine("{0}", code);
            outFile.Write("{0, 5:G}", this.E18d2d1FiberMatType1s.Count);
            outFile.Write("{0, 35:G}", 0);
            outFile.Write("{0, 5:G}", this.E18d3d1HingeMatType1s.Count);
            outFile.WriteLine("{0, 35:G}", 0);
        }

        protected override void WriteMat(StreamWriter outFile, DrGroup group)
        {
            // Each table starts with a '#' heading line, and its entries are written in list
            // order, which is the order Convert stored them in.
            outFile.WriteLine("#E.18.2.1 Fiber Material Type 1 Definition");
            foreach (E18d2d1FiberMatType1 fiberMat in this.E18d2d1FiberMatType1s)
            {
                fiberMat.Write(outFile);
            }
            outFile.WriteLine("#E.18.3.1 Connection Hinge Material Type 1 Definition");
            foreach (E18d3d1HingeMatType1 hingeMat in this.E18d3d1HingeMatType1s)
            {
                hingeMat.Write(outFile);
            }
        }

        protected override void WriteSec(StreamWriter outFile, DrGroup group)
        {
            outFile.WriteLine("#E.18.4 Elastic Slice Definitions");
            foreach (E18d4ElasticSlice elasticSlice in this.E18d4ElasticSlices)
            {
                elasticSlice.Write(outFile);
            }

            outFile.WriteLine("#E.18.5 Fiber Slice Definitions");
            foreach (E18d5FiberSlice fiberSlice in this.E18d5FiberSlices)
            {
                fiberSlice.Write(outFile);
            }

            outFile.WriteLine("#E.18.6 Connection Hinge Defintions ");
            foreach (E18d6ConnectionHinge conn in this.E18d6ConnectionHinges)
            {
                conn.Write(outFile);
            }

            outFile.WriteLine("#E.18.7 Rigid End Zone Definitions");
            // Rigid end zone entries are read back as Double3D and written one zone per line as
            // three 10-character fields: X, Y and Z.
            foreach (Double3D ree in E18d7RigidEndZones)
            {
                outFile.Write(SsBase.To10Chars(ree.X));
                outFile.Write(SsBase.To10Chars(ree.Y));
                outFile.WriteLine(SsBase.To10Chars(ree.Z));
            }
            outFile.WriteLine("#E.18.8 Element Geometry Definitions");
            foreach (E18d8GeomType eg in E18d8GeomTypes)
            {
                eg.Write(outFile);
            }
        }
    }
}
