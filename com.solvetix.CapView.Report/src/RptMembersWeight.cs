/*
 * Summarizes weight and buoyancy for a list of members, either passed in or taken from the screen
 * selection. Water surface, water density, marine-growth density and the marine-growth elevation
 * range are read once. Each member's GetWeights then yields five values. The values are written as
 * one row and summed into a final Total row, with all figures in force units.
 */
using System;
using System.Collections;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using Double5D = com.solvetix.Objects.Double5D;
using Util = com.solvetix.CapView.Util;
using Dx = com.solvetix.CapView.DB.Objects.Dx;
using DbEntityListHasName = com.solvetix.CapView.DB.Objects.DbEntityListHasName;
using WaterData = com.solvetix.CapView.Objects.WaterData;

namespace com.solvetix.CapView.Report
{
    public class RptMembersWeight : Rpt
    {
        private IList MemList;

        public RptMembersWeight(IList mList)
        {
            MemList = (mList);
        }

        /// <summary>
        /// A list passed to the constructor takes precedence. The screen selection is used only
        /// when that list was null.
        /// </summary>
        public override void GetSelected()
        {
            if (MemList == null)
            {
                MemList = (DbScreen.GenericMember.GetSelectedList());
            }
        }

        public override void SetTitle()
        {
            Title = ("//CAP Weight Summary Report for Selected Members " + GetTitleAppended());
        }

        public override void SetHeaders()
        {
            Headers = new String[]{"//Member_Name", "Dry", "MG_Dry", "External_Buoyancy", "Internal_Counter_Buoyancy", "Net_Buoyancy", "Total_Submerged", "Entrapped_Fluid"};
        }

        public override void SetData()
        {
            double marineGrowthDensity = GS.GetDouble(Util.CapPropList.MARINE_GROWTH_DENSITY, 0.0);
            WaterData wd = (WaterData)DbScreen.LoadCaseWaterData;
            double waterSurfaceElevationTo = wd.GetWaterSurfaceFullElevation();
            double wtDensity = wd.WeightDensity;
            EditMacro aMacro = (EditMacro)DbScreen.LoadCaseEditMacro;
            // Both elevation limits are scaled by the load case's marine-growth factor before they
            // reach GetWeights.
            double tElevation = DbScreen.MarineGrowth.GetTopElevation() * aMacro.MarineGrowthSF;
            double bElevation = DbScreen.MarineGrowth.GetBottomElevation() * aMacro.MarineGrowthSF;
            int noOfMem = MemList.Count;
            // The extra row at index noOfMem holds the column totals.
            Data = new String[noOfMem + 1, 8];
            Double5D sumMemWeights = new Double5D();
            int index = 0;

            foreach (DrGenericMember mem in MemList)
            {
                // The flag is passed by reference and reset to true for every member, so a change
                // made during one member's call does not carry into the next.
                var forceDistributionInProportionToDisplacementVolume = true;
                Double5D mWeights = mem.GetWeights(waterSurfaceElevationTo, wtDensity, marineGrowthDensity, tElevation, bElevation,
                    ref forceDistributionInProportionToDisplacementVolume);
                Data[index, 0] = mem.Name;
                Write(mWeights, Data, index);
                sumMemWeights.Add(mWeights);
                index++;
            }

            Data[index, 0] = ("//Total");
            Write(sumMemWeights, Data, index);
        }

        /// <summary>
        /// Maps the five values to columns. Values 0, 1, 2 and 4 are negated, value 3 is not, and
        /// value 2 goes to column 4 while value 3 goes to column 3. Net is value 3 minus value 2.
        /// Total submerged is net minus values 0 and 1. For example, with values -100, -10, 20, 50
        /// and -5, the columns show 100, 10, 50, -20, 30, 140 and 5.
        /// </summary>
        private void Write(Double5D mWeights, String[,] Data, int i)
        {
            Data[i, 1] = RptBase.ToDisplayString(Unit.FromDbForce(-mWeights.Data[0]));
            Data[i, 2] = RptBase.ToDisplayString(Unit.FromDbForce(-mWeights.Data[1]));
            Data[i, 4] = RptBase.ToDisplayString(Unit.FromDbForce(-mWeights.Data[2]));
            Data[i, 3] = RptBase.ToDisplayString(Unit.FromDbForce(mWeights.Data[3]));
            double netBW = mWeights.Data[3] - mWeights.Data[2];
            Data[i, 5] = RptBase.ToDisplayString(Unit.FromDbForce(netBW));
            Data[i, 6] = RptBase.ToDisplayString(Unit.FromDbForce((netBW - mWeights.Data[0] - mWeights.Data[1])));
            Data[i, 7] = RptBase.ToDisplayString(Unit.FromDbForce(-mWeights.Data[4]));
        }

        public override String GetUnits()
        {
            return ("Units:" + Unit.GetForceUnit());
        }

    }
}
