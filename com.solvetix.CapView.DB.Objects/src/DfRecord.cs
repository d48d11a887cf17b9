using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// A time history record file (.thr, .gmr). Header lines read "value = label": the number
	/// of steps, the step size and the scaling factor. Then come the data, either one value a line
	/// for each record (a constant step; records separated by "//" lines), or lines of a time
	/// followed by the values of one or more records (a varying step, StepSize 0). With a varying
	/// step the time is counted as a column, so NoOfColumns is one more than the records.
	/// </summary>
	public class DfRecord
	{
		public int NoOfColumns;
		public int NoOfSteps;
		public double StepSize;
		public double ScaleFactor = 1.0;

		private double[] times = new double[0];
		private readonly List<double[]> records = new List<double[]>();

		private static bool TryParse(string s, out double d)
		{
			return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)
				|| double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out d);
		}

		/// <summary>
		/// Reads the file to know its columns and steps.
		/// </summary>
		public bool ReadHeader(string fileName)
		{
			return Read(fileName);
		}

		public bool Read(string fileName)
		{
			if (!File.Exists(fileName)) return false;
			NoOfColumns = NoOfSteps = 0;
			StepSize = 0;
			ScaleFactor = 1.0;
			records.Clear();
			int stepsGiven = 0;
			List<List<double[]>> sections = new List<List<double[]>>();
			List<double[]> section = new List<double[]>();
			foreach (string line0 in File.ReadAllLines(fileName))
			{
				string line = line0.Trim();
				if (line.Length == 0) continue;
				if (line.StartsWith("//"))
				{
					if (section.Count > 0) sections.Add(section);
					section = new List<double[]>();
					continue;
				}
				int eq = line.IndexOf('=');
				double v;
				if (eq > 0 && TryParse(line.Substring(0, eq).Trim(), out v))
				{
					string label = line.Substring(eq + 1).ToLowerInvariant();
					if (label.Contains("number of steps")) stepsGiven = (int)v;
					else if (label.Contains("step size")) StepSize = v;
					else if (label.Contains("scal")) ScaleFactor = v;
					continue;
				}
				string[] items = line.Split(new char[] { ' ', '\t', ',' }, System.StringSplitOptions.RemoveEmptyEntries);
				double[] row = new double[items.Length];
				bool ok = items.Length > 0;
				for (int i = 0; i < items.Length && ok; i++) ok = TryParse(items[i], out row[i]);
				if (ok) section.Add(row);
			}
			if (section.Count > 0) sections.Add(section);
			if (sections.Count == 0) return false;

			if (StepSize > 0 && sections[0][0].Length == 1)
			{
				// One value a line: each section is a record.
				foreach (List<double[]> s in sections)
				{
					double[] r = new double[s.Count];
					for (int i = 0; i < r.Length; i++) r[i] = s[i][0];
					records.Add(r);
					NoOfSteps = NoOfSteps == 0 ? r.Length : System.Math.Min(NoOfSteps, r.Length);
				}
				NoOfColumns = records.Count;
			}
			else
			{
				// A time, then values: the times of the first section, the values of all.
				StepSize = 0;
				List<double[]> first = sections[0];
				NoOfSteps = first.Count;
				times = new double[NoOfSteps];
				for (int i = 0; i < NoOfSteps; i++) times[i] = first[i][0];
				foreach (List<double[]> s in sections)
				{
					int n = s[0].Length - 1;
					for (int c = 0; c < n; c++)
					{
						double[] r = new double[NoOfSteps];
						for (int i = 0; i < NoOfSteps && i < s.Count; i++) r[i] = c + 1 < s[i].Length ? s[i][c + 1] : 0;
						records.Add(r);
					}
				}
				NoOfColumns = records.Count + 1;
			}
			if (stepsGiven > 0 && stepsGiven < NoOfSteps) NoOfSteps = stepsGiven;
			return NoOfSteps > 0;
		}

		public double GetXData(int index)
		{
			return StepSize > 0 ? index * StepSize : times[index];
		}
		/// <summary>
		/// The value of the record at the step, times the scaling factor.
		/// </summary>
		public double GetYData(int index, int record)
		{
			return records[record][index] * ScaleFactor;
		}
		/// <summary>
		/// The first step at or after x, the last step when none.
		/// </summary>
		public int GetStartIndex(double x)
		{
			for (int i = 0; i < NoOfSteps; i++)
			{
				if (GetXData(i) >= x) return i;
			}
			return NoOfSteps - 1;
		}
	}
}
