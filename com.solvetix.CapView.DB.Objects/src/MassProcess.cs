/*
 * Builds lumped nodal masses in SortedLists keyed by node name. Each value is a Double3D
 * (translational mass per axis) or a Double6D (three translational plus three rotational terms).
 * Member weights are split half to each end node by dividing by 2g. Added mass is scaled by
 * WeightDensity / g. Internal fluid is split between the two ends as a left/right pair. Plate
 * weight is shared equally among the plate's valid nodes. The private Add helpers merge a
 * contribution into an existing entry in place, and the static Add merges whole lists that mix 3D
 * and 6D values. The display methods turn a list into a string table with a total row and a
 * centroid row.
 */
using System; 
using System.Collections;

using com.solvetix.CapView.Objects;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Objects
{
    public class MassProcess
    {
        /// <summary>
        /// Both fields are taken from DbScreen when the instance is created. Some methods below
        /// read DbScreen.LoadCaseEditMacro directly instead of EM.
        /// </summary>
        public DfEditMacro EM = DbScreen.LoadCaseEditMacro;
        public DfWaterData WD = DbScreen.LoadCaseWaterData;

        /// <summary>
        /// A Double3D value counts as translation with zero rotation. The result is a new Double6D,
        /// so the list values are not changed.
        /// </summary>
        public Double6D GetSumOfMass(SortedList nmList)
        {
            Double6D requiredForce = new Double6D();
            foreach (object o in nmList.GetValueList())
            {
                if (o is Double3D)
                {
                    requiredForce.Add(new Double6D((Double3D)o, new Double3D()));
                }
                else
                {
                    requiredForce.Add((Double6D)o);
                }
            }
            return requiredForce;
        }

        public SortedList GetNodeInputMass(IList nList)
        {
            double sf = EM.Mass.SfNodeMass;
            SortedList massList = new SortedList();
            foreach (DrNode node in nList)
            {
                // Nodes with zero translational and rotational input mass get no entry. Both parts
                // are scaled by SfNodeMass.
                if (!node.MassT.EqualsZero() || !node.MassR.EqualsZero())
                {                    
                    Add(node.Name, new Double6D(node.MassT * sf, node.MassR * sf), massList);
                }
            }
            return massList;
        }

        public SortedList GetLoadsMass()
        {
            return DbNodalForceCase.GetMassListFromLoads(EM, WD.Gravity);
        }

        /// <summary>
        /// The total is member mass plus mass derived from loads plus node input mass, merged by
        /// the static Add. Member entries are Double3D and node input entries are Double6D, so a
        /// node that has both ends up as a Double6D.
        /// </summary>
        public SortedList GetTotalModelMass()
        {
            SortedList totalMassList = GetTotalMembersMass(DbScreen.GenericMember.GetList().GetValueList());
            Add(DbNodalForceCase.GetMassListFromLoads(EM, WD.Gravity), totalMassList);                                                
            double sf = EM.Mass.SfNodeMass;
            MassProcess mp = new MassProcess();
            Add(mp.GetNodeInputMass(DbScreen.Node.GetList().GetValueList()), totalMassList);                        
            return totalMassList;
        }

        public SortedList GetTotalMembersMass(IList memList)
        {
            double wsElev = WD.GetWaterSurfaceFullElevation();
            bool ignoreWeightOfAdded = DbScreen.LoadCaseEditMacro.IgnoreCanExtraWeight == 1;
            double marineGrowthDensity = GS.GetDouble(CapPropList.MARINE_GROWTH_DENSITY, 0);
            double sfMass = WD.WeightDensity / WD.Gravity;
            double sfMass_2 = WD.Gravity * 2;
            SortedList totalMassList = new SortedList(); //The returned list
            // Passed by ref to the member methods and shared across the whole loop, so a change
            // made while handling one member carries over to the members after it.
            bool needInternalFluid = true;
            foreach (DrGenericMember mb in memList)
            {
                // Added mass is taken for every member, including group element type 6. The fluid
                // and material steps below skip type 6.
                Double6D addedMass = mb.GetAddedMassWeight(wsElev, DbScreen.LoadCaseEditMacro.EquivalentDiameterType == 1);
                if (addedMass != null)
                {
                    Add(mb.NodeI, addedMass.GetFirst3() * sfMass, totalMassList);
                    Add(mb.NodeJ, addedMass.GetLast3() * sfMass, totalMassList);
                }
                if (DbGroup.GetGroup(mb.Name).ElementType != 6)
                {
                    Double2D lrMaterialMass = mb.GetTotalInternalFluidWeightDistribution(wsElev, ref needInternalFluid);
                    if (lrMaterialMass != null)
                    {
                        if (lrMaterialMass.X != 0 || lrMaterialMass.Y != 0)
                        {
                            double sfDens = mb.GetInternalFluidMassReductionRatio();
                            // The reduction ratio is applied only when it differs from 1.
                            if (sfDens != 1) { lrMaterialMass.MultipliedBy(sfDens); }
                            Add(mb.NodeI, lrMaterialMass.X / WD.Gravity, totalMassList);
                            Add(mb.NodeJ, lrMaterialMass.Y / WD.Gravity, totalMassList);
                        }
                    }
                    double totalMass = mb.GetTotalWeight(ignoreWeightOfAdded, ref needInternalFluid) / sfMass_2;
                    double marineGrowthWeight = mb.GetMarineGrowthTotalWeight(marineGrowthDensity);
                    if (marineGrowthWeight != 0)
                    {
                        totalMass = totalMass + marineGrowthWeight / sfMass_2;
                    }
                    // The scalar Add puts the same mass in X, Y and Z.
                    Add(mb.NodeI, totalMass, totalMassList);
                    Add(mb.NodeJ, totalMass, totalMassList);
                }
            }                        
            return totalMassList;
        }

        /// <summary>
        /// Gives only the added-mass part of GetTotalMembersMass, with the same scaling.
        /// </summary>
        public SortedList GetMembersAddedMass(IList memList)
        {
            double wsElev = WD.GetWaterSurfaceFullElevation();
            SortedList totalMassList = new SortedList(); //The returned list
            foreach (DrGenericMember mb in memList)
            {
                Double6D addedMass = mb.GetAddedMassWeight(wsElev, DbScreen.LoadCaseEditMacro.EquivalentDiameterType == 1);
                if (addedMass != null)
                {
                    double sfMass = WD.WeightDensity / WD.Gravity;

                    Add(mb.NodeI, addedMass.GetFirst3() * sfMass, totalMassList);
                    Add(mb.NodeJ, addedMass.GetLast3() * sfMass, totalMassList);
                }
            }
            return totalMassList;
        }

        /// <summary>
        /// Returns the mass of entrapped fluid
        /// </summary>
        /// <param name="memList"></param>
        /// <param name="type">0:entire fluid(including internal water and stored oil therein); 1: difference(due to storm surge water inside)</param>
        /// <returns></returns>
        public SortedList GetMembersMassEntrappedFluid(IList memList, int type)
        {
            // The water level here is the mean surface plus storm surge, not
            // GetWaterSurfaceFullElevation as in the other methods.
            double wsElev = WD.WaterSurfaceZElevMean + EM.StormSurge;
            bool needInternalFluid = true;
            SortedList totalMassList = new SortedList(); //The returned list
            foreach (DrGenericMember mb in memList)
            {
                DrGroup gp = DbGroup.GetGroup(mb.Name);
                // A member with no group stops the whole calculation with this message. Element
                // types 6 and 10 are skipped.
                if (gp == null) { throw new Exception(mb.Name + " has a missing member group. You may want to delete it or create an associated group.");}
                if (gp.ElementType != 6 && gp.ElementType != 10)
                {
                    Double2D lrMaterialMass = mb.GetTotalInternalFluidWeightDistribution(wsElev, ref needInternalFluid);
                    if (lrMaterialMass != null)
                    {
                        if (lrMaterialMass.X != 0 || lrMaterialMass.Y != 0)
                        {
                            double sfDens = mb.GetInternalFluidMassReductionRatio();
                            // With type 0 the fluid is scaled by the ratio. With type 1 it is
                            // scaled by ratio - 1 to keep only the change: a ratio of 1.2 on
                            // weight 100 leaves 20. Any other type value leaves it unscaled.
                            if (type == 0)
                            {
                                if (sfDens != 1)
                                {
                                    lrMaterialMass.MultipliedBy(sfDens);
                                }
                            }
                            else if (type == 1)
                            {
                                lrMaterialMass.MultipliedBy(sfDens - 1);
                            }
                            Add(mb.NodeI, lrMaterialMass.X / WD.Gravity, totalMassList);
                            Add(mb.NodeJ, lrMaterialMass.Y / WD.Gravity, totalMassList);
                        }
                    }
                }
            }
            return totalMassList;
        }

        public SortedList GetMembersMassMarineGrowth(IList memList)
        {
            SortedList totalMassList = new SortedList(); //The returned list
            double marineGrowthDensity = GS.GetDouble(CapPropList.MARINE_GROWTH_DENSITY, 0);
            // With no marine-growth density set, the result is an empty list without looking at
            // the members.
            if (marineGrowthDensity == 0)
            {
                return totalMassList;
            }
            double sfMass_2 = WD.Gravity * 2;
            foreach (DrGenericMember mb in memList)
            {
                double marineGrowthWeight = mb.GetMarineGrowthTotalWeight(marineGrowthDensity);
                if (marineGrowthWeight != 0)
                {
                    double massTotal = marineGrowthWeight / sfMass_2;

                    Add(mb.NodeI, massTotal, totalMassList);
                    Add(mb.NodeJ, massTotal, totalMassList);
                }
            }
            return totalMassList;
        }

        public SortedList GetMembersMaterialMass(IList memList)
        {
            SortedList totalMassList = new SortedList(); //The returned list
            // When IgnoreCanExtraWeight is 1, the weight is taken with the ignore flag set, as in
            // GetTotalMembersMass.
            bool ignoreWeightOfAdded = DbScreen.LoadCaseEditMacro.IgnoreCanExtraWeight == 1;
            double sfMass_2 = WD.Gravity * 2;
            bool needInternalFluid = true;
            foreach (DrGenericMember mb in memList)
            {
                if (DbGroup.GetGroup(mb.Name).ElementType != 6)
                {
                    double totalMass = mb.GetTotalWeight(ignoreWeightOfAdded, ref needInternalFluid) / sfMass_2;

                    Add(mb.NodeI, totalMass, totalMassList);
                    Add(mb.NodeJ, totalMass, totalMassList);
                }
            }
            return totalMassList;
        }

        public SortedList GetPlateMaterialMass(IList plateList)
        {  
            // Dividing weight by g gives mass. GetPlateMaterialWeight with sf = 1 gives plain
            // weights.
            return GetPlateMaterialWeight(plateList, 1/WD.Gravity);
        }

        public SortedList GetPlateMaterialWeight(IList plateList, double sf)
        {
        
            SortedList massList = new SortedList(); //The returned list
            foreach (DrQuadElem pe in plateList)
            {
                double totalMass = pe.GetTotalWeight() * sf;
                if (totalMass !=0)
                {
                    // The weight is split equally among the valid nodes. Nodes 0 to 2 always get a
                    // share, and node 3 only when there are more than three. For example, weight
                    // 120 on a four-node plate gives 30 to each node.
                    int num = pe.NoOfValidNodes();
                    totalMass = totalMass /num;
                    Add(pe.Nodes[0], totalMass, massList);
                    Add(pe.Nodes[1], totalMass, massList);
                    Add(pe.Nodes[2], totalMass, massList);
                    if (num > 3)
                    {
                        Add(pe.Nodes[3], totalMass, massList);
                    }
                }
            }
            return massList;
        }

        private void Add(string nodeName, double mass, SortedList mList)
        {
            Double3D force = new Double3D(mass, mass, mass);
            Add(nodeName, force, mList);
        }

        private void Add(string nodeName, Double3D mass, SortedList mList)
        {
            // Zero contributions are dropped, so a node appears only when it has some nonzero
            // mass.
            if (mass.EqualsZero())
            {
                return;
            }
            // The first Double3D added for a node is stored as is, and later contributions are
            // added into that same object. The cast fails if the node already holds a Double6D.
            Double3D exMass = (Double3D)mList[nodeName];
            if (exMass == null)
            {
                mList.Add(nodeName, mass);
            }
            else
            {
                exMass.Add(mass);
            }
        }

        protected void Add(string nodeName, Double6D mass, SortedList nmList)
        {
            if (mass.EqualZero())
            {
                return;
            }
            // Same merge rule for Double6D values. An existing Double3D entry makes this cast
            // throw.
            Double6D exMass = (Double6D)nmList[nodeName];
            if (exMass == null)
            {
                nmList.Add(nodeName, mass);
            }
            else
            {
                exMass.Add(mass);
            }
        }

        /// <summary>
        /// Table for lists of Double3D values: one row per entry, then a total row and a centroid
        /// row. The columns are name, X, Y, Z. A row whose node is not found in DbScreen.Node stays
        /// null and adds nothing to the sums.
        /// </summary>
        public string[,] GetDisplayData4Columns(SortedList nmList, UnitSystem unit)
        {
            int noOfRows = nmList.Count;
            string[,] Data = new string[noOfRows + 2, 4];

            Double3D sum4Centroid = new Double3D();
            Double3D sum2Centroid = new Double3D();
            for (int i = 0; i < noOfRows; i++)
            {
                string nodeName = (string)nmList.GetKey(i);
                // Get selects the node, and the next lines read the selection through
                // DbScreen.Node.Node, so these calls must stay in this order.
                if (DbScreen.Node.Get(nodeName))
                {
                    Double3D load = (Double3D)nmList.GetByIndex(i);                    
                    sum2Centroid.Add(load);
                    DrNode node = (DrNode)DbScreen.Node.Node;
                    Set(node.Name, load, Data, i, unit);
                    // Each node's mass times its position is summed. The cross division by the
                    // total mass then gives the mass centroid in each axis.
                    Double3D moment = load.CrossProductForMoment(node.PointT);
                    sum4Centroid.Add(moment);
                }
            }
            Set("//Total", sum2Centroid, Data, noOfRows, unit);
            int centeroidRowIndex = noOfRows + 1;
            sum4Centroid.CrossDivisionForMomentBy(sum2Centroid);
            Data[centeroidRowIndex, 0] = "//Centroid(" + unit.GetLengthUnit() + ")";
            Data[centeroidRowIndex, 1] = ToDisplay(unit.FromDbLength(sum4Centroid.X));
            Data[centeroidRowIndex, 2] = ToDisplay(unit.FromDbLength(sum4Centroid.Y));
            Data[centeroidRowIndex, 3] = ToDisplay(unit.FromDbLength(sum4Centroid.Z));
            return Data;
        }

        /// <summary>
        /// Same table with three extra rotational columns. It accepts both Double3D and Double6D
        /// values.
        /// </summary>
        public string[,] GetDisplayData7Columns(SortedList nmList, UnitSystem unit)
        {
            int noOfRows = nmList.Count;
            string[,] Data = new string[noOfRows + 2, 7];

            Double3D sum4Centroid = new Double3D();
            Double6D sum = new Double6D();
            Double6D load = null;
            for (int i = 0; i < noOfRows; i++)
            {
                string nodeName = (string)nmList.GetKey(i);
                if (DbScreen.Node.Get(nodeName))
                {
                    object o;
                    o = nmList.GetByIndex(i);
                    if (o is Double6D)
                    {
                        load = (Double6D)o;
                    }
                    else if (o is Double3D)
                    {
                        load = new Double6D((Double3D)o, new Double3D());
                    }
                    sum.Add(load);
                    DrNode node = (DrNode)DbScreen.Node.Node;
                    Set(node.Name, load, Data, i, unit);
                    // Only the translational masses contribute to the moment sum.
                    Double3D moment = load.GetFirst3().CrossProductForMoment(node.PointT);
                    sum4Centroid.Add(moment);
                }
            }
            Set("//Total", sum, Data, noOfRows, unit);
            int centeroidRowIndex = noOfRows + 1;
            sum4Centroid.CrossDivisionForMomentBy(sum.GetFirst3());
            // Set writes zeros in every column, then columns 1 to 3 are overwritten with the
            // centroid. The rotational columns show zero.
            Set("//Centroid(" + unit.GetLengthUnit() + ")", new Double6D(), Data, centeroidRowIndex, unit);
            Data[centeroidRowIndex, 1] = ToDisplay(unit.FromDbLength(sum4Centroid.X));
            Data[centeroidRowIndex, 2] = ToDisplay(unit.FromDbLength(sum4Centroid.Y));
            Data[centeroidRowIndex, 3] = ToDisplay(unit.FromDbLength(sum4Centroid.Z));
            return Data;
        }

        public void Set(string nodeName, Double3D d, string[,] Data, int i, UnitSystem unit)
        {
            Data[i, 0] = nodeName;
            Data[i, 1] = ToDisplay(unit.FromDbMass(d.X));
            Data[i, 2] = ToDisplay(unit.FromDbMass(d.Y));
            Data[i, 3] = ToDisplay(unit.FromDbMass(d.Z));
        }
        /// <summary>
        /// Translational terms use FromDbMass and rotational terms use FromDbRotMass.
        /// </summary>
        public void Set(string nodeName, Double6D d, string[,] Data, int i, UnitSystem unit)
        {
            Data[i, 0] = nodeName;
            Data[i, 1] = ToDisplay(unit.FromDbMass(d.Data[0]));
            Data[i, 2] = ToDisplay(unit.FromDbMass(d.Data[1]));
            Data[i, 3] = ToDisplay(unit.FromDbMass(d.Data[2]));
            Data[i, 4] = ToDisplay(unit.FromDbRotMass(d.Data[3]));
            Data[i, 5] = ToDisplay(unit.FromDbRotMass(d.Data[4]));
            Data[i, 6] = ToDisplay(unit.FromDbRotMass(d.Data[5]));
        }


        public string ToDisplay(object data)
        {
            return ObjectUtil.ToDisplayStringShort(data);
        }

        /// <summary>
        /// Add
        /// </summary>
        /// <param name="nmList">the list to add, the values could be either Double6D or Double3D</param>
        /// <param name="NodeMassList">NodeMassList, the values could be either Double6D or Double3D</param>
        public static void Add(SortedList nmList, SortedList NodeMassList)
        {
            // For each node in nmList, the value is inserted when NodeMassList has none. A 3D
            // value merged with a 3D value is added in place. A 6D value merged with a 6D value is
            // added in place. An existing 6D entry takes a 3D value's terms into its first three
            // components. Objects from nmList are stored by reference, so later merges can change
            // them.
            foreach (string nodeName in nmList.Keys)
            {
                object load = nmList[nodeName];
                object m = NodeMassList[nodeName];
                if (m == null)
                {
                    NodeMassList.Add(nodeName, load);
                    continue;
                }
                if (m is Double3D)
                {
                    Double3D mass = (Double3D)m;
                    if (load is Double3D)
                    {
                        mass.Add((Double3D)load);
                    }
                    else
                    {
                        // An existing 3D entry meeting an incoming 6D value is promoted: the 3D
                        // terms are added into the incoming Double6D, which then replaces the
                        // entry. That incoming object from nmList is changed too.
                        Double6D load2 = (Double6D)load;
                        load2.Data[0] = load2.Data[0] + mass.X;
                        load2.Data[1] = load2.Data[1] + mass.Y;
                        load2.Data[2] = load2.Data[2] + mass.Z;
                        NodeMassList.Remove(nodeName);
                        NodeMassList.Add(nodeName, load2);
                    }
                }
                else if (m is Double6D)
                {
                    Double6D mass = (Double6D)m;
                    if (load is Double3D)
                    {
                        Double3D load2 = (Double3D)load;
                        mass.Data[0] = mass.Data[0] + load2.X;
                        mass.Data[1] = mass.Data[1] + load2.Y;
                        mass.Data[2] = mass.Data[2] + load2.Z;
                    }
                    else
                    {
                        mass.Add((Double6D)load);
                    }
                }
            }
        }
    }
}
