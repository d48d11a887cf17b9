/*
 * Keeps the static, name-keyed table of DrMemberLoad records and adds static helpers that turn
 * member loads into forces. Lookups by member name scan every value in List. GetFixedEndForces is
 * the core step. It maps a load's DOF into the member's local axes, takes clamped-end reactions at
 * both ends, negates the J end and rotates the results back to global axes. The two
 * ConvertedToNodalForces overloads and GetTotalForceFromLoadPattern build on it.
 * GetMemberCombinedForces adds sea-star, gravity and scaled member-load forces at one point along
 * a member.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System.Windows.Forms;

namespace com.solvetix.CapView.DB.Objects
{
    public class DbMemberLoad : DbEntityListHasName
    {
        /// <summary>
        /// Static and keyed by load name, so every instance and the static helpers share these
        /// records.
        /// </summary>
        public static SortedList List = new SortedList();
        public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;

        public override SortedList GetList()
        {
            return List;
        }

        public override void SetList(SortedList list)
        {
            List = list;
        }

        public override object NewObject(object obj)
        {
            return new DrMemberLoad((DrMemberLoad)obj);
        }

        public override object NewObject(DataRow dr)
        {
            return new DrMemberLoad(dr);
        }

        public override object NewObject(string[] dr)
        {
            return new DrMemberLoad(dr);
        }

        /// <summary>
        /// The working record used by ODr, GetEntity and SetEntityId.
        /// </summary>
        public DrMemberLoad MemberLoad = new DrMemberLoad();

        public DbMemberLoad()
        {
        }

        public DbMemberLoad(string name)
            : base(name)
        {
            // Only the named constructor passes the working record to DbEntity.Restore.
            DbEntity.Restore(this.MemberLoad);
        }

        public override Entity NewEntity(DataRow dr)
        {
            return new DrMemberLoad(dr);
        }

        public override Entity NewEntity(string[] dr)
        {
            return new DrMemberLoad(dr);
        }

        public override Entity GetEntity()
        {
            return MemberLoad;
        }

        public override void SetEntityId(long id)
        {
            MemberLoad.Id = id;
        }

        public override object ODr
        {
            get
            {
                return MemberLoad;
            }
            set
            {
                MemberLoad = (DrMemberLoad)value;
            }
        }

        public override void SetIsDataChanged(bool flag)
        {
            DbHasName.SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
        }

        public override bool GetIsDataChanged()
        {
            return DbHasName.GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
        }

        #region More Methods

        #region Member Load Operations

        public override string[] GetDbColumnNames()
        {
            return DrMemberLoad.DbColumnNames;
        }

        public static string IsMemberUsedBy(string genericMemberName)
        {
            // Returns the member name of the first load on that member, in key order, or null if
            // there is none. The argument must be non-null once the list has entries.
            foreach (DrMemberLoad ml in DbMemberLoad.List.GetValueList())
            {
                if (genericMemberName.Equals(ml.MemberName)) return ml.MemberName;
            }

            return null;
        }

        public static SortedList ConvertedToNodalForces(object[] memLoads)
        {
            SortedList nodalForces = new SortedList();

            // A null or empty array gives an empty SortedList.
            int loadsLength = (memLoads == null) ? 0 : memLoads.Length;
            for (int i = 0; i < loadsLength; i++)
            {
                DrMemberLoad ml = (DrMemberLoad)memLoads[i];
                // Each element must be a DrMemberLoad whose member and end nodes resolve. A
                // missing member or node throws NullReferenceException on the next dereference.
                DrGenericMember gm = DbGenericMember.GetGenericMember(ml.MemberName);
                DrNode nodeI = DbNode.GetNode(gm.NodeI);
                DrNode nodeJ = DbNode.GetNode(gm.NodeJ);

                Double12D fixedEndForce = DbMemberLoad.GetFixedEndForces(ml, gm);
                Double6D fixedForce = (Double6D)nodalForces[nodeI.Name];
                // The first load at a node stores its end vector. Later loads at that node are
                // added into the stored vector in place. Example: loads A and B on a member from
                // N1 to N2 give N1 the sum of A.EndI and B.EndI, and N2 the sum of A.EndJ and
                // B.EndJ.
                if (fixedForce == null) nodalForces.Add(nodeI.Name, fixedEndForce.EndI);
                else fixedForce.Add(fixedEndForce.EndI);

                fixedForce = (Double6D)nodalForces[nodeJ.Name];
                if (fixedForce == null) nodalForces.Add(nodeJ.Name, fixedEndForce.EndJ);
                else fixedForce.Add(fixedEndForce.EndJ);
            }

            return nodalForces;
        }

        public static DrNodalForce[] ConvertedToNodalForces(DrMemberLoad ml)
        {
            DrGenericMember gm = DbGenericMember.GetGenericMember(ml.MemberName);
            DrNode nodeI = DbNode.GetNode(gm.NodeI);
            DrNode nodeJ = DbNode.GetNode(gm.NodeJ);

            Double12D fixedEndForce = DbMemberLoad.GetFixedEndForces(ml, gm);
            DrNodalForce ndForce1 = new DrNodalForce();
            Double6D fixedForce1 = fixedEndForce.GetDouble6D(0);
            ndForce1.Node = nodeI.Name;
            ndForce1.Force = fixedForce1.GetFirst3();
            ndForce1.Moment = fixedForce1.GetLast3();

            DrNodalForce ndForce2 = new DrNodalForce();
            Double6D fixedForce2 = fixedEndForce.GetDouble6D(6);
            ndForce2.Node = nodeJ.Name;
            ndForce2.Force = fixedForce2.GetFirst3();
            ndForce2.Moment = fixedForce2.GetLast3();

            return new DrNodalForce[]{ ndForce1, ndForce2 };
        }

        public static ArrayList GetMemberLoads(string genMemName)
        {
            ArrayList memLoads = new ArrayList();
            // A null name returns an empty list instead of throwing.
            if (genMemName == null) return memLoads;

            foreach (DrMemberLoad ml in DbMemberLoad.List.GetValueList())
            {
                if (genMemName.Equals(ml.MemberName)) memLoads.Add(ml);
            }

            return memLoads;
        }

        public static int UpdateMemberLoads(string memOldName, string memNewName)
        {
            // No undo history is kept on this path.
            return UpdateMemberLoads(memOldName, memNewName, null);
        }
        public static int UpdateMemberLoads(string memOldName, string memNewName, Undo undoProj)
        {
            ArrayList memLoads = GetMemberLoads(memOldName);

            int count = 0;
            foreach (DrMemberLoad ml in memLoads)
            {
                DrMemberLoad mlOld = null;
                // The snapshot is taken before the rename so the undo entry holds the old member
                // name.
                if (undoProj != null) mlOld = new DrMemberLoad(ml);
                ml.MemberName = memNewName;
                // MemberName is already changed on the record before Replace runs. A false return
                // only skips the undo entry and the count.
                if (!DbScreen.MemLoad.Replace(ml))
                {
                    continue;
                }

                if (undoProj != null) undoProj.Replace(mlOld);
                count++;
            }

            // Counts only the loads for which DbScreen.MemLoad.Replace returned true.
            return count;
        }

        public static Double6D GetDistributedMemberForces(double ratio2I, double memTotalLength,
            RotationMatrix memRotMax, Bool6D EndIRelease, Bool6D EndJRelease, ArrayList MemberLoads, SortedList MemberLoadSFs)
        {
            // A null list returns null, while an empty list returns a zero vector.
            if (MemberLoads == null) return null;
            Double6D f1 = new Double6D();
            foreach (DrMemberLoad ml in MemberLoads)
            {
                double lsf = 0.0;
                // A load whose name is missing from MemberLoadSFs, or whose factor is 0, adds
                // nothing.
                if (MemberLoadSFs != null && MemberLoadSFs.Contains(ml.Name)) lsf = (double)MemberLoadSFs[ml.Name];
                if (lsf == 0) continue;
                // The point is taken as a distance from end I. Example: ratio2I 0.25 and length 8
                // give 2, and a factor of 1.5 then scales that load's forces by 1.5.
                Double6D f = ml.GetMemberForces(memTotalLength*ratio2I, memTotalLength, memRotMax, EndIRelease, EndJRelease);
                f.Multiply(lsf);
                f1.Add(f);
            }

            return f1;
        }

        public static Double12D GetFixedEndForces(DrMemberLoad ml, DrGenericMember mem)
        {
            int option = 1; // 0 uses simple end shears, 2 cantilever fixed at I, 3 cantilever fixed at J, otherwise clamped ends

            Double12D fend = null;
            // The true member length is the span used for every load position below.
            double tlength = mem.GetMemberTrueLength();

            if (option == 0)
            {
                Double2D twoEndShears = DbMemberLoad.GetTwoEndShearsSimple(ml, tlength);
                return DbMemberLoad.GetFixedEndGlobalForcesSimple(ml, mem, twoEndShears);
            }

            // Because option is 1, control goes to the clamped-ends branch at the end of the if
            // chain.
            RotationMatrix rotMax = mem.GetLocalAxes();
            // Maps the load's DOF into a direction in the member's local axes, and all fixed-end
            // formulas work in those axes.
            Double3D load1 = LoadUtil.ToLocalDirection(ml.DOF, rotMax);
            Double6D fend1 = null;
            Double6D fend2 = null;
            if (option == 2)
            { //fixI
                if (ml.LoadType == (int)EMemberLoadType.Concentrated)
                {
                    fend1 = LoadUtil.GetMemberForcesFromConcentratedLoadOnCantileverFixI(0, tlength, ml.Distance2I, load1);
                    fend2 = LoadUtil.GetMemberForcesFromConcentratedLoadOnCantileverFixI(tlength, tlength, ml.Distance2I, load1);
                }
                else
                {
                    fend1 = LoadUtil.GetMemberForcesFromDistributedLoadOnCantileverFixI(0, tlength, ml.Distance2I, ml.ForceValueI,
                                ml.GetForceLength(tlength), ml.ForceValueJ, load1);
                    fend2 = LoadUtil.GetMemberForcesFromDistributedLoadOnCantileverFixI(tlength, tlength, ml.Distance2I, ml.ForceValueI,
                            ml.GetForceLength(tlength), ml.ForceValueJ, load1);
                }
            }
            else if (option == 3)
            { //fixJ
                if (ml.LoadType == (int)EMemberLoadType.Concentrated)
                {
                    load1.MultipliedBy(ml.ForceValueI);
                    fend1 = LoadUtil.GetMemberForcesFromConcentratedLoadOnCantileverFixJ(0, tlength, ml.Distance2I, load1);
                    fend2 = LoadUtil.GetMemberForcesFromConcentratedLoadOnCantileverFixJ(tlength, tlength, ml.Distance2I, load1);
                }
                else
                {
                    fend1 = LoadUtil.GetMemberForcesFromDistributedLoadOnCantileverFixJ(0, tlength, ml.Distance2I, ml.ForceValueI,
                                ml.GetForceLength(tlength), ml.ForceValueJ, load1);
                    fend2 = LoadUtil.GetMemberForcesFromDistributedLoadOnCantileverFixJ(tlength, tlength, ml.Distance2I, ml.ForceValueI,
                            ml.GetForceLength(tlength), ml.ForceValueJ, load1);
                }
            }
            else
            { //clamped
                if (ml.LoadType == (int)EMemberLoadType.Concentrated)
                {
                    // For a concentrated load the direction is scaled by ForceValueI before the
                    // call. The distributed calls instead pass ForceValueI and ForceValueJ
                    // separately, together with the loaded length from GetForceLength.
                    load1.MultipliedBy(ml.ForceValueI);
                    // Evaluated at x = 0 for end I.
                    fend1 = LoadUtil.GetMemberForcesFromConcentratedLoadOnClampedEnds(0, tlength, ml.Distance2I, load1);
                    // Evaluated at x = tlength for end J.
                    fend2 = LoadUtil.GetMemberForcesFromConcentratedLoadOnClampedEnds(tlength, tlength, ml.Distance2I, load1);
                }
                else
                {
                    fend1 = LoadUtil.GetMemberForcesFromDistributedLoadOnClampedEnds(0, tlength, ml.Distance2I, ml.ForceValueI,
                                ml.GetForceLength(tlength), ml.ForceValueJ, load1);
                    fend2 = LoadUtil.GetMemberForcesFromDistributedLoadOnClampedEnds(tlength, tlength, ml.Distance2I, ml.ForceValueI,
                            ml.GetForceLength(tlength), ml.ForceValueJ, load1);
                }
            }
            // The J-end values are negated while fend1 keeps its sign, so each end carries the
            // opposite sign of its cut.
            fend2.Multiply(-1);

            Double6D fendI = new Double6D();
            Double6D fendJ = new Double6D();
            // DOF 1 to 3 are forces, so both halves rotate into global force and moment. A higher
            // DOF is an applied moment: the first three local entries become the end moments, and
            // the force parts stay at the Double6D default.
            if (ml.DOF <= 3)
            {
                fendI.Force = rotMax.MultipliedBy(fend1.GetFirst3());
                fendI.Moment = rotMax.MultipliedBy(fend1.GetLast3());
                fendJ.Force = rotMax.MultipliedBy(fend2.GetFirst3());
                fendJ.Moment = rotMax.MultipliedBy(fend2.GetLast3());
            }
            else
            {
                fendI.Moment = rotMax.MultipliedBy(fend1.GetFirst3());
                fendJ.Moment = rotMax.MultipliedBy(fend2.GetFirst3());
            }

            return new Double12D(fendI, fendJ);
        }

        /// <summary>
        /// The load don't act in a simple way. 
        /// </summary>  
        // f1: first 3 -> applied, second 3 -> extra fixed end force 
        // f2: first3 ->copied, second3 -> extra fixed end forces
        public static Double12D GetFixedEndForcesFromConcentratedLoadOnClampedEnds(
            DrMemberLoad ml, DrGenericMember mem)
        {
            // Unlike GetFixedEndForces, this delegates the clamped-end work and the rotation to
            // global axes to LoadUtil. A DOF above 3 marks the load as a moment.
            double tlength = mem.GetMemberTrueLength();
            RotationMatrix rotMax = mem.GetLocalAxes();
            Double3D load1 = LoadUtil.ToLocalDirection(ml.DOF, rotMax);
            bool isMoment = ml.DOF > 3;

            return LoadUtil.GetGlobalFixedEndForcesFromLocalConcentratedLoadOnClampedEnds(tlength, rotMax,
                 ml.Distance2I, load1, isMoment);
        }

        /// <summary>
        /// The load don't act in a simple way. 
        /// </summary>  
        // f1: first 3 -> applied, second 3 -> extra fixed end force 
        // f2: first3 ->copied, second3 -> extra fixed end forces
        public static Double12D GetFixedEndForcesFromConcenratedLoad(double tLength, RotationMatrix rotMat, Double3D globalLoad,
            double distance2I, bool isMoment)
        {
            // The load arrives in global axes and is turned into local axes here before the
            // clamped-end formulas run. After that, the steps match the clamped branch of
            // GetFixedEndForces.
            Double3D localLoad = rotMat.GetToMultiplyV3ByThis(globalLoad);
            Double6D f1 = LoadUtil.GetMemberForcesFromConcentratedLoadOnClampedEnds(0.0, tLength, distance2I, localLoad); //pt1
            Double6D f2 = LoadUtil.GetMemberForcesFromConcentratedLoadOnClampedEnds(tLength, tLength, distance2I, localLoad); //pt2
            f2.Multiply(-1.0);

            Double6D fI = new Double6D();
            Double6D fJ = new Double6D();
            if (!isMoment)
            {
                fI.Force = rotMat.MultipliedBy(f1.GetFirst3());
                fI.Moment = rotMat.MultipliedBy(f1.GetLast3());
                fJ.Force = rotMat.MultipliedBy(f2.GetFirst3());
                fJ.Moment = rotMat.MultipliedBy(f2.GetLast3());
            }
            else
            {
                fI.Moment = rotMat.MultipliedBy(f1.GetFirst3());
                fJ.Moment = rotMat.MultipliedBy(f2.GetFirst3());
            }

            return new Double12D(fI, fJ);
        }

        public static Double12D GetFixedEndGlobalForcesSimple(DrMemberLoad ml,
            DrGenericMember mem, Double2D reactions)
        {
            Double6D fend1 = null;
            Double6D fend2 = null;
            // The DOF is 1-based, so DOF 3 becomes index 2 in the 6-vector.
            int dof = (ml.DOF - 1);
            if (ml.CoordinateSystem == 0)// Global
            {
                fend1 = new Double6D(dof, reactions.X);
                fend2 = new Double6D(dof, reactions.Y);
            }
            else // Local
            {
                RotationMatrix rotMax = mem.GetLocalAxes();
                // In local coordinates the single local component is spread into global components
                // by the member axes.
                fend1 = rotMax.ToGlobalDouble6D(dof, reactions.X);
                fend2 = rotMax.ToGlobalDouble6D(dof, reactions.Y);
            }
            return new Double12D(fend1, fend2);
        }

        public static Double2D GetTwoEndShearsSimple(DrMemberLoad ml, double tLength)
        {
            if (ml.LoadType == (int)EMemberLoadType.Concentrated)
                return LoadUtil.GetTwoEndShearsFromConcentratedLoadSimple(tLength, ml.Distance2I, ml.ForceValueI);
            else
                return LoadUtil.GetTwoEndShearsFromDistributedLoadSimple(tLength, ml.Distance2I, ml.ForceValueI,
                    ml.GetForceLength(tLength), ml.ForceValueJ);
        }

        public Double6D GetInternalForcesFrom(DrMemberLoad ml, DrGenericMember mem, double Ratio0forI_1forJ)
        {
            if (ml.CoordinateSystem != (int)ELoadCoordinate.Local) return new Double6D();

            RotationMatrix rotMat = mem.GetLocalAxes();
            int direction = ml.DOF;
            Double6D f = new Double6D();

            return f;
        }

        public static Double6D GetGravityForces(double ratio2I, Double12D gravityForces, double sfGravity)
        {
            // A null gravity vector returns null.
            if (gravityForces == null) return null;

            // Takes forces at ratio2I from the 12-vector through its J half (EHalf.J), then scales
            // them by sfGravity.
            Double6D f = LoadUtil.GetMidForcesFrom(gravityForces, (int)EHalf.J, ratio2I);
            f.Multiply(sfGravity);

            return f;
        }

        public static Double6D GetMemberCombinedForces(double ratio2I, Double12D seaStarForces,
            Double12D gravityForces, double sfGravity, ArrayList memLoads, SortedList memLoadSFs,
            double memTotalLength,
            RotationMatrix memRotMax, Bool6D EndIRelease, Bool6D EndJRelease)
        {
            Double6D f = new Double6D();
            LoadUtil.SetMidForces(f, seaStarForces, (int)EHalf.I, ratio2I);
            // Gravity is skipped when its factor is 0, so gravityForces may then be null.
            if (sfGravity != 0)
            {
                Double6D m = DbMemberLoad.GetGravityForces(ratio2I, gravityForces, sfGravity);
                f.Add(m);
            }
            // memLoads must be non-null here because Count is read directly.
            if (memLoads.Count > 0)
            {
                Double6D m = DbMemberLoad.GetDistributedMemberForces(ratio2I, memTotalLength, memRotMax,
                    EndIRelease, EndJRelease, memLoads, memLoadSFs);
                f.Add(m);
            }

            return f;
        }

        public bool HasSelectedMemberLoads()
        {
            // When nothing is selected, a message box is shown as a side effect before false is
            // returned.
            if (CountSelectedList() > 0) return true;
            MessageBox.Show("No member loads are selected for processing.", "Information");
            return false;
        }

        /// <summary>
        /// <returns>Total positive Px, Py, Pz values in Double3D</returns>
        /// </summary>    
        public static Double3D GetTotalForceFromLoadPattern(string loadPatternName)
        {
            Double3D sf = new Double3D();
            // Loads belong to the pattern when their name starts with this prefix. Example: with a
            // prefix "LP1-", the name "LP1-3" matches and "LP10-1" does not.
            string loadPtPrefix = GroupBase.GetGroupNameWithDash(loadPatternName);
            foreach (DrMemberLoad memLoad in List.GetValueList())
            {
                if (!memLoad.Name.StartsWith(loadPtPrefix)) continue;
                // The member must resolve, because GetFixedEndForces reads its length and axes.
                DrGenericMember gMem = DbGenericMember.GetGenericMember(memLoad.MemberName);
                Double12D fendForces = DbMemberLoad.GetFixedEndForces(memLoad, gMem);
                // Only the force parts at offsets 0 and 6 are summed, and signs are kept as
                // returned.
                sf.Add(fendForces.GetDouble3D(0));
                sf.Add(fendForces.GetDouble3D(6));
            }
            return sf;
        }
        #endregion //Member Load Operations

        #endregion
    }
}
