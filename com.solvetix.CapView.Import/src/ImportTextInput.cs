using System;
using System.Collections;
using System.IO;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Base of the imports of other programs' input files: keeps the processing log (outFile, in
	/// the project folder), where each processed input line is echoed by LineEcho and followed by
	/// its error or warning, shows progress in status, and adds nodal and member loads and load
	/// cases to the project.
	/// </summary>
	public class ImportTextInput
	{
		protected string InputFileName;
		protected FrmStatusBox status;
		protected WriteToTextFile outFile;

		protected DbNode dbNode = DbScreen.Node;
		protected DbGenericMember dbGenMember = DbScreen.GenericMember;
		protected DbGenericMaterial dbGenMat = new DbGenericMaterial();
		protected DbNodalForce dbNF = DbScreen.NodalForce;
		protected DbNodalForceCase dbNFC = DbStatic.NFC;
		protected DbMemberLoad dbMemLoad = DbScreen.MemLoad;

		public ImportTextInput(string inputFileName)
		{
			InputFileName = inputFileName;
		}

		/// <summary>
		/// Opens the log file of the name in the project folder.
		/// </summary>
		protected bool OpenOutputFile(string fileName)
		{
			outFile = new WriteToTextFile(ProjectUtil.GetFullName(fileName));
			return outFile.OpenFileToWrite(false) != null;
		}

		protected void CloseOutputFile()
		{
			if (outFile != null)
				outFile.CloseFileToWrite();
		}

		/// <summary>
		/// Copies the input line just processed to the log.
		/// </summary>
		protected virtual void LineEcho()
		{
		}

		protected void WriteInfo(string message)
		{
			outFile.WriteLine(message);
		}

		protected void WriteWarning(string message)
		{
			outFile.WriteLine("*** Warning: " + message);
		}

		protected void WriteError(string message)
		{
			outFile.WriteLine("*** Error: " + message);
		}

		protected void WriteInfoStatus(string message)
		{
			WriteInfo(message);
			status.NextMessage(message);
		}

		protected void WriteInfoStatusAutoSkip(string message)
		{
			WriteInfo(message);
			status.NextMessageAutoSkip(message);
		}

		protected void WriteErrStatus(string message)
		{
			WriteError(message);
			status.NextMessage("Error: " + message);
		}

		protected void LineProcessed(bool succeeded)
		{
			LineEcho();
			if (!succeeded)
				WriteError("The line above is not processed.");
		}

		protected void LineProcessSucceed()
		{
			LineProcessed(true);
		}

		protected void LineProcessFailed(string message)
		{
			LineEcho();
			WriteError(message);
		}

		protected void LineProcessWarning(string message)
		{
			LineEcho();
			WriteWarning(message);
		}

		protected bool IsValideKNodeName(string nodeName)
		{
			return dbNode.IsValidKNodeName(nodeName);
		}

		/// <summary>
		/// Creates the load case folder of the name in the project and makes it the current load
		/// case; false when it exists already.
		/// </summary>
		protected bool CreateLoad(string loadCaseName)
		{
			string folder = GS.GetString(CapPropList.PROJECT_LOCATION) + @"\" + loadCaseName;
			if (Directory.Exists(folder))
				return false;
			Directory.CreateDirectory(folder);
			GS.ProjProp.Put(CapPropList.LOAD_CASE_NAME, loadCaseName);
			return true;
		}

		/// <summary>
		/// Adds the force and moment to the nodal load of the name at the node, creating the load
		/// and its load pattern (the name up to its dash) when needed.
		/// </summary>
		protected void AssignNodalLoad(string loadName, string nodeName, Double3D force, Double3D moment)
		{
			AssignNodalLoad(loadName, nodeName, force, moment, true);
		}

		protected void AssignNodalLoad(string loadName, string nodeName, Double6D forceAndMoment)
		{
			AssignNodalLoad(loadName, nodeName, forceAndMoment.GetFirst3(), forceAndMoment.GetLast3(), true);
		}

		/// <summary>
		/// An existing load of the name gets the force and moment added when superpose is set, or
		/// replaced by them.
		/// </summary>
		protected void AssignNodalLoad(string loadName, string nodeName, Double3D force, Double3D moment, bool superpose)
		{
			if (dbNF.Get(loadName))
			{
				DrNodalForce old = (DrNodalForce)dbNF.ODr;
				if (superpose)
				{
					old.Force.Add(force);
					old.Moment.Add(moment);
				}
				else
				{
					old.Force = new Double3D(force);
					old.Moment = new Double3D(moment);
				}
				dbNF.Replace();
				return;
			}
			dbNFC.AddLoadCaseWhenNeeded(loadName);
			DrNodalForce nf = new DrNodalForce();
			nf.Name = loadName;
			nf.Node = nodeName;
			nf.Force = new Double3D(force);
			nf.Moment = new Double3D(moment);
			dbNF.AddQuick(nf);
		}

		/// <summary>
		/// Adds a member load: a concentrated one (valueI at distanceI) or one distributed over
		/// length from distanceI (valueI to valueJ), in degree of freedom dof (1-3 forces, 4-6
		/// moments) of the global or the member's local axes.
		/// </summary>
		protected void AddMemberLoad(string name, string memberName, bool isConc, int dof, bool isGlobal,
			double distanceI, double valueI, double length, double valueJ)
		{
			DrMemberLoad ml = new DrMemberLoad();
			ml.Name = name;
			ml.MemberName = memberName;
			ml.LoadType = isConc ? (int)EMemberLoadType.Concentrated : (int)EMemberLoadType.Distributed;
			ml.DOF = dof;
			ml.CoordinateSystem = isGlobal ? (int)ELoadCoordinate.Global : (int)ELoadCoordinate.Local;
			ml.Distance2I = distanceI;
			ml.ForceValueI = valueI;
			ml.ForceLength = length;
			ml.ForceValueJ = valueJ;
			dbMemLoad.AddQuick(ml);
		}

		/// <summary>
		/// As above, in load pattern lcName under the next free name for the group groupId.
		/// </summary>
		protected void AddMemberLoad(string lcName, string groupId, string memberName, bool isConc, int dof, bool isGlobal,
			double distanceI, double valueI, double length, double valueJ)
		{
			dbNFC.AddLoadCaseWhenNeeded(lcName, 1);
			string name = dbMemLoad.GetNextAvailableName(GroupBase.AddDashIfNot(GroupBase.GetGroupName(lcName)) + groupId);
			AddMemberLoad(name, memberName, isConc, dof, isGlobal, distanceI, valueI, length, valueJ);
		}

		/// <summary>
		/// Entry number (from 1) of the material table read for element eleName.
		/// </summary>
		protected DrGenericMaterial GetMaterial(int number, ArrayList table, string eleName)
		{
			return (DrGenericMaterial)GetTableEntry(number, table, eleName, "Material");
		}

		protected SsLbSection GetSection(int number, ArrayList table, string eleName)
		{
			return (SsLbSection)GetTableEntry(number, table, eleName, "Section");
		}

		/// <summary>
		/// Number 0 means no eccentricity (null).
		/// </summary>
		protected EndEccentricity GetEccentricity(int number, ArrayList table, string eleName)
		{
			if (number == 0)
				return null;
			return (EndEccentricity)GetTableEntry(number, table, eleName, "End eccentricity");
		}

		private object GetTableEntry(int number, ArrayList table, string eleName, string kind)
		{
			if (number < 1 || number > table.Count)
				throw new Exception(kind + " number " + number + " of element " + eleName + " is not defined.");
			return table[number - 1];
		}
	}
}
