/*
 * Describes one member end that meets a joint: its actual, nominal and inner tube sections, its
 * direction pointing away from the joint, its yield strength, its joint-type percentages and its
 * gap widths to other braces. GetBraceAfterSetGaps builds one instance for each can at a node and
 * picks the chord. It then fills the requested brace's GapWidths through SetGapWidths, which calls
 * GetGapSize for each qualifying neighbour. Gap getters check DbScreen.MembersGapSizes first, then
 * the explicit second or third brace gap, then GapWidths. JTP1 is the working joint
 * classification, and KTType follows it after SetJointType.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using System.Windows.Forms;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// Most state is in public fields. The copy constructor rebuilds the tubes, directions and gap
    /// table through constructors, and JTP0 and JTP1 keep their own instances and take values
    /// through Set.
    /// </summary>
    public class BraceFromJoint
    {
        public const double InPlaneConstantAPI2005 = .034;

        /// <summary>
        /// In SetGapWidths, a brace whose direction has an absolute dot product above this value
        /// with this brace's direction is treated as collinear and gets no gap entry.
        /// </summary>
        public const double InLineConstant = .999;

        /// <summary>
        /// Stays -1 until SetProperties copies the generic member's object number.
        /// </summary>
        public int SeaStarNumber = -1;

        public string Name;

        /// <summary>
        /// Section of the can itself, or TubeNominal when the can length is zero or negative.
        /// </summary>
        public SecTube Tube = new SecTube();

        /// <summary>
        /// Starts as the generic member's nominal tube and may be replaced by the section of the
        /// other member at the far node (see Set).
        /// </summary>
        public SecTube TubeNominal = new SecTube();

        /// <summary>
        /// Copied from TubeNominal at construction; GetTn falls back to the tubes when it is zero
        /// or negative.
        /// </summary>
        public double Tn;

        /// <summary>
        /// Filled only for double-tube sections; otherwise it stays an empty SecTube, so both chord
        /// ratio methods return 1.
        /// </summary>
        public SecTube TubeInner = new SecTube();

        /// <summary>
        /// Compared by absolute value, so groups 3 and -3 count as the same plane.
        /// </summary>
        public int InPlaneGroup;

        /// <summary>
        /// The member's local-1 direction, negated when the J end is at the joint, so it always
        /// points from the joint into the member.
        /// </summary>
        public Double3D DirAwayJoint = new Double3D();

        public Double3D DirK = new Double3D();

        /// <summary>
        /// JTP0 is written only by the Set methods; UpdateJointClassificationType tests it for all
        /// zeros. JTP1 is changed by the SetTo, Reset and Override methods.
        /// </summary>
        public JointTypeInPercentage JTP0 = new JointTypeInPercentage();
        public JointTypeInPercentage JTP1 = new JointTypeInPercentage();

        public int FatigueCheck;

        public int JointClassificationType0;

        public double GapTo2ndBrace;

        public double GapTo3rdBrace;

        /// <summary>
        /// Maps another brace's name to its gap in database length units, ordered by name, so
        /// GetByIndex(0) and GetByIndex(1) return the gaps to the first and second names.
        /// </summary>
        public SortedList GapWidths = new SortedList();

        public BraceFromJoint()
        {
        }

        public BraceFromJoint( BraceFromJoint b)
        {
            Set( b);
        }

        /// <summary>
        /// A null source leaves every field at its default. The private UnbracedLength, FixityC and
        /// SCFChordLength fields are copied as well.
        /// </summary>
        protected void Set( BraceFromJoint b)
        {
            if ( b == null) return;
            Name = b.Name;
            NodeName = b.NodeName;
            SeaStarNumber = b.SeaStarNumber;
            Tube = new SecTube(b.Tube);
            TubeNominal = new SecTube(b.TubeNominal);
            Tn = b.Tn;
            TubeInner = new SecTube(b.TubeInner);
            InPlaneGroup = b.InPlaneGroup;
            DirAwayJoint = new Double3D( b.DirAwayJoint);
            DirK = new Double3D( b.DirK);
            JointClassificationType0 = b.JointClassificationType0;
            FatigueCheck = b.FatigueCheck;
            JTP0.Set( b.JTP0);
            JTP1.Set( b.JTP1);
            GapTo2ndBrace = b.GapTo2ndBrace;
            GapTo3rdBrace = b.GapTo3rdBrace;
            GapWidths = ObjectUtil.New(b.GapWidths);
            KTType = b.KTType;
            MFlag = b.MFlag;
            Angle = b.Angle;
            IEndToJoint = b.IEndToJoint;
            Fy = b.Fy;
            Fut = b.Fut;
            EndLocation = b.EndLocation;
            FloodedType = b.FloodedType;
            LcECL = b.LcECL;
            UnbracedLength = b.UnbracedLength;
            FixityC = b.FixityC;
            SCFChordLength = b.SCFChordLength;
        }

        public BraceFromJoint( MemberCan mCan, int jointClassType)
        {
            Set( mCan, jointClassType);
        }

        public string GetBraceEndName()
        {
            if (IEndToJoint)
                return Name + "-I";
            else
                return Name + "-J";
        }

        /// <summary>
        /// IEndToJoint must be set before SetProperties, which uses it to choose the end, the node
        /// name and the sign of the direction.
        /// </summary>
        protected void Set( MemberCan mCan, int jointClassificationType)
        {
            IEndToJoint = mCan.Name.EndsWith("I");
            // DbGenericMember.GetGenericMember takes NodeZone into account
            DrGenericMember member = DbGenericMember.GetGenericMember(mCan.GetMemberName());
            // Fy is filled here only if it is zero, and it is assigned again from the can at the
            // end of this method.
            SetProperties(member);
            Name = mCan.GetMemberName();
            TubeNominal = member.GetNominalTube();
            if (mCan.Length > 0) Tube = mCan.Tube;
            else Tube = TubeNominal;
            // Verify if TubeNominal is correct. For NASORIG.mdb.  ( Members T225, T227, T229 are truss
            // made of pipes. But these members are connected to the stub column BQ at 3 places along BQ).
            if (Tube.EqualD(TubeNominal))
            {
                // For nasoring.mdb model, JTI2001 brace has mulitple stiffness objects linked to. Only T225, T227, T229 brace result
                // in unexpected brace line for line near the node. The data lindging line is caused because member.GetNominalTube() returns different Tube when
                // code comes different node ( reference system verse reactangles). So it cannot be fixed in the DrGenericMember class.
                string aNodeName = member.NodeI;
                if (this.IEndToJoint)
                    aNodeName = member.NodeJ;

                ArrayList stiffObjs = DbScreen.GetStiffnessObjectsLinkedToNode(aNodeName);
                // Acts only when exactly two stiffness objects meet there and both are generic
                // members.
                if (stiffObjs.Count == 2 &&
                    (stiffObjs[0] is DrGenericMember && stiffObjs[1] is DrGenericMember) )
                {
                    DrGenericMember aStiffObj = ((DrGenericMember)stiffObjs[0]);
                    // Chooses whichever of the two is not this member.
                    if ( aStiffObj.Name.Equals(member.Name) ) aStiffObj = (DrGenericMember)stiffObjs[1];
                    SecTube aTube = aStiffObj.GetNominalTube();
                    // The other section is adopted only if it is no larger in diameter or wall.
                    // For example, a 30 x 1.0 tube next to a 24 x 0.75 member gets TubeNominal 24
                    // x 0.75, but a 36-diameter neighbour leaves it unchanged.
                    if (aTube != null && 
                        aTube.OutsideDiameter <= Tube.OutsideDiameter && 
                        aTube.WallThickness <= Tube.WallThickness )
                    {
                        TubeNominal = aTube;
                    }
                    

                }

            }



            // Taken after any replacement above, so Tn matches the final TubeNominal.
            Tn = TubeNominal.WallThickness;
            TubeInner = new SecTube();
            // SecAISC1 is read right after a successful Get on the same shared project object.
            // Only section type 8 produces an inner tube.
            if (member.SecType == 1 && DbScreen.AiscProject.Get(member.SecName))
            {
                DrSecAISC secAISC = DbScreen.AiscProject.SecAISC1;

                if (secAISC.SecType == 8)
                {
                    SecDoubleTubes dTube = new SecDoubleTubes(secAISC);
                    TubeInner = new SecTube(dTube.GetInsideTube());
                }
            }

            // Both sets start from the same can percentages.
            JTP0.Set(mCan.JTP);
            JTP1.Set(mCan.JTP);
            GapTo2ndBrace = mCan.GapTo2ndBrace;
            GapTo3rdBrace = mCan.GapTo3rdBrace;

            JointClassificationType0 = jointClassificationType;
            // Must follow the assignment above: when JTP0 is all zeros, a stored 0 becomes 2 and a
            // stored 1 becomes 3.
            UpdateJointClassificationType();

            FatigueCheck = mCan.FatigueCheck;

            LcECL = mCan.LcETL;
            // Joint type, flag and angle are reset to defaults here, whatever SetProperties left.
            KTType = "Y";
            MFlag = 0;
            Angle = 0.0;

            Fy = DrMemberCan.GetCcYieldStress(mCan, member.MaterialName);
        }

        /// <summary>
        /// Also run again by GetUnbracedLength. It reads IEndToJoint, so that field must already
        /// hold the right end.
        /// </summary>
        private void SetProperties(DrGenericMember member)
        {
            SeaStarNumber = member.ObjectNumber;
            DirAwayJoint = member.GetLocal1Dir();

            if (IEndToJoint)
            {
                EndLocation = member.EndILocation();
                NodeName = member.NodeI;
            }
            else
            { // reverse brace and orient local1 dir in correct direction
                DirAwayJoint *= -1.0;
                EndLocation = member.EndJLocation();
                NodeName = member.NodeJ;
            }

            DirK = member.GetLocal2Dir();

            if (this.Fy == 0.0)
                this.Fy = member.GetCcYieldStress();
            // A flooded member keeps the current FloodedType, which is 1 by default.
            if (!member.IsFlooded()) this.FloodedType = 2;

            UnbracedLength = member.GetUnbracedLengthLongest();
        }

        /// <summary>
        /// Reading the type also refreshes KTType from JTP1.
        /// </summary>
        public string GetBraceType()
        {
            KTType = JTP1.GetJointType();
            return KTType;
        }

        /// <summary>
        /// Each SetTo method changes JTP1 first and then copies its type into KTType.
        /// </summary>
        public void SetToTJoint()
        {
            JTP1.SetToTJoint();
            SetJointType();
        }

        public void SetToKJoint()
        {
            JTP1.SetToKJoint();
            SetJointType();
        }

        public void SetToXJoint()
        {
            JTP1.SetToXJoint();
            SetJointType();
        }

        public void SetJointType(JointTypeInPercentage jp)
        {
            JTP1.Set(jp);
            SetJointType();
        }

        public void SetJointType()
        {
            KTType = JTP1.GetJointType();
        }

        public bool InPlaneWith(BraceFromJoint b)
        {
            return Math.Abs( this.InPlaneGroup) == Math.Abs( b.InPlaneGroup);
        }

        /// <summary>
        /// True for groups -2 through 2.
        /// </summary>
        public bool NotABrace()
        {
            return Math.Abs(InPlaneGroup) <= 2;
        }

        /// <summary>
        /// With no entries, it shows a message and no table. Each value is converted from database
        /// units with the given unit system before display.
        /// </summary>
        public void TableGapWidths(UnitSystem unit)
        {
            if (GapWidths == null || GapWidths.Count == 0)
            {
                MessageBox.Show("No gap width is reported.");
                return;
            }

            int n = GapWidths.Count;

            String titleString = "Gap widths between " + Name + " and braces below";
            String heading1 = "(" + unit.GetLengthUnit() + ")";
            String[,] tableString = new String[n, 2];

            String[] colTitles = new String[2];
            colTitles[0] = "Brace";
            colTitles[1] = "Size" + heading1;

            for (int i = 0; i < n; i++)
            {
                String name = (String)GapWidths.GetKey(i);
                tableString[i, 0] = name;
                tableString[i, 1] = ObjectUtil.ToDisplayStringShort(unit.FromDbLength((double)GapWidths[name]));
            }


            FrmViewTable viewTable = new FrmViewTable(tableString, colTitles, titleString, "");
            viewTable.ShowTable();

        }

        /// <summary>
        /// Projects each brace point onto the chord line along the brace's direction and measures
        /// between the two projections. Each side then gets a term of chordOD*cos/(2*sin) and a
        /// footprint of OD/(2*sin). Dot products are taken as cosines, so the directions must be
        /// unit vectors.
        /// </summary>
        public static double GetGapSize(Double3D br1Pt, Double3D br2Pt, Double3D chordPt,
            Double3D br1Dir, Double3D br2Dir, Double3D chordDir,
            double br1OD, double br2OD, double chordOD)
        {
            double gapOnchord = 0;
            // Coincident brace points give a projected distance of 0, and only the adjustment
            // terms remain.
            if (!br1Pt.Equal(br2Pt))
            {
                Double3D br1PtOnChord = MathUtil.GetIntersectedPoint(br1Pt, chordPt, br1Dir, chordDir);
                Double3D br2PtOnChord = MathUtil.GetIntersectedPoint(br2Pt, chordPt, br2Dir, chordDir);
                gapOnchord = br1PtOnChord.GetDistanceTo(br2PtOnChord);
            }

            // adjustment
            double dotOut = br1Dir.DotProduct(chordDir);
            double adj1 = 0;
            double radius1 = br1OD / 2;
            // A brace perpendicular to the chord (dot 0) or parallel to it (sin 0) keeps zero
            // adjustment and a plain radius.
            if (dotOut != 0)
            {
                double sinTheta = Math.Sqrt(1 - dotOut * dotOut);
                if (sinTheta != 0)
                {
                    adj1 = chordOD / sinTheta * dotOut / 2;
                    radius1 = radius1 / sinTheta;
                }
            }

            dotOut = br2Dir.DotProduct(chordDir);
            double adj2 = 0;
            double radius2 = br2OD / 2;
            if (dotOut != 0)
            {
                double sinTheta = Math.Sqrt(1 - dotOut * dotOut);
                if (sinTheta != 0)
                {
                    adj2 = chordOD / sinTheta * dotOut / 2;
                    radius2 = radius2 / sinTheta;
                }
            }

            // Example: chordOD 40, both OD 20, projected distance 60, brace 1 perpendicular, brace
            // 2 at 45 degrees. Then adj2 = 20, radius1 = 10 and radius2 = 14.14, giving 60 + 20 -
            // 10 - 14.14 = 55.86.
            return gapOnchord + Math.Abs( adj1 - adj2) - radius1 - radius2;
        }

        /// <summary>
        /// Rebuilds GapWidths from scratch. A brace is kept only if it has a non-zero tube, is not
        /// this brace, is not collinear with this brace, and its chord-based normal lines up with
        /// this brace's normal.
        /// </summary>
        public void SetGapWidths( BraceFromJoint chord, SortedList braces)
        {
          // collect gap widths
            Double3D chordNormalDir = chord.DirAwayJoint.CrossProduct( this.DirAwayJoint);
            chordNormalDir.NormalizeItSelf();
            this.GapWidths.Clear();

            IList bs = braces.GetValueList();

            foreach ( BraceFromJoint aBc in bs)
            {
                // verify valid brace data
                if (!aBc.Tube.EqualZero() &&
                    !Name.Equals(aBc.Name) && // not self
                    Math.Abs(DirAwayJoint.DotProduct(aBc.DirAwayJoint)) <= InLineConstant) // not inline of the chord
                {
                    Double3D thisNormal = chord.DirAwayJoint.CrossProduct(aBc.DirAwayJoint);
                    thisNormal.NormalizeItSelf();
                    // The normal is chord x other brace, so a brace on the opposite side of the
                    // chord gets a reversed normal and a negative dot product, and is skipped.
                    if (chordNormalDir.DotProduct(thisNormal) > .966) // in-plane brace
                    {
                        double dis = GetGapSize(EndLocation, aBc.EndLocation, chord.EndLocation,
                            DirAwayJoint, aBc.DirAwayJoint, chord.DirAwayJoint, Tube.OutsideDiameter, aBc.Tube.OutsideDiameter, chord.Tube.OutsideDiameter);
                        GapWidths.Add(aBc.Name, dis);
                    }
                }
            }
        }

        // Set Gap widths
        public static BraceFromJoint GetBraceAfterSetGaps(String jointName, GenericMember mem, bool warning)
        {
            DrNode node = DbNode.GetNode(jointName);
            String chordMemName = node.ChordName;
            IList mCans = DbGenericMember.GetCansDirectlyOrIndirectlyConnectedTo(jointName);
            if ( mCans.Count < 2)
            {
                if (warning) MessageBox.Show("Node " + jointName + " is not a valid joint! A joint requires more than two members connected to it.");
                return null;
            }

            if (chordMemName == null || chordMemName.Length == 0)
            {
                // With no chord recorded on the node, the first connected can's member serves as
                // the chord.
                chordMemName = ((MemberCan)mCans[0]).GetMemberName();
            }

            SortedList allJtBws = new SortedList();
            foreach (MemberCan mCan in mCans)
            {
                // Keys are member names, so two cans of the same member at this node would make
                // Add throw.
                allJtBws.Add(mCan.GetMemberName(), new BraceFromJoint(mCan, node.JointClassificationType));
            }

            BraceFromJoint chord = (BraceFromJoint)allJtBws[chordMemName];
            BraceFromJoint brace = (BraceFromJoint)allJtBws[mem.Name];

            if (chord != null && brace != null)
            {
                brace.SetGapWidths(chord, allJtBws);
            }

            return brace;
        }

        public double GetGapWidthTo( String braceName)
        {
            // A stored size for this pair of members overrides the computed GapWidths value.
            MembersGapSize mSize = DbScreen.MembersGapSizes.Get(Name, braceName);
            if ( mSize != null) return mSize.GapSize;
            return GetGapWidthToBrace(braceName);	
        }

        public double GetGapTo2ndBrace( String braceName)
        {
            MembersGapSize mSize = DbScreen.MembersGapSizes.Get(Name, braceName);

            if ( mSize != null) return mSize.GapSize;

            // A non-zero explicit gap comes next, before the computed value.
            if (GapTo2ndBrace != 0) return GapTo2ndBrace;

            return GetGapWidthToBrace(braceName);
        }

        public double GetGapTo2ndBrace()
        {
            if (GapTo2ndBrace != 0) return GapTo2ndBrace;

            // A non-zero third-brace gap returns 0 here, as does an empty GapWidths table.
            // Otherwise the first entry by name is used.
            if (GapTo3rdBrace != 0 || GapWidths.Count < 1) return 0;
            
            return (double)GapWidths.GetByIndex(0);
        }

        public bool doesGapWidthToBraceExist( String braceName)
        {
            return GapWidths.Contains( braceName);
        }

        public double GetGapWidthToBrace( String braceName)
        {
            if (GapWidths.Contains(braceName))
                return (double)GapWidths[braceName];
            return 0;
        }

        public void SetGapTo2ndBrace(double gapTo2ndBrace)
        {
            GapTo2ndBrace = gapTo2ndBrace;
        }

        public double GetGapTo3rdBrace( String braceName)
        {
            MembersGapSize mSize = DbScreen.MembersGapSizes.Get(Name, braceName);

            if ( mSize != null) return mSize.GapSize;

            if (GapTo3rdBrace != 0) return GapTo3rdBrace;

            return GetGapWidthToBrace(braceName);

        }

        public double GetGapTo3rdBrace()
        {
            if (GapTo3rdBrace != 0) return GapTo3rdBrace;

            // Needs at least two computed entries and no explicit second-brace gap; the entry at
            // index 1 is used.
            if (GapTo2ndBrace != 0 || GapWidths.Count < 2) return 0;

            return (double)GapWidths.GetByIndex(1);
        }

        public void SetGapTo3rdBrace(double gapTo3rdBrace)
        {
            GapTo3rdBrace = gapTo3rdBrace;
        }

        public void SetPercentKBrace(double pkBrace, String MemName)
        {
            // Only a name at index 1 of GapWidths goes to the third-brace slot. Index 0 and names
            // not in the table (index -1) go to the second-brace slot.
            if (GapWidths.IndexOfKey(MemName) == 1)
            {
                JTP1.PercentKBrace3 = pkBrace;
                JTP1.KBrace3Name = MemName;
            }
            else
            {
                JTP1.PercentKBrace2 = pkBrace;
                JTP1.KBrace2Name = MemName;
            }
        }

        public void SetPercentKBrace(double pkBrace0, String MemName0,
                    double pkBrace1, String MemName1)
        {
            JTP1.SetPercentKBrace(pkBrace0, MemName0, pkBrace1, MemName1);
        }

        /// <summary>
        /// Example: one brace on its side, three in the plane, chord OD 36 and brace OD 24 give
        /// |36-24|/36 = 0.33 &lt;= 0.5, so the joint is X. A brace OD of 12 gives 0.67, so Y. Zero
        /// braces, or more than two, fall to KT.
        /// </summary>
        public void ResetJointClassificationByGeometry(int nofBracesInSide, int nofBracesInPlane, SecTube ChordTube)
        {
            // For default values
            JTP1.Reinitialized();

            if (nofBracesInSide == 1)
            {
                if (nofBracesInPlane > nofBracesInSide &&
                    Math.Abs(ChordTube.OutsideDiameter - this.Tube.OutsideDiameter) / ChordTube.OutsideDiameter <= 0.5)
                {
                    KTType = "X";
                    JTP1.PercentXBrace = 100;
                }
                else
                {
                    KTType = "Y";
                    JTP1.PercentTBrace = 100;
                }

            }
            else if (nofBracesInSide == 2)
            {
                KTType = "K";
                JTP1.PercentKBrace2 = 100;
            }
            else
            {
                KTType = "KT";
                JTP1.PercentKBrace2 = 0;
                JTP1.PercentKBrace3 = 100;
            }
        }

        public void OverrideJointClassificationByGeometry(int noOfOtherBraces)
        {
            // Clears the K percentages for braces that do not exist. If that leaves every
            // percentage zero, JTP1 is rebuilt from KTType.
            if (noOfOtherBraces == 0)
            {
                JTP1.PercentKBrace2 = 0;
                JTP1.PercentKBrace3 = 0;
            }
            else if (noOfOtherBraces == 1)
            {
                JTP1.PercentKBrace3 = 0;
            }
            if (JTP1.EqualZeros()) JTP1.ResetByJointType(KTType, noOfOtherBraces);
        }

        public void UpdateJointClassificationType()
        {
            // Because the checks run in sequence, 0 becomes 2 and stops there, 1 becomes 3, and
            // other values are left as they are.
            if (JTP0.EqualZeros())
            {	// only at the beginning
                if (JointClassificationType0 == 0)
                    JointClassificationType0 = 2;
                if (JointClassificationType0 == 1)
                    JointClassificationType0 = 3;
            }
        }

        /// <summary>
        /// An override of 1, 2 or 3 maps to 2, 3 or 4; any other value returns the stored
        /// classification.
        /// </summary>
        public int GetJointClassificationType(int jcOverride)
        {
            // override joint type based on fatigue check
            if (jcOverride == 1) return 2;
            if (jcOverride == 2) return 3;
            if (jcOverride == 3) return 4;

            return JointClassificationType0;
        }

        /// <summary>
        /// Falls back from Tn to the nominal wall and then to the actual wall, taking the first
        /// positive value; it returns 0 or less only if all three are non-positive.
        /// </summary>
        public double GetTn()
        {
            double tn = Tn;
            if (tn <= 0)
            {
                if (this.TubeNominal.WallThickness > 0)
                    tn = this.TubeNominal.WallThickness;
                else
                    tn = Tube.WallThickness;
            }
            return tn;
        }

        /// <summary>
        /// For example, an outer net area of 30 and an inner net area of 10 give 30/(30+10) = 0.75.
        /// </summary>
        public double GetNetAreaOfChordToTotal()
        {
            double ratio = 1;
            if (TubeInner.WallThickness > 0 &&
                TubeInner.OutsideDiameter > 0)
            {
                double ar1 = this.Tube.GetAreaNet();
                ratio = ar1 / (ar1 + this.TubeInner.GetAreaNet());
            }
            return ratio;
        }

        /// <summary>
        /// The same split as the area ratio, using moments of inertia; 1 when there is no inner
        /// tube.
        /// </summary>
        public double GetMomentInertiaOfChordToTotal()
        {
            double ratio = 1;
            if (TubeInner.WallThickness > 0 &&
                TubeInner.OutsideDiameter > 0)
            {
                double ar1 = this.Tube.GetMomentOfInertia();
                ratio = ar1 / (ar1 + this.TubeInner.GetMomentOfInertia());
            }
            return ratio;
        }

        /// <summary>
        /// Takes the larger of Fy and 0.8*Fut, but only when Fut exceeds Fy, and caps the result at
        /// 10368. For example, Fy 5000 and Fut 7000 give 5600.
        /// </summary>
        public double GetYieldStressForAPIJointCheck()
        {
            double smys = this.Fy;
            if (this.Fut > this.Fy)
            {
                double smys1 = (0.8 * this.Fut);
                if (smys1 > smys)
                    smys = smys1;
            }
            if (smys >= 10368)
                smys = 10368;
            return smys;
        }

        public double LcECL; // length coefficient effective tubular length

        // For getting information
        public int FloodedType = 1;

        public int MFlag;
        public double Angle;

        public double Fy;
        public double Fut;

        public bool IEndToJoint = true;

        public Double3D EndLocation;

        public String NodeName;

        /// <summary>
        /// ResetJointClassificationByGeometry can also set "KT".
        /// </summary>
        public String KTType = "Y"; // Y | X | K | T (default Y)

        /// <summary>
        /// Filled by SetProperties and refilled on demand by GetUnbracedLength.
        /// </summary>
        private double UnbracedLength;

        /// <summary>
        /// Only set through SetFixityC or copied by the copy constructor.
        /// </summary>
        private double FixityC;

        private double SCFChordLength;

        public double GetUnbracedLength()
        {
            // When the length is missing and a generic member named Name is found, SetProperties
            // runs again. It also overwrites the number, directions, end location and node name,
            // and may change Fy and FloodedType.
            if (UnbracedLength <= 0 && DbScreen.GenericMember.Get(Name))
            { // try to set data
                SetProperties(DbScreen.GenericMember.GenMember);
            }
            return UnbracedLength;
        }
        


        public double GetFixityC()
        {
            return FixityC;
        }

        public void SetFixityC(double fixityC)
        {
            FixityC = fixityC;
        }

        public double GetSCFChordLength()
        {
            return SCFChordLength;
        }

        public void SetSCFChordLength(double chordLength)
        {
            SCFChordLength = chordLength;
        }


    }
}
