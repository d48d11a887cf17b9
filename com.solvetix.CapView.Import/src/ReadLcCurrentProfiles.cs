/*
 * Imports current profile histories into load case folders. ImportNew splits the parsed lines into
 * blocks, each starting with a name ending in '.lcd', and passes each block of more than two lines
 * to ReadCurrentHistory. That method reads the existing load case folder or, after confirmation,
 * creates one, then reads profiles, each a header of starting time, elevation count and type
 * followed by that many depth, angle and velocity lines, and writes them as the load case's
 * current history.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;


namespace com.solvetix.CapView.Import
{
	public class ReadLcCurrentProfiles : ReadLcBase, ICapImport
	{
		public const String INSTRUCTION = 
			"Load_Case_Name //must end with .lcd\r\n" +
			"Starting_Time(sec) NoOfElevations 0(Angle)\r\n" +
			"Depth Angle(deg) Velocity\r\n" +
			"Depth Angle(deg) Velocity\r\n" +
			"。。。(NoOfElevations)\r\n";

		public ReadLcCurrentProfiles(String dataFileName) : base(dataFileName) {}
	

		public String GetInstruction()
		{
			return INSTRUCTION;
		}

		public String GetLabel()
		{
			return CapPropList.IEF_LC_CURRENT_PROFILE;
		}

		protected override void ImportNew(ArrayList dataList0)        
		{
			int n0 = dataList0.Count;
			if(dataList0 == null || n0 < 3)
			{
				MessageBox.Show("The input data must have more than three lines, leading by a load case name in the first line.");
                return;
			}
			ArrayList dataList = new ArrayList();
			foreach(String [] dt in dataList0)
			{
				if(dt == null || dt.Length == 0) continue;
				// A '.lcd' name closes the previous block, so one file can hold several load
				// cases; lines before the first name form a block that is dropped if short or
				// otherwise rejected by ReadCurrentHistory.
				if(dt[0].EndsWith(".lcd"))
				{
					// A block needs the name line plus at least a header and one more line; the
					// return value is not checked, so a failed block does not stop later blocks.
					if(dataList.Count > 2) ReadCurrentHistory(dataList, Unit);
					dataList.Clear();
					dataList.Add(dt);

				}
				else
				{
					dataList.Add(dt); 
				}
			}
			if(dataList.Count > 2) ReadCurrentHistory(dataList, Unit);			
		}

		public static bool ReadCurrentHistory(ArrayList dataList, UnitSystem unit)
		{
			int n = dataList.Count;
			DfEditMacro lc = new DfEditMacro();
            String fullProjectLocation = GS.GetString(CapPropList.PROJECT_LOCATION);

			String [] strs2 = (String [])dataList[0];
			String lcName = strs2[0];
			if( ! lcName.EndsWith(".lcd"))
			{
				MessageBox.Show("The first line of input data must be a load case name.\r\n" + lcName +
					" is not a valid load case name. A load case name must end with '.lcd'.");
				return false;
			}
            String fullLocation = FileUtil.GetFullName(fullProjectLocation, lcName);
			lc.SetDefaults();
			// An existing folder is read first, so fields other than the current profile settings
			// keep their stored values when Write saves it.
			if (System.IO.Directory.Exists(fullLocation))
			{
				if( ! lc.Read(fullLocation))  
				{
					MessageBox.Show("Fail to read the data for Load Case " + lcName);
					return false;
				}
			}
			else
			{
				DialogResult dr = MessageUtil.Confirmation("Specified Load Case " + lcName + " does not exist." +
					"\r\nDo you want to create one and continue the import?\r\nClick 'No' to abort the import process.");
				if(DialogResult.No.Equals(dr)) return false;

				// A new load case keeps the SetDefaults values and gets its folder name and a
				// response input object for that folder.
				System.IO.Directory.CreateDirectory(fullLocation);
				lc.LoadCaseFoldername = fullLocation;
				lc.RespInput = new SpecialFiles.DfCapRespInputData(fullLocation);
			}

			CurrentHistory ch = new CurrentHistory();
			ch.Profiles = new ArrayList();
			int nElev = 0;
			int i = 1;
			// Each header line is followed by exactly nElev data lines; a header with 3 elevations
			// consumes the next three lines before the following header is read.
			while(i < n)
			{
				strs2 = (String [])dataList[i];
				i++;
				CurrentProfile cp = new CurrentProfile();
				double t = double.Parse(strs2[0]);
				nElev = int.Parse(strs2[1]);
				// A missing or empty third field means type 0, the angle format; any other type
				// aborts the whole block before anything is written.
				int type = 0;
				if(strs2.Length > 2 && strs2[2].Length > 0)
				{
					type = int.Parse(strs2[2]);
				}
				cp.Type = type;
				cp.StartingTime = t;
				if(type == 0)
				{
					for(int j = 0; j < nElev; j++)
					{
						strs2 = (String [])dataList[i];
						// Depth and velocity both pass through ToDbLength, while the angle stays
						// in degrees as read.
						double d = unit.ToDbLength(double.Parse(strs2[0]));
						double a = double.Parse(strs2[1]);
						double v =  unit.ToDbLength(double.Parse(strs2[2]));
						cp.Add(d, a, v);
						i++;
					}
				}
				else
				{
					MessageBox.Show("Fail to read the current profile data in a vector format. Please use an angle format of current data.");
					return false;
				}
				ch.Profiles.Add(cp);
			}
			
			lc.CurrentProfileFlag = '\u0001';
			// The elevation count stored on the load case is the one from the last profile read.
			lc.CurrentProfileElevationNo = nElev;
			lc.CurrentHistory = ch;

			lc.Write();
			return true;
		}

		/// <summary>
		/// Sets input file.
		/// </summary>
		/// <param name="dataFile">data file</param>
		void ICapImport.SetDataFile(String dataFile)
		{
			base.SetDataFile(dataFile);
		}

	}
}
