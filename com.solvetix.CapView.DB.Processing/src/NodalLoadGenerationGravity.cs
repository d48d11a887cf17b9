using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Processing
{
    public abstract class NodalLoadGenerationGravity : NodalLoadGeneration
    {
        /// <summary>
        /// Both marine growth limits are multiplied by the scale factor once, when the load
        /// generator is built; later changes to that factor are not picked up.
        /// </summary>
        private double mgTopElev = DbScreen.MarineGrowth.GetTopElevation() * DbScreen.LoadCaseEditMacro.MarineGrowthSF;
        private double mgBtmElev = DbScreen.MarineGrowth.GetBottomElevation() * DbScreen.LoadCaseEditMacro.MarineGrowthSF;
        public NodalLoadGenerationGravity(string lcName) : base(lcName)
        {
        }

        /// <summary>
        ///  Calculte  Marine Growth Weight when  mgTopElev > mgBtmElev and when  Overwrite MG condition is true,
        /// </summary>
        /// <param name="exact">See MemberVew.WEIGHT_EXACT</param>
        protected Double12D GetMarineGrowthWeight(DrGenericMember m, double mgDensity, bool exact)
        {
             return m.GetMarineGrowthWeight(mgTopElev, mgBtmElev, mgDensity, exact);
        }


    }
}
