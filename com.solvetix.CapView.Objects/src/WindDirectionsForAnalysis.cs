/*
 * Holds the settings for which wind directions an analysis covers: the data type, the count, the
 * starting angle and interval, plus the analysis type, an initial load ratio and a save-step
 * count. GetDefault and Set2Default fill defaults that depend on WindDirectionDataType. Set copies
 * every field, and EqualD compares them, using the inherited CapObject.EqualD for the double
 * fields.
 */
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Objects
{
    public class WindDirectionsForAnalysis : CapObject
    {
        public const int DataFormatVersion = 1;

        /// <summary>
        /// A default of 1 matches what Set2DefaultForWind gives for data type 0.
        /// </summary>
        public int NumberOfDirections = 1;

        public int WindDirectionDataType;

        public double StartingAngleInDeg;

        public double AngleIntervalInDeg = 5.0;

        public int AnalysisDataType;

        public double initialLoadRatio = 1.0;

        public int NumberOfStepsForDataSave;

        public WindDirectionsForAnalysis()
        {
        }

        public WindDirectionsForAnalysis(WindDirectionsForAnalysis wd)
        {
            Set(wd);
        }

        /// <summary>
        /// All fields are value types, so the copy shares no state with wd.
        /// </summary>
        public void Set(WindDirectionsForAnalysis wd)
        {
            WindDirectionDataType = wd.WindDirectionDataType;
            NumberOfDirections = wd.NumberOfDirections;
            StartingAngleInDeg = wd.StartingAngleInDeg;
            AngleIntervalInDeg = wd.AngleIntervalInDeg;
            AnalysisDataType = wd.AnalysisDataType;
            initialLoadRatio = wd.initialLoadRatio;
            NumberOfStepsForDataSave = wd.NumberOfStepsForDataSave;
        }

        public static WindDirectionsForAnalysis GetDefault(int windDirectionDataType)
        {
            // The data type must be set before Set2Default, because Set2DefaultForWind branches on
            // it.
            var windDirectionsForAnalysis = new WindDirectionsForAnalysis { WindDirectionDataType = windDirectionDataType };
            windDirectionsForAnalysis.Set2Default();
            return windDirectionsForAnalysis;
        }

        public void Set2Default()
        {
            Set2DefaultForWind();
            AnalysisDataType = 0;
            initialLoadRatio = 1.0;
            NumberOfStepsForDataSave = 0;
        }

        /// <summary>
        /// Type 0 gets a single direction. Any other type gets 72 directions 5 degrees apart from
        /// 0, and 72 × 5 = 360 covers the full circle.
        /// </summary>
        public void Set2DefaultForWind()
        {
            if (WindDirectionDataType == 0)
            {
                NumberOfDirections = 1;
                StartingAngleInDeg = 0.0;
                AngleIntervalInDeg = 5.0;
            }
            else if (WindDirectionDataType == 0)
            {
                NumberOfDirections = 72;
                StartingAngleInDeg = 0.0;
                AngleIntervalInDeg = 5.0;
            }
            else
            {
                NumberOfDirections = 72;
                StartingAngleInDeg = 0.0;
                AngleIntervalInDeg = 5.0;
            }
        }

        /// <summary>
        /// Integer fields are compared exactly. The three doubles go through the inherited
        /// EqualD(double, double).
        /// </summary>
        public bool EqualD(WindDirectionsForAnalysis wd)
        {
            if (WindDirectionDataType != wd.WindDirectionDataType)
            {
                return false;
            }

            if (NumberOfDirections != wd.NumberOfDirections)
            {
                return false;
            }

            if (AnalysisDataType != wd.AnalysisDataType)
            {
                return false;
            }

            if (NumberOfStepsForDataSave != wd.NumberOfStepsForDataSave)
            {
                return false;
            }

            if (!EqualD(StartingAngleInDeg, wd.StartingAngleInDeg))
            {
                return false;
            }

            if (!EqualD(AngleIntervalInDeg, wd.AngleIntervalInDeg))
            {
                return false;
            }

            if (!EqualD(initialLoadRatio, wd.initialLoadRatio))
            {
                return false;
            }

            return true;
        }
    }
}
