using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using com.solvetix.CapView.CapStar;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.LicenseControl;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.SeaStar
{
	/// <summary>
	/// Writes the SeaStar input file (SSModel.inp) in fixed columns: the version and title, the
	/// control card, water and gravity, the nodes with their fixities, equal displacements and
	/// masses, the element groups, the static load patterns ("# F"), the dynamic load heading and
	/// wave ("# G"), and the analysis macros.
	/// </summary>
	public class DB2SeaStar : DBToFEM
	{
		public int SeaStarVersion = SsBase.P427;
		public const string VersionText = "4.27";
		public bool PrintLabels;

		/// <summary>
		/// Members the element writers report while the file is written; both are reset for each
		/// file.
		/// </summary>
		public static ArrayList ErrorMembers = new ArrayList();
		public static bool IgnoreErrorTBUK = false;
		/// <summary>
		/// Tension-only members whose axial stiffness is released at end I under the special ASCE 10
		/// code.
		/// </summary>
		public static ArrayList ASCE10TensionOnlyMembers = new ArrayList();

		private xNESC250BCD nesc250;

		public DB2SeaStar(string fileName) : base(fileName)
		{
		}

		/// <summary>
		/// A lattice tower run: the given macro, with the NESC 250 load factors applied to the
		/// static segments. The wind directions are those the macro already holds.
		/// </summary>
		public DB2SeaStar(string fileName, DfEditMacro em, xNESC250BCD nesc250, DfWindDirectionsForAnalysis dfWindDir) : base(fileName)
		{
			editMacro = em;
			this.nesc250 = nesc250;
		}

		public bool Process()
		{
			return Process(true, false);
		}

		/// <summary>
		/// With warning set, the user is asked first when the analysis mode turns inelastic groups
		/// into linear beams. True when the file was written without errors.
		/// </summary>
		public bool Process(bool warning, bool pLabels)
		{
			bool ok = true;
			PrintLabels = pLabels;
			ErrorMembers.Clear();
			IgnoreErrorTBUK = false;
			ReadCurrentData();
			newGroupList = DbStatic.Group.GetSeaStarElementGroupsInNumberOrder(XSubModel.GetParticipatedMemGroupList().GetValueList());
			if (warning && !ContinueToProcess())
			{
				return false;
			}

			StreamWriter outFile = new StreamWriter(InputFileName);
			try
			{
				ok = ProcessControl(outFile);
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message, "SSModel.inp File Creation Error");
				ok = false;
			}
			finally
			{
				outFile.Close();
				if (status != null)
					status.Exit();
			}
			if (ok)
			{
				string loadCase = FileUtil.GetParentDirectory(InputFileName);
				new LoadCaseVerification(loadCase).OpenWriteClose();
				// the numbers the input gives nodes and members, for the results read after a reopen
				new DfNodeObjectNumber(loadCase).WriteToCurrentLoadCase(XSubModel);
				new DfMemberObjectNumber(loadCase).WriteToCurrentLoadCase(XSubModel);
			}
			return ok;
		}

		private bool ContinueToProcess()
		{
			foreach (DrGroup g in newGroupList.GetValueList())
			{
				if (IsTurnedLinear(g.ElementType))
				{
					return DialogResult.Yes.Equals(MessageUtil.Confirmation("The selected analysis mode analyses " +
						"all inelastic beam (and, in Response Spectrum mode, large displacement beam) elements as " +
						"linear beams.\r\nDo you want to continue?"));
				}
			}
			return true;
		}

		/// <summary>
		/// Response spectrum mode analyses large displacement beams and every beam column as linear
		/// beams; fatigue mode the beam columns.
		/// </summary>
		private bool IsTurnedLinear(int elementType)
		{
			bool beamColumn = elementType == 3 || elementType == 5 || elementType == 7 || elementType == 11 || elementType == 15;
			if (editMacro.AnalysisMode == EditMacro.RESPONSE_SPECTRUM_MODE)
				return beamColumn || elementType == 1;
			if (editMacro.AnalysisMode == EditMacro.FATIGUE_ANALYSIS_MODE)
				return beamColumn;
			return false;
		}

		protected override bool ProcessControl(StreamWriter outFile)
		{
			status = new FrmStatusBox("Create SeaStar Input File ");
			status.Show();

			DbScreen.Catenary.Renumbering();
			IList nodalList = XSubModel.GetParticipatedNodeList().GetValueList();
			DbNode.Renumbering(nodalList);
			SetNewNodeList(DbEntityListHasName.GetListInNumberOrder(nodalList));
			SetMassList();
			dbEQSlave.CleanupOrphanRecords();

			status.NextMessage("--------- Write Control Cards --------");
			WriteHeading(outFile);
			WriteNodeData(outFile);
			status.NextMessage("--------- Write Element Data --------");
			int errorCount = WriteElementData(outFile);
			status.NextMessage("--------- Write Load Data --------");
			WriteStaticLoads(outFile);
			WriteDynamicLoads(outFile);
			status.NextMessage("--------- Write Analysis Macros --------");
			WriteMacros(outFile);
			DbStatic.SaveProject(status, true);
			status.NextMessage("--------- Done --------");
			return errorCount == 0;
		}

		/// <summary>
		/// Version and three title lines, the control card of counts, and the water and gravity
		/// card with the static current profile when a static segment applies current.
		/// </summary>
		private void WriteHeading(StreamWriter outFile)
		{
			if (PrintLabels) outFile.WriteLine("# A");
			outFile.WriteLine(" STAR   P" + VersionText);
			outFile.WriteLine("Created by CapView V" + LicenseInfo.VersionNumber.ToString("##.00#") +
				", Creation Time: " + DateTime.Now.ToLocalTime() + ", Location: " + InputFileName);
			outFile.WriteLine();
			outFile.WriteLine();

			if (PrintLabels) outFile.WriteLine("# B");
			int nodes = GetNewNodeList().Count;
			outFile.Write("{0, 5:G}{0, 5:G}", nodes);
			outFile.Write("{0, 5:G}{0, 5:G}{0, 5:G}{0, 5:G}", 0);
			outFile.Write("{0, 5:G}", GetFixedNodes().Count);
			outFile.Write("{0, 5:G}", dbEQSlave.GetNameList().Count);
			outFile.Write("{0, 5:G}", MassList.Count);
			outFile.Write("{0, 5:G}", newGroupList.Count);
			outFile.Write("{0, 5:G}", 1);
			outFile.Write("{0, 5:G}", 0);
			outFile.Write("{0, 5:G}", editMacro.SaveEnergy);
			outFile.Write("{0, 5:G}", 0);
			outFile.WriteLine("{0, 5:G}", GS.GetInt(CapPropList.BANDWIDTH_OPTIMIZATION_CODE, 0));

			int currentCode = editMacro.StaticCurrent() && CurrentData.Profiles.Count > 0 ? 2 : 0;
			outFile.Write("   {0,-2}     ", waterData.Direction);
			outFile.Write(To10Chars(waterData.WaterSurfaceZElevMean + editMacro.StormSurge));
			outFile.Write(To10Chars(waterData.WeightDensity));
			outFile.Write(To10Chars(waterData.MassDensity));
			outFile.Write("{0, 5:G}", waterData.Buoyancy);
			outFile.Write("{0, 5:G}", currentCode);
			outFile.WriteLine(To10Chars(waterData.Gravity));
			if (currentCode > 0)
			{
				CurrentProfile cp = (CurrentProfile)CurrentData.Profiles[0];
				outFile.WriteLine("{0, 5:G}{1, 5:G}", cp.NoOfElevations, 0);
				CurrentData.WriteProfile(outFile, editMacro.GetCurrentBlockageFactor(), cp, cp.NoOfElevations);
			}
		}

		private ArrayList GetFixedNodes()
		{
			ArrayList fixedNodes = new ArrayList();
			foreach (DrNode node in GetNewNodeList().GetValueList())
			{
				if (!node.DofT.IsAllFalse() || !node.DofR.IsAllFalse())
				{
					fixedNodes.Add(node);
				}
			}
			return fixedNodes;
		}

		/// <summary>
		/// One card a node with its coordinates, then the fixity cards (1 fixed, translations then
		/// rotations from column 9), the equal displacement cards (flags, master, slave) and the
		/// mass cards. Nodes are written by their SeaStar numbers.
		/// </summary>
		private void WriteNodeData(StreamWriter outFile)
		{
			if (PrintLabels) outFile.WriteLine("# C");
			foreach (DrNode node in GetNewNodeList().GetValueList())
			{
				outFile.Write("{0, 5:G}", node.ObjectNumber);
				outFile.Write(To10Chars(node.PointT.X));
				outFile.Write(To10Chars(node.PointT.Y));
				outFile.WriteLine(To10Chars(node.PointT.Z));
			}
			foreach (DrNode node in GetFixedNodes())
			{
				outFile.WriteLine("{0, 5:G}    {1}{2}", node.ObjectNumber, node.DofT.ToNumberString(), node.DofR.ToNumberString());
			}
			foreach (DrEQSlave eqs in dbEQSlave.GetList().GetValueList())
			{
				Bool6D s = eqs.IsSlaved;
				outFile.Write("{0}{1}{2}{3}{4}{5}    ", s.X ? 1 : 0, s.Y ? 1 : 0, s.Z ? 1 : 0, s.Rx ? 1 : 0, s.Ry ? 1 : 0, s.Rz ? 1 : 0);
				outFile.WriteLine("{0, 5:G}{1, 5:G}", DbScreen.Node.GetNodeWithError(eqs.MasterNodeName).ObjectNumber,
					DbScreen.Node.GetNodeWithError(eqs.SlavedNodeName).ObjectNumber);
			}
			foreach (string nodeName in MassList.Keys)
			{
				Double6D mass = (Double6D)MassList[nodeName];
				outFile.Write("{0, 5:G}", DbScreen.Node.GetNodeWithError(nodeName).ObjectNumber);
				for (int i = 0; i < 6; i++)
				{
					outFile.Write(To10Chars(mass.Data[i]));
				}
				outFile.WriteLine();
			}
		}

		/// <summary>
		/// Each group through the element list of its type; the element numbers run on across the
		/// groups. Returns the number of element errors.
		/// </summary>
		private int WriteElementData(StreamWriter outFile)
		{
			if (PrintLabels) outFile.WriteLine("# E");
			int errorCount = 0;
			int seastarNumber = 1;
			SortedList mList = DbScreen.MemberMoments.List;
			SortedList defList = DbScreen.MemberDeformations.List;
			foreach (DrGroup group in newGroupList.GetValueList())
			{
				ArrayList eList = new ArrayList(XSubModel.CleanupMembers(DbGroup.GetElementList(group)));
				int type = IsTurnedLinear(group.ElementType) ? 2 : group.ElementType;
				switch (type)
				{
					case 0:
						E01List e01 = new E01List(dbMaterial, SeaStarVersion);
						errorCount += e01.Convert(eList, ref seastarNumber, group, editMacro, mList);
						e01.Write(outFile, group);
						break;
					case 1:
						E02List e02 = new E02List(dbMaterial, SeaStarVersion);
						errorCount += e02.Convert(eList, ref seastarNumber, group, editMacro, mList, defList);
						e02.Write(outFile, group);
						break;
					case 2:
					case 6:
						E03List e03 = new E03List(dbMaterial, SeaStarVersion);
						errorCount += e03.Convert(eList, ref seastarNumber, group, editMacro, mList, defList);
						e03.Write(outFile, group);
						break;
					case 3:
						E04List e04 = new E04List(dbMaterial, SeaStarVersion);
						errorCount += e04.Convert(eList, ref seastarNumber, group, editMacro, mList);
						e04.Write(outFile, group);
						break;
					case 5:
					case 7:
						E21List e21 = new E21List(dbMaterial, SeaStarVersion, editMacro.GetDeductionPars(waterData, DbScreen.LoadCaseWaveData));
						errorCount += e21.Convert(eList, ref seastarNumber, group, editMacro, mList);
						e21.Write(outFile, group);
						break;
					case 8:
						E09PsasList e09 = new E09PsasList(editMacro);
						errorCount += e09.Convert(eList, group, ref seastarNumber);
						errorCount += e09.Write(outFile, group, ref seastarNumber, PrintLabels);
						break;
					case 9:
						E10CableList e10 = new E10CableList();
						errorCount += e10.Convert(eList, ref seastarNumber, group);
						e10.Write(outFile, group);
						break;
					case 10:
						E11List e11 = new E11List(dbMaterial);
						errorCount += e11.Convert(eList, ref seastarNumber, group);
						e11.Write(outFile, group);
						break;
					case 11:
						E14List e14 = new E14List(dbMaterial, SeaStarVersion);
						errorCount += e14.Convert(eList, ref seastarNumber, group, editMacro, mList);
						e14.Write(outFile, group);
						break;
					case 12:
						E27List e27 = new E27List(dbMaterial, LoadCaseUtil.GetLoadCaseFullName(), SeaStarVersion);
						errorCount += e27.Convert(eList, ref seastarNumber, group, editMacro, mList);
						e27.Write(outFile, group);
						break;
					case 14:
					case 26:
						E28PlateElemList e28 = new E28PlateElemList(SeaStarVersion);
						errorCount += e28.Convert(eList, group, ref seastarNumber, editMacro);
						e28.Write(outFile, group);
						break;
					case 15:
						E13List e13 = new E13List(dbMaterial, SeaStarVersion);
						errorCount += e13.Convert(eList, ref seastarNumber, group, editMacro, mList);
						e13.Write(outFile, group);
						break;
					case 16:
						E20WaveInDeckElemList e20 = new E20WaveInDeckElemList();
						errorCount += e20.Convert(eList, group, ref seastarNumber);
						e20.Write(outFile, group);
						break;
					case 17:
						E26LumpedNodeList e26 = new E26LumpedNodeList();
						errorCount += e26.Convert(eList, group, ref seastarNumber);
						e26.Write(outFile, group);
						break;
					case 18:
						E24FroudeKrylovWaveList e24 = new E24FroudeKrylovWaveList();
						errorCount += e24.Convert(eList, group, ref seastarNumber);
						e24.Write(outFile, group);
						break;
					case 19:
						E25DiffractionBasedWaveList e25 = new E25DiffractionBasedWaveList();
						errorCount += e25.Convert(eList, group, ref seastarNumber);
						e25.Write(outFile, group);
						break;
					case 21:
						E23SlipSlideList e23 = new E23SlipSlideList();
						errorCount += e23.Convert(eList, group, ref seastarNumber);
						e23.Write(outFile, group);
						break;
					case 22:
						E18List e18 = new E18List(dbMaterial, SeaStarVersion);
						errorCount += e18.Convert(eList, ref seastarNumber, group, editMacro, mList);
						e18.Write(outFile, group);
						break;
					case 23:
						E19List e19 = new E19List(dbMaterial, SeaStarVersion);
						errorCount += e19.Convert(eList, ref seastarNumber, group, editMacro, mList);
						e19.Write(outFile, group);
						break;
					case 24:
						E29HexahedralElemList e29 = new E29HexahedralElemList();
						errorCount += e29.Convert(eList, group, ref seastarNumber, editMacro);
						e29.Write(outFile, group);
						break;
					default:
						throw new Exception("Element group " + group.NameWithoutDash + " is of type " +
							MemberUtil.ElementTypes[group.ElementType] + ", which is not written to the SeaStar input.");
				}
			}
			return errorCount;
		}

		/// <summary>
		/// "# F": the counts of nodal force and imposed displacement patterns, then each force
		/// pattern (count, name, and one card a force at a node) in the order the static macros give
		/// their factors, and after "# F.6" each displacement pattern with four node-direction values a
		/// card.
		/// </summary>
		private void WriteStaticLoads(StreamWriter outFile)
		{
			DbStatic.NFC.RemoveEmptyGroups();
			DbStatic.NDC.RemoveEmptyGroups();
			IList nfcList = XSubModel.GetParticipatedNodalForceCaseList().GetValueList();
			IList ndcList = DbNodalDispCase.List.GetValueList();
			outFile.WriteLine("# F");
			outFile.Write("{0, 5:G}", nfcList.Count);
			outFile.Write("{0, 5:G}{0, 5:G}{0, 5:G}{0, 5:G}{0, 5:G}{0, 5:G}", 0);
			outFile.WriteLine("{0, 5:G}", ndcList.Count);

			IList allForces = DbStatic.NFC.GetListInAllGroup();
			foreach (DrNodalForceCase nfc in nfcList)
			{
				ArrayList forces = DbGroupBase.GetListInGroup(nfc.NameDashAdded, allForces);
				// A pattern of member loads (ForceType 1) is written as its equivalent nodal forces.
				if (nfc.ForceType == 1)
				{
					forces = DrNodalForce.Convert(DbMemberLoad.ConvertedToNodalForces(forces.ToArray()));
				}
				outFile.WriteLine("{0, 5:G}{1,20}: {2}", forces.Count, "", nfc.NameWithoutDash);
				foreach (DrNodalForce nf in forces)
				{
					outFile.Write("{0, 5:G}", DbScreen.Node.GetNodeWithError(nf.Node).ObjectNumber);
					outFile.Write(To10Chars(nf.Force.X) + To10Chars(nf.Force.Y) + To10Chars(nf.Force.Z));
					outFile.WriteLine(To10Chars(nf.Moment.X) + To10Chars(nf.Moment.Y) + To10Chars(nf.Moment.Z));
				}
			}

			if (ndcList.Count == 0) return;
			outFile.WriteLine("# F.6");
			IList allDisps = DbStatic.NDC.GetListInAllGroup();
			foreach (DrNodalDispCase ndc in ndcList)
			{
				ArrayList values = new ArrayList();
				foreach (DrNodalDisp nd in DbGroupBase.GetListInGroup(ndc.NameDashAdded, allDisps))
				{
					int node = DbScreen.Node.GetNodeWithError(nd.Node).ObjectNumber;
					double[] d = { nd.Translation.X, nd.Translation.Y, nd.Translation.Z, nd.Rotation.X, nd.Rotation.Y, nd.Rotation.Z };
					for (int dof = 0; dof < 6; dof++)
					{
						if (d[dof] != 0.0) values.Add(new object[] { node, dof + 1, d[dof] });
					}
				}
				outFile.WriteLine("{0, 5:G}{1,20}: {2}", values.Count, "", ndc.NameWithoutDash);
				for (int i = 0; i < values.Count; i++)
				{
					object[] v = (object[])values[i];
					outFile.Write("{0, 5:G}{1, 5:G}", v[0], v[1]);
					outFile.Write(To10Chars((double)v[2]));
					if (i % 4 == 3 || i == values.Count - 1) outFile.WriteLine();
				}
			}
		}

		/// <summary>
		/// "# G": the dynamic macros carry their own records, so the heading counts none and gives
		/// only whether wave data follow: the wave heading (type, current, large displacement,
		/// relative velocity, ramp time, added mass, kinematic factor), the current profiles when
		/// current is combined, and the regular wave or the irregular sea.
		/// </summary>
		private void WriteDynamicLoads(StreamWriter outFile)
		{
			int wave = editMacro.WaveLoad != 0 ? 1 : 0;
			outFile.WriteLine("# G");
			outFile.Write("{0, 5:G}{0, 5:G}{0, 5:G}{0, 5:G}{0, 5:G}{0, 5:G}", 0);
			outFile.WriteLine("{0, 5:G}", wave);
			if (wave == 0) return;

			DrWaveData wd = DbScreen.LoadCaseWaveData;
			int waveType = GetWaveType(wd);
			int current = editMacro.IsCurrentLoadApplied() && CurrentData.Profiles.Count > 0 ? 1 : 0;
			outFile.Write("{0, 5:G}{1, 5:G}{2, 5:G}{3, 5:G}", waveType, current, editMacro.WaveKiDeformed, editMacro.DragForceRelVelocity);
			outFile.Write(To10Chars(editMacro.RampTime));
			outFile.Write("{0, 5:G}", editMacro.VariableAddedMass);
			outFile.WriteLine(To10Chars(editMacro.WaveKSFFlag == 1 ? editMacro.WaveKSF : 1.0));
			if (current == 1)
			{
				int levels = CurrentData.GetMaxNoOfElevations();
				outFile.WriteLine("{0, 5:G}{1, 5:G}", CurrentData.Profiles.Count, levels);
				double bf = editMacro.GetCurrentBlockageFactor();
				foreach (CurrentProfile cp in CurrentData.Profiles)
				{
					outFile.WriteLine(To10Chars(cp.StartingTime));
					CurrentData.WriteProfile(outFile, bf, cp, levels);
				}
			}
			if (waveType == 4)
			{
				DbIrregularSea dis = new DbIrregularSea(editMacro.IrregularWaveName);
				if (dis.IrrSea == null) dis.First();
				if (dis.IrrSea == null) return;
				DrIrregularSea ds = dis.IrrSea;
				ds.WaveHeightScaleFactor = editMacro.IrregWaveScaleFactor;
				WriteIrregulaSea(outFile, ds);
				switch (ds.Type)
				{
					case IrregularSea.WAVE_COMPONENTS: WriteWaveComponent(outFile, ds); break;
					case IrregularSea.PM_SPECTRA: WritePMSpectra(outFile, ds); break;
					case IrregularSea.USER_SPECTRA: WriteSpectra(outFile, ds); break;
					case IrregularSea.MULTI_DIR_WAVE_COMPONENTS: WriteMultiDirWaveComponent(outFile, ds); break;
				}
			}
			else if (waveType != 3)
			{
				WriteRegularWave(outFile, wd);
			}
		}

		/// <summary>
		/// Height, period, direction, start and depth, then the cutoffs, the iteration control,
		/// stretching, order, directions and the current stretching type. The macro's own height,
		/// period, direction and start replace the wave data's when flagged.
		/// </summary>
		private void WriteRegularWave(StreamWriter outFile, WaveData wd)
		{
			bool dir = editMacro.WaveDirFlag == 1;
			double depth = wd.Depth > 0 ? wd.Depth : waterData.GetMeanWaterDepthWithoutSurge() + editMacro.StormSurge;
			outFile.Write(To10Chars(editMacro.WaveHeightFlag == 1 ? editMacro.WaveHeight : wd.Height));
			outFile.Write(To10Chars(editMacro.WavePeriodFlag == 1 ? editMacro.WavePeriod : wd.Period));
			outFile.Write(To10Chars(dir ? editMacro.WaveDirectionX : wd.XDirection));
			outFile.Write(To10Chars(dir ? editMacro.WaveDirectionY : wd.YDirection));
			outFile.Write(To10Chars(dir ? editMacro.WaveDirectionZ : wd.ZDirection));
			outFile.Write(To10Chars(editMacro.WaveStartPos2OriginFlag == 1 ? editMacro.WaveStartPos2Origin : wd.WaveStart));
			outFile.WriteLine(To10Chars(depth));
			outFile.Write(To10Chars(wd.CutoffA) + To10Chars(wd.CutoffB) + To10Chars(wd.Tolerance));
			outFile.Write("{0, 5:G}{1, 5:G}{2, 5:G}{3, 5:G}{4, 5:G}{5, 5:G}", wd.Iterations, wd.Stretch ? 1 : 0, wd.Norder, wd.Nthts, wd.Nutoff, wd.Kmax);
			outFile.WriteLine("{0, 5:G}", GS.GetInt(CapPropList.CURRENT_STRETCH_TYPE, 1));
		}

		/// <summary>
		/// The macros in order; a lattice tower run scales the static segments by the NESC 250
		/// vertical, wind and wire tension load factors.
		/// </summary>
		private void WriteMacros(StreamWriter outFile)
		{
			foreach (Macro macro in editMacro.MacroList)
			{
				if (macro is DfMacroStat)
				{
					DfMacroStat stat = (DfMacroStat)macro;
					if (nesc250 != null)
						stat.WriteMacro(outFile, PrintLabels, XSubModel, nesc250.LFVertical, nesc250.LFT_Wind, nesc250.LFT_Wind, nesc250.LFT_WireTension);
					else
						stat.WriteMacro(outFile, PrintLabels, XSubModel);
				}
				else
				{
					macro.WriteMacro(outFile, PrintLabels);
				}
			}
		}
	}
}
