/*
 * Finds the first line of SSModel.out starting with the total-mass marker, skips one line, and
 * parses the next line as three values into a Double3D. If that line does not split into exactly
 * three tokens, scanning resumes for another marker. A missing file shows a message and returns
 * null. Null also results when no marker matches or after an error, which is shown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Results
{
	/// <summary>
	/// Summary description for TotalMass.
	/// </summary>
	public class TotalMass
	{
		private const string TOMATCH = "           TOTAL MASS IN DIRECTIONS:";
		public string InputFileName = "SSModel.out";
		private string LoadCasePath;
		public TotalMass(string lcPath)
		{
			LoadCasePath = lcPath;

		}
		public Double3D Get()
		{
			string file = LoadCasePath + "\\" + InputFileName;
			if(!File.Exists(file))
			{
				MessageBox.Show(file + " doesn't exist.");
				return null;
			}
			Double3D retVal = null;
			StreamReader inFile = new StreamReader(file);
			try
			{
				string fline;


				while((fline = inFile.ReadLine()) != null)
				{
					if(fline.StartsWith(TOMATCH))
					{
						fline = inFile.ReadLine();
						fline = inFile.ReadLine();
						string[] splitStr = StringUtil.SplitBlank(fline);
						if(splitStr != null && splitStr.Length == 3)
						{
							retVal = new Double3D(splitStr[0], splitStr[1], splitStr[2]);
							break;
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
