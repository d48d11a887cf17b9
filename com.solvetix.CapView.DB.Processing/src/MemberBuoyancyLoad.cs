/*
 * Generates buoyancy as nodal loads on each selected generic member from the supplied water data,
 * using the calculation picked by the approach number. Both constructors go through
 * Initialization, which stores the settings and supplies a default pattern name.
 */
using System;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Processing;
using com.solvetix.Objects;
using SD = System.Drawing;
using com.solvetix.CapView.Util;
using System.Windows.Forms;

namespace com.solvetix.CapView.DB.Processing
{
    public class MemberBuoyancyLoad : NodalLoadGenerationGravity
    {
        int Approach;
        protected bool NoMoment;

        protected DfWaterData waterData = new DfWaterData();

        public MemberBuoyancyLoad(string lpName, int approach, DfWaterData wd, bool noMoment)
            :
            base(lpName)
        {
            Initialization(lpName, approach, wd, noMoment);
        }

        /// <summary>
        /// Shorthand for approach 0 with NoMoment off.
        /// </summary>
        public MemberBuoyancyLoad(string lpName, DfWaterData wd)
            :
            base(lpName)
        {
            Initialization(lpName, 0, wd, false);
        }

        void Initialization(string lpName, int approach, DfWaterData wd, bool noMoment)
        {
            // A blank or null pattern name defaults to Buoyancy.
            if (LoadPatternName == null || LoadPatternName.Trim().Length == 0)
            {
                LoadPatternName = "Buoyancy";
            }
            this.waterData = wd;
            this.Approach = approach;
            NoMoment = noMoment;
        }

        public override int CreateLoads()
        {
            foreach (DrGenericMember m in DbScreen.GenericMember.GetSelectedList())
            {
                Double12D buoyancy = null;
                // Approach 1 uses the pressure-based method and 3 the accurate method; any other
                // value, including 0, goes to the volume-based method together with the approach
                // number itself.
                if (this.Approach == 1)
                    buoyancy = m.GetBuoyancyByPressure(waterData);
                else if (this.Approach == 3)
                {
                    buoyancy = DrGenericMember.GetAccurateBuoyancy(waterData, m, true, false);
                }
                else
                    buoyancy = m.GetBuoyancyByVolume(this.Approach, waterData);

                DrGroup g = DbGroup.GetGroup(m.Name);
                AddLoads(buoyancy, m, this.NoMoment, g.WaveMomentCode);
            }
            return 0;
        }
    }
}
