/*
 * Reads the lumped-mass table from SSModel.out in a load-case folder into a SortedList keyed by
 * node number, each value a Double6D from the six other columns. Get finds the first line starting
 * with the marker, skips 11 lines, and reads rows until one does not split into exactly seven
 * tokens. A missing file shows a message and returns null. A parse error or duplicate node shows a
 * message and returns the rows read so far.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Results
{
	/// <summary>
	/// Summary description for SeaStarNodalMasses.
	/// </summary>
	public class SeaStarNodalMasses
	{
		private const string TOMATCH = " LUMPED MASS SUMMARY";
		public string InputFileName = "SSModel.out";
		private string LoadCasePath;
		public SeaStarNodalMasses(string lcPath)
		{
			LoadCasePath = lcPath;

		}
		public SortedList Get()
		{
			string file = LoadCasePath + "\\" + InputFileName;
			if(!File.Exists(file))
			{
				MessageBox.Show(file + " doesn't exist.");
				return null;
			}
			SortedList retVal = new SortedList();
			StreamReader inFile = new StreamReader(file);
			try
			{
				string fline;


				bool beginReading = false;
				while((fline = inFile.ReadLine()) != null)
				{
					// Set once the table is read, so the outer scan ends after one more line and
					// never reads a second table.
					if(beginReading == true)
					{
						break;
					}
					if(fline.StartsWith(TOMATCH))
					{
						beginReading = true;
						for(int i=0; i<11; i++)
						{
							fline = inFile.ReadLine();
							//			  LUMPED MASS SUMMARY -- 11 lines skipped
						}
						while((fline = inFile.ReadLine()) != null)
						{
							//414	0.21375E+001	0.33980E+001	0.00000E+000	0.33980E+001	0.73106E+001 
							string[] splitStr = StringUtil.SplitBlank(fline);
							if((splitStr == null ? 0 : splitStr.Length) != 7) break;
							retVal.Add(int.Parse(splitStr[0]),  new Double6D(splitStr[1], splitStr[2], splitStr[3], splitStr[4], splitStr[5], splitStr[6]));
						}
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("File Processing Error: " + file+"\r\n"+ex.Message);
			}
			finally
			{
				inFile.Close();
			}
			return retVal;
		}
	}
}
