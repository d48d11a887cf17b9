/*
 * Reads the envelope force file named by FileName in the load case folder. It fills the wave
 * period, height and direction from the header, then loads a SortedList of FatForces rows keyed by
 * IMEM. GetDataList loads lazily: on first use it reads with warnings off and throws if no rows
 * came back, and it returns the cached list until CleanupMemory empties it. ReadAndClose can also
 * be called directly, with headerOnly to fill just the wave fields or with warning to show errors
 * in message boxes. While reading rows it derives WavePeriodResponse, which GetPeriod falls back
 * to when the header gives no period.
 */
using System;
using System.Collections;
using System.IO;
using System.Globalization;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.CodeCheck;
namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// Envelope forces for all member ends using the SSModel.fat file from SeaStar
    /// </summary>
    public class MemberEndEnvelopeForces
    {
        /// <summary>
        /// Looked up inside LoadCasePath by GetFileName.
        /// </summary>
        public const string FileName = "SSModel.fat";

        #region Member Wave Data
        public double WaveHeight = 0;
        public double WavePeriodInput = 0;
        public double WaveDirInDeg = 0;
        /// <summary>
        /// Twice the time between the max and min of the widest range found in the rows; it starts
        /// as WavePeriodInput.
        /// </summary>
        public double WavePeriodResponse = 0;
        #endregion//Member Wave Data

        public string LoadCasePath;

        /// <summary>
        /// Data of FatForces.  Key is the imem
        /// </summary>
        private SortedList Data = new SortedList();

        public MemberEndEnvelopeForces(string loadCasePath)
        {
            this.LoadCasePath = loadCasePath;
        }

        /// <summary>
        /// Leaves WaveDirInDeg as it is; ReadAndClose resets that field itself once it reaches the
        /// wave flag line.
        /// </summary>
        private void SetDefault()
        {
            this.WaveHeight = 0;
            this.WavePeriodInput = 0;
            this.WavePeriodResponse = 0;
            Data.Clear();
        }

        public void CleanupMemory()
        {
            Data.Clear();
        }

        public string GetFileName()
        {
            return FileUtil.GetFullName(this.LoadCasePath, FileName);
        }

        /// <summary>
        /// A nonzero input period wins; otherwise the row-derived period is used, which stays 0 if
        /// neither source set one.
        /// </summary>
        public double GetPeriod()
        {
            if (this.WavePeriodInput != 0)
                return this.WavePeriodInput;
            else return this.WavePeriodResponse;
        }

        public SortedList GetDataList()
        {
            // An empty list triggers a read, so a file that yields no rows is reread on every call
            // and throws each time.
            if (this.Data.Count == 0)
            {
                ReadAndCloseIfFailToThrow();
            }
            return this.Data;
        }

        private void ReadAndCloseIfFailToThrow()
        {
            // Reads fully with warnings off. ReadAndClose clears Data before reading, so any
            // failed read leaves Data empty and the throw below reports it.
            this.ReadAndClose(false, false);
            if (this.Data.Count == 0)
            {
                throw new Exception("Fail to read data from " + this.GetFileName());
            }
        }

        /// <summary>
        /// Read file and close
        /// </summary>
        public bool ReadAndClose(bool warning, bool headerOnly)
        {
            #region Read
            // Clearing first means a failed or header-only read never leaves rows from an earlier
            // read in Data.
            SetDefault();
            string fileName = GetFileName();
            if (!File.Exists(fileName))
            {
                // A missing file returns false without a message, even when warning is set.
                return false;
            }
            bool success = true;
            StreamReader reader = new System.IO.StreamReader(fileName);

            try
            {
                string line = reader.ReadLine();
                // The trimmed first line must be 1. Anything else, or an empty file, returns
                // false, and the finally block still closes the reader.
                if (line == null || !line.Trim().Equals("1"))
                {
                    return false;//only item 1 is allowed, others are not supported
                }
                // The second line is skipped; the third is a flag saying whether a wave data line
                // follows.
                line = reader.ReadLine();
                line = reader.ReadLine();
                if (line == null)//no item 2
                {
                    return false;
                }
                #region wave data
                string[] fields = null;
                line = line.Trim();
                this.WavePeriodInput = 0;
                this.WaveHeight = 0;
                this.WaveDirInDeg = 0;

                // Only a flag of exactly 1 reads the wave line; any other flag keeps period,
                // height and direction at 0 and moves on to the rows.
                if (line.Equals("1"))
                {
                    // The wave line is blank-separated: period, optional height, and, with at
                    // least four fields, x and z direction components. A parse error here reaches
                    // the outer catch and fails the whole read.
                    line = reader.ReadLine().Trim();
                    fields = StringUtil.SplitBlank(line);
                    if (fields.Length > 0)
                    {
                        this.WavePeriodInput = double.Parse(fields[0], CultureInfo.InvariantCulture);
                        if (fields.Length > 1)
                        {
                            this.WaveHeight = double.Parse(fields[1], CultureInfo.InvariantCulture);
                        }
                        if (fields.Length > 3)
                        {
                            double wx = double.Parse(fields[2], CultureInfo.InvariantCulture);
                            double wz = double.Parse(fields[3], CultureInfo.InvariantCulture);
                            double w = Math.Sqrt(wx * wx + wz * wz);
                            // Direction comes from asin(z/w), mirrored for negative x and wrapped
                            // into 0–360. For example, (−1, 1) gives 135, (−1, −1) gives 225 and
                            // (1, −1) gives 315; a zero vector keeps 0.
                            if (w > 0)//calc wave direction
                            {
                                this.WaveDirInDeg = Math.Asin(wz / w) * 180.0 / Math.PI;
                                if (wx < 0)
                                    this.WaveDirInDeg = 180.0 - this.WaveDirInDeg;
                                if (this.WaveDirInDeg < 0)
                                    this.WaveDirInDeg += 360.0;
                            }
                        }
                    }
                }
                #endregion//wave data
                // In header-only mode the file is closed here and Data stays empty, which the
                // final check skips.
                if (!headerOnly)//member end forces
                {
                    this.Data = new System.Collections.SortedList();

                    double delta = 0;
                    double deltaMax = 0;
                    // The response period changes only when a row shows a range above the largest
                    // so far, and that maximum starts at 0.
                    this.WavePeriodResponse = this.WavePeriodInput;
                    while ((line = reader.ReadLine()) != null)
                    {
                        line = line.Trim();
                        if (line.StartsWith("//") || line.Length == 0)
                            continue;
                        fields = StringUtil.SplitBlank(line);
                        // Rows with fewer than 26 fields are skipped silently, and any row whose
                        // parsing throws is dropped by the inner catch.
                        if (fields.Length < 26)
                            continue;//ignore
                        try
                        {
                            FatForces d = new FatForces();
                            d.NGR = int.Parse(fields[0]);
                            d.IMEM = int.Parse(fields[1]);
                            d.NodeI = int.Parse(fields[2]);
                            d.NodeJ = int.Parse(fields[3]);
                            //Array Index 4-27 are data
                            d.PIMax = double.Parse(fields[4], CultureInfo.InvariantCulture);
                            d.PIMaxT = double.Parse(fields[5], CultureInfo.InvariantCulture);
                            d.PIMin = double.Parse(fields[6], CultureInfo.InvariantCulture);
                            d.PIMinT = double.Parse(fields[7], CultureInfo.InvariantCulture);
                            d.M22IMax = double.Parse(fields[8], CultureInfo.InvariantCulture);
                            d.M22IMaxT = double.Parse(fields[9], CultureInfo.InvariantCulture);
                            d.M22IMin = double.Parse(fields[10], CultureInfo.InvariantCulture);
                            d.M22IMinT = double.Parse(fields[11], CultureInfo.InvariantCulture);
                            d.M33IMax = double.Parse(fields[12], CultureInfo.InvariantCulture);
                            d.M33IMaxT = double.Parse(fields[13], CultureInfo.InvariantCulture);
                            d.M33IMin = double.Parse(fields[14], CultureInfo.InvariantCulture);
                            d.M33IMinT = double.Parse(fields[15], CultureInfo.InvariantCulture);
                            d.PJMax = double.Parse(fields[16], CultureInfo.InvariantCulture);
                            d.PJMaxT = double.Parse(fields[17], CultureInfo.InvariantCulture);
                            d.PJMin = double.Parse(fields[18], CultureInfo.InvariantCulture);
                            d.PJMinT = double.Parse(fields[19], CultureInfo.InvariantCulture);
                            d.M22JMax = double.Parse(fields[20], CultureInfo.InvariantCulture);
                            d.M22JMaxT = double.Parse(fields[21], CultureInfo.InvariantCulture);
                            d.M22JMin = double.Parse(fields[22], CultureInfo.InvariantCulture);
                            d.M22JMinT = double.Parse(fields[23], CultureInfo.InvariantCulture);
                            d.M33JMax = double.Parse(fields[24], CultureInfo.InvariantCulture);
                            d.M33JMaxT = double.Parse(fields[25], CultureInfo.InvariantCulture);
                            d.M33JMin = double.Parse(fields[26], CultureInfo.InvariantCulture);
                            d.M33JMinT = double.Parse(fields[27], CultureInfo.InvariantCulture);
                            //get response period
                            delta = d.PIMax - d.PIMin;
                            if (delta > deltaMax)
                            {
                                deltaMax = delta;
                                this.WavePeriodResponse = Math.Abs(d.PIMaxT - d.PIMinT) * 2;
                            }
                            delta = d.M22IMax - d.M22IMin;
                            if (delta > deltaMax)
                            {
                                deltaMax = delta;
                                this.WavePeriodResponse = Math.Abs(d.M22IMaxT - d.M22IMinT) * 2;
                            }
                            delta = d.M33IMax - d.M33IMin;
                            if (delta > deltaMax)
                            {
                                deltaMax = delta;
                                this.WavePeriodResponse = Math.Abs(d.M33IMaxT - d.M33IMinT) * 2;
                            }
                            delta = d.M22JMax - d.M22JMin;
                            if (delta > deltaMax)
                            {
                                deltaMax = delta;
                                this.WavePeriodResponse = Math.Abs(d.M22JMaxT - d.M22JMinT) * 2;
                            }
                            delta = d.M33JMax - d.M33JMin;
                            if (delta > deltaMax)
                            {
                                deltaMax = delta;
                                this.WavePeriodResponse = Math.Abs(d.M33JMaxT - d.M33JMinT) * 2;
                            }
                            // SortedList.Add throws on a repeated IMEM, and the inner catch then
                            // drops that row, so the first row for each member is kept.
                            this.Data.Add(d.IMEM, d);
                        }
                        catch
                        {
                            //ignore
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors outside a single row, such as header parsing or I/O, end the read with
                // false; rows already added stay in Data.
                success = false;
                if (warning)
                    MessageBox.Show(e.Message, "Reading Error in file " + fileName);
            }
            finally
            {
                reader.Close();
            }
            #endregion //Read
            // A full read that produced no rows also fails, even when the header parsed.
            if (!headerOnly && this.Data.Count == 0)
            {
                if (warning)
                    MessageBox.Show("No envelope data is found in " + fileName + ". Please check seaStar analysis control parameters and results.");
                success = false;
            }
            return success;
        }
    }
}
