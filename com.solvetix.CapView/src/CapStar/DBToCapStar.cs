/*
 * Turns the current project model into a plain-text CapStar input file, writing sections in a
 * fixed order: title, water, nodes, elements, static and dynamic loads, analysis macros, then an
 * end marker. Process opens the writer on InputFileName, runs ProcessControl inside a try, reports
 * any exception in a message box and returns false. It always closes the file and the status box,
 * and writes a load-case verification file only on success. ProcessControl creates the status box
 * that the load writers post progress to, and renumbers and sorts nodes before anything is
 * written. WriteDynamicLoads fills the two dynamic record lists that the history writers read
 * afterwards, so those writers must run after it.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CapStar
{
	public partial class DBToCapStar : DBToFEM
	{
		/// <summary>
		/// Record names used by the dynamic force and displacement histories; each entry ends in a
		/// dash and an integer column offset, which WriteHistoryLoads parses back out.
		/// </summary>
		private ArrayList dynamicForceList;
		private ArrayList dynamicDispList;

		/// <summary>
		/// Separator passed to the vector ToString calls when nodal force and displacement rows are
		/// written.
		/// </summary>
		public const string Delimter = " ";
		public bool PrintLabels = true;
		public static ArrayList ErrorMembers = new ArrayList();
		public static bool IgnoreErrorTBUK = false;
		/// <summary>
		/// A single record reader reused for every force and displacement history;
		/// WriteDynamicLoads sets its extension and source folder, and WriteHistoryLoads then sets
		/// the record name and reads each record in turn.
		/// </summary>
		private DfTimeRecord timeRecord = new DfTimeRecord();
		
		public DBToCapStar(string fileName) : base(fileName)
		{
		}

		public bool Process()
		{
			bool ok = true;

			ReadCurrentData();
			// Element groups are fetched in number order from the groups taking part in the
			// submodel, so elements are written in that order.
			newGroupList = DbStatic.Group.GetSeaStarElementGroupsInNumberOrder(XSubModel.GetParticipatedMemGroupList().GetValueList());

			StreamWriter outFile = new StreamWriter(InputFileName);

			try
			{
				ok = ProcessControl(outFile);
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message + ee.StackTrace, InputFileName + " File Creation Error");
				ok = false;
			}
			finally
			{
				outFile.Close();
				// status is assigned inside ProcessControl, so the null check covers an exception
				// thrown before the status box was created.
				if (status != null)
					status.Exit();
			}

			// The verification file is written next to the input file only when no exception
			// reached the catch above.
			if (ok)
			{
				LoadCaseVerification caseVerification = new LoadCaseVerification(FileUtil.GetParentDirectory(InputFileName));
				caseVerification.OpenWriteClose();
			}
			return ok;
		}

		protected override bool ProcessControl(StreamWriter outFile)
		{
			int errorCount = 0;
			status = new FrmStatusBox("Create CapStar Input File ");
			status.Show();

			// Catenaries and nodes are renumbered before the node list is sorted, because the sort
			// is by number and the written order must follow the new numbering.
			DbScreen.Catenary.Renumbering();

			IList nodalList = XSubModel.GetParticipatedNodeList().GetValueList();

			//get node list and sort
			DbNode.Renumbering(nodalList);

			SortedList newNodeList = DbEntityListHasName.GetListInNumberOrder(nodalList);
			// The sorted list is stored for WriteNodeData, and SetMassList fills MassList, which
			// WriteNodes reads per node name; both must run before the section writers.
			SetNewNodeList(newNodeList);
			SetMassList();

			WriteTitle(outFile);
			WriteWater(outFile);
			WriteNodeData(outFile);
			WriteElementData(outFile);
			WriteLoadData(outFile);
			WriteAnalysisMacroData(outFile);
			outFile.WriteLine("//END CapStar");
			CloseInputDf(outFile);
			// The project is saved after the file is closed, so the renumbering done above is kept
			// in the project.
			DbStatic.SaveProject(status, true);
			status.NextMessage("--------- Done --------");
			return errorCount == 0;
		}

		public void WriteWater(StreamWriter outFile)
		{
			outFile.WriteLine("//WaterSurfaceZElev WeightDensity MassDensity Gravity");
			// The written surface elevation includes the storm surge; for example, a mean
			// elevation of 10.0 with a surge of 1.5 is written as 11.5.
			double z = waterData.WaterSurfaceZElevMean + editMacro.StormSurge;
			outFile.WriteLine(To10CharsMax(z) + " " +
				To10CharsMax(waterData.WeightDensity) + " " +
				To10CharsMax(waterData.MassDensity) + " " +
				To10CharsMax(waterData.Gravity));
		}

		public void WriteAnalysisMacroData(StreamWriter outFile)
		{
			outFile.WriteLine("//Analysis Control Data");
			foreach (Macro macro in editMacro.MacroList)
			{
				macro.WriteMacroCapStar(outFile, PrintLabels);
			}
		}

		/// <summary>
		/// Looks up the member's material by name; when it is not found a message is shown and null
		/// is returned, so callers must handle null.
		/// </summary>
		public DrGenericMaterial GetMaterial(DrGenericMember member)
		{
			dbMaterial.Get(member.MaterialName);
			DrGenericMaterial mat = dbMaterial.GenericMaterial;
			if (mat == null)
			{
				MessageBox.Show("Could not find material " + member.MaterialName + " of Generic Element " + member.Name, "Model Error");
			}
			return mat;
		}

		/// <summary>
		/// Replaces a missing node name with "0"; for example, null becomes "0" and "N12" stays
		/// "N12".
		/// </summary>
		private string GetNoNullNodeName(string nodeName)
		{
			if (nodeName == null)
			{
				return "0";
			}
			else
			{
				return nodeName;
			}

		}

		/// <summary>
		/// Writes one soil material as two header lines followed by nY p-y rows and nZ t-z rows, so
		/// py must hold at least nY points and tqz at least nZ points. Each curve column is
		/// multiplied by its own scale factor; for example, sfy = 2.0 and py[0].X = 0.5 give 1.0 in
		/// the first column.
		/// </summary>
		private void WriteGenMaterial(DrSoilPyMat M, StreamWriter outFile)
		{
			int nY = M.GetNYPoints();
			int nZ = M.GetNZPoints();
			//Name Gamma GModulus NYpoints BataLower LamdaLower BigSLower Razhab
			outFile.WriteLine(
				M.Name + " " +
				To10CharsMax(M.gamma) + " " +
				To10CharsMax(M.gMod) + " " +
				nY.ToString() + " " +
				To10CharsMax(M.betaL) + " " +
				To10CharsMax(M.lamdaL) + " " +
				To10CharsMax(M.sigDefL) + " " +
				To10CharsMax(M.exponent));
			// These four values are always written as zero on the second header line.
			double dFhz = 0.0;
			double dProb = 0.0;
			double dDFyp = 0.0;
			double dDFzp = 0.0;
			//NZpoints BataUpper LamdaUpper BigSUpper DFHz Probability DFYp DFZp
			outFile.WriteLine(
				nZ.ToString() + " " +
				To10CharsMax(M.betaA) + " " +
				To10CharsMax(M.lamdaA) + " " +
				To10CharsMax(M.sigDefA) + " " +
				To10CharsMax(dFhz) + " " +
				To10CharsMax(dProb) + " " +
				To10CharsMax(dDFyp) + " " +
				To10CharsMax(dDFzp));

			//y p-y curve
			for (int i = 0; i < nY; i++)
			{
				outFile.WriteLine(
					To10Chars(M.sfy * M.py[i].X) + " " +
					To10Chars(M.sfvp * M.py[i].Y) + " " +
					To10Chars(M.sfdp * M.py[i].Z));
			}
			//z py curve
			for (int i = 0; i < nZ; i++)
			{
				outFile.WriteLine(
					To10Chars(M.sfz * M.tqz[i].X) + " " +
					To10Chars(M.sfvt * M.tqz[i].Y) + " " +
					To10Chars(M.sfdt * M.tqz[i].Z));
			}
		}
		
		public void WritePsas(DrGroup group, ArrayList eList, ref int seastarNumber, StreamWriter outFile)
		{
			outFile.WriteLine("//Type Number Save DKO DK ");
			int saveResults = group.SaveResults;
			// A group that does not already save results is switched to saving them when any of
			// its pile elements is marked for printing.
			if (saveResults != 1)
			{
				foreach (PileElem e in eList)
				{
					if (e.ToPrint)
					{
						saveResults = 1;
						break;
					}
				}
			}
			outFile.WriteLine("PSAS " + eList.Count.ToString() + " " + saveResults.ToString() + " " +
				To10CharsMax(group.Dk0) + " " + To10CharsMax(group.Dkt));
			DfSoilProfiles soilProfiles = new DfSoilProfiles();
			soilProfiles.Read(); //load all data
			// The soil profile is found by the group name without its dash; the data it returns
			// drives the response flag, diameters, code type and, for model type 0, material
			// generation.
			DfSoilData dfSoil = soilProfiles.GetSoildDataWithError(group.NameWithoutDash);
			outFile.Write("{0, 2:G}", dfSoil.Response == 0 ? "0 " : "1 ");

			if (dfSoil.ModelType == 0)
			{
				// For model type 0 the generic pile materials are generated from the profile here,
				// before the per-element loop looks them up by name.
				DbSoilPyMat.GeneratePsasGenericMaterial(dfSoil, false);
			}

			outFile.Write("1 ");
			outFile.Write(
				To10CharsMax(dfSoil.MudLine) + " " + 
				To10CharsMax(dfSoil.LatDiam) + " " + 
				To10CharsMax(dfSoil.AxlDiam) + " " +
				To10CharsMax(dfSoil.TipDiam) + " ");
			//TypeCode - used for Global CDF Model
			outFile.Write(To10CharsMax(editMacro.SoilSpringDirInDeg) + " ");
			outFile.WriteLine("{0, 5:G}", dfSoil.CodeType);
			// The list is sorted in place, with a PileElem instance acting as the comparer, so the
			// row order follows that comparison and the caller's list is reordered too.
			eList.Sort(new PileElem());
			DbSoilPyMat dbs = new DbSoilPyMat();
			foreach (PileElem e in eList)
			{
				string name = MemberUtil.GetMemberName(e.SeastarName);
				outFile.Write(name + " "); // Case3 can not have "." in name
				outFile.Write(e.IsTip ? "1 " : "0 ");
				outFile.Write(e.NodeIFreeField + " ");
				outFile.Write(e.NodeJPile + " ");
				outFile.Write(e.NodeKAxialDir + " ");
				// The element print flag is written as 1 only when the element is marked for
				// printing and the analysis mode is not 1.
				if (e.ToPrint && editMacro.AnalysisMode != 1)
				{
					outFile.Write("1 ");
				}
				else
				{
					outFile.Write("0 ");
				}
				outFile.Write(To10CharsMax(e.PileDiamLateral) + " ");
				outFile.Write(To10CharsMax(e.PileDiamAxial) + " ");
				double tribLength = e.TributaryLength;
				// A tributary length of zero or less is replaced by one computed from the element
				// name and its pile node.
				if (tribLength <= 0.0)
				{
					tribLength = DbPileElem.GetTributaryLength(e.Name, e.NodeJPile);
				}
				outFile.Write(To10CharsMax(tribLength) + " ");
				outFile.Write(To10CharsMax(e.PuLateralLoad) + " ");
				outFile.Write(To10CharsMax(e.YcLateralDeflect) + " ");
				outFile.Write(To10CharsMax(e.TucAxialCompress) + " ");
				outFile.Write(To10CharsMax(e.ZcLateralDeflect) + " ");
				outFile.Write(To10CharsMax(e.TutAxial) + " ");
				int lateralMeshSize1 = e.LsDLat1;
				int lateralMeshSize2 = e.LsDLat2;
				int axialMeshSize = e.LsDAxial;
				// LsDType 1 uses the global mesh sizes for every element, while LsDType 2 fills in
				// only the element sizes that are zero. For example, with LsDType 2, an element
				// LsDLat1 of 0 and a global LsDLat1 of 8, the value 8 is written. Any other type
				// writes the element values unchanged.
				if (editMacro.LsDType == 1)
				{
					lateralMeshSize1 = editMacro.LsDLat1;
					lateralMeshSize2 = editMacro.LsDLat2;
					axialMeshSize = editMacro.LsDAxial;
				}
				else if (editMacro.LsDType == 2)
				{
					if (lateralMeshSize1 == 0)
						lateralMeshSize1 = editMacro.LsDLat1;
					if (lateralMeshSize2 == 0)
						lateralMeshSize2 = editMacro.LsDLat2;
					if (axialMeshSize == 0)
						axialMeshSize = editMacro.LsDAxial;
				}
				outFile.Write(lateralMeshSize1 + " " + lateralMeshSize2 + " " + 
					axialMeshSize + " ");
				outFile.Write(e.GapType + " ");
				outFile.WriteLine(To10CharsMax(e.GapParam) + " " + 
					To10CharsMax(e.DampLateral) + " " + 
					To10CharsMax(e.DampAxial));

				// Each element row is followed directly by its material curves; a missing material
				// throws, which ends the whole file in Process's catch with a false result.
				if (dbs.Get(e.MatName))
				{
					WriteGenMaterial(dbs.SoilPyMat, outFile);
				}
				else
				{
					throw new Exception("Cannot find PSAS material " + e.MatName);
				}
			}
		}

		public void WritePlate(DrGroup group, ArrayList eList, ref int seastarNumber, StreamWriter outFile)
		{
			// Element type 26 is written as a thin shell; every other plate type goes to
			// WritePlate0.
			if (group.ElementType == 26)
			{
				WriteThinShell(group, eList, ref seastarNumber, outFile);
			}
			else
			{
				WritePlate0(group, eList, ref seastarNumber, outFile);
			}
		}

		/// <summary>
		/// Maps the save-results setting to its text code: 0 gives "0", 2 gives "-1", and any other
		/// value, such as 1 or 3, gives "1".
		/// </summary>
		private string PrintResults(int saveResults)
		{
			if (saveResults == 0)
			{
				return "0";
			}
			else if (saveResults == 2)
			{
				return "-1";
			}
			else
			{
				return "1";
			}
		}

		public void WriteLoadData(StreamWriter outFile)
		{
			WriteStaticLoads(outFile);
			WriteDynamicLoads(outFile);
		}

		public void WriteStaticLoads(StreamWriter outFile)
		{
			outFile.WriteLine("//Static Load Control Data");
			outFile.WriteLine("//Forces Displacements Current");
			// Empty force and displacement groups are removed before the cases are counted and
			// written.
			DbStatic.NFC.RemoveEmptyGroups();
			DbStatic.NDC.RemoveEmptyGroups();

			int noOfForces = XSubModel.GetParticipatedNodalForceCaseList().GetValueList().Count;
			int noOfImpDisps = XSubModel.GetParticipatedNodalDispCaseList().GetValueList().Count;
			// Current data is read again here so that the static current check below sees the
			// present settings.
			ReadCurrentData();
			// The current count is the static current code plus one when a static current is
			// applied; for example, code 0 gives 1, and no static current gives 0.
			int noOfCurrents = (editMacro.StaticCurrent()) ? editMacro.StaticCurrentCode + 1 : 0;
			outFile.WriteLine(
				noOfForces.ToString() + " " +
				noOfImpDisps.ToString() + " " +
				noOfCurrents.ToString());

			// Each subsection is written only when its count on the line above is nonzero, so the
			// counts tell the reader which subsections follow.
			if (noOfForces > 0)
			{
				WriteNodalForces(outFile);
			}
			if (noOfImpDisps > 0)
			{
				WriteNodalDisplacementLoads(outFile);
			}
			if (noOfCurrents > 0)
			{
				WriteCurrent(outFile);
			}
		}

		public void WriteCurrent(StreamWriter outFile)
		{
			outFile.WriteLine("//Static Current Data");
			// Only the first current profile is written, so Profiles must hold at least one entry.
			CurrentProfile cp = (CurrentProfile) CurrentData.Profiles[0];
			outFile.WriteLine(cp.NoOfElevations.ToString() + " = No Of Elevations");
			double blockFactor = editMacro.GetCurrentBlockageFactor();
			outFile.WriteLine("//depth vx vy vz velocity");
			CurrentData.WriteProfileCapStar(outFile, blockFactor, cp);
		}
		
		public bool WriteDynamicLoads(StreamWriter outFile)
		{
			// The time-record reader is pointed at the project's capTHR folder and the .thr
			// extension before any history record is read.
			timeRecord.ExtensionName = ".thr";
			timeRecord.SourcePath = FileUtil.GetFullName(GS.GetString(CapPropList.PROJECT_LOCATION), "capTHR");

			outFile.WriteLine("//Dynamic Load Control Data");
			int maxForceDOF = 0;
			int maxDispDOF = 0;
			// These calls return the record lists and report the largest number of loaded DOFs
			// through the ref arguments; both results go on the next line of the file.
			dynamicForceList = editMacro.GetUsedForceRecordNames(ref maxForceDOF);
			dynamicDispList = editMacro.GetUsedDispRecordNames(ref maxDispDOF);

			outFile.WriteLine("//Max_NoOfDOFsWithForces MaxNoOfDOFsWithImposedDisplacements");
			outFile.WriteLine(maxForceDOF.ToString() + " " + maxDispDOF.ToString());

			outFile.WriteLine("//NoOfGroundmotions NoOfForces NoOfImposedDisplacements Wave");
			int wave = editMacro.WaveLoad;
			int noOfGroundRecords = NoOfGroundRecords();
			outFile.WriteLine(noOfGroundRecords.ToString() + " " +
				dynamicForceList.Count.ToString() + " " +
				dynamicDispList.Count.ToString() + " " + 
				wave.ToString());
			// Ground motions, force histories, displacement histories and waves are written in the
			// same order as their counts on the line above, each only when its count is nonzero.
			if (noOfGroundRecords > 0)
			{
				WriteGroundAccelerationLoads(outFile);
			}
			if (dynamicForceList.Count > 0)
			{
				WriteForceHistoryLoads(outFile);
			}
			if (dynamicDispList.Count > 0)
			{
				WriteDisplacementHistoryLoads(outFile);
			}
			if (wave > 0)
			{
				status.NextMessage("--------- Write Wave Load --------");
				WriteWaveLoads(outFile);
			}
			return false;
		}

		public void WriteGroundAccelerationLoads(StreamWriter outFile)
		{
			status.NextMessage("--------- Write Ground Acceleration --------");
			outFile.WriteLine("//Group Acceleration Records");
			int noOfRecords = groundMotion.GetNoOfRecords();
			// Records are numbered from 1. Every record is written under the same record name, and
			// the loop index selects which data column is read.
			for (int i = 0; i < noOfRecords; i++)
			{
				outFile.WriteLine("//Record_Number Name");
				outFile.WriteLine((i+1).ToString() + " " +  groundMotion.RecordName);
				WriteTimeSteps(outFile, groundMotion, i);
			}
		}

		public void WriteDisplacementHistoryLoads(StreamWriter outFile)
		{
			status.NextMessage("--------- Write Displacement History --------");
			outFile.WriteLine("//Time-history displacement records");
			WriteHistoryLoads(outFile, dynamicDispList);
		}

		public void WriteForceHistoryLoads(StreamWriter outFile)
		{
			status.NextMessage("--------- Write Force History --------");
			outFile.WriteLine("//Time-history force records");
			WriteHistoryLoads(outFile, dynamicForceList);
		}

		public void WriteHistoryLoads(StreamWriter outFile, ArrayList historyList)
		{
			int i = 0;
			foreach (string recordPlusOffset in historyList)
			{
				i++;
				string name = GroupBase.GetGroupName(recordPlusOffset);
				// The text after the last dash is parsed as the column offset; for example,
				// "WAVE-3" reads column 3, and a non-integer suffix makes int.Parse throw.
				int timeRecordOffset = int.Parse(recordPlusOffset.Substring(recordPlusOffset.LastIndexOf("-")+1));
				timeRecord.RecordName = name;
				timeRecord.Read();
				outFile.WriteLine("//Record_Number Name");
				outFile.WriteLine(i.ToString() + " " + recordPlusOffset);
				WriteTimeSteps(outFile, timeRecord, timeRecordOffset);
			}
		}

		/// <summary>
		/// Writes the step count, then one time and value row per step; columnIndex selects which
		/// value column of the record is read.
		/// </summary>
		private void WriteTimeSteps(StreamWriter outFile, DfTimeRecord tr, int columnIndex)
		{
			outFile.WriteLine(tr.NoOfSteps.ToString() + " = Number of Steps");
			outFile.WriteLine("//time value");
			for (int i =0; i < tr.NoOfSteps; i++)
			{
				outFile.WriteLine(To10CharsMax(tr.GetXData(i)) + " " + To10CharsMax(tr.GetYData(i, columnIndex)));
			}
		}

		public void WriteNodalDisplacementLoads(StreamWriter outFile)
		{
			IList ndcList = XSubModel.GetParticipatedNodalDispCaseList().GetValueList();
			outFile.WriteLine("//Static nodal displacement patterns");
			int i = 0;
			// All nodal displacements are fetched once, and each case then takes the entries of
			// its own group, matched on the group name with a dash added.
			IList allNodalDispList = DbStatic.NDC.GetListInAllGroup();
			foreach(DrNodalDispCase ndc in ndcList)
			{
				string groupPlusDash = ndc.NameDashAdded;
				ArrayList ndList = DbGroupBase.GetListInGroup(groupPlusDash, allNodalDispList);
				int noOfND = ndList.Count;
				i++;
				outFile.WriteLine("//Load_ID Number Name");
				outFile.WriteLine(i.ToString() + " " + noOfND.ToString() + " " + ndc.NameWithoutDash);
				outFile.WriteLine("//Node_Name Dx Dy Dz Rx Ry Rz");
				foreach (DrNodalDisp nd in ndList)
				{
					// Only entries whose name starts with the case's group prefix are written as
					// rows.
					if (nd.Name.StartsWith(groupPlusDash))
					{
						outFile.WriteLine(nd.Node + " " + nd.Translation.ToString(Delimter) + nd.Rotation.ToString(Delimter));
					}
				}
			}
		}

		public void WriteNodalForces(StreamWriter outFile)
		{
			IList nfcList = XSubModel.GetParticipatedNodalForceCaseList().GetValueList();
			outFile.WriteLine("//Static Nodal Patterns");
			int i = 0;
			// All nodal forces are fetched once and then split by case, following the same
			// group-prefix rule as the displacement patterns.
			IList allNodalForceList = DbStatic.NFC.GetListInAllGroup();
			foreach (DrNodalForceCase nfc in nfcList)
			{
				string groupPlusDash = nfc.NameDashAdded;
				ArrayList nfList = DbGroupBase.GetListInGroup(groupPlusDash, allNodalForceList);
				int noOfNF = nfList.Count;
				i++;
				outFile.WriteLine("//Load_ID Number Name");
				outFile.WriteLine(i.ToString() + " " + noOfNF.ToString() + " " + nfc.NameWithoutDash);
				outFile.WriteLine("//Node_Name Fx Fy Fz Mx My Mz");
				foreach (DrNodalForce nf in nfList)
				{
					if (nf.Name.StartsWith(groupPlusDash))
					{
						outFile.WriteLine(nf.Node + " " + nf.Force.ToString(Delimter) + nf.Moment.ToString(Delimter));
					}
				}
			}
		}

		public void WriteNodeData(StreamWriter outFile)
		{
			SortedList sl = GetNewNodeList();

			//Clean EQ slave
			dbEQSlave.CleanupOrphanRecords();

			outFile.WriteLine("//Node Control Data");
			outFile.WriteLine("//No_Of_Nodes No_of_Equal_Disp");
			outFile.WriteLine(sl.Count.ToString() + " "  + dbEQSlave.GetNameList().Count.ToString());
			WriteNodes(outFile, sl);
			if (dbEQSlave.GetNameList().Count > 0)
			{
				WriteEqualDofs(outFile);
			}
		}

		public void WriteEqualDofs(StreamWriter outFile)
		{
			IList equalDofs =  dbEQSlave.GetList().GetValueList();
			outFile.WriteLine("//Equal_DOF Master_Node Slaved_Node");
			foreach (DrEQSlave eqs in equalDofs)
			{
				
				// The master and slave names are resolved through the node table, and the resolved
				// names are written.
				DrNode mNode = DbScreen.Node.GetNodeWithError(eqs.MasterNodeName);
				DrNode sNode = DbScreen.Node.GetNodeWithError(eqs.SlavedNodeName);
				// The six slaving flags are packed as digits with no separator; for example,
				// slaved translations with free rotations give "111000".
				outFile.Write("{0, 1:G}", eqs.IsSlaved.X ? 1 : 0);
				outFile.Write("{0, 1:G}", eqs.IsSlaved.Y ? 1 : 0);
				outFile.Write("{0, 1:G}", eqs.IsSlaved.Z ? 1 : 0);
				outFile.Write("{0, 1:G}", eqs.IsSlaved.Rx ? 1 : 0);
				outFile.Write("{0, 1:G}", eqs.IsSlaved.Ry ? 1 : 0);
				outFile.Write("{0, 1:G}", eqs.IsSlaved.Rz ? 1 : 0);
				outFile.WriteLine(" " + mNode.Name + " " + sNode.Name);
			}
		}

		public void WriteNodes(StreamWriter outFile, SortedList newNodeList)
		{
			
			outFile.WriteLine("//Node_Name Coor_X Y Z 6DOF Mass_X Y Z RX RY RZ Master_Node");


			foreach (DrNode node in newNodeList.GetValueList())
			{
				// Node mass is looked up by node name; a node with no entry in MassList gets a new
				// Double6D instead.
				Double6D mass = (Double6D) MassList[node.Name];
				if (mass == null) 
				{
					mass = new Double6D();
				}
				// The first three mass components are translational and the last three rotational,
				// written in that order after the six DOF digits.
				Double3D trMass = mass.GetFirst3();
				Double3D roMass = mass.GetLast3();				
				outFile.WriteLine(node.Name + " "
					+ To10CharsMax(node.PointT.X) + " " + To10CharsMax(node.PointT.Y) + " " + To10CharsMax(node.PointT.Z) + " " +
					node.DofT.ToNumberString() + node.DofR.ToNumberString() + " " +
					To10CharsMax(trMass.X) + " " + To10CharsMax(trMass.Y) + " " + To10CharsMax(trMass.Z) + " " +
					To10CharsMax(roMass.X) + " " + To10CharsMax(roMass.Y) + " " + To10CharsMax(roMass.Z));
			}
		}

		public void WriteTitle(StreamWriter outFile)
		{
			String s0 = "//CapStar Input File: ";
			String s1 = InputFileName;
			String s2 = " Creation Time: ";
			String s3 = "";
			DateTime dt = DateTime.Now;
			dt = dt.ToLocalTime();
			s3 = s0 + s1 + s2 + dt.ToString();
			outFile.WriteLine(s3);
			outFile.WriteLine("//Program Control Data");
			outFile.WriteLine("//Version Water");
			// Fixed values for the Version and Water fields named in the comment line above.
			outFile.WriteLine("0 1");
		}

		private void GenerateCurrent(StreamWriter outFile, WaveData wd)
		{
			outFile.WriteLine("//G.5.1 NoOfTimes NoOfElev WavePeriodAffected Tol Print");
			outFile.Write(CurrentData.Profiles.Count.ToString() + " ");
			int print = 0;
			int maxNoOfElevations = CurrentData.GetMaxNoOfElevations();
			double a = 0.0 ;
			int print2 = 0;
			// Header line: the number of current profiles and the largest elevation count across
			// them, followed by fixed zero settings.
			outFile.WriteLine(maxNoOfElevations.ToString() + " " + print.ToString() + " " + a.ToString() + " " + print2.ToString());
			double bk = editMacro.GetCurrentBlockageFactor();
			// Each profile is written as its starting time followed by its velocity profile, all
			// using the same blockage factor.
			foreach (CurrentProfile cp in CurrentData.Profiles)
			{
				outFile.WriteLine("//G.5.1.1 Time");
				outFile.WriteLine(cp.StartingTime.ToString());
				outFile.WriteLine("//Depth Velx Vely Vel SF");
				CurrentData.WriteProfileCapStar(outFile, bk, cp);
			}
		}
		private void GenerateIrregulaSea(StreamWriter outFile)
		{
			DbIrregularSea dis = new DbIrregularSea(editMacro.IrregularWaveName);
			// When the named irregular sea is not found, the first stored one is used; if none
			// exists, nothing is written.
			if (dis.IrrSea == null)
				dis.First();
			if (dis.IrrSea == null)
			{
				return;
			}
			DrIrregularSea ds = dis.IrrSea;
			// The macro's scale factor is set on the sea before it is written, so the written
			// heights use it.
			ds.WaveHeightScaleFactor = editMacro.IrregWaveScaleFactor;
			WriteIrregulaSea(outFile, ds);

			// The type selects how the wave components are written; for types other than 0 to 3,
			// only the basic irregular-sea data above is written.
			switch (ds.Type)
			{
				case 0:
					WriteWaveComponent(outFile, ds);
					break;
				case 1:
					WritePMSpectra(outFile, ds);
					break;
				case 2:
					WriteSpectra(outFile, ds);
					break;
				case 3:
					WriteMultiDirWaveComponent(outFile, ds);
					break;
			}
		}
		private void GenerateGridData()
		{
		}
		private void GenerateWaveData(StreamWriter outFile, WaveData wd, double peakTime)
		{
			double waveHeight = wd.Height;
			// Each flag equal to 1 replaces the value from the wave data with the one set in the
			// macro; height, period, direction and start distance are each chosen separately.
			if (editMacro.WaveHeightFlag == 1)
			{
				waveHeight = editMacro.WaveHeight;
			}
			double wavePeriod = wd.Period;
			if (editMacro.WavePeriodFlag == 1)
			{
				wavePeriod = editMacro.WavePeriod;
			}
			double wavex = wd.XDirection;
			double wavey = wd.YDirection;
			double wavez = wd.ZDirection;
			if (editMacro.WaveDirFlag == 1)
			{
				wavex = editMacro.WaveDirectionX;
				wavey = editMacro.WaveDirectionY;
				wavez = editMacro.WaveDirectionZ;
			}
			double waved = wd.WaveStart;
			if (editMacro.WaveStartPos2OriginFlag == 1)
			{
				waved = editMacro.WaveStartPos2Origin;
			}
			double waterD = wd.Depth;
			//save set up surge etc .. may be not correct for small depth
			if (waterD <= 0)
				waterD = waterData.GetMeanWaterDepthWithoutSurge() + editMacro.StormSurge;
			outFile.WriteLine("//G.5.2 Height Period DirX DirY DirZ Distance WaterDepth");

			outFile.WriteLine(
				waveHeight.ToString() + " " +
				wavePeriod.ToString() + " " +
				wavex.ToString() + " " +
				wavey.ToString() + " " +
				wavez.ToString() + " " +
				waved.ToString() + " " +
				waterD.ToString() + " " +
				peakTime.ToString());
			
			double topCutOff = wd.CutoffA;
			double bottomCutOff = wd.CutoffB;
			double tolerance = wd.Tolerance;
			int iterations = wd.Iterations;
			int stretch = wd.Stretch ? 1 : 0;
			int norder = wd.Norder;
			int nthts = wd.Nthts;
			int nutoff = wd.Nutoff;
			int kmax = wd.Kmax;
			outFile.WriteLine("//TopCutOff BottomCutOff Tol Iterations Stretched Order NTHTS NUTOFF KMAX CurrentStretch");
			// The current stretch type comes from the stored settings, defaulting to 1 when none
			// is set.
			int currentStretch = GS.GetInt(CapPropList.CURRENT_STRETCH_TYPE, 1);
			outFile.WriteLine(
				topCutOff.ToString() + " " +
				bottomCutOff.ToString() + " " +
				tolerance.ToString() + " " +
				iterations.ToString() + " " +
				stretch.ToString() + " " +
				norder.ToString() + " " +
				nthts.ToString() + " " +
				nutoff.ToString() + " " +
				kmax.ToString() + " " +
				currentStretch.ToString());
		}
		private void WriteBasicWaveForceData(StreamWriter outFile)
		{
			// The depth written includes the storm surge, and the cut-offs are the full
			// water-surface elevation and the mudline elevation.
			double waterDepth = waterData.GetMeanWaterDepthWithoutSurge() + editMacro.StormSurge;
			outFile.WriteLine("//G.5 WaterDepth TopCutOff BottomCutOff");
			outFile.WriteLine(
				waterDepth.ToString() + " " +
				waterData.GetWaterSurfaceFullElevation().ToString() + " " +
				waterData.MudLineZElev.ToString());
		}	
	}
}
