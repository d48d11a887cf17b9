/*
 * Holds fatigue S-N curves read from and written to Fatigue.sn. ReadAndClose skips one data row,
 * takes the curve count from the next one, and then expects, for each curve, a description line, a
 * control row (region count, Send, Nthick, Thicref) and one row of Sa, Ca and slope per region. It
 * validates each curve, precomputes natural logarithms, and replaces Curves only when the whole
 * file parses. WriteInput writes that layout back, WriteComments writes a commented copy, and two
 * helpers summarise across all curves.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.CodeCheck
{
	public class FatigueSnFile: FatigueFile
	{
		public static string InputFileNameStatic = "Fatigue.sn";

		public int VersionNumber = 1;
		public ArrayList Curves = new ArrayList();

		public FatigueSnFile()
		{
			FileLocation = 1;
		}

		/// <summary>
		/// Base state comes from the base copy constructor; the curves are deep copied by
		/// SetHereOnly.
		/// </summary>
		public FatigueSnFile(FatigueSnFile snFile):base(snFile)
		{
			SetHereOnly(snFile);		
		}

		public FatigueSnFile(string folderName): base(folderName)
		{
			InputFileName = FileUtil.GetFullName(folderName, InputFileNameStatic);
		}

		public override string FileName()
		{
			return InputFileNameStatic;
		}

		public void Set(FatigueSnFile snFile)
		{
			base.Set(snFile);
			SetHereOnly(snFile);
		}
		/// <summary>
		/// Copies only the curve list, each curve through the FatigueSnCurve copy constructor, and
		/// leaves base fields unchanged.
		/// </summary>
		public void SetHereOnly(FatigueSnFile snFile)
		{
			int size = snFile.Curves.Count;

			Curves.Clear();
			for (int itemI = 0; itemI < size; itemI++)
			{
				Curves.Add(new FatigueSnCurve((FatigueSnCurve)snFile.Curves[itemI]));
			}
		}

		/// <summary>
		/// Curves must match in count and in order.
		/// </summary>
		public bool EqualD(FatigueSnFile snFile)
		{
			if (!base.EqualD(snFile))
			{
				return false;
			}

			int size = snFile.Curves.Count;
			if (Curves.Count != size)
			{
				return false;
			}
			for (int itemI = 0; itemI < size; itemI++)
			{
				if (!((FatigueSnCurve)Curves[itemI]).EqualD((FatigueSnCurve)snFile.Curves[itemI]))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Read the file Fatigue.sn under the folder
		/// </summary>
		/// <param name="warning"></param>
		/// <returns></returns>
		public bool ReadAndClose(bool warning)
		{
			SetInputfile();
			ReadAsciiFile readFile = new ReadAsciiFlexibleFormat(InputFileName);
			if(!readFile.OpenFile())
			{
				if (warning)
				{
					MessageBox.Show(InputFileName + " doesn't exist. No SN data are available. ", "File Error");
				}
				return false;
			}

			bool readOK = false;
			try
			{
				string[] words= readFile.GetNextLineDataInArray();
				words = readFile.GetNextLineDataInArray();
				int curveNumber = int.Parse(words[0]);
				if (curveNumber < 1)
				{					
					throw new Exception("ERROR: The number of SN curves shall be greater 0.");
				}

				// Curves are staged here, so a failure part way through leaves the existing Curves
				// unchanged.
				ArrayList readCurves = new ArrayList();
				for (int curveI = 0; curveI < curveNumber; curveI++)
				{
					FatigueSnCurve snCurve = new FatigueSnCurve();
					if (!readFile.GetNextLine())
					{
						throw new Exception("***Error in processing Fatigue.sn: reference thickness invalid ");
					}
					// The description is taken as the whole raw line, trimmed, not split into
					// tokens.
					snCurve.Description = readFile.CurrentLine.Trim();
					words= readFile.GetNextLineDataInArray();
					int regionCount = int.Parse(words[0]);
					if (regionCount < 1)
					{					
						throw new Exception("ERROR: nregns must be greater than 0.");
					}
					snCurve.Send = double.Parse(words[1]);
					snCurve.Nthick = int.Parse(words[2]);
					snCurve.Thicref = double.Parse(words[3]);
					// A reference thickness is required only when Nthick is positive.
					if (snCurve.Nthick > 0 && snCurve.Thicref <= 0)
					{
						throw new Exception("***Error in processing Fatigue.sn: reference thickness invalid ");
					}
					snCurve.SendLog = Math.Log(snCurve.Send);

					// Arrays are only reallocated when the region count differs from the curve's
					// current array length.
					if (regionCount != snCurve.Sa.Length)
					{
						snCurve.NewArrays(regionCount);
					}
				
					for (int i = 0; i < regionCount; i++)
					{
						words= readFile.GetNextLineDataInArray();
						snCurve.Sa[i] = double.Parse(words[0]);
						snCurve.Ca[i] = double.Parse(words[1]);
						// The logarithms assume positive Sa and Ca; Math.Log gives NaN for
						// negatives and negative infinity for zero.
						snCurve.SaLog[i] = Math.Log(snCurve.Sa[i]);
						snCurve.CaLog[i] = Math.Log(snCurve.Ca[i]);
						snCurve.Slopea[i] = double.Parse(words[2]);
					} 
					// The endurance stress must be below the first region's stress, for example
					// Send 10 with Sa[0] 20 passes and Send 20 fails.
					if (regionCount > 0 && snCurve.Send >= snCurve.Sa[0])
					{					
						throw new Exception("ERROR: S-N curve ill-defined");
					}

					for (int i = 0; i < regionCount; i++) 
					{
						// Slopes must be zero or negative; any positive slope rejects the file.
						if (snCurve.Slopea[i] > 0) 
						{
							throw new Exception("ERROR: S-N slope ill-defined");
						}
					}
							
					readCurves.Add(snCurve);
				}
				Curves.Clear();
				Curves.AddRange(readCurves);
				readOK = true;
			}
			catch (Exception errorSolveTix)
			{
				MessageBox.Show("Error is encountered in reading the data file " + InputFileName + "; " + errorSolveTix.Message, "File Error");
				readOK = false; 
			}
			finally 
			{
				readFile.CloseFile();
			}
			return readOK;
		}

		public void WriteInput()
		{	
			SetInputfile();
			WriteToTextFile writeSn = new WriteToTextFile(InputFileName);
			if (writeSn.OpenFileToWriteAlways() == null)
			{
				return;
			}
			writeSn.WriteLine("//Rainflow data (in units of kip and ft)");
			writeSn.WriteLine(VersionNumber + " = version number");
			writeSn.WriteLine(Curves.Count + " = Number of SN Curves");

			for (int ii = 0; ii < Curves.Count; ii++)
			{
				FatigueSnCurve curve = (FatigueSnCurve)Curves[ii];
				writeSn.WriteLine(curve.Description);
				writeSn.WriteLine("// SN Curve " + (ii+1) + " Control: Nregns, Send, Nthick, thicref");
				// The region count is taken from the Sa array length, the same length ReadAndClose
				// compares against.
				int regionCount = curve.Sa.Length;
				writeSn.WriteLine(regionCount + " " + curve.Send + " " + curve.Nthick + " " + curve.Thicref);
				writeSn.WriteLine("// Sa Ca Slope");
				for (int i = 0; i < regionCount; i++) 
				{
					writeSn.WriteLine(curve.Sa[i] + " " + curve.Ca[i] + " " + curve.Slopea[i]);
				}
			}
			writeSn.CloseFileToWrite();
		}
		
		public void WriteComments(WriteToTextFile writeSn)
		{
			writeSn.WriteLine("// " + Curves.Count + " = Number of SN Curves");

			for (int ii = 0; ii < Curves.Count; ii++)
			{
				FatigueSnCurve curve = (FatigueSnCurve)Curves[ii];
				writeSn.WriteLine("// " + curve.Description);
				writeSn.WriteLine("// SN Curve " + (ii+1) + " Control: Nregns, Send, Nthick, thicref");
				int regionCount = curve.Sa.Length;
				writeSn.WriteLine("// " + regionCount + " " + curve.Send + " " + curve.Nthick + " " + curve.Thicref);
				writeSn.WriteLine("// Sa Ca Slope");
				for (int i = 0; i < regionCount; i++) 
				{
					writeSn.WriteLine("// " + curve.Sa[i] + " " + curve.Ca[i] + " " + curve.Slopea[i]);
				}
			}
		}

		/// <summary>
		/// Returns the ascending union of X values from every curve's basic points, each value
		/// once; X values are matched by exact equality. Example: curves with X {1e4, 1e6} and
		/// {1e6, 1e7} give {1e4, 1e6, 1e7}.
		/// </summary>
		public IList GetCommonPointsOfCylces() 
		{
			SortedList commonPoint = new SortedList();

			foreach (object curve in Curves) 
			{
				foreach (Double2D seg in ((FatigueSnCurve)curve).GetBasicCurvePoints()) 
				{
					if (!commonPoint.Contains(seg.X)) 
					{
						commonPoint.Add(seg.X, null);
					}
				}
			}
			return commonPoint.GetKeyList();
		}

		/// <summary>
		/// Largest region count among the curves, or 0 when there are none.
		/// </summary>
		public int GetMaxCurveLength() 
		{
			int maxLength = 0;
			for (int itemI = 0; itemI < Curves.Count ; itemI++)
			{
				if (maxLength < ((FatigueSnCurve)Curves[itemI]).Sa.Length) 
				{
					maxLength = ((FatigueSnCurve)Curves[itemI]).Sa.Length;
				}
			}
			return maxLength;
		}
	}
}
