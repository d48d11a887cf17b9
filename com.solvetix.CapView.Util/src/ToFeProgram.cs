using System;
using System.Windows.Forms;

namespace com.solvetix.CapView.Util
{

    public class ToFeProgram
    {
        public ToFeProgram() { }

        #region Get Solution methods
        /// <summary>
        /// Query a time value at a nth load step
        /// </summary>
        /// <param name="stepNo">1-based</param>
        /// <returns></returns>
        public static double GetTime(Int32 stepNo)
        {
            return ToSeaStar.GetTime(stepNo);
        }

        /// <summary>
        /// Query consecutive time values from nth to mth load steps
        /// </summary>
        /// <param name="startsn">1-based</param>
        /// <param name="endsn">1-based</param>
        /// <returns></returns>
        public static double[] GetTimeVector(Int32 startsn, Int32 endsn)
        {
            return ToSeaStar.GetTimeVector(startsn, endsn);
        }

        /// <summary>
        /// This is to identify the first dynamic load step.
        /// </summary>
        /// <returns></returns>
        public static Int32 GetFirstDynamicLoadStep()
        {
            return ToSeaStar.GetFirstDynamicLoadStep();
        }

        /// <summary>Ascertains a load step just before the first dynamic load step occurs. </summary>
        /// <returns>Essentially  self-explanatory</returns>
        public static Int32 GetLoadStepBeforeFirstDynamicLoadStep()
        {
            // Step before the first dynamic step, floored at zero; a result of -1 or -2 also gives
            // zero.
            Int32 loadStepNumberBeforeDynamicLoadBegins = GetFirstDynamicLoadStep()-1;
            if(loadStepNumberBeforeDynamicLoadBegins<0)
            {
                loadStepNumberBeforeDynamicLoadBegins=0;
            }
            return loadStepNumberBeforeDynamicLoadBegins;
        }

        /// <summary>
        /// Query the displacement vector at a load step.
        /// </summary>
        /// <param name="loadStep"></param>
        /// <returns></returns>
        public static double[] GetDisplacementVector(Int32 loadStep)
        {
            return ToSeaStar.GetDisplacementVector(loadStep);
        }
        #endregion
    }
}
