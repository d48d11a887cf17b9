/*
 * Loads and saves a vessel's RAO table as a text file in the project's capTHR folder, named by a
 * first name plus the .rao extension. Write puts one header value per line, each followed by a //
 * note, then a column header and one space-separated line of 13 numbers per frequency. Read takes
 * the header values back in the same order and turns each following line of more than 12 tokens
 * into an RAO keyed by its frequency. Errors in either direction are shown in a message box and
 * reported as false.
 */
using System;
using System.IO;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
namespace com.solvetix.CapView.DB.Objects
{
	public class DfVesselRAOs : VesselRAOs
	{
		public const string EXTENSION_RAO = ".rao";
		public const string LIBRARY_RAO = "capTHR";

		/// <summary>
		/// Returns null for a null or blank name, which Read and Write treat as failure. Otherwise
		/// the path is the project location from the global settings, then capTHR, then the name
		/// with .rao.
		/// </summary>
		public static string GetFullFileName(string fileFirstName)
		{
			if(fileFirstName == null || fileFirstName.Trim().Length == 0) return null;
			return FileUtil.GetFullName(FileUtil.GetFullName(GS.GetString(CapPropList.PROJECT_LOCATION), LIBRARY_RAO), fileFirstName + EXTENSION_RAO);
		}

		public bool Read(string firstName)
		{
			string fileName = GetFullFileName(firstName);

			if (fileName == null) return false;

            StreamReader videpr = null;
			if (File.Exists(fileName))
			{
				videpr = new StreamReader(fileName);
			}

			// A missing file leaves the reader null, so the method returns false before any field
			// is changed.
			if (videpr == null) return false;

			bool success = true;

			try
			{
				this.DataFileFirstName = firstName.Trim();

				this.CurrentDataFormat = com.solvetix.UtilG.FileUtil.ReadNextLeadingInteger(videpr, 0);
                
				// Write always stamps version 0, so a larger number means a newer format and the
				// user is asked to confirm reading it.
				if (CurrentDataFormat > 0)
				{
					MessageUtil.ForceToReadNewerFileConfirmation(fileName);
				}

                SourceType = com.solvetix.UtilG.FileUtil.ReadNextLeadingInteger(videpr, 0);
                NoOfDataPoints = com.solvetix.UtilG.FileUtil.ReadNextLeadingInteger(videpr, 0);
                TimeInterval = com.solvetix.UtilG.FileUtil.ReadNextLeadingDouble(videpr, 0);
                InterpolationScheme = com.solvetix.UtilG.FileUtil.ReadNextLeadingInteger(videpr, 0);
                HeadingAngleInDeg = com.solvetix.UtilG.FileUtil.ReadNextLeadingDouble(videpr, 0);

                IrrWaveName = com.solvetix.UtilG.FileUtil.ReadNextLeadingString(videpr);
                RampTime = com.solvetix.UtilG.FileUtil.ReadNextLeadingDouble(videpr, 0);
                TimeRecordName = com.solvetix.UtilG.FileUtil.ReadNextLeadingString(videpr);

                string[] tokens = com.solvetix.UtilG.FileUtil.ReadNextLineInStrings(videpr);

                RAOs.Clear();
                
                // Write puts 13 values on each row, the frequency plus magnitude and phase for six
                // motions. The first line with 12 or fewer tokens, or the end of the file, ends
                // the table.
                while (tokens != null && tokens.Length > 12)
                {
                    RAO rao = new RAO(tokens);
					RAOs.Add(rao.Freq, rao);
                    tokens = com.solvetix.UtilG.FileUtil.ReadNextLineInStrings(videpr);
                }
			}  
              
			catch
			{
                // Fields read before the failure keep their new values, and the table may be only
                // partly filled.
                System.Windows.Forms.MessageBox.Show("Fail to read data from " + fileName, "File Reading Error");
                success = false;
			}
			finally
			{
				videpr.Close();
			}
			return success;
		}

		public bool Write(string firstName)
		{
			string fileName = GetFullFileName(firstName);
			if (fileName == null)
			{MessageBox.Show("Error! invalid data file name " + fileName);
				return false;
			}

            StreamWriter videpr = null;
			try
			{
				videpr = new StreamWriter(fileName);
			}
			catch
			{
                MessageBox.Show("Cannot save the analysis groupe data in " + fileName);
                return false;
			}
			bool success = true;

			try
			{
				// The version must stay in step with the check in Read, which treats anything
				// above 0 as newer.
				videpr.WriteLine(0.ToString() + " //version number");
                videpr.WriteLine(SourceType.ToString() + " //SourceType");
                videpr.WriteLine(NoOfDataPoints.ToString() + " //NoOfDataPoints");
                videpr.WriteLine(TimeInterval.ToString() + " //TimeInterval");
                videpr.WriteLine(InterpolationScheme.ToString() + " // 0 for linear");
                videpr.WriteLine(HeadingAngleInDeg.ToString() + " //vessel heading angle (deg) meausred counterclockwise from the wave direction.");

                videpr.WriteLine(IrrWaveName + " //irregular wave name");
                videpr.WriteLine(RampTime.ToString() + " //Ramp Time");
                videpr.WriteLine(TimeRecordName + " //time record name");

                videpr.WriteLine("//Freq(cps) SurgeRao(no unit) Phase(deg) SwayRao Phase HeaveRao Phase RollRao(deg/ft) Phase PitchRao Phase YawRao Phase ");

                // Each row carries the frequency, then magnitude and phase for surge, sway, heave,
                // roll, pitch and yaw, matching the column header above.
                foreach(double freq in RAOs.GetKeyList())
                {
                    RAO rao = (RAO)RAOs[freq];
                    videpr.Write(rao.Freq.ToString() + " ");
                    videpr.Write(rao.SurgeRao.ToString() + " ");
                    videpr.Write(rao.SurgePAng.ToString() + " ");
                    videpr.Write(rao.SwayRao.ToString() + " ");
                    videpr.Write(rao.SwayPAng.ToString() + " ");
                    videpr.Write(rao.HeaveRao.ToString() + " ");
                    videpr.Write(rao.HeavePAng.ToString() + " ");
                    videpr.Write(rao.RollRao.ToString() + " ");
                    videpr.Write(rao.RollPAng.ToString() + " ");
                    videpr.Write(rao.PitchRao.ToString() + " ");
                    videpr.Write(rao.PitchPAng.ToString() + " ");
                    videpr.Write(rao.YawRao.ToString() + " ");
                    videpr.WriteLine(rao.YawPAng.ToString());
                }

			}
			catch
			{
                System.Windows.Forms.MessageBox.Show("Fail to write data to " + fileName, "File Writing Error");
                success = false;
			}
			finally
			{
				videpr.Close();
			}

			return success;
		}
	}
}
