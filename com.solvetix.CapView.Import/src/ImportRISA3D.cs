using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Imports the nodes and members of a RISA-3D model file (.r3d) into the open project. The
	/// file is read as sections, each opened by a "[NAME] &lt;count&gt;" line (a leading dot in the
	/// name is ignored) and closed by "[END_NAME]", holding one record a line: quoted texts or
	/// blank separated values, ending with ';'. Read are NODES (label, X, Y, Z) and
	/// MEMBERS_MAIN_DATA (label, I node, J node, K node, rotation in degrees, section). Lengths
	/// are taken as feet and RISA's vertical Y becomes CAP's Z (X, Y, Z to X, -Z, Y). A section
	/// is taken from the AISC libraries by its name, or else is a small 1 inch pipe that must be
	/// updated before analysis. Members are named R-label; the options split members after the
	/// import, and the import ends, as for AutoCAD DXF data.
	/// </summary>
	public class ImportRISA3D : ImportAutoCadDxf
	{
		private SortedList Sections = new SortedList();

		public ImportRISA3D(string risaFile) : base(risaFile)
		{
			outFileName = "RISA3D_Data_Processing_Messages.txt";
			status.Text = "Import data from RISA-3D Data File ";
			try
			{
				ReadSections(risaFile);
			}
			catch (Exception ex)
			{
				status.NextMessage("Fail to read RISA-3D data file " + risaFile + ".\r\nException Message: " + ex.Message);
			}
		}

		/// <summary>
		/// True when the file has nodes and members.
		/// </summary>
		public new bool CheckDataToProceed()
		{
			return GetRecords("NODES").Count > 0 && GetRecords("MEMBERS_MAIN_DATA").Count > 0;
		}

		public new bool Process()
		{
			if (!CheckDataToProceed() || !OpenOutputFile(outFileName))
			{
				status.Exit();
				return false;
			}
			WriteInfo("Option: Split members through their mid nodes = " + Options.SplitMemberByMidNodes + " (0 no, 1 yes, 2 with extra nodes).");
			WriteInfo("Option: Split crossing members into X braces = " + Options.XBrace + " (0 no, 1 yes, 2 with extra nodes).");
			bool retVal = true;
			try
			{
				SetBasicWaterData();
				status.NextMessage("Processing Node Data...");
				ProcessNodes();
				status.NextMessage("Processing Member Data...");
				ProcessMembers();
				// The water surface is set 20 ft above the highest node, so all members stay dry.
				WaterData0.WaterSurfaceZElevMean = DbScreen.Node.GetMaximumZCoordinate() + 20;
				CreateEigenLoadCase();
				status.NextMessage("--- Completion of Processing Input Data ---");
				outFile.WriteLine("END");
			}
			catch (Exception ex)
			{
				WriteError("Fail to process the data. " + ex.Message + ex.StackTrace);
				retVal = false;
			}
			return FinishImport(retVal);
		}

		private void ReadSections(string fileName)
		{
			ArrayList records = null;
			foreach (string line0 in File.ReadAllLines(fileName))
			{
				string line = line0.Trim();
				if (line.StartsWith("["))
				{
					int end = line.IndexOf(']');
					string name = end > 1 ? line.Substring(1, end - 1).TrimStart('.') : "";
					records = null;
					if (name.Length == 0 || name.StartsWith("END_"))
						continue;
					records = (ArrayList)Sections[name];
					if (records == null)
						Sections.Add(name, records = new ArrayList());
					continue;
				}
				if (records == null || line.Length == 0)
					continue;
				MatchCollection matches = Regex.Matches(line.TrimEnd(';'), "\"([^\"]*)\"|(\\S+)");
				string[] tokens = new string[matches.Count];
				for (int i = 0; i < tokens.Length; i++)
					tokens[i] = matches[i].Groups[1].Success ? matches[i].Groups[1].Value : matches[i].Groups[2].Value;
				if (tokens.Length > 0)
					records.Add(tokens);
			}
		}

		private ArrayList GetRecords(string section)
		{
			ArrayList records = (ArrayList)Sections[section];
			return records == null ? new ArrayList() : records;
		}

		private void ProcessNodes()
		{
			foreach (string[] rec in GetRecords("NODES"))
			{
				if (rec.Length < 4)
				{
					WriteWarning("Node data skipped: " + string.Join(" ", rec));
					continue;
				}
				DrNode nd = new DrNode();
				nd.Name = rec[0];
				nd.PointT = new Double3D(double.Parse(rec[1]), -double.Parse(rec[3]), double.Parse(rec[2]));
				dbNode.Add(nd);
			}
		}

		private void ProcessMembers()
		{
			ArrayList undefinedSections = new ArrayList();
			foreach (string[] rec in GetRecords("MEMBERS_MAIN_DATA"))
			{
				if (rec.Length < 3 || !dbNode.Contains(rec[1]) || !dbNode.Contains(rec[2]))
				{
					WriteWarning("Member data with undefined nodes skipped: " + string.Join(" ", rec));
					continue;
				}
				DrGenericMember member = new DrGenericMember();
				member.Name = "R-" + rec[0];
				member.NodeI = rec[1];
				member.NodeJ = rec[2];
				member.MaterialName = "A36";
				member.BuoyancyType = 0;
				member.SecType = DrGenericMember.SEC_TYPE_AISC_SPECIAL_INDEX;
				member.SecName = rec.Length > 5 && rec[5].Length > 0 ? rec[5] : "D1xt0.1";
				if (rec.Length > 4)
					member.AngleInDegMSR = double.Parse(rec[4]);
				if (DbScreen.AiscProject.GetIfNotCopy(member.SecName) == 0)
				{
					DrSecAISC sec = new DrSecAISC(new SecTubeAisc(member.SecName, new SecTube(1.0 / 12, 0.1 / 12)));
					sec.Name = member.SecName;
					DbScreen.AiscProject.Add(sec);
					undefinedSections.Add(member.SecName);
				}
				AddGroupWhenNeeded(member.Name, 2);
				dbGenMember.Add(member);
			}
			if (undefinedSections.Count > 0)
				WriteError("These sections are not in the AISC libraries and are set to a small pipe with 1 inch diameter and 0.1 inch thickness. "
					+ "You must update them before analysis: " + StringUtil.ToStringNoReturn(undefinedSections, ", "));
		}

		/// <summary>
		/// An eigen analysis load case on the material weight.
		/// </summary>
		private void CreateEigenLoadCase()
		{
			DfMacroStat macStat = MacroStatGeneral(0, 1);
			macStat.MacTitle = "Material Weight Only";
			MacroStatSegment segment = (MacroStatSegment)macStat.segments[0];
			segment.weight = '\u0001';
			segment.facsw = 1;
			CreateLoadCase("eign.lcd", macStat, null, true, new DfEditMacro());
		}
	}
}
