/*
 * Imports a fixed-column pile and soil input file into the model database, converting the values
 * it reads to foot-based units. Process0 reads the cards in a fixed order. PSIOPT sets the unit
 * system, PLSECT the sections, PLGRUP the pile segments and PILE the piles; SOIL cards then fill
 * the soil curve tables keyed by soil label. GeneratePiles then builds, for each pile, a chain of
 * nodes and members along the pile axis. GenreatePSASElements then adds a soil spring element with
 * a shared-or-new spring material at every new node, plus a tip element. The order matters: units
 * must be known before any value is read, sections before groups, and groups and piles before
 * CreateSoilGroup. The per-pile lists newNodes and newElements pass the generated geometry from
 * node creation to spring creation.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// One instance holds all state for one import in its fields; apart from PlSects, newNodes and
	/// newElements, nothing here clears those collections between runs.
	/// </summary>
	public class ImportSacsPsi : ImportTextInput
	{
		/// <summary>
		/// Fixed-width reader for the input file; every card parser reads fields from its current
		/// line by start column and width.
		/// </summary>
		protected ReadSeaStarInputFile DF;
		// records repeated appearance of Soil curves
		private static int CurveNumber = 0;
		private ControlSacsPsi controlSacsPsi;
		/// <summary>
		/// Log written during processing; ProcessWithoutSave opens it and Process0 opens it in an
		/// editor when done.
		/// </summary>
		private String outFileName = "SacsPsiFileProcessingMessages.txt";
		private DbSoilPyMat dbSoilPyMat = new DbSoilPyMat();
		private DbPileElem dbPileElem = new DbPileElem();
		/// <summary>
		/// Conversion factors used to turn metric input into the foot-based values stored in the
		/// model.
		/// </summary>
		private double ft2m = 0.3048;
		private double ft2cm = 30.48;
		private double kncm2ksf = 208.86474820143886;
		/// <summary>
		/// Filled in parallel by the member-building overload of GenerateNodeElement, so
		/// newNodes[i] is the end node of newElements[i]; GenreatePSASElements depends on this
		/// pairing and both lists are cleared per pile.
		/// </summary>
		private ArrayList newNodes = new ArrayList();
		private ArrayList newElements = new ArrayList();
		/// <summary>
		/// Running hint passed to DbNode.GetNextNodeNumber; each new node is named with the number
		/// returned.
		/// </summary>
		private int nodeNumber = 1;
		/// <summary>
		/// Prefix that turns a PLSECT label into a stored general-section name; section creation
		/// and member assignment must both use it for lookups to match.
		/// </summary>
		private static String PlSectPrefix = "PS_";
		private DfSoilData SoilData = new DfSoilData();
		protected DbSecGeneral dbSecGen = DbScreen.SecGen;
		/// <summary>
		/// Maps each generated member name to the PLGRUP line it came from, used to look up surface
		/// diameters and the skin factor; SortedList.Add throws if a name repeats.
		/// </summary>
		private SortedList Element2PLGRUP = new SortedList();
		/// <summary>
		/// Soil tables keyed by soil label; the curve tables hold lists of SacsSoilCurve in file
		/// order, while SoilAxials holds one adhesion object per label.
		/// </summary>
		private SortedList SoilAxials = new SortedList();
		private SortedList SoilTZs = new SortedList();
		private SortedList SoilBearings = new SortedList();
		private SortedList SoilPYs = new SortedList();
		private SortedList SoilTorsions = new SortedList();

		// soil label, reference diameter
		private SortedList SoilPYRefDiams = new SortedList();
		// soil labels whose deformation is scaled with the diameter ratio
		private ArrayList SoilPY4Yexp = new ArrayList();
		/// <summary>
		/// Overwritten with the head-joint Z of every PILE card read, so the last pile's head sets
		/// the soil mudline.
		/// </summary>
		private double mudlineZElev;
		private ArrayList Piles = new ArrayList();
		/// <summary>
		/// Keyed by the raw PLSECT label without PlSectPrefix.
		/// </summary>
		private SortedList PlSects = new SortedList();
		// PLGRUP identifier and its pile members
		private SortedList Plgrups = new SortedList();
		/// <summary>
		/// ODS of the last PLGRUP line read; CreateSoilGroup uses it for the soil profile's
		/// reference diameters.
		/// </summary>
		private double defaultPileDiamter;
		/// <summary>
		/// 'E' for English input or 'N' for the metric input accepted by readPSIOPT; it selects
		/// every unit conversion branch.
		/// </summary>
		private char units = 'E';
		// PileDensity, input in kip/ft/ft/ft
		double PileDensity = 0.49;

		/// <summary>
		/// Only prepares the status box and reader; the file is opened later in Process0.
		/// </summary>
		public ImportSacsPsi(String sacsPsiFile, ControlSacsPsi cSacsPsi)
			: base(sacsPsiFile)
		{
			status = new FrmStatusBox("Import data from Sacs PSI File ");
			DF = new ReadSeaStarInputFile(sacsPsiFile);
			controlSacsPsi = cSacsPsi;
			SoilProfiles = DbScreen.SoilProfiles;
		}
		private DfSoilProfiles SoilProfiles;

		/// <summary>
		/// Existing spring materials loaded at the start of Process0, used by
		/// AddSoilPyMatWhenNeeded to reuse an identical material instead of adding a copy.
		/// </summary>
		private SortedList soilMatList;

		/// <summary>
		/// Logs the control ratios that drive the segment lengths in GenerateNodeElement.
		/// </summary>
		private void PrintOptions()
		{
			WriteInfo("Control Parameter: First Pile Element Length Ratio to Pile Diameter = " + controlSacsPsi.FirstLengthRatioToDiameter);
			WriteInfo("Control Parameter: Second Pile Element Length Ratio to Pile Diameter = " + controlSacsPsi.SecondLengthRatioToDiameter);
			WriteInfo("Control Parameter: Subsequent Pile Element Length Increase Ratio = " + controlSacsPsi.IncreaseRatio);
			WriteInfo("Control Parameter: Maximum Pile Element Length Ratio to Pile Diameter = " + controlSacsPsi.MaxLengthRatioToDiameter);
		}
		/// <summary>
		/// Returns false without reading anything if the log cannot be opened; imported data stays
		/// in memory and still has to be saved.
		/// </summary>
		public bool ProcessWithoutSave()
		{
			if (!OpenOutputFile(outFileName)) return false;
			bool processOK = Process0();
			WriteInfoStatus("You may want to save the data now before working on this project further.");
			CloseOutputFile();
			return processOK;
		}
		/// <summary>
		/// A missing PSIOPT or PLSECT card does not stop the import, but missing PLGRUP, PILE or
		/// SOIL cards throw. Every throw from the readers or generators is caught here and reported
		/// as a failed import.
		/// </summary>
		private bool Process0()
		{
			if (!DF.OpenFile()) return false;
			status.Show();
			bool ret = true;
			PrintOptions();
			try
			{
				// Loaded before any soil material is created so duplicates can be matched.
				soilMatList = dbSoilPyMat.GetListDB();
				WriteInfoStatus("--------- Reading the SACS PSI input file, " + InputFileName);
				ret = readPSIOPT();

				// Must run before readPLGRUP, which falls back to a section's display diameter
				// when a group line has no OD.
				readPLSECT();

				ret = readPLGRUP();
				if(!ret)
				{
					throw new Exception("Error! Cannot find PLGRUP card. Not a valid SACS PSI file");
				}

				ret = readPILE();
				if(!ret)
				{
					throw new Exception("Error! Cannot find PILE cards. This is not a valid SACS PSI file");
				}

				// Runs after PLGRUP and PILE because it copies defaultPileDiamter and
				// mudlineZElev, and before readSOIL because TZAPI cards write into the SoilData it
				// selects.
				CreateSoilGroup();
				ret = readSOIL();
				// Writes the profile even when no SOIL card was found, before the failure is
				// raised.
				SoilProfiles.Write();
				if(!ret)
				{
					throw new Exception("Error! Cannot find SOIL cards. This is not a valid SACS PSI file");
				}
				WriteInfoStatus("--------- Completion of Reading Data --------");
				WriteInfoStatus("--------- Processing the Data --------");
				ret = GeneratePiles();
				WriteInfoStatus("--------- Completion of Data Processing --------");
			}
			catch (Exception e)
			{
				// this is the exception from the program controls
				WriteErrStatus(e.Message);
				ret = false;
				WriteErrStatus("Data import into memory is incompleted due to data errors.");
			}
			DF.CloseFile();
			// Runs after both success and failure, so nodes and elements already added stay and
			// are renumbered.
			DbScreen.RenumberingAll();
			status.Exit();
			ProjectUtil.EditFile(ProjectUtil.GetFullName(outFileName));
			return ret;
		}
		/// <summary>
		/// Builds one group named "pg&lt;n&gt;-" per pile, with n counting from 1. The user is
		/// asked only once, on the first existing group, whether to continue; declining throws and
		/// ends the import. pileSegName and bottomPileNodeName carry naming forward, so each pile's
		/// names continue from the previous pile's last material and element suffix.
		/// </summary>
		private bool GeneratePiles()
		{
			// The A36 material, or else the first material, becomes the template that each PLGRUP
			// copies with its own strength and modulus.
			if(!dbGenMat.Get("A36")) dbGenMat.First();
			String pileSegName = "p1";
			String bottomPileNodeName = "p1";
			int ipile = 1;
			bool isGroupExisted = false;
			foreach (SacsPILE p in Piles)
			{
				newNodes.Clear();
				newElements.Clear();
				String groupName = "pg" + ipile + "-";
				if (!DbStatic.Group.Get(groupName))
				{
					WriteInfoStatusAutoSkip("--- Add new group, " + groupName);
					DrGroup newGroup = new DrGroup();
					newGroup.Name = groupName;
					newGroup.ElementType = 3;
					DbStatic.Group.AddQuick(newGroup);
				}
				else
				{
					if(!isGroupExisted)
					{
						if(!MessageUtil.Confirmation("Pile group " + groupName + " already exists. Regeneration of the piles will not override the original piles if they already exist. Do you really want to generate piles?").Equals(DialogResult.Yes))
						{
							throw new Exception("Exit the pile generation per the user's instruction since the pile group may already exist.");
						}
						isGroupExisted = true;
					}
					// to add elements within this group
					WriteInfo("Pile group " + groupName + " already exists. New piles will be regenerated. Please verify if there is a duplication of piles for this group.");
				}
				ipile++;
				String elemName = groupName + bottomPileNodeName;
				GenerateNodeElement(p, ref pileSegName, ref elemName);
				// Takes the text after the last '-' of the last element name and advances it, so
				// the next pile's first element starts after this one.
				bottomPileNodeName = elemName.Substring(elemName.LastIndexOf("-")+1);
				bottomPileNodeName = StringUtil.GetNextName(bottomPileNodeName);
				GenreatePSASElements(p);
			}
			return true;
		}
		/// <summary>
		/// Ensures a "Soil-" group exists and selects the first stored soil profile, creating and
		/// saving one named "Soil" if none exist. It then stamps that profile with the mudline and
		/// reference diameter read from the PILE and PLGRUP cards.
		/// </summary>
		private void CreateSoilGroup()
		{
			String soilGroupName = "Soil-";
			if (!DbStatic.Group.Get(soilGroupName))
			{
				// add a group
				WriteInfoStatusAutoSkip("--- Add new group, " + soilGroupName);
				DrGroup newGroup = new DrGroup();
				newGroup.Name = soilGroupName;
				newGroup.ElementType = 8;
				DbStatic.Group.AddQuick(newGroup);
			}

			SoilProfiles.Read();
			if(SoilProfiles.SoilProfiles.Count > 0)
			{
				SoilData = (DfSoilData)SoilProfiles.SoilProfiles.GetByIndex(0);
			}
			else
			{
				SoilData = new DfSoilData();
				SoilData.Name = "Soil";
				SoilProfiles.SoilProfiles.Add(SoilData.Name, SoilData);
				SoilProfiles.Write();
			}
			SoilData.ModelType = '\u0001';
			SoilData.MudLine = mudlineZElev;
			SoilData.AxlDiam = defaultPileDiamter;
			SoilData.LatDiam = defaultPileDiamter;
			SoilData.TipDiam = defaultPileDiamter;
		}
		/// <summary>
		/// Lays the PLGRUP segments of one pile end to end from the head node along a unit
		/// direction. The direction points straight down, or away from the batter joint when one is
		/// given. Each segment's length is split into pieces of NextLengthRatio() times ODS. For
		/// example, with length 10 and pieces of 4: the first piece is 4, leaving 6; since 6 is
		/// less than 8, the next piece becomes 3, and the remaining 3 ends the segment, giving 4, 3
		/// and 3. The control ratios are reset once per pile, not per segment.
		/// </summary>
		private bool GenerateNodeElement(SacsPILE p, ref String matName, ref String elemName)
		{
			DrNode thisNode = DbNode.GetNode(p.HeadJoint);
			if(thisNode == null)
			{
				throw new Exception("Error! Cannot find the pile head node, " + p.HeadJoint);
			}
			DrNode pNode = null;
			if(p.BatterJoint != null)
			{
				pNode = DbNode.GetNode(p.BatterJoint);
				if(pNode == null)
				{
					throw new Exception("Error! Cannot find pile the dir node, " + p.BatterJoint);
				}
			}
			// The head node's flags are set here before it is copied, so every generated node
			// inherits these DOF flags.
			thisNode.DofT = new Bool3D(false, false, false);
			thisNode.DofR = new Bool3D(false, false, false);
			ArrayList plgrupList = (ArrayList)Plgrups[p.GroupLabel];
			DrNode lastNode = thisNode;
			Double3D norm = new Double3D(0, 0, -1);
			if(pNode != null)
			{
				norm = lastNode.PointT - pNode.PointT;
			}
			norm.NormalizeItSelf();
			controlSacsPsi.Initialize();
			//Create nodes along a vector from this node to pNode
			foreach(SacsPLGRUP plgrup in plgrupList)
			{
				DrGenericMaterial dg = new DrGenericMaterial(dbGenMat.GenericMaterial);
				dg.YieldStress = plgrup.FY;
				dg.CompYieldStress = dg.YieldStress;
				dg.YoungsModulus = plgrup.E;
				// matName is passed by ref, so the next segment and the next pile continue naming
				// from the last material created.
				matName = dbGenMat.GetNewName(matName);
				dg.Name = matName;
				dg = (DrGenericMaterial)dbGenMat.GetOrAdd(dg);
				// Adds the prefixed section only once; a PLGRUP naming a label with no PLSECT card
				// throws.
				if(plgrup.SecName != null && plgrup.SecName.Length > 0 && !dbSecGen.Get(PlSectPrefix + plgrup.SecName))
				{
					DrSecGeneral dsg = (DrSecGeneral)PlSects[plgrup.SecName];
					if(dsg != null)
					{
						dbSecGen.AddQuick(dsg);
					}
					else
					{
						throw new Exception("Error! Cannot add General Section data, " + plgrup.SecName);
					}
				}
				double totalLength = plgrup.Length;
				double segLength = controlSacsPsi.NextLengthRatio() * plgrup.GetODS();
				while(totalLength > segLength)
				{
					// don't want to create a super small segment
					// so combine it to the new segment and create two segments with similar length
					if(totalLength < 2 * segLength)
					{
						segLength = totalLength/2;
					}
					totalLength -= segLength;
					Double3D newNodePT = norm * segLength;
					newNodePT.Add(lastNode.PointT);
					GenerateNodeElement(ref lastNode, newNodePT, dg, plgrup, newNodes, ref  elemName, newElements);
					segLength = controlSacsPsi.NextLengthRatio() * plgrup.GetODS();
				}
				Double3D newNodePT2 = norm * totalLength;
				newNodePT2.Add(lastNode.PointT);
				GenerateNodeElement(ref lastNode, newNodePT2, dg, plgrup, newNodes, ref  elemName, newElements);
			}
			return true;
		}

		/// <summary>
		/// Copies lastNode into a new node at newNodePT and connects them with a pile member. The
		/// member gets a general section when the PLGRUP names one, otherwise a tube from OD and
		/// TW. It then records the pair in both per-pile lists and in Element2PLGRUP, and moves
		/// lastNode forward through the ref parameter so the next call chains from here.
		/// </summary>
		private bool GenerateNodeElement(ref DrNode lastNode, Double3D newNodePT, DrGenericMaterial mat, SacsPLGRUP plgrup, ArrayList newNodes, ref string elemName, ArrayList newElements)
		{
			DrNode newNode = new DrNode(lastNode);

			nodeNumber = DbNode.GetNextNodeNumber(nodeNumber);
			newNode.Name = (nodeNumber).ToString();
			newNode.PointT = newNodePT;
			DbEntity.UpdateQuery(newNode, true);
			DbScreen.Node.AddQuick(newNode);
			WriteInfoStatusAutoSkip("--- Add node " + newNode.Name);
			newNodes.Add(newNode);
			
			DrGenericMember newGm = new DrGenericMember();
			newGm.MaterialName = mat.Name;
			newGm.NodeI = lastNode.Name;
			newGm.NodeJ = newNode.Name;
			elemName = DbScreen.GenericMember.GetNewName(elemName);
			newGm.Name = elemName;
			if(plgrup.SecName != null && plgrup.SecName.Length > 0)
			{
				newGm.SecType = 2;
				newGm.SecName = PlSectPrefix + plgrup.SecName;
			}
			else
			{
				newGm.SecType = 0;
				newGm.Tube = new SecTube(plgrup.OD, plgrup.TW);
			}
			newGm.IsMarineGrowthLocal = true;
			newGm.MarineGrowth = 0d;
			newGm.IsAddedMassCLocal = true;
			newGm.IsDragCLocal = true;
			newGm.IsDragTCLocal = true;
			newGm.IsInertiaCLocal = true;
			newGm.IsAddedMassCLocal = true;
			newGm.WaveCoeffs = new WaveLoadCoeffs();
			newGm.BuoyancyType = 4;
			DbEntity.UpdateQuery(newGm, true);
			DbScreen.GenericMember.Add(newGm);
			WriteInfoStatusAutoSkip("--- Add pile element " + newGm.Name);
			newElements.Add(newGm);
			Element2PLGRUP.Add(newGm.Name, plgrup);
			lastNode = newNode;
			return true;
		}
		/// <summary>
		/// Falls back to 1 when the member has no recorded PLGRUP.
		/// </summary>
		private double GetTFactor(DrGenericMember elem1)
		{
			SacsPLGRUP plgrup1 = (SacsPLGRUP)Element2PLGRUP[elem1.Name];
			if(plgrup1 == null) return 1;
			return plgrup1.GetTFactor();
		}
		/// <summary>
		/// For tube members this starts from the tube's internal diameter, and a positive PLGRUP
		/// IDS overrides it. A general-section member without IDS yields 0.
		/// </summary>
		private double GetPileSurfaceID(DrGenericMember elem1)
		{
			double diameter = 0;
			if(elem1.SecType == 0)
			{
				diameter = elem1.Tube.InternalDiameter;
			}
			SacsPLGRUP plgrup1 = (SacsPLGRUP)Element2PLGRUP[elem1.Name];
			if(plgrup1 != null)
			{
				double d1 = plgrup1.GetIDS();
				if(d1 > 0)
				{
					diameter = d1;
				}
			}
			return diameter;
		}
		/// <summary>
		/// Priority, from highest: positive PLGRUP ODS, then a positive section display diameter
		/// for general sections, then the member's tube outside diameter.
		/// </summary>
		private double GetPileSurfaceOD(DrGenericMember elem1)
		{
			double diameter = elem1.Tube.OutsideDiameter;

			if(elem1.SecType == 2)
			{
				DrSecGeneral dsg1 = (DrSecGeneral)dbSecGen.GetSecGeneral(elem1.SecName);
				// change this from section elem.Tube.OutsideDiameter to be displaydiameter only in the case of the section.
				if(dsg1 != null && dsg1.DisplayDiameter > 0)
				{
					diameter = dsg1.DisplayDiameter;
				}
			}
			SacsPLGRUP plgrup1 = (SacsPLGRUP)Element2PLGRUP[elem1.Name];
			if(plgrup1 != null)
			{
				double d1 = plgrup1.GetODS();
				if(d1 > 0)
				{
					diameter = d1;
				}
			}
			return diameter;
		}
		/// <summary>
		/// Adds the soil springs for the pile just generated. It makes one free-field node offset
		/// 10 in X from the tip, with all its DOF flags set. It then adds one spring element per
		/// new node, and finally a tip element at the last node. Each spring's curves come from the
		/// tables for the pile's soil label, evaluated at the node's depth below the head joint.
		/// Nothing is added when the pile produced no nodes.
		/// </summary>
		private bool GenreatePSASElements(SacsPILE p)
		{
			DrNode np = null;
			if(newNodes.Count <= 0) return true;
			ArrayList plgrupList = (ArrayList)Plgrups[p.GroupLabel];
			DrNode np1 = (DrNode)newNodes[newNodes.Count-1];
			DrNode pn = new DrNode(np1);
			DrNode thisNode = DbNode.GetNode(p.HeadJoint);
			nodeNumber = DbNode.GetNextNodeNumber(nodeNumber);
			pn.Name = (nodeNumber).ToString();
			pn.PointT = new Double3D(np1.PointT.X+10, np1.PointT.Y, np1.PointT.Z);
			pn.DofT = new Bool3D(true, true, true);
			pn.DofR = new Bool3D(true, true, true);
			// create virtual node for psas element
			DbEntity.UpdateQuery(pn, true);
			DbScreen.Node.AddQuick(pn);

			// Template copied for every spring element of this pile; all of them share the
			// free-field node and use the head joint for the axial direction.
			DrPileElem psasBase = new DrPileElem();
			psasBase.NodeIFreeField = pn.Name;
			psasBase.NodeKAxialDir = p.HeadJoint;
			psasBase.ToPrint = true;
			psasBase.IsTip = false;
			psasBase.TributaryLength = 0;
			psasBase.GapParam = 0;
			psasBase.GapType = 0;
			psasBase.DampLateral = 0;
			psasBase.DampAxial = 0;
			DbEntity.UpdateQuery(psasBase, true);

			// The XY soil table is preferred and the XZ table is used only when XY is blank.
			String soilLabel = p.SoilTableXY;
			if(soilLabel == null || soilLabel.Equals(""))
			{
				soilLabel = p.SoilTableXZ;
			}
			double depth = 0;
			DrSoilPyMat spmm = new DrSoilPyMat();
			// Scale factors stored on the spring material and base element so that curves kept in
			// foot-based units are read in the proper units.
			if(units == 'E')
			{
				psasBase.PuLateralLoad = 1;
				psasBase.YcLateralDeflect = 1;
				psasBase.ZcLateralDeflect = 1;
				spmm.sfy = 1d/12d;
				spmm.sfvt = 144;
				spmm.sfvp = 12;
			}
			else
			{
				double forceFactor = 14.593175853018373;
				spmm.sfy = 1d/ft2m/100d;
				spmm.sfvt = ft2m*10000d/forceFactor;
				spmm.sfvp = 100d/forceFactor;
				spmm.sfy *= ft2m;
				spmm.sfvt *= forceFactor/ft2m;
				spmm.sfvp *= forceFactor;
				psasBase.PuLateralLoad = 1d/forceFactor;
				psasBase.YcLateralDeflect = 3.280839895013123;
				psasBase.ZcLateralDeflect = psasBase.YcLateralDeflect;
			}
			SacsSoilAxialAdhesion soilAxial = (SacsSoilAxialAdhesion)SoilAxials[soilLabel];
			// The axial scale factors start equal to the lateral ones and are overridden below
			// when an AXIAL adhesion profile is used.
			spmm.sfz = spmm.sfy;
			spmm.sfdp = spmm.sfvp;
			spmm.sfdt = spmm.sfvt;
			DrSoilPyMat springMat3D;
			String elemName = "Soil-1";
			double odCurrent = 0;
			double idCurrent = 0;
			for(int i = 0; i < newNodes.Count; i++)
			{
				np = (DrNode)newNodes[i];
				DrGenericMember elem1 = (DrGenericMember)newElements[i];
				odCurrent = GetPileSurfaceOD(elem1);
				idCurrent = GetPileSurfaceID(elem1);

				DrGenericMember elem2 = null;
				if(i + 1 < newNodes.Count)
					elem2 = (DrGenericMember)newElements[i+1];

				springMat3D = new DrSoilPyMat(spmm);
				springMat3D.Name = dbSoilPyMat.GetNewName("S" + np.Name);
				// Depth is measured from the head joint, not from the mudline.
				depth = thisNode.PointT.Z - np.PointT.Z;
				double odRatio = 1;
				double yExpRatio = 1; 
				// For a label with a LATERAL reference diameter, forces scale by OD over that
				// diameter, and deformations scale too when the label is flagged YEXP. For
				// example, a reference of 3 ft and an OD of 4 ft scales forces by 4/3.
				if(SoilPYRefDiams.Contains(soilLabel))
				{
					double pyRefDiam = (double)SoilPYRefDiams[soilLabel];
					if(pyRefDiam > 0)
					{
						odRatio = odCurrent/pyRefDiam;
					}
					if(odRatio <= 0)
					{
						odRatio = 1;
					}
					if(SoilPY4Yexp.Contains(soilLabel))
					{
						yExpRatio = odRatio;
					}
				}
				// The warning is raised only when the label has no P-Y curves and SoilData reports
				// a zero Count.
				if(!SetSoil(SoilPYs, soilLabel, springMat3D.py, depth, odRatio, yExpRatio))
				{
					// try to find soil properties only if there is no Curve soil available
					if(SoilData.Count == 0)
					{
						WriteWarning("Cannot find P-Y curve data for label, " + soilLabel);
					}
				}
				// An AXIAL adhesion profile for the label takes precedence over the TZAXIAL
				// curves.
				if(soilAxial != null)
				{
					SetSoilAxial(soilAxial, springMat3D.tqz, depth, odCurrent);
					springMat3D.sfz = 1;
					if(units == 'E')
					{
						springMat3D.sfvt = 1;
						springMat3D.sfdt = 1;
					}
				}
				else if(!SetSoil(SoilTZs, soilLabel, springMat3D.tqz, depth, 
					1, 1))
				{
					// try to find soil properties only if there is no Curve soil available
					if(SoilData.Count == 0)
					{
						WriteWarning("Cannot find T-Z curve data for label, " + soilLabel);
					}
				}
				// May rename springMat3D to an existing identical material, which is why its Name
				// is read only after this call.
				AddSoilPyMatWhenNeeded(springMat3D);
				elemName = dbPileElem.GetNextName(elemName);
				DrPileElem psas = new DrPileElem(psasBase);
				// Capacity starts as the pile perimeter times the skin factor; for example, OD 4
				// ft with factor 1 gives about 12.57.
				psas.TucAxialCompress = Math.PI * odCurrent * GetTFactor(elem1);
				// if cgs unit is used, converts force per distance unit into kips per distance unit.
				if(units != 'E' &&  units != ' ')
					psas.TucAxialCompress *= ft2m * ft2m / (4.448);
				psas.TutAxial = psas.TucAxialCompress;
				if(soilAxial != null)
				{
					// For the last member there is no next member, so the next depth repeats this
					// depth and the next diameters are 0.
					double elev = thisNode.PointT.Z - elem1.GetZCoordinateAtMidPoint();
					double odCurrent1 = 0;
					double idCurrent1 = 0;
					double depth1 = depth;
					if(elem2 != null)
					{
						depth1 = thisNode.PointT.Z - elem2.GetZCoordinateAtMidPoint();
						odCurrent1 = GetPileSurfaceOD(elem2);
						idCurrent1 = GetPileSurfaceID(elem2);
					}
					double ratio = soilAxial.GetAccumulatedFactor(depth, odCurrent, elev, odCurrent, idCurrent, depth1, odCurrent1, idCurrent1);
					psas.TucAxialCompress *= ratio;
					psas.TutAxial *= ratio;
					Set(psas, soilAxial);
				}
				AddPsas(psas, elemName, springMat3D.Name, np.Name, odCurrent);
			}
			// np1 is the same object as the last entry of newNodes, so this changes the tip node
			// itself, which is then written back.
			np = np1;
			np.DofR.Z = true;
			DbScreen.Node.Replace(np);
			DrGenericMember lastElem = (DrGenericMember)
				newElements[newNodes.Count-1];
			odCurrent = GetPileSurfaceOD(lastElem);
			idCurrent = GetPileSurfaceID(lastElem);

			// put the tip load here
			springMat3D = new DrSoilPyMat(spmm);
			springMat3D.Name = dbSoilPyMat.GetNewName("S" + np.Name);
			depth = thisNode.PointT.Z - np.PointT.Z;
			bool useTz = false;
			// BEARING curves are tried first; an AXIAL card's bearing value is used to make a
			// two-point curve only when no BEARING table exists for the label.
			if(!SetSoil(SoilBearings, soilLabel, springMat3D.tqz, depth, 1, 1))
			{
				if(soilAxial != null && soilAxial.Bearing > 0)
				{
					Double3D dyz = new Double3D();
					dyz.X = soilAxial.GetDisplacementAtCapacity(odCurrent);
					dyz.Y = soilAxial.Bearing;
					dyz.Z = dyz.Y;
					// setting the yield stress to become a bilinear curve
					springMat3D.tqz[0] = dyz;
					Double3D maxdyz = new Double3D(dyz);
					maxdyz.X = soilAxial.GetMaximumDisplacement(odCurrent);
					springMat3D.tqz[1] = maxdyz;
					springMat3D.sfz = 1;
					if(units == 'E')
					{
						springMat3D.sfvt = 1;
						springMat3D.sfdt = 1;
					}
					if(soilAxial.Bearing > 0)
					{
						useTz = true;
					}
				}
			}
			AddSoilPyMatWhenNeeded(springMat3D);
			elemName = dbPileElem.GetNextName(elemName);
			DrPileElem ppsas = new DrPileElem(psasBase);
			// pile end bearing
			ppsas.TucAxialCompress = Math.PI * odCurrent * odCurrent/4d;
			if(units != 'E')
				ppsas.TucAxialCompress *= ft2m * ft2m / (4.448);

			if(plgrupList.Count > 0)
			{
				SacsPLGRUP plgrup = (SacsPLGRUP)plgrupList[plgrupList.Count - 1];
				if(plgrup.BearingArea != 0)
				{
					ppsas.TucAxialCompress = plgrup.BearingArea;
					if(units != 'E')
					ppsas.TucAxialCompress *= ft2m * ft2m / (4.448);
				}
			}
			if(useTz)
			{
				Set(ppsas, soilAxial);
			}
			else
			{
				// please note this is based on SACS algorithm, we let it become zero for now
				// until we figure out a way to set up a nonlinear gap at zero for the end bearing.
				double sf = -GetSoilNegativeSF(SoilBearings, soilLabel, depth);
				if(sf != 0)
				{
					ppsas.TutAxial = ppsas.TucAxialCompress * sf;
				}
				else
				{
					ppsas.TutAxial = 0.0001;
					if(units != 'E')
					ppsas.TutAxial /= (4.448);
				}
			}
			ppsas.IsTip = true;
			// A zero compression capacity is replaced by a small nonzero value.
			if(ppsas.TucAxialCompress == 0)
			{
				ppsas.TucAxialCompress = 0.0001;
			}
			AddPsas(ppsas, elemName, springMat3D.Name, np.Name, odCurrent);
			return true;
		}
		/// <summary>
		/// Leaves only one working direction: direction 'C' reduces tension capacity to a small
		/// value, 'T' reduces compression capacity, and any other code leaves both.
		/// </summary>
		private void Set(DrPileElem psas, SacsSoilAxialAdhesion soilAxial)
		{
			if(soilAxial.ForceDirection == 'C')
			{
				psas.TutAxial = 0.0001;
				if(units != 'E')
					psas.TutAxial /= (4.448);
			}
			else if(soilAxial.ForceDirection == 'T')
			{
				psas.TucAxialCompress = 0.0001;
				if(units != 'E')
					psas.TucAxialCompress /= (4.448);
			}
		}
		/// <summary>
		/// Fills the fields shared by every spring element and throws if the database rejects the
		/// element, which aborts the import.
		/// </summary>
		private void AddPsas(DrPileElem psas, string psasName, string smName, string pileNodeName, double pileDiameter)
		{
			psas.Name = psasName;
			psas.PileDiamLateral = pileDiameter;
			psas.PileDiamAxial = pileDiameter;
			psas.NodeJPile = pileNodeName;
			psas.MatName = smName;
			if(!dbPileElem.AddQuick(psas))
			{
				throw new Exception("Fail to add psas element " + psas.Name);
			}
			WriteInfoStatusAutoSkip("--- Add psas element " + psas.Name);
		}
		
		/// <summary>
		/// The point counts are set first so the comparison covers them. If a material equal in all
		/// but name exists in soilMatList, its name is adopted and nothing is added. Here isNew
		/// being true means such a match was found.
		/// </summary>
		private void AddSoilPyMatWhenNeeded(DrSoilPyMat sm)
		{
			sm.SetNYPoints();
			sm.SetNZPoints();
			bool isNew = false;
			for(int i = 0; i < soilMatList.Count; i ++)
			{
				DrSoilPyMat dsm = (DrSoilPyMat)soilMatList.GetByIndex(i);
				if(dsm.EqualDExceptName(sm))
				{
					sm.Name = dsm.Name;
					isNew = true;
					break;
				}
			}
			if(!isNew && !dbSoilPyMat.AddQuick(sm))
			{
				throw new Exception("Fail to add soil data " + sm.Name);
			}
		}
		/// <summary>
		/// Uses the same stratum search as SetSoil but returns a NegativeSF value, or 0 when the
		/// label has no curves. For example, with one stratum from 0 to 10 at -0.2 and the next
		/// from 20 at -0.6, depth 15 interpolates to -0.4.
		/// </summary>
		private double GetSoilNegativeSF(SortedList SoilPYs, String soilLabel, double depth)
		{
			ArrayList ar = (ArrayList)SoilPYs[soilLabel];
			double ret = 0;
			if(ar != null && ar.Count > 0)
			{
				SacsSoilCurve s0 = null;
				SacsSoilCurve s1 = null;
				// Assumes strata are in ascending DepthFrom order: s0 ends as the last stratum
				// starting at or above depth, and s1 as the first starting below it.
				foreach(SacsSoilCurve sc in ar)
				{
					if(depth < sc.DepthFrom)
					{
						s1 = sc;
						break;
					}
					s0 = sc;
				}
				if(s1 == null || s0 == null)
				{
					if(s0 == null)
					{
						ret = s1.NegativeSF;
					}
					else
					{
						ret = s0.NegativeSF;
					}
				}
					// if only has departFrom, 
				else if(s0.DepthTo == 0)
				{
					ret = Interpolation(depth, s0.NegativeSF, s0.DepthFrom, s1.NegativeSF, s1.DepthFrom);
				}
				else if(s0.DepthTo <= depth)
				{
					ret = Interpolation(depth, s0.NegativeSF, s0.DepthTo, s1.NegativeSF, s1.DepthFrom);
				}
				else
				{
					ret = s0.NegativeSF;
				}
				return ret;
			}
			else
			{
				return ret;
			}
		}
		/// <summary>
		/// Builds a two-point curve: full adhesion capacity at the capacity displacement, then the
		/// same force at the maximum displacement. Entries after index 1 keep whatever the copied
		/// material held.
		/// </summary>
		private void SetSoilAxial(SacsSoilAxialAdhesion soilAxial, Double3D[] tz, double depth, double odRef)
		{
			Double3D dyz = new Double3D();
			dyz.X = soilAxial.GetDisplacementAtCapacity(odRef);
			dyz.Y = soilAxial.GetAdhesionCapacity(depth);
			dyz.Z = dyz.Y;
			// setting the yield stress to become a bilinear curve
			tz[0] = dyz;
			Double3D maxdyz = new Double3D(dyz);
			maxdyz.X = soilAxial.GetMaximumDisplacement(odRef);
			tz[1] = maxdyz;
		}
		/// <summary>
		/// Fills py for the given depth and returns true whenever the label has at least one curve.
		/// Above the first stratum, forces ramp from zero; inside a stratum, its own curve is used;
		/// between strata, the two neighbours are interpolated; below the last stratum, the last
		/// curve is used with a warning when depth lies outside it.
		/// </summary>
		private bool SetSoil(SortedList SoilPYs, String soilLabel, Double3D[] py, double depth, double fFactor, double dFactor)
		{
			ArrayList ar = (ArrayList)SoilPYs[soilLabel];
			if(ar != null && ar.Count > 0)
			{
				SacsSoilCurve s0 = null;
				SacsSoilCurve s1 = null;
				foreach(SacsSoilCurve sc in ar)
				{
					if(depth < sc.DepthFrom)
					{
						s1 = sc;
						break;
					}
					s0 = sc;
				}
				if(s1 == null || s0 == null)
				{
					if(s0 == null)
					{
						SetSoilCurve0(py, depth, s1.Curve, s1.DepthFrom, 0, fFactor, dFactor);
					}
					else
					{
						if(s0.DepthFrom > depth || (s0.DepthTo > 0 && s0.DepthTo < depth))
						{
							WriteWarning("Cannot find a soil curve good for depth " + depth + " ft. Use properties of the nearest soil.");
						}
						SetSoilCurve(py, s0.Curve, fFactor, dFactor);
					}
				}
				else if(s0.DepthTo == 0)
				{
					SetSoilCurve(py, depth, s0.Curve, s0.DepthFrom, s1.Curve, s1.DepthFrom, fFactor, dFactor);
				}
				else if(s0.DepthTo <= depth)
				{
					SetSoilCurve(py, depth, s0.Curve, s0.DepthTo, s1.Curve, s1.DepthFrom, fFactor, dFactor);
				}
				else
				{
					SetSoilCurve(py, s0.Curve, fFactor, dFactor);
				}
				return true;
			}
			return false;
		}
		/// <summary>
		/// Scales forces linearly from zero at depth 0 up to the first stratum's curve at its top,
		/// while deformations are only scaled. For example, with a top at 10 and a force of 50,
		/// depth 4 gives 20.
		/// </summary>
		private void SetSoilCurve0(Double3D[] py, double elev, ArrayList curve0, double elev0, double elev1, double fFactor, double dFactor)
		{
			for(int i = 0; i < curve0.Count; i ++)
			{
				Double2D d0 = (Double2D)curve0[i];
				double force = Interpolation(elev, d0.First, elev0, 0, elev1) * fFactor;
				py[i] = new Double3D(d0.Second * dFactor, force, force);
			}
		}
		/// <summary>
		/// Interpolates two curves point by point by index. The shorter curve repeats its last
		/// point and an empty curve supplies zero points. At most py.Length points are written, and
		/// the remaining entries are zeroed.
		/// </summary>
		public static void SetSoilCurve(Double3D[] py, double elev, ArrayList curve0, double elev0, ArrayList curve1, double elev1, double fFactor, double dFactor)
		{
			int length0 = curve0.Count;
			int length1 = curve1.Count;
			int length = length0;
			if(length < length1)
			{
				length = length1;
			}
			if(length > py.Length)
			{
				length = py.Length;
			}
			for(int i = 0; i < length; i ++)
			{
				Double2D d0 = null;
				if(i < length0)
				{
					d0 = (Double2D)curve0[i];
				}
				else if(length0 > 0)
				{
					d0 = (Double2D)curve0[length0-1];
				}
				else
				{
					d0 = new Double2D();
				}
				Double2D d1 = null;
				if(i < length1)
				{
					d1 = (Double2D)curve1[i];
				}
				else if(length1 > 0)
				{
					d1 = (Double2D)curve1[length1-1];
				}
				else
				{
					d1 = new Double2D();
				}
				double dp1 = Interpolation(elev, d0.First, elev0, d1.First, elev1)*fFactor;
				double d = Interpolation(elev, d0.Second, elev0, d1.Second, elev1)*dFactor;
				py[i] = new Double3D(d, dp1, dp1);
			}
			for(int i = length; i < py.Length; i++)
				py[i] = new Double3D();
		}
		/// <summary>
		/// Linear in elevation and extrapolates outside the two elevations; it returns data0 when
		/// the two elevations coincide, which avoids dividing by zero.
		/// </summary>
		public static double Interpolation(double elev, double data0, double elev0, double data1, double elev1)
		{
			if((elev == elev0) || (elev1 == elev0))
			{
				return data0;
			}
			return data0 + (data1 - data0)/(elev1 - elev0) * (elev - elev0);
		}
		/// <summary>
		/// Copies at most 9 points and leaves later py entries unchanged.
		/// </summary>
		private void SetSoilCurve(Double3D[] py, ArrayList curve, double fFactor, double dFactor)
		{
			int len = curve.Count;
			if(len > 9) len = 9;
			for(int i = 0; i < len; i ++)
			{
				Double2D d1 = (Double2D)curve[i];
				py[i] = new Double3D(d1.Second * dFactor, d1.First*fFactor, d1.First*fFactor);
			}
		}
		/// <summary>
		/// The strata count is read only when the card carries the HEAD tag; otherwise it is 0.
		/// </summary>
		private void ReadSoilHeader(out String st, out int ns)
		{
			st = DF.ReadStringTrim(40, 4);
			if(DF.ReadStringTrim(13, 4).Equals("HEAD"))
			{
				ns = (int)DF.ReadInt(17,3);
			}
			else
			{
				ns = 0;
			}
		}
		private void ReadDoublesIntoArray(ArrayList dList, int istart0, int length, int noOfRecords)
		{
			for(int i = 0; i < noOfRecords; i ++)
			{
				double d = DF.ReadDouble(istart0, length);
				dList.Add(d);
				istart0 += length;
			}
		}
		/// <summary>
		/// Reads 2*noStrata depths from consecutive SLOC lines, 10 per line; for example, 7 strata
		/// means 14 values, with 10 on one line and 4 on the next. The matching values follow, and
		/// their first line also carries the force side and direction. Returns false at end of file
		/// or when the counts differ, and registers the profile only on success.
		/// </summary>
		private bool ReadSoilAxial(int noStrata, String soilTable, SacsSoilAxialAdhesion soilAxial)
		{
			bool hasLine = !DF.GetNextLine();
			LineProcessSucceed();
			if(hasLine) return false;
			ArrayList depthList = new ArrayList();
			int dataSize = noStrata * 2;
			int line1 = 0;
			int line2 = 10;
			while(line1 < dataSize && "SLOC".Equals(DF.ReadString(13, 4)))
			{
				if(line2 > dataSize)
				{
					line2 = dataSize;
				}
				ReadDoublesIntoArray(depthList, 18, 6, line2 - line1);
				hasLine = !DF.GetNextLine();
				LineProcessSucceed();
				if(hasLine) 
				{
					return false;
				}
				line1 = line2;
				line2 += 10;
			}

			ArrayList vList = new ArrayList();
			soilAxial.ForceSide = DF.ReadString(13, 3);
			soilAxial.ForceDirection = DF.ReadChar(16);
			line1 = 0;
			line2 = 10;
			while(line1 < dataSize)
			{
				if(line2 > dataSize)
				{
					line2 = dataSize;
				}
				ReadDoublesIntoArray(vList, 18, 6, line2 - line1);
				line1 = line2;
				line2 += 10;
				if(line1 < dataSize)
				{
					hasLine = !DF.GetNextLine();
					LineProcessSucceed();
					if(hasLine) 
					{
						return false;
					}
				}
			}
			if(vList.Count != depthList.Count)
			{
				return false;
			}
				
			// Depths read in metric are converted to feet; the adhesion values are stored
			// unchanged.
			for (int i = 0; i < vList.Count; i++)
			{
				Double2D d2 = new Double2D((double)depthList[i], (double)vList[i]);
				if(units != 'E')
				{
					d2.X /= ft2m;
				}
				soilAxial.AdhesionProfile.Add(d2);
			}
			SoilAxials.Add(soilTable, soilAxial);
			return true;
		}
		/// <summary>
		/// For each stratum, reads a header line and then lines of 5 force-deformation pairs; for
		/// example, 12 values take (12+4)/5 = 3 lines. Forces scale by the stratum's applied factor
		/// times fFactor, and deformations by dFactor. Returns true when the last read reached the
		/// end of the file.
		/// </summary>
		private bool ReadSoilCurves(SortedList soilPointer, int noStrata, String soilTable, int type, double dFactor, double fFactor)
		{

			if(dFactor <= 0)
			{
				dFactor = 1;
			}
			if(fFactor <= 0)
			{
				fFactor = 1;
			}
			bool hasLine = false;
			//PY=1;TZ=2;QZ=3,T=4
			ArrayList curveList = new ArrayList();
			for(int i = 0; i < noStrata; i ++)
			{
				hasLine = !DF.GetNextLine();
				LineProcessSucceed();
				// API
				if(DF.ReadString(5, 3).Equals("API"))
				{
					WriteWarning("Skip this line of data. You may need to input the data manually.");
					continue;
				}
				if(type == 1 && !DF.ReadString(17, 2).Equals("SM"))
				{
					WriteWarning("Error! Assumed soil curves are the same in the compression and tension even though they are not.");
				}
				int nvalues = DF.ReadInt(21, 2);
				SacsSoilCurve curve = new SacsSoilCurve();
				curve.DepthFrom = DF.ReadDouble(24, 6);
				curve.DepthTo = DF.ReadDouble(30, 6);
				if(units != 'E')
				{
					curve.DepthFrom /= ft2m;
					curve.DepthTo /= ft2m;
				}
				if(type == 4)
				{
					curve.AppliedFactor = DF.ReadDouble(36, 6);
					double noUsedFactor1 = DF.ReadDouble(69, 7);
					if(noUsedFactor1 > 0)
					{
						curve.AppliedFactor = noUsedFactor1;
					}
				}
				else
				{
					curve.AppliedFactor = DF.ReadDouble(38, 6);
				}
				// A blank applied factor means 1.
				if(curve.AppliedFactor == 0) curve.AppliedFactor = 1;
				hasLine = !DF.GetNextLine();
				LineProcessSucceed();
				bool hasNegative = false;
				double negativeSF = 0;
				double negativeMax = 0;
				double curveMax = 0;
				if(type > 0 && type < 5)
				{
					int line = (nvalues + 4)/5;
					int nindex = 0;
					int index1 = 5;
					if(index1 > nvalues)
					{
						index1 = nvalues;
					}
					// a table of 5 sets of P-X per record
					for(int j = 0; j < line; j ++)
					{
						int step = 17;
						if(j > 0)
						{
							hasLine = !DF.GetNextLine();
							LineProcessSucceed();
						}
						// read the PY lines
						for(int m = nindex; m < index1; m ++)
						{
							Double2D point = new Double2D();
							point.First = DF.ReadDouble(step, 6) * curve.AppliedFactor * fFactor;
							step += 6;
							point.Second = DF.ReadDouble(step, 6) * dFactor;
							step += 6;
							// Only positive deformations become curve points; negative ones only
							// update the negative-side peak, and zero ones are dropped. This also
							// drops blank fields read past nvalues on the last line.
							if(point.Second > 0)
							{
								curve.Curve.Add(point);
								if(curveMax < point.First)
								{
									curveMax = point.First;
								}
							}
							else if(point.Second < 0)
							{
								hasNegative = true;
								if(Math.Abs(negativeMax) < Math.Abs(point.First))
								{
									negativeMax = point.First;
								}
							}
						}
						nindex += 5;
						index1 += 5;
					}
					if(hasNegative)
					{
						if(curveMax != 0)
						{
							negativeSF = negativeMax/curveMax;
						}
						curve.NegativeSF = negativeSF;
						if(type == 2)
						{
							WriteWarning("For the end bearing, since SeaStar assumes the deformation curve along the positive and negative deformations are symmetric,\r\nthus the force-deformation curve for the negative deformations is created by matching its peak maximum force only.");
						}
						else
						{
							WriteWarning("SeaStar cannot handle negative value of deformation. Skip the components with negative deformation.");
						}
					}
					// Curves are limited to 9 points, matching the limit in the single-curve
					// SetSoilCurve.
					if(curve.Curve.Count > 9)
					{
						WriteWarning("Number of data points in soil curve exceeds 9. Automatically remove secondary points.");
						ReduceTo9(curve);
						CurveNumber ++;
					}
					curveList.Add(curve);
				}
			}
			soilPointer.Add(soilTable, curveList);
			return hasLine;
		}

		private void Plot(ArrayList curve, String title)
		{
			int size = curve.Count;
			int len = size + 1;
			String[] legend = new String[]{"curve"};
			float[] x = new float[len];
			float[,] y = new float[len, 1];
			x[0] = 0;
			y[0, 0] = 0;
			int i = 0;
			for(int j = 0; j < size; j ++)
			{
				i =  j + 1;
				Double2D d = (Double2D)curve[j];
				x[i] = (float)d.Second;
				y[i, 0] = (float)d.First;
			}
			String xLabel = "Deformation";
			String xunit = "No Unit";
			String yLabel = "Generic Force";
			String yunit = "No Unit";
			String title1 = ProjectUtil.GetProjectTitle();
			new FrmShowCapView2DPlots(x, y, legend, title, xLabel, yLabel, xunit, yunit, title1).ShowFirst();
		}
		/// <summary>
		/// Removes one point at a time until 9 remain. At each interior vertex it compares the
		/// slopes of the segments on either side by their relative change |(s2-s1)/(s1+s2)|. It
		/// then removes the vertex where the slope changes least, taking the later one on ties. The
		/// first and last points are never chosen, and the last point is dropped only when no
		/// vertex scores at most 10000.
		/// </summary>
		private void ReduceTo9(SacsSoilCurve soilCurve)
		{
			int size = soilCurve.Curve.Count;
			while(size > 9)
			{
				int index = 0;
				Double2D d2 = (Double2D)soilCurve.Curve[0];
				double deg1 = d2.First/d2.Second;
				double deg0 = 0;
				double diff = 10000;
				double newDiff = 0;
				Double2D d3 = null;
				for(int i = 1; i < size - 1; i ++)
				{
					d3 = (Double2D)soilCurve.Curve[i];
					// segment slope
					deg0 = (d3.First- d2.First)/(d3.Second - d2.Second);
					double newDeg0 = deg1 + deg0;
					if(newDeg0 == 0)
					{
						newDeg0 = 1;
					}
					newDiff = Math.Abs((deg0 - deg1)/ newDeg0);
					if(i > 1 && newDiff <= diff)
					{
						diff = newDiff;
						index = i;
					}
					deg1 = deg0;
					d2 = d3;
				}
				if(index > 0)
				{
					soilCurve.Curve.RemoveAt(index - 1);
				}
				else
				{
					soilCurve.Curve.RemoveAt(soilCurve.Curve.Count - 1);
				}
				size = soilCurve.Curve.Count;
			}
		}
		private void DoesNodeExist(String nodeName)
		{
			if(!dbNode.Get(nodeName))
			{
				ThrowNodeNotExist(nodeName);
			}
		}
		/// <summary>
		/// Logs the missing node and lets the user continue; only a refusal throws.
		/// </summary>
		private void ThrowNodeNotExist(String nodeName)
		{
			String msg = "Cannot find node " + nodeName + ".";
			WriteErrStatus(msg);
			if(!MessageUtil.Confirmation(msg + " Do you want to continue the import?").Equals(DialogResult.Yes))
			{
				throw new Exception(msg);
			}
		}
		/// <summary>
		/// Returns false if no SOIL card is found. Otherwise, the card line at which the SOIL cards
		/// are found is logged and not parsed; each following SOIL line is dispatched by its card
		/// name. Each handler consumes its own data lines before the loop advances. The loop ends
		/// at the first line that does not start with SOIL.
		/// </summary>
		private bool readSOIL()
		{
			bool hasLine = !DF.StartsWith("SOIL");
			if(hasLine)
			{
				status.NextMessage("Can't find SOIL cards.");
				return false;
			}
			LineProcessSucceed();
			WriteInfoStatus("--------- Read SOIL Cards --------");
			hasLine = !DF.GetNextLine();
			String soilTable = "";
			int noOfStrata = 0;
			while(!hasLine && DF.CurrentLine.StartsWith("SOIL"))
			{
				String cardName = DF.ReadStringTrim(5, 7);
				LineProcessSucceed();
				ReadSoilHeader(out soilTable, out noOfStrata);
				if(noOfStrata > 0)
				{
					WriteInfoStatus("--- Reading soil table " + soilTable + " for a soil curve type of " + cardName);
				}
				if(cardName.Equals("TZAXIAL"))
				{
					// only when axial is used, will this value kick in.
					double dFactor = DF.ReadDouble(27, 6);
					if(dFactor == 0)
						dFactor = 1;
					double skin = DF.ReadDouble(33, 7);
					ReadSoilCurves(SoilTZs, noOfStrata, soilTable, 1, dFactor, skin);
				}
				else if(cardName.Equals("BEARING"))
				{
					double endBearing = DF.ReadDouble(33, 7);
					ReadSoilCurves(SoilBearings, noOfStrata, soilTable, 2, 1, endBearing);
				}
				else if(cardName.Equals("AXIAL"))
				{
					SacsSoilAxialAdhesion soilAxial = new SacsSoilAxialAdhesion();
					soilAxial.Bearing = DF.ReadDouble(20, 10);
					ReadSoilAxial(noOfStrata, soilTable, soilAxial);
				}
				else if(cardName.Equals("TORSION"))
				{
					WriteWarning("Skip SOIL TORSION data since they are not used in CAP.");
				}
				else if(cardName.Equals("LATERAL"))
				{
					// A LATERAL card's reference diameter is converted from inches or centimetres
					// to feet, for example 36 in becomes 3 ft. It is recorded only when positive,
					// and the YEXP flag is kept only for such labels.
					String norMaxSep = DF.ReadStringTrim(23, 4);
					
					double pFactor = DF.ReadDouble(33, 7);
					if(pFactor <= 0)
						pFactor = 1;
					double depthFactor = DF.ReadDouble(27, 6);
					if(units == 'E')
					{
						depthFactor /= 12;
					}
					else
					{
						depthFactor /= (ft2m * 100);
					}
					if(depthFactor > 0)
					{
						SoilPYRefDiams.Add(soilTable, depthFactor);
						if(norMaxSep.Length == 4 && norMaxSep.ToUpper().Equals("YEXP"))
						{
							SoilPY4Yexp.Add(soilTable);
						}
					}
					ReadSoilCurves(SoilPYs, noOfStrata, soilTable, 4, 1, pFactor);
				}
				else if(cardName.Equals("TZAPI"))
				{
					ReadTzAPI(noOfStrata);
				}
				else
				{
					WriteWarning("Skip the line of data above.");
				}
				hasLine = !DF.GetNextLine();
			}
			return true;
		}
		/// <summary>
		/// Replaces SoilData.Props with layers read from tagged lines, after the user confirms when
		/// layers already exist. Each line gives a top depth, a bottom depth, a soil type, an
		/// effective weight and a strength. A clay line sets Cu and a clay subtype by whether Cu is
		/// below 1; any other type is stored as sand with an angle.
		/// </summary>
		private bool ReadTzAPI(int noStrata)
		{
			bool hasLine = false;
			if(SoilData.Props.Count > 0)
			{
				if(!MessageUtil.Confirmation("Do you want to clear the existing soil profile data and reimport them from SACS PSI TZAPI data?").Equals(DialogResult.Yes))
				{
					WriteWarning("Skip the SOIL TZAPI data.");
					WriteInfoStatus("You may need to input the data through the Soil Profile option in the menu of 'Data>Soil Profile'.");
					return false;
				}
				SoilData.Props.Clear();
			}
			SoilData.ModelType = '\0';

			for(int i = 0; i < noStrata; i ++)
			{
				hasLine = !DF.GetNextLine();
				LineProcessSucceed();
				if(!DF.ReadString(5, 3).Equals("API"))
				{
					WriteWarning("Skip this line of data. The text from columns 6 to 9 are not API. You may need to input the data manually.");
					continue;
				}
				double elev = DF.ReadDouble(18, 6);
				double endBarring = DF.ReadDouble(24, 6);
				String soilType = DF.ReadStringTrim(31, 4);
				double effw = DF.ReadDouble(47, 6);
				double phiCu = DF.ReadDouble(65, 6);
				if(units == 'E')
					effw /= 1000;
				else
				{
					effw /= 157.07963757718122;
					elev /= ft2m;
					endBarring /= ft2m;
					phiCu *= kncm2ksf;
				}
				DfSoilProperties soilProps = new DfSoilProperties();
				soilProps.Depth = elev;
				soilProps.Density = effw;
				if(soilType.Equals("CLAY"))
				{
					soilProps.Type = '\0';
					double su = DF.ReadDouble(35, 6);
					if(units != 'E')
					{
						su *= kncm2ksf;
					}
					soilProps.Cu = su;
					if(soilProps.Cu < 1)
						soilProps.ClayType = '\0';
					else
						soilProps.ClayType = '\u0001';
				}
				else
				{
					soilProps.Type = '\u0001';
					DF.ReadDouble(35,6);
					double phiIntClaySand = DF.ReadDouble(41, 6);
					double phiExtClaySand = DF.ReadDouble(53, 6);
					WriteWarning("The friction angle for sand in the SACS TZAPI card here is imported into CAP as an internal soil friction angle. If the SACS user considers this input is a friction angle between the sand and pile wall, then the user needs to add manually 5 degrees to the friction of angle in the CAP soil profile data.");
					DF.ReadDouble(59, 6);
					double c2 = DF.ReadDouble(71, 6);
					if(units != 'E')
					{
						phiIntClaySand *= kncm2ksf;
						c2 *= kncm2ksf;
					}
					soilProps.Angle = phiExtClaySand;
				}
				SoilData.Props.Add(soilProps);
				// A second copy at the bottom depth gives the layer both a top and a bottom. A
				// clay layer from 0 to 20 followed by sand from 20 therefore changes type at the
				// same depth.
				if(endBarring > 0 && elev < endBarring)
				{
					DfSoilProperties soilProps1 = new DfSoilProperties(soilProps);
					soilProps1.Depth = endBarring;
					SoilData.Props.Add(soilProps1);
				}
			}
			FixSoilData();
			return hasLine;
		}
		/// <summary>
		/// Walks consecutive layers and, where the type changes at a different depth, warns. If the
		/// later depth is less than 0.1 below the earlier one, it is snapped to the earlier depth;
		/// otherwise the user must fix it. For example, clay at 20.0 followed by sand at 20.05
		/// moves the sand to 20.0.
		/// </summary>
		private void FixSoilData()
		{
			if(SoilData.Props.Count == 0) return;
			DfSoilProperties soilProps2 = (DfSoilProperties)SoilData.Props[0];
			for(int i = 1; i < SoilData.Props.Count; i ++)
			{
				DfSoilProperties soilProps3 = (DfSoilProperties)SoilData.Props[i];
				if(soilProps2.Type != soilProps3.Type && soilProps2.Depth != soilProps3.Depth)
				{
					double d1 = soilProps2.Depth;
					double d2 = soilProps3.Depth;
					if(units != 'E')
					{
						d1 *= ft2m;
						d2 *= ft2m;
					}
					WriteWarning("Change soil type must occur at the same evelation in soil profile: " + soilProps2.ToBasicIdentifier() + "-" + d1 + " to " + soilProps3.ToBasicIdentifier() + "-" + d2);
					if(soilProps3.Depth - soilProps2.Depth < 0.1)
					{
						WriteWarning("The depth difference is small. Override the depth value from " + d2 + " to " + d1);
						soilProps3.Depth = soilProps2.Depth;
					}
					else
					{
						WriteWarning("The depth difference is big: from " + d1 + " to " + d2 + ". The user needs to fix this problem manually in the menu of Data>SoilProfile.");
					}
				}
				soilProps2 = soilProps3;
			}
		}
		/// <summary>
		/// Reads one pile per consecutive PILE line and returns true if at least one was read. A
		/// blank batter joint becomes null so GenerateNodeElement uses the downward default.
		/// </summary>
		private bool readPILE()
		{
			bool hasLine = !DF.StartsWith("PILE");
			if(hasLine)
			{
				status.NextMessage("Can't find PILE card.");
				return false;
			}
			LineProcessSucceed();
			WriteInfoStatus("--------- Read PILE Cards --------");
			hasLine = !DF.GetNextLine();
			while(!hasLine && DF.CurrentLine.StartsWith("PILE"))
			{
				SacsPILE p = new SacsPILE();
				p.HeadJoint = DF.ReadStringTrim(6, 4);
				DrNode lastNode = DbNode.GetNode(p.HeadJoint);
				if(lastNode == null)
				{
					ThrowNodeNotExist(p.HeadJoint);
				}
				mudlineZElev = lastNode.PointT.Z;
				p.BatterJoint = DF.ReadStringTrim(10, 4);
				if(p.BatterJoint == null || p.BatterJoint.Trim().Length == 0)
				{
					p.BatterJoint = null;
				}
				// The offset is read in inches or centimetres and converted to feet.
				p.Distance2Head = new Double3D(DF.ReadDouble(20, 10), DF.ReadDouble(30, 10), DF.ReadDouble(40, 10));
				//now consider all in concistent unit
				if(units == 'E')
					p.Distance2Head.DividedBy(12d);
				else
				{
					p.Distance2Head.DividedBy(ft2cm);
				}
				p.PileAngle = DF.ReadDouble(50, 6);
				if(p.BatterJoint != null)
				{
					DoesNodeExist(p.BatterJoint);
				}
				p.GroupLabel = DF.ReadStringTrim(15, 3);
				p.SoilTableXZ = DF.ReadStringTrim(68, 4);
				p.SoilTableXY = DF.ReadStringTrim(73, 4);
				Piles.Add(p);
												
				LineProcessSucceed();
				// We like to check the next line
				hasLine = !DF.GetNextLine();
			}

			
			return Piles.Count > 0;
		} 
		/// <summary>
		/// PLSECT cards are optional. Each must be of type TUB or the import throws. Section values
		/// are converted to feet: areas by 144 and inertias by 20736 (12 to the fourth) for English
		/// input. Up to two tubes are built from the display diameter and the two later field
		/// pairs, and they supply any property left at zero.
		/// </summary>
		private bool readPLSECT()
		{
			PlSects.Clear();
			bool hasLine = !DF.StartsWith("PLSECT");
			if(hasLine)
			{
				return false;
			}
			LineProcessSucceed();
			WriteInfoStatus("--------- Read PLSECT Cards --------");
			hasLine = !DF.GetNextLine();
			while(!hasLine && DF.CurrentLine.StartsWith("PLSECT"))
			{
				String labelName = DF.ReadStringTrim(7, 8);
				String type = DF.ReadStringTrim(15, 3);
				LineProcessSucceed();
				// now we can only have Tube type properties using CAP
				if(!type.Equals("TUB"))
				{
					throw new Exception("Error! CapView cannot process the PLSECT cards other than 'TUB' opions.");
				}
				DrSecGeneral dsg = new DrSecGeneral();
				dsg.Name = PlSectPrefix + labelName;
				dsg.AreaAxial = DF.ReadDouble(18, 6);
				dsg.TorsionOfInertia = DF.ReadDouble(24, 8);
				dsg.MomentOfInertia22 = DF.ReadDouble(32, 8);
				dsg.MomentOfInertia33 = DF.ReadDouble(40, 8);
				dsg.DisplayDiameter = DF.ReadDouble(50, 6);
				double id1 = DF.ReadDouble(56, 6);
				double id2 = DF.ReadDouble(62, 6);
				double wt2 = DF.ReadDouble(68, 6);
				double lengthFactor = 12;
				double areaFactor = 144;
				double inertiaFactor = 20736;
				if(units != 'E')
				{
					lengthFactor = ft2cm;
					areaFactor = ft2cm * ft2cm;
					inertiaFactor = areaFactor * areaFactor;
				}
				dsg.AreaAxial /= areaFactor;
				dsg.TorsionOfInertia /= inertiaFactor;
				dsg.MomentOfInertia22 /= inertiaFactor;
				dsg.MomentOfInertia33 /= inertiaFactor;
				dsg.DisplayDiameter /= lengthFactor;
				id1 /= lengthFactor;
				id2 /= lengthFactor;
				wt2 /= lengthFactor;
				Tube t1 = null;
				if(dsg.DisplayDiameter != 0 && id1 != 0)
				{
					t1 = new Tube(dsg.DisplayDiameter, id1);
				}
				Tube t2 = null;
				double r1 = 1;
				if(id2 != 0 && wt2 != 0)
				{
					t2 = new Tube(id2, wt2);
					if(t1 == null)
					{
						t1 = t2;
						t2 = null;
					}
					else
					{
						// The tube with the larger outside diameter becomes t1. r1 is the ratio of
						// the smaller to the larger diameter, for example 3 over 4 gives 0.75, and
						// scales t2's elastic moduli before they are added.
						if(t1.OutsideDiameter < t2.OutsideDiameter)
						{
							Tube t = t1;
							t1 = t2;
							t2 = t;
						}
						r1 *= t2.OutsideDiameter/t1.OutsideDiameter;
					}
				}

				if(dsg.AreaAxial == 0)
				{
					if(t1 != null)
					{
						dsg.AreaAxial += t1.GetAreaNet();
					}
					if(t2 != null)
					{
						dsg.AreaAxial += t2.GetAreaNet();
					}
				}
				if(dsg.TorsionOfInertia == 0)
				{
					if(t1 != null)
					{
						dsg.TorsionOfInertia += t1.GetTorsionModulus();
					}
					if(t2 != null)
					{
						dsg.TorsionOfInertia += t2.GetTorsionModulus();
					}
				}
				if(dsg.MomentOfInertia22 == 0)
				{
					if(t1 != null)
					{
						dsg.MomentOfInertia22 += t1.GetMomentOfInertia();
					}
					if(t2 != null)
					{
						dsg.MomentOfInertia22 += t2.GetMomentOfInertia();
					}
				}
				if(dsg.MomentOfInertia33 == 0)
				{
					if(t1 != null)
					{
						dsg.MomentOfInertia33 += t1.GetMomentOfInertia();
					}
					if(t2 != null)
					{
						dsg.MomentOfInertia33 += t2.GetMomentOfInertia();
					}
				}
				// Both shear areas are set to half the axial area.
				dsg.AreaShear2 = dsg.AreaAxial/2;
				dsg.AreaShear3 = dsg.AreaShear2;
				if(t1 != null)
				{
					dsg.WaveDiameter = t1.OutsideDiameter;
					dsg.InternalFluidDiameter = t1.InternalDiameter;
					dsg.ElasticSecModulus11 = t1.GetTorsionModulus();
					dsg.ElasticSecModulus22 = t1.GetSectionModulus();
					dsg.ElasticSecModulus33 = t1.GetSectionModulus();
					dsg.PlasticSecModulus11 = t1.GetTorsionPlasticityModulus();
					dsg.PlasticSecModulus22 = t1.GetSectionPlasticityModulus();
					dsg.PlasticSecModulus33 = t1.GetSectionPlasticityModulus();
				}
				if(t2 != null)
				{
					if(dsg.WaveDiameter == 0)
					{
						dsg.WaveDiameter = t2.OutsideDiameter;
					}
					dsg.InternalFluidDiameter = t2.InternalDiameter;
					dsg.ElasticSecModulus11 +=t2.GetTorsionModulus() * r1;
					dsg.ElasticSecModulus22 += t2.GetSectionModulus() * r1;
					dsg.ElasticSecModulus33 += t2.GetSectionModulus() * r1;
					dsg.PlasticSecModulus11 += t2.GetTorsionPlasticityModulus();
					dsg.PlasticSecModulus22 += t2.GetSectionPlasticityModulus();
					dsg.PlasticSecModulus33 += t2.GetSectionPlasticityModulus();
				}
				PlSects.Add(labelName, dsg);
				hasLine = !DF.GetNextLine();
			}
			return true;
		}

		/// <summary>
		/// Groups consecutive lines that share a label into one list stored under that label, and
		/// returns true if any group was stored. If a label reappears after a different one,
		/// SortedList.Add throws, and Process0 reports that as an import error.
		/// </summary>
		private bool readPLGRUP()
		{
			bool hasLine = !DF.StartsWith("PLGRUP");
			if(hasLine)
			{
				status.NextMessage("Can't find PLGRUP card.");
				return false;
			}
			LineProcessSucceed();
			WriteInfoStatus("--------- Read PLGRUP Cards (For tubular members only for now) --------");
			String previousSpGroup = "";
			hasLine = !DF.GetNextLine();
			ArrayList ar = new ArrayList();
			while(!hasLine && DF.CurrentLine.StartsWith("PLGRUP"))
			{
				//pile name
				String tmp1 = DF.ReadStringTrim(7, 3);
				String tmp2 = DF.ReadStringTrim(11, 8);
				LineProcessSucceed();
				if(!tmp1.Equals(previousSpGroup))
				{
					if(ar != null && !previousSpGroup.Equals(""))
						Plgrups.Add(previousSpGroup, ar);
					ar = new ArrayList();
				}
				SacsPLGRUP plgrup = new SacsPLGRUP();
				plgrup.OD = DF.ReadDouble(19, 6);
				plgrup.TW = DF.ReadDouble(25, 6);
				// E and G are multiplied by 1000 and then by the unit factor. Zero E, G or FY
				// values receive the fixed fallbacks below.
				plgrup.E  = DF.ReadDouble(31, 6) * 1000;
				plgrup.G  = DF.ReadDouble(37, 6) * 1000;
				plgrup.FY = DF.ReadDouble(43, 6);
				plgrup.Length = DF.ReadDouble(49, 8);
				plgrup.ODS = DF.ReadDouble(57, 6);
				plgrup.TWS = DF.ReadDouble(63, 6);
				plgrup.TFactor = DF.ReadDouble(69, 5);
				plgrup.BearingArea = DF.ReadDouble(74, 6);

				if(units == 'E')
				{
					plgrup.OD /= 12;
					plgrup.TW /= 12;
					plgrup.ODS /= 12;
					plgrup.TWS /= 12;
					plgrup.E *= 144;
					plgrup.G *= 144;
					plgrup.FY *= 144;
				}
				else
				{
					plgrup.OD /= ft2cm;
					plgrup.TW /= ft2cm;
					plgrup.ODS /= ft2cm;
					plgrup.TWS /= ft2cm;
					plgrup.E *= kncm2ksf;
					plgrup.G *= kncm2ksf;
					plgrup.FY *= kncm2ksf;
					plgrup.Length /= ft2m;
					plgrup.BearingArea /= ft2m * ft2m;
				}
				if(plgrup.E == 0)
				{
					plgrup.E = 4176000;
				}
				if(plgrup.G == 0)
				{
					plgrup.G = 230400;
				}
				if(plgrup.FY == 0)
				{
					plgrup.FY = 5184;
				}
				// A group line naming a section but giving no OD takes the section's display
				// diameter, which requires PLSECT to have been read already.
				if(tmp2 != null && tmp2.Length > 0)
				{
					plgrup.SecName = tmp2;
					if(plgrup.OD <= 0)
					{
						DrSecGeneral dsg = (DrSecGeneral)PlSects[tmp2];
						if(dsg != null)
						{
							plgrup.OD = dsg.DisplayDiameter;
						}
					}
				}
				defaultPileDiamter = plgrup.GetODS();
				previousSpGroup = tmp1;
				ar.Add(plgrup);
				hasLine = !DF.GetNextLine();
			}
			if(ar != null && ar.Count > 0)
				Plgrups.Add(previousSpGroup, ar);
			return Plgrups.Count > 0;
		}
		/// <summary>
		/// Sets the unit system from the two characters at offset 9: "EN" or blank gives English,
		/// "MN" gives metric, "ME" is rejected, and anything else throws. It also reads and
		/// converts the pile density and warns about the gravity direction.
		/// </summary>
		private bool readPSIOPT()
		{
			bool hasLine = !DF.StartsWith("PSIOPT");
			if(hasLine)
			{
				status.NextMessage("Can't find PSIOPT card.");
				return false;
			}
			WriteInfoStatus("--------- Read PSIOPT Cards --------");
			String unitString = DF.CurrentLine.Substring(9, 2);
			// those units might be specified for some specific cards, but we have to figure out the overall units to be imported in CAP.
			if(unitString.Equals("EN") || unitString.Equals("  "))
			{
				units = 'E';
			}
			else if(unitString.Equals("MN"))
			{
				units = 'N';
			}
			else if(unitString.Equals("ME"))
			{
				units = 'K';
			}
			else
			{
				throw new Exception("Can't figure out units");
			}
			if(units == 'K')
			{
				WriteError("Cannot process data in an ME unit system");
				throw new Exception("Program cannot handle the SACS data in an ME unit system.");
			}			
			PileDensity = DF.ReadDouble(72, 8);
			// Many parameters are defined in terms of the global Z axis. 
			// Piles are assumed to be driven vertically downward from the mudline. 
			// The Z axis is assumed to be positive upwards. 
			// The gravity direction must be downward and parallel to the -Z axis. 
			String gravity = DF.ReadString(7, 2);
			if(!gravity.Equals("+Z") || gravity.Equals(" Z"))
				WriteWarning("Gravity needs to in a direction of -Z in order to have all the data imported into CAP properly.");
			if(units == 'E')
			{
				PileDensity /= 1000d;
			}
			else
			{
				PileDensity *= ft2m * ft2m * ft2m / (4.448);
			}
			LineProcessSucceed();
			return true;
		}

		/// <summary>
		/// Echoes the reader's current line into the output log.
		/// </summary>
		protected override void LineEcho()
		{
			outFile.WriteLine(DF.CurrentLine);
		}
	}
}
