/*
 * Locates, loads and displays time history records stored as files in one folder, on top of the
 * column data held by the base record class. A record is named by SourcePath, RecordName and
 * ExtensionName. When no name is set, Read and ReadHeader fall back to the first file found and
 * keep that name afterwards. Once loaded, the columns can be interpolated at any time, resampled
 * at a fixed step, or drawn with PlotOut into images shown in a plot window, and every Plot entry
 * point reads the file again before drawing.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// The data object for reading and writing continuous datafile
	/// Date Mar 12, 2003
	/// 
	/// </summary>
	public class DfTimeRecord : DfRecord
	{
		public const string EXTENSION_THR = ".thr";
		public const string LIBRARY_THR = "capTHR";

		private string recordName;
		public string SourcePath;

		public string RecordName
		{
			get
			{
				return recordName;
			}
			set
			{
				recordName = value;
			}
		}
		public string ExtensionName = ".*";

		public DfTimeRecord()
		{
		}
		/// <summary>
		/// Splits a full path into folder, first name and extension. For a last portion such as
		/// quake.thr the extension becomes .thr, while a name with no dot, or whose only dot is its
		/// first character, keeps the default .* pattern.
		/// </summary>
		public DfTimeRecord(string fileFullName)
		{
			SourcePath = FileUtil.GetParentDirectory(fileFullName);
			string lastName = FileUtil.GetLastPortionName(fileFullName);
			RecordName = FileUtil.GetFirstName(lastName);
			int eIndex = -1;
			if ((eIndex = lastName.LastIndexOf(".")) > 0)
			{
				ExtensionName = lastName.Substring(eIndex);
			}
		}

		public DfTimeRecord(string extensionName, string sourcePath, string recordName)
		{
			this.ExtensionName = extensionName;
			SourcePath = sourcePath;
			this.RecordName = recordName;
		}
		/// <summary>
		/// The result can be null, so the callers here test for null before using it.
		/// </summary>
		public string[] GetRecordNames()
		{
			return FileUtil.GetFirstNames(SourcePath, ExtensionName);
		}

		public void PopulateCombo(ComboBox cmbRecordName)
		{
			cmbRecordName.Items.Clear();
			string[] names = GetRecordNames();
			if (names != null)
			{
				cmbRecordName.Items.AddRange(names);
			}
			cmbRecordName.MaxDropDownItems = 20;
		}

		public string GetFirstRecordName()
		{
			string[] names = GetRecordNames();

			if (names == null || names.Length == 0)
			{
				return null;
			}
			else
			{
				return names[0];
			}
		}
		public string GetRecordFileName(string recordName)
		{
			return FileUtil.GetFullName(SourcePath, recordName + ExtensionName);
		}
		public string GetRecordFileName()
		{
			return FileUtil.GetFullName(SourcePath, RecordName + ExtensionName);
		}

		public bool DoesAnyRecordExist()
		{
			string[] recordNames = GetRecordNames();
			return (recordNames == null || recordNames.Length == 0) ? false : true;
		}

		public bool DoesRecordExist(string recordName)
		{
			return File.Exists(GetRecordFileName(recordName));
		}

		/// <summary>
		/// When RecordName is unset it adopts the first record in the folder and keeps it, so a
		/// later Read loads the same file. It returns false without reading when no name can be
		/// found.
		/// </summary>
		public bool ReadHeader()
		{
			if (RecordName == null)
			{
				RecordName = GetFirstRecordName();
			}
			if (RecordName == null)
			{
				return false;
			}
			return ReadHeader(GetRecordFileName(RecordName));
		}

		public int GetNoOfRecordsOnly()
		{
			// A column count of zero is taken as the sign that no header has been read yet.
			if (NoOfColumns == 0)
			{// if no header is read, read the header first.
				ReadHeader();
			}

			return GetNoOfRecords();
		}
		public bool Read()
		{
			if (RecordName == null)
			{
				RecordName = GetFirstRecordName();
			}
			if (RecordName == null)
			{
				return false;
			}
			return Read(GetRecordFileName(RecordName));
		}

		public int GetNoOfRecords()
		{
			// With a variable time step the first column holds the times, so a file with 4 columns
			// carries 3 records; with a constant step every column is a record.
			if (StepSize == 0) // the time interval is not constant
			{ // in this case, the first column is the time data. so,
				// NoOfColumns-1 is the number of the time histroy record
				return NoOfColumns - 1;
			}
			else
			{// otherwise, NoOfColumns is the number, but possbily more than one
				// if there are more than one.
				return NoOfColumns;
			}
		}

		/// <summary>
		/// Linearly interpolates the zero-based record at xValue between the index from
		/// GetStartIndex and the step before it. The value at that index is returned unchanged when
		/// the index is 0, or when it is the last step and xValue is at or past its time. Example:
		/// times 1.0 and 2.0 at indexes 1 and 2 with values 10 and 20, xValue 1.5 and index 2 give
		/// (20 - 10) * (1.5 - 1.0) / 1.0 + 10 = 15. Despite their names, xPreStart, xStart and
		/// xEndPre hold y values.
		/// </summary>
		public double GetYDataD(double xValue, int record)
		{
			if ((record) >= GetNoOfRecords())
			{
				throw new System.Exception(RecordName + " Record " + (record + 1) + " exceeds the total number of records, " + GetNoOfRecords());
			}

			int nextIndex = GetStartIndex(xValue);

			double xPreStart = GetYData(nextIndex, record);

			if (nextIndex == 0) return xPreStart;
			double xValueNext = GetXData(nextIndex);

			if (nextIndex == NoOfSteps - 1 && xValue >= xValueNext) return xPreStart;

			int startIndex = nextIndex - 1;
			double xStart = xPreStart;

			double xEndPre = GetYData(startIndex, record);

			double xValuePre = GetXData(startIndex);
			double dn = xValueNext - xValuePre;
			// Two steps with the same time would divide by zero, so in that case the value at the
			// later step is returned.
			if (dn != 0)
			{
				xPreStart = (xStart - xEndPre) * (xValue - xValuePre) / dn + xEndPre;
			}

			return xPreStart;
		}

		/// <summary>
		/// Scans every step rather than taking the last time, and returns 0 when there are no
		/// steps.
		/// </summary>
		public double GetMaxXValue()
		{
			double maxX = 0;

			int NoOfSteps = this.NoOfSteps;

			if (NoOfSteps > 0)
			{
				maxX = GetXData(0);
			}

			for (int i = 1; i < NoOfSteps; i++)
			{
				double xValue = GetXData(i);
				if (maxX < xValue)
				{
					maxX = xValue;
				}
			}

			return maxX;
		}

		public void Plot(string recordName)
		{
			RecordName = recordName;
			Plot();
		}
		public void Plot(string recordName, int recordNo)
		{
			RecordName = recordName;
			Plot(recordNo);
		}
		public virtual void Plot()
		{
			if (Read())
			{
				Plot(1.0, "Amplitude", "no unit");
			}
		}

		private void Plot(int recordNo)
		{
			if (Read())
			{
				Plot(recordNo, 1.0, "Amplitude", "no unit");
			}
		}

		public void Plot(double yScalingFactor, string yLabel, string yUnit)
		{
			string projectTitle = FileUtil.GetFirstName(GetRecordFileName()) + " Time History Record";
			Plot(yScalingFactor, projectTitle, "Time History Record", "Time", "Sec", yLabel, yUnit);
		}
		/// <summary>
		/// recordNo is zero-based here and in the overloads it calls; window titles show it plus
		/// one.
		/// </summary>
		public void Plot(int recordNo, double yScalingFactor, string yLabel, string yUnit)
		{
			if ((recordNo) >= GetNoOfRecords())
			{
				MessageBox.Show("The given record number exceeds the total number of records, " + GetNoOfRecords());
				return;
			}

			string projectTitle = FileUtil.GetFirstName(GetRecordFileName()) + " Time History Record";
			Plot(recordNo, yScalingFactor, projectTitle, "Time History Record", "Time", "Sec", yLabel, yUnit);
		}

		public void Plot(double yScalingFactor, string projectTitle, string title, string xLabel, string xUnit, string yLabel, string yUnit)
		{
			Image[] plots = GetPlots(yScalingFactor, projectTitle, title, xLabel, xUnit, yLabel, yUnit);
			com.solvetix.CapView.Util.FrmShowCapViewPlots frmShowCapViewPlots = new com.solvetix.CapView.Util.FrmShowCapViewPlots(plots);
			string[] names = new string[plots.Length];
			for (int i = 0; i < plots.Length; i++) names[i] = "Record " + (i + 1);
			frmShowCapViewPlots.Titles = names;
			frmShowCapViewPlots.ShowFirst();
		}
		private void Plot(int recordNo, double yScalingFactor, string projectTitle, string title, string xLabel, string xUnit, string yLabel, string yUnit)
		{
			Image plot = GetPlot(recordNo, yScalingFactor, projectTitle, title, xLabel, xUnit, yLabel, yUnit);
			com.solvetix.CapView.Util.FrmShowCapViewPlots frmShowCapViewPlots = new com.solvetix.CapView.Util.FrmShowCapViewPlots(new Image[] { plot });
			string name = "Record " + (recordNo + 1);
			frmShowCapViewPlots.Titles = new String[] { name };
			frmShowCapViewPlots.ShowFirst();
		}
		public virtual Image[] GetPlots()
		{
			string projectTitle = FileUtil.GetFirstName(GetRecordFileName()) + " Time History Record";
			return GetPlots(1.0, projectTitle, "Time History Record", "Time", "Sec", "Amplitude", "no unit");
		}

		private Image GetPlot(int recordNo, double yScalingFactor, string projectTitle, string title, string xLabel, string xUnit, string yLabel, string yUnit)
		{
			double[] xData = new double[NoOfSteps];
			double[,] y = new double[NoOfSteps, 1];
			for (int i = 0; i < NoOfSteps; i++)
			{
				xData[i] = GetXData(i);
				y[i, 0] = GetYData(i, recordNo) * yScalingFactor;
			}

			Plot plot = new PlotOut(xData, y, null, title, xLabel, yLabel, xUnit, yUnit, projectTitle);
			plot.Draw();
			return plot.Image;
		}

		/// <summary>
		/// Refills the shared time and value arrays for each record before drawing, so each image
		/// shows one record scaled by yScalingFactor.
		/// </summary>
		private Image[] GetPlots(double yScalingFactor, string projectTitle, string title, string xLabel, string xUnit, string yLabel, string yUnit)
		{
			int noOfRecords = GetNoOfRecords();

			Image[] plots = new Image[noOfRecords];
			double[] xData = new double[NoOfSteps];
			double[,] y = new double[NoOfSteps, 1];
			for (int r = 0; r < noOfRecords; r++)
			{
				for (int i = 0; i < NoOfSteps; i++)
				{
					xData[i] = GetXData(i);
					y[i, 0] = GetYData(i, r) * yScalingFactor;
				}

				Plot plot = new PlotOut(xData, y, null, title, xLabel, yLabel, xUnit, yUnit, projectTitle);
				plot.Draw();
				plots[r] = plot.Image;
			}
			return plots;
		}
		public double[] GetYArray()
		{
			return GetYArray(0);
		}
		public double[] GetYArray(int recordNo)
		{
			double[] recordYs = new double[NoOfSteps];

			for (int i = 0; i < NoOfSteps; i++)
			{
				recordYs[i] = GetYData(i, recordNo);
			}
			return recordYs;
		}

		public System.Collections.ArrayList GetYArray(double timeStepSize)
		{
			return GetYArray(timeStepSize, 0);
		}
		/// <summary>
		/// Resamples a record at a fixed time step from the first time to the last, interpolating
		/// linearly between the bracketing steps and returning boxed doubles. It returns an empty
		/// list for fewer than two steps or a step that is not positive, and it expects times that
		/// do not decrease. Example: times 0, 0.1 and 0.3 with values 0, 1 and 3 and a step of 0.2
		/// give 0 at time 0. At 0.2 the inner loop moves to the pair 0.1 and 0.3 and yields (0.2 -
		/// 0.1) / 0.2 * (3 - 1) + 1 = 2. Time 0.4 is past 0.3, so the list is [0, 2].
		/// </summary>
		public System.Collections.ArrayList GetYArray(double timeStepSize, int recordNo)
		{
			System.Collections.ArrayList yList = new System.Collections.ArrayList();

			if (NoOfSteps <= 1) return yList;
			if (timeStepSize <= 0.0) return yList;

			double pTime = GetXData(0);
			double maxTime = GetXData(NoOfSteps - 1);
			double startTime = pTime;
			double nTime = GetXData(1);
			int pIndex = 1;
			while (startTime <= maxTime)
			{
				while (startTime > nTime)
				{
					pTime = nTime;
					pIndex++;
					nTime = GetXData(pIndex);
				}
				// When the sample time is not past the earlier step's time, that step's value is
				// taken as is.
				if (startTime <= pTime)
				{
					yList.Add(GetYData(pIndex - 1, recordNo));
				}
				else
				{
					double pAcc = GetYData(pIndex - 1, recordNo);
					double acc = (startTime - pTime) / (nTime - pTime) * (GetYData(pIndex, recordNo) - pAcc) + pAcc;
					yList.Add(acc);
				}
				startTime += timeStepSize;
			}
			return yList;
		}
		/// <summary>
		/// Starts from the whole time span and keeps the smallest positive gap between neighbours,
		/// skipping repeated times. Times 0, 0.5, 0.5 and 1.0 give gaps 0.5, 0 and 0.5, so the
		/// result is 0.5.
		/// </summary>
		public double GetSmallestStepSize()
		{
			double stepSize = GetXData(NoOfSteps - 1) - GetXData(0);
			for (int i = 0; i < NoOfSteps - 1; i++)
			{
				double aSize = GetXData(i + 1) - GetXData(i);
				if (aSize > 0 && aSize < stepSize)
				{
					stepSize = aSize;
				}
			}

			return stepSize;
		}

		/// <summary>
		/// Compares neighbours only, so equal times that are not adjacent are not reported.
		/// </summary>
		public bool IsXDataRepeated()
		{
			for (int i = 0; i < NoOfSteps - 1; i++)
			{
				if (GetXData(i) == GetXData(i + 1))
				{
					return true;
				}
			}
			return false;
		}
	}



}
