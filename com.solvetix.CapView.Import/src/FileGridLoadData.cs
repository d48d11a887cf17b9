using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.solvetix.UtilG;

namespace com.solvetix.SpecialFiles
{
	/// <summary>
	/// Grid load data of a load case (GridLoad.dat): a grid of nxs horizontal by nzs vertical
	/// points and, for each of nos time steps dt apart, the surface elevation at each horizontal
	/// point and five hydrodynamic values at each grid point (x-major).
	/// Binary layout: vn, nxs, nzs, nos (Int32), dt, the horizontal then the vertical coordinates,
	/// then per step the nxs surface elevations and the nxs*nzs*5 values (Double).
	/// </summary>
	public class FileGridLoadData
	{
		public const int NoOfValues = 5;

		public string FileName;
		public int vn;
		public int nxs;
		public int nzs;
		public int nos;
		public double dt;
		public ArrayList HglCoordinates = new ArrayList();
		public ArrayList VglCoordinates = new ArrayList();
		/// <summary>
		/// One double[nxs] per step.
		/// </summary>
		public ArrayList SurfaceElevs = new ArrayList();
		/// <summary>
		/// One ArrayList per step of nxs*nzs double[NoOfValues].
		/// </summary>
		public ArrayList Hydrodynamics = new ArrayList();

		public FileGridLoadData(string fileName)
		{
			FileName = fileName;
		}

		/// <summary>
		/// The fields of the next line that is not a comment; a blank line gives none, the end
		/// of the file null.
		/// </summary>
		public string[] GetNextInputLine(ReadAsciiFlexibleFormat file)
		{
			while (file.ReadLine())
			{
				if (!ReadAsciiFile.IsComment(file.CurrentLine))
					return ReadAsciiFile.Split(file.CurrentLine);
			}
			return null;
		}

		/// <summary>
		/// Null when the data are complete and the coordinates ascend; otherwise the problems
		/// found, one a line.
		/// </summary>
		public string CheckGridLoadData(UnitSystem unit)
		{
			string msg = "";
			if (nxs < 1 || nxs != HglCoordinates.Count)
				msg += "The number of horizontal grid points, " + nxs + ", does not match the " + HglCoordinates.Count + " coordinates given.\r\n";
			if (nzs < 1 || nzs != VglCoordinates.Count)
				msg += "The number of vertical grid points, " + nzs + ", does not match the " + VglCoordinates.Count + " elevations given.\r\n";
			if (dt <= 0)
				msg += "The time interval must be positive.\r\n";
			if (nos < 1 || SurfaceElevs.Count != nos || Hydrodynamics.Count != nos)
				msg += "The number of time steps, " + nos + ", does not match the data of " + Hydrodynamics.Count + " steps.\r\n";
			msg += CheckAscending(HglCoordinates, "Horizontal coordinate", unit);
			msg += CheckAscending(VglCoordinates, "Elevation", unit);
			for (int i = 0; i < Hydrodynamics.Count; i++)
			{
				if (((ArrayList)Hydrodynamics[i]).Count != nxs * nzs)
					msg += "Step " + (i + 1) + " has " + ((ArrayList)Hydrodynamics[i]).Count + " grid points instead of " + (nxs * nzs) + ".\r\n";
			}
			return msg.Length == 0 ? null : msg;
		}

		private static string CheckAscending(ArrayList values, string label, UnitSystem unit)
		{
			for (int i = 1; i < values.Count; i++)
			{
				if ((double)values[i] <= (double)values[i - 1])
					return label + " " + unit.FromDbLengthToDisplayString((double)values[i]) + " " + unit.GetLengthUnit()
						+ " is not larger than the one before it.\r\n";
			}
			return "";
		}

		/// <summary>
		/// Writes the data as text in the unit system (lengths, velocities and accelerations in its
		/// length unit, pressures in its stress unit), as ImportDataFromReportFile reads them back:
		/// the counts line, the horizontal coordinates, the elevations, then per step the surface
		/// elevations and one line per grid point (x-major).
		/// </summary>
		public void WriteDataToReportFile(WriteToTextFile file, string loadCaseName, UnitSystem unit)
		{
			if (file.OpenFileToWrite(false) == null)
				return;
			file.WriteLine("//CAP Grid Load Data Report of Load Case " + loadCaseName + " (" + unit.GetCurrentUnits() + ")");
			file.WriteLine("//vn\tnxs\tnzs\tnos\tdt");
			file.WriteLineWithTab(vn, nxs, nzs, nos, dt);
			file.WriteLine("//Horizontal_Coordinates");
			file.WriteLine(ToLine(HglCoordinates.ToArray(), unit.FromDbLength(1.0)));
			file.WriteLine("//Elevations");
			file.WriteLine(ToLine(VglCoordinates.ToArray(), unit.FromDbLength(1.0)));
			for (int k = 0; k < nos; k++)
			{
				file.WriteLine("//Step " + (k + 1) + ", Time = " + (dt * (k + 1)) + ", Surface_Elevations");
				file.WriteLine(ToLine(((double[])SurfaceElevs[k]).Cast<object>().ToArray(), unit.FromDbLength(1.0)));
				file.WriteLine("//X\tZ\tVx\tVz\tAx\tAz\tPressure");
				ArrayList list = (ArrayList)Hydrodynamics[k];
				for (int g = 0; g < list.Count; g++)
				{
					double[] v = (double[])list[g];
					file.WriteLineWithTab(unit.FromDbLength((double)HglCoordinates[g / nzs]), unit.FromDbLength((double)VglCoordinates[g % nzs]),
						unit.FromDbLength(v[0]), unit.FromDbLength(v[1]), unit.FromDbLength(v[2]), unit.FromDbLength(v[3]), unit.FromDbStress(v[4]));
				}
			}
			file.CloseFileToWrite();
		}

		private static string ToLine(object[] values, double factor)
		{
			return string.Join("\t", values.Select(v => ((double)v * factor).ToString()));
		}

		/// <summary>
		/// Reads a file written by WriteDataToReportFile, in the units its first line names; false
		/// with a message when it is short or not of numbers.
		/// </summary>
		public bool ImportDataFromReportFile(string fileName)
		{
			string[] lines = File.ReadAllLines(fileName);
			UnitSystem unit = new UnitSystem(UnitSystem.DbUnitSystem);
			if (lines.Length > 0)
				unit.CheckUnits(lines[0]);
			Queue<string[]> rows = new Queue<string[]>(lines.Where(l => !ReadAsciiFile.IsComment(l) && l.Trim().Length > 0)
				.Select(l => ReadAsciiFile.Split(l)));
			try
			{
				string[] counts = rows.Dequeue();
				vn = int.Parse(counts[0]);
				nxs = int.Parse(counts[1]);
				nzs = int.Parse(counts[2]);
				nos = int.Parse(counts[3]);
				dt = double.Parse(counts[4]);
				HglCoordinates = new ArrayList(rows.Dequeue().Select(t => unit.ToDbLength(t)).ToArray());
				VglCoordinates = new ArrayList(rows.Dequeue().Select(t => unit.ToDbLength(t)).ToArray());
				SurfaceElevs.Clear();
				Hydrodynamics.Clear();
				for (int k = 0; k < nos; k++)
				{
					SurfaceElevs.Add(rows.Dequeue().Select(t => unit.ToDbLength(t)).ToArray());
					ArrayList list = new ArrayList();
					for (int g = 0; g < nxs * nzs; g++)
					{
						string[] row = rows.Dequeue();
						list.Add(new double[] { unit.ToDbLength(row[2]), unit.ToDbLength(row[3]), unit.ToDbLength(row[4]),
							unit.ToDbLength(row[5]), unit.ToDbStress(row[6]) });
					}
					Hydrodynamics.Add(list);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Cannot read the grid load data of " + fileName + ": " + e.Message, "File Error");
				return false;
			}
			return true;
		}

		public void WriteDataToBinaryFile(string fileName)
		{
			using (BinaryWriter w = new BinaryWriter(File.Create(fileName)))
			{
				w.Write(vn);
				w.Write(nxs);
				w.Write(nzs);
				w.Write(nos);
				w.Write(dt);
				foreach (double x in HglCoordinates)
					w.Write(x);
				foreach (double z in VglCoordinates)
					w.Write(z);
				for (int k = 0; k < nos; k++)
				{
					foreach (double e in (double[])SurfaceElevs[k])
						w.Write(e);
					foreach (double[] values in (ArrayList)Hydrodynamics[k])
					{
						for (int i = 0; i < NoOfValues; i++)
							w.Write(values[i]);
					}
				}
			}
		}

		/// <summary>
		/// Reads FileName; false when it is missing or shorter than its counts say.
		/// </summary>
		public bool ReadDataFromBinaryFile()
		{
			if (FileName == null || !File.Exists(FileName))
				return false;
			try
			{
				using (BinaryReader r = new BinaryReader(File.OpenRead(FileName)))
				{
					vn = r.ReadInt32();
					nxs = r.ReadInt32();
					nzs = r.ReadInt32();
					nos = r.ReadInt32();
					dt = r.ReadDouble();
					HglCoordinates.Clear();
					for (int i = 0; i < nxs; i++)
						HglCoordinates.Add(r.ReadDouble());
					VglCoordinates.Clear();
					for (int i = 0; i < nzs; i++)
						VglCoordinates.Add(r.ReadDouble());
					SurfaceElevs.Clear();
					Hydrodynamics.Clear();
					for (int k = 0; k < nos; k++)
					{
						double[] elevs = new double[nxs];
						for (int i = 0; i < nxs; i++)
							elevs[i] = r.ReadDouble();
						SurfaceElevs.Add(elevs);
						ArrayList list = new ArrayList();
						for (int g = 0; g < nxs * nzs; g++)
						{
							double[] values = new double[NoOfValues];
							for (int i = 0; i < NoOfValues; i++)
								values[i] = r.ReadDouble();
							list.Add(values);
						}
						Hydrodynamics.Add(list);
					}
				}
			}
			catch (EndOfStreamException)
			{
				return false;
			}
			return true;
		}
	}
}
