/*
 * Reads ground motion acceleration records through the time-record base class. It derives velocity
 * and displacement from them by Newmark, Simpson or trapezoidal integration, for tables, plots and
 * shifted displacement histories. Accelerations can be scaled into the project's display length
 * unit, taken from a UnitSystem built from the global unit setting when the object is created.
 * Records are addressed here by zero-based index, while GroundMotionScaleFactors holds one-based
 * record numbers, which are reduced by one, plus a scale factor and a start time per direction.
 */
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using System;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// Summary description for DfGroundMotion.
    /// </summary>
    public class DfGroundMotion : DfTimeRecord
    {
        public const string EXTENSION_GMR = ".gmr";
        public const string LIBRARY_GMR = "capGMR";

        /// <summary>
        /// Read once at construction, so a later change to the global unit setting is not seen by
        /// this object.
        /// </summary>
        private UnitSystem unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

        public DfGroundMotion()
        {
            this.ExtensionName = EXTENSION_GMR;
            // The default source is the capGMR folder inside the project location.
            this.SourcePath = FileUtil.GetFullName(GS.GetString(CapPropList.PROJECT_LOCATION), LIBRARY_GMR);
        }

        public DfGroundMotion(string extensionName, string sourcePath, string recordName) : base(extensionName, sourcePath, recordName)
        {            
        }

        public DfGroundMotion(string fileFullName) : base(fileFullName)
        {
        }

        public double GetEndTime()
        {
            return GetMaxXValue();
        }

        public void ToTable(int recordNo,
					        double startTime,
					        double endTime,
					        int integrationType,
					        double beta,
					        double gamma,
					        int velCorrection,
					        int accCorrection)
        {
            // Integration runs over the whole record, so values at startIndex carry their earlier
            // history; only rows startIndex to endIndex - 1 are shown.
            int startIndex = GetStartIndex(startTime);
            int endIndex = GetStartIndex(endTime);
            double[] accs = GetAccelerations(recordNo, true);
            double[] times = GetTimeValues();
            double[] vels = null;
            double[] disps = null;
            // Type 0 uses Newmark with beta and gamma, filling arrays allocated here. Type 1 uses
            // Simpson's rule and any other value the trapezoidal rule, each passing its correction
            // flag to one of the two integration passes.
            if (integrationType == 0)
            {
                vels = new double[accs.Length];
                disps = new double[accs.Length];

                TimeHistoryIntegration.IntegrateByNewmark(times, accs, beta, gamma, vels, disps);
            }
            else if (integrationType == 1)
            {
               vels = TimeHistoryIntegration.IntegrateBySimpsons(times, accs, velCorrection);
               disps = TimeHistoryIntegration.IntegrateBySimpsons(times, vels, accCorrection);
            }
            else
            {
               vels = TimeHistoryIntegration.IntegrateByTrapezoidalRule(times, accs, velCorrection);
               disps = TimeHistoryIntegration.IntegrateByTrapezoidalRule(times, vels, accCorrection);
            }

            string title = GetTitle(recordNo);
            double[] timesShorter = GetShorterArray(times, startIndex, endIndex);
            int shorterLength = endIndex - startIndex;
            double[,] data = new double[shorterLength, 3];
            string xLabel = "Time(Sec)";
            string unitStr = this.unit.GetLengthUnit();

            string[] label = new string[3] { "Acceleration(" + unitStr + "/Sec^2)",
								"Velocity(" + unitStr + "/Sec)",
								"Displacement(" + unitStr + ")"};
            for (int i = 0; i < shorterLength; i++)
            {
                // Row i takes the sample at i + startIndex from the full-length arrays.
                int originalIndex = i + startIndex;
                data[i, 0] = accs[originalIndex];
                data[i, 1] = vels[originalIndex];
                data[i, 2] = disps[originalIndex];
            }

            (new FrmViewTable(timesShorter, data, xLabel, label, title)).ShowTable();
        }

        public object[] GetShiftedTimeAndDisplacementArraysBySimpsons(int dir, GroundMotionScaleFactors gmSF, int velCorrection, int accCorrection, bool displayUnit)
        {
            return GetShiftedTimeAndDisplacementArrays(dir, gmSF, false, 0, 0, velCorrection, accCorrection, displayUnit);
        }

        public object[] GetShiftedTimeAndDisplacementArraysByNewmark(int dir, GroundMotionScaleFactors gmSF, double beta, double gamma, bool displayUnit)
        {
            return GetShiftedTimeAndDisplacementArrays(dir, gmSF, true, beta, gamma, 0, 0, displayUnit);
        }

        public object[] GetShiftedTimeAndDisplacementArrays(int dir, GroundMotionScaleFactors gmSF, 
                        bool useNewmark, double beta, double gamma, 
                        int velCorrection, int accCorrection, bool displayUnit)
        {
            int recordNo = 0;
            double sfac = 1.0;
            double tR = 0;
            // dir 1 selects X, 2 selects Y, and any other value selects Z.
            if (dir == 1)
            {
                sfac = gmSF.sfacX;
                // The one-based record number becomes zero-based, so 0, or a number beyond the
                // record count, returns null.
                recordNo = gmSF.nrX - 1;
                tR = gmSF.trX;
            }
            else if (dir == 2)
            {
                sfac = gmSF.sfacY;
                recordNo = gmSF.nrY - 1;
                tR = gmSF.trY;
            }
            else
            {
                sfac = gmSF.sfacZ;
                recordNo = gmSF.nrZ - 1;
                tR = gmSF.trZ;
            }

            int totalRecords = this.GetNoOfRecords();
            if (recordNo >= totalRecords || recordNo < 0)
            {
                return null;
            }

            double[] accs = GetAccelerations(recordNo, displayUnit);
            double[] times = GetTimeValues();
            // Samples before the first time at or after tR are dropped, and time is shifted to
            // start at 0. Example: times 0, 0.01, 0.02 and 0.03 with tR 0.015 give start index 2
            // and times2 of 0 and 0.01.
            int startTimeId = GetStartTimeIndex(tR);
            int targetNumberOfSteps = times.Length - startTimeId;
            double[] accs2 = new double[targetNumberOfSteps];
            double[] times2 = new double[targetNumberOfSteps];
            for (int i = 0; i < targetNumberOfSteps; i++)
            {
                accs2[i] = accs[i + startTimeId];
                times2[i] = times[i + startTimeId] - times[startTimeId];
            }

            double[] vels = null;
            double[] disps = null;


            if (useNewmark)
            {                
                vels = new double[targetNumberOfSteps];
                disps = new double[targetNumberOfSteps];

                // Newmark fills the arrays allocated here, while Simpson's rule returns new ones,
                // integrating acceleration to velocity and then velocity to displacement.
                TimeHistoryIntegration.IntegrateByNewmark(times2, accs2, beta, gamma, vels, disps);
            }
            else
            {
                vels = TimeHistoryIntegration.IntegrateBySimpsons(times2, accs2, velCorrection);
                disps = TimeHistoryIntegration.IntegrateBySimpsons(times2, vels, accCorrection);
            }
            
            // Only the displacements are scaled by sfac. The result is {times2, disps} as
            // object[], and callers cast each element back to double[].
            MathUtil.Multiple(ref disps, sfac);

            return new object[] {times2, disps};
        }

        public void Plot(int recordNo,
                         double startTime,
                         double endTime,
                         int integrationType,
                         double beta,
                         double gamma,
                         int velCorrection,
                         int accCorrection)
        {
            int startIndex = GetStartIndex(startTime);
            int endIndex = GetStartIndex(endTime);
            double[] accs = GetAccelerations(recordNo, true);
            double[] times = GetTimeValues();
            double[] vels = null;
            double[] disps = null;

            // Types 0, 1 and 2 select Newmark, Simpson and trapezoidal integration. The plots then
            // show samples startIndex to endIndex - 1 of the full-length results.
            if (integrationType == 0)
            {
                vels = new double[accs.Length];
                disps = new double[accs.Length];

                TimeHistoryIntegration.IntegrateByNewmark(times, accs, beta, gamma, vels, disps);
            }
            else if (integrationType == 1)
            {
                vels = TimeHistoryIntegration.IntegrateBySimpsons(times, accs, velCorrection);
                disps = TimeHistoryIntegration.IntegrateBySimpsons(times, vels, accCorrection);
            }
            if(integrationType == 2)
            {
                vels = TimeHistoryIntegration.IntegrateByTrapezoidalRule(times, accs, velCorrection);
                disps = TimeHistoryIntegration.IntegrateByTrapezoidalRule(times, vels, accCorrection);
            }

            string title = GetTitle(recordNo);
            Image image1 = GetAccelerationPlot(title, times, accs, startIndex, endIndex);
            Image image2 = GetVelocityPlot(title, times, vels, startIndex, endIndex);
            Image image3 = GetDisplacementPlot(title, times, disps, startIndex, endIndex);
            Image[] plots = {image1, image2, image3};
            (new FrmShowCapViewPlots(plots)).ShowFirst();
        }
        
        public override void Plot()
        {
            // The file is read on demand when no steps are loaded; if there are still none, a
            // message names the file.
            if (NoOfSteps <= 0)
            {
                Read();
            }
            if (NoOfSteps > 0)
            {
                Image[] images = GetAccelerationPlots();

                (new FrmShowCapViewPlots(images)).ShowFirst();
            }
            else
            {
                MessageBox.Show("No data are read sucessfully from the file, " + GetRecordFileName() + ".");
            }
        }

        public double[] GetTimeValues()
        {
            // Covers every step from 0 to NoOfSteps - 1.
            return GetTimeValues(0, this.NoOfSteps);
        }

        public double[] GetTimeValues(double startTime)
        {
            int startTimeId = GetStartTimeIndex(startTime);
            return GetTimeValues(startTimeId, this.NoOfSteps);
        }

        public double[] GetTimeValuesShifted(double startTime)
        {
            int startTimeId = GetStartTimeIndex(startTime);
            return GetTimeValuesShifted(startTimeId, this.NoOfSteps);
        }

        public int GetStartTimeIndex(double startTime)
        {
            // Returns the first index whose time is at or after startTime, or 0 when startTime is
            // after the last sample, so the whole record is used. Example: times 0, 0.5 and 1.0
            // with startTime 0.7 give index 2.
            for (int i = 0; i < this.NoOfSteps; i++)
            {
                if (startTime <= GetXData(i))
                {
                    return i;
                }
            }
            return 0;
        }

        public double[] GetTimeValues(int startIndex, int endIndex)
        {
            // endIndex is exclusive; for example, 2 to 5 copies samples 2, 3 and 4.
            int numberSteps = endIndex - startIndex;
            double[] times = new double[numberSteps];
            for (int i = 0; i < numberSteps; i++)
            {
                times[i] = this.GetXData(i + startIndex);
            }
            return times;
        }

        public double[] GetTimeValuesShifted(int startIndex, int endIndex)
        {
            int numberSteps = endIndex - startIndex;
            double[] times = new double[numberSteps];
            // Times are rebased so that the first returned value is 0.
            double firstTime = this.GetXData(startIndex);
            for (int i = 0; i < numberSteps; i++)
            {
                times[i] = this.GetXData(i + startIndex) - firstTime;
            }
            return times;
        }

        public double GetAccelerationData(double time, int recordNo)
        {
            // Times at or before 0 give an acceleration of 0.
            if (time <= 0)
            {
                return 0;
            }
            return GetYDataD(time, recordNo);
        }

        public double GetAccelerationData(double time, GroundMotionScaleFactors gmSF, int dir)
        {
            if (time <= 0)
            {
                return 0;
            }
            else if (dir == 1)
            {
                // For the chosen direction, reads record nr - 1 at time + tr and scales it by
                // sfac; a zero record number or a zero factor gives 0. Example: trX 2.0 and time
                // 1.5 read record nrX - 1 at 3.5 s.
                if (gmSF.nrX > 0 && gmSF.sfacX != 0) 
                {
                    return gmSF.sfacX * GetYDataD(time + gmSF.trX, gmSF.nrX - 1);
                }
            }
            else if (dir == 2)
            {
                if (gmSF.nrY > 0 && gmSF.sfacY != 0)
                {
                    return gmSF.sfacY * GetYDataD(time + gmSF.trY, gmSF.nrY - 1);
                }
            }
            else if (gmSF.nrZ > 0 && gmSF.sfacZ != 0)
            {
                return gmSF.sfacZ * GetYDataD(time + gmSF.trZ, gmSF.nrZ - 1);
            }

            return 0;
        }

        private double[] GetShorterArray(double[] data, int startIndex, int endIndex)
        {
            int numberSteps = endIndex - startIndex;
            double[] times = new double[numberSteps];
            for (int i = 0; i < numberSteps; i++)
            {
                times[i] = data[i + startIndex];
            }
            return times;
        }

        public double[] GetAccelerations(int recordNo, bool displayUnit)
        {
            return GetAccelerations(recordNo, 0, this.NoOfSteps, displayUnit);
        }

        public double[] GetAccelerations(int recordNo, int startIndex, int endIndex, bool displayUnit)
        {
            int originalRecordNo = recordNo;
            // Only the upper bound is checked here, and the message shows the one-based record
            // number.
            if (recordNo >= this.GetNoOfRecords())
            {
                throw new Exception(this.RecordName + " Record " + (recordNo + 1).ToString() +  " exceeds the total number of records, " + this.GetNoOfRecords().ToString());
            }
            int numberSteps = endIndex - startIndex;
            double[] accs = new double[numberSteps];
            double multiplier = 1.0;
            // With displayUnit set, values are multiplied by the unit's length multiplier;
            // otherwise they are returned as stored.
            if (displayUnit)
            {
                multiplier = this.unit.GetLengthMultiplier();
            }
            for (int i = 0; i < numberSteps; i++)
            {
                accs[i] = multiplier * this.GetYData(i + startIndex, originalRecordNo);
            }
            return accs;
        }

        private string GetTitle(int recordNo)
        {
            string title = "Ground Motion Record";
            // Indexes 0, 1 and 2 name the primary, secondary and vertical directions; other
            // records keep the plain title.
            if (recordNo == 0)
            {
                title += " - Primary Direction";
            }
            else if (recordNo == 1)
            {
                title += " - Secondary Direction";
            }
            else if (recordNo == 2)
            {
                title += " - Vertical Direction";
            }
            return title;
        }

        private Image GetDisplacementPlot(string title,
								   double[] times,
								   double[] vel,
								   int startIndex,
								   int endIndex)
        {
            return GetPlot(GetShorterArray(times, startIndex, endIndex), GetShorterArray(vel, startIndex, endIndex), title, "Displacement", unit.GetLengthUnit());
        }

        private Image GetVelocityPlot(string title,
								   double[] times,
								   double[] vel,
								   int startIndex,
								   int endIndex)
        {
            return GetPlot(GetShorterArray(times, startIndex, endIndex), GetShorterArray(vel, startIndex, endIndex), title, "Velocity", unit.GetLengthUnit() + "/Sec");
        }

        private Image GetAccelerationPlot(string title,
								   double[] times,
								   double[] acc,
								   int startIndex,
								   int endIndex)
        {
            return GetPlot(GetShorterArray(times, startIndex, endIndex), GetShorterArray(acc, startIndex, endIndex), title, "Acceleration", unit.GetLengthUnit() + "/Sec^2");
        }

        private Image GetPlot(double[] xData1, double[] yData, string title, string yLabel, string yUnits)
        {
            string xLabel = "Time";
            string xUnits = "Sec";
            string subTitle1 = FileUtil.GetFirstName(GetRecordFileName()) + " Ground Motion Acceleration Record";
            // PlotOut takes a matrix of curves, so the series becomes its single column.
            double[,] yDataMatrix = new double[yData.Length, 1];
            for (int i = 0; i < yData.Length; i++)
            {
                yDataMatrix[i, 0] = yData[i];
            }
            PlotOut plotOut = new PlotOut(xData1, yDataMatrix, null, title, xLabel, yLabel, xUnits, yUnits, subTitle1);
            plotOut.DefaultCurveThickness = 1;
            plotOut.Draw();
            return plotOut.Image;
        }

        /// <summary>
        /// obtains the acceleration plots for all records for viewing if needed
        /// </summary>
        /// <returns></returns>
        public Image[] GetAccelerationPlots()
        {
            int n = GetNoOfRecords();
            Image[] images = new Image[n];
            for (int i = 0; i < n; i++)
            {
                // Makes one acceleration plot per record over all steps, in display units.
                images[i] = GetAccelerationPlot(GetTitle(i), 
                    GetTimeValues(), GetAccelerations(i, true), 
                    0, this.NoOfSteps);
            }
            return images;
        }
    }
}
