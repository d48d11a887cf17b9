/*
 * Reads a DXF drawing with netDxf and turns each line entity into a generic member in the project
 * database, reusing or creating end nodes and building sections from the line's layer name. The
 * constructor loads the document, and Process then drives everything else in order. It opens the
 * message log and prints the options, converts drawing units, builds the members, places the water
 * surface above the highest node and adds wind speed data. It then writes a gravity load case and
 * a wind time-history load case, and FinishImport splits, renumbers and cleans up before
 * PostProcess closes the log. processUNITS must run before processLines, since the length factor
 * it sets scales every coordinate read there.
 */
using System;
using System.Collections;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Rendering3D;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using netDxf;
using netDxf.Entities;


namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Summary description for ImportAutoCadDxf.
	/// </summary>
	public class ImportAutoCadDxf : Import2CAP
	{

		#region protected & private varaibles

		/// <summary>
		/// Step count of the wind time-history macro, also passed to AddWindSpeed; 370 steps of
		/// TimeStep 100 span 37000 time units.
		/// </summary>
		protected int NoOfSteps = 370;
		protected int NoOfRampingSteps = 10;
		/// <summary>
		/// Step size of the dynamic macro; the ramp time is ten of these steps, i.e. 1000.
		/// </summary>
		protected double TimeStep = 100;
		/// <summary>
		/// Log file opened by OpenFiles, closed in PostProcess and then opened in the editor.
		/// </summary>
		protected string outFileName = "AutoCAD_Dxf_Data_Processing_Messages.txt";

		DbSecAISCProj dbSecAisc = DbScreen.AiscProject;
		DbSecAISC dbProgramAisc = DbScreen.AiscProgram;
		DbSecAISC dbUserAisc = DbScreen.AiscUser;

		SortedList SecList = new SortedList();
		SortedList SecTypeList = new SortedList();
		SortedList MatList = new SortedList();
		SortedList GroupList = new SortedList();
		SortedList GrupCardList = new SortedList();

		protected UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		public RisaImportOptions Options = new RisaImportOptions(true);

		/// <summary>
		/// Stays null when the file name does not end in ".dxf" or loading throws; OpenFiles then
		/// returns false, so Process stops before any processing.
		/// </summary>
		DxfDocument Dxf = null;


		#endregion

		#region constructor
		/// <summary>
		/// Default Constructor 
		/// </summary>
		public ImportAutoCadDxf(string dxfFile): base(dxfFile) 
		{
			status = new FrmStatusBox("Import data from AutoCAD DXF Data File ");

			// The suffix check is case-sensitive, so a name ending in ".DXF" leaves Dxf null.
			if (dxfFile.EndsWith(".dxf"))
			{
				try
				{
					Dxf = new DxfDocument();

					status.NextMessage("Reading DXF data ... ");
					Dxf.Load(dxfFile);
					status.NextMessage("Completion of Reading DXF data ... ");
				}
				catch (Exception ex)
				{
					// Reset to null so a partly loaded document is never processed; the failure
					// goes only to the status box, because the log file is not open yet.
					Dxf = null;
					status.NextMessage("Fail to process DXF data file " + dxfFile + ".\r\nException Message: " + ex.Message + "\r\nStack Trace: " + ex.StackTrace);
				}

			}

		}//end of method constructor
		#endregion

		#region virtual functions

		protected override void LineEcho()
		{
			

		}



		#endregion

		#region private function

		private void PrintOptions()
		{
			WriteInfo("SOLUTION_PARAMETERS data are processed.");

			// Value 1 means split and 2 means split with extra nodes; any other value prints
			// nothing, and FinishImport reads the same values.
			if (Options.SplitMemberByMidNodes == 1)
				WriteInfo("Option: Split Members through their mid nodes.");
			else if (Options.SplitMemberByMidNodes == 2)
				WriteInfo("Option: Split Members through their mid nodes with extra nodes.");

			if (Options.XBrace == 1)
				WriteInfo("Option: Split Any two crossing members into X Braces.");
			else if (Options.XBrace == 2)
				WriteInfo("Option: Split Any two crossing members into X Braces with extra nodes.");

			WriteInfo("");
		}

		public bool OpenFiles()
		{
			// Without a loaded document there is nothing to import, so the log file is not even
			// created.
			if (Dxf == null)
				return false;

			if (!OpenOutputFile(outFileName))
			{
				return false;
			}

			return true;
		}

		public bool CheckDataToProceed()
		{
			return true;

		}//end of method CheckDataToProceed

		public bool PreProcess()
		{

			if (!OpenFiles())
			{
				return false;
			}
			

			//print options.
			PrintOptions();

			return true;
		}// end of preprocess

		public bool Process()
		{
			if (!PreProcess())
			{
				return false;
			}

			bool retVal = true;
			try
			{

				SetBasicWaterData();

				

				status.NextMessage("Processing UNIT Data...");
				// Sets SF4Length, which ConvertToDouble3DFrom applies to every line end point in
				// processLines.
				processUNITS();
				status.NextMessage("Processing Line Data...");
				// False only when the drawing has no lines; the remaining steps still run and the
				// false result is passed on through FinishImport.
				retVal = processLines();


			
				status.NextMessage("Reading Boundary Conditions...");
			
				// Mean water surface set 20 above the highest node, e.g. a top node at z = 50
				// gives 70.
				WaterData0.WaterSurfaceZElevMean = DbScreen.Node.GetMaximumZCoordinate() + 20;


				AddWindSpeed(WaterData0.WaterSurfaceZElevMean, 100, TimeStep,NoOfSteps);

				createLoadCases();

				//END DATA INPUT
				status.NextMessage("--- Completion of Processing Input Data Cards ---");
				// Marks the end of the log output.
				outFile.WriteLine("END");

			}
			catch (Exception ex)
			{
				// After an exception FinishImport still runs, so the splitting, renumbering and
				// PostProcess (which closes the log) happen even on failure.
				LineProcessFailed("Fail to process the data. " + ex.Message + ex.StackTrace);
				retVal = false;
			}

			return FinishImport(retVal);
		}

		/// <summary>
		/// Splits the members read as the options ask, renumbers and closes the log; gives back retVal.
		/// </summary>
		protected bool FinishImport(bool retVal)
		{
			//after reading the input
			if (Options.SplitMemberByMidNodes > 0)
				DbScreen.GenericMember.SplitIntoSegmentsByMiddleNodes(DbScreen.GenericMember.GetAllVisible(), null, (Options.SplitMemberByMidNodes == 2));
			if (Options.XBrace > 0)
				DbScreen.GenericMember.SplitSelectedMembersIntoXBraces(DbScreen.GenericMember.GetAllVisible(), null, (Options.XBrace == 2), false);

			//=== Fix any issue in the master-slave line reltionship
			DbScreen.EQSlave.RemoveZeroLengthMembers(DbScreen.GenericMember.GetAllVisible(), false);
			// The two-level slaving fix runs only when one of the split options could have created
			// new segments.
			if (Options.SplitMemberByMidNodes > 0 || Options.XBrace > 0)
				DbScreen.EQSlave.FixTwoLevelSlavingIssue();

			
			SetProjProp();

			// Renumbering comes after all splits, so the new segments are numbered too.
			DbScreen.RenumberingAll();


			PostProcess();

			DbGenericMember.SetBestRedneringOption(DbGenericMember.List.GetValueList());

			DbScreen.DeleteAllUnusedOnes(false);

			return retVal;// if no error, true
		}


		public void PostProcess()
		{
			WaterData0.Write();

			DbScreen.DxMemberASCE10.WriteDataOnlyNeeded(false);

			// The log is closed before it is handed to the editor.
			CloseOutputFile();
			ProjectUtil.EditFile(ProjectUtil.GetFullName(outFileName));
			GS.ProjProp.Put(CapPropList.SHOW_WATER_SURFACE, 0);
			GS.ProjProp.Put(CapRenderPropList.WATER_SURFACE_DISPLAY, 0);
			
			// Ends the status box opened in the constructor.
			status.Exit();
		}

		private bool createLoadCases()
		{
			status.NextMessage("Create an eigen analysis load case based on selfweight and buoyancy.");
			// The first case, written as eign.lcd, holds one static macro with self-weight on at
			// factor 1 and buoyancy off with factor 0.
			DfMacroStat macUser1 = MacroStatGeneral(0, 1);
			macUser1.MacTitle = "Gravity and Buoyancy Loads Only";

			MacroStatSegment macStatSeg = (MacroStatSegment)macUser1.segments[0];
			macStatSeg.weight = '\u0001';
			macStatSeg.facsw = 1;
			macStatSeg.buoyancy = '\0';
			macStatSeg.facby = 0;

			DfEditMacro User_UnitForce= new DfEditMacro();
			CreateLoadCase("eign.lcd", macUser1, null, true, User_UnitForce);


			DfEditMacro editMacro = new DfEditMacro();
			// Fills editMacro with a static weight macro followed by the dynamic wind macro before
			// the case is written as WindLoad.lcd.
			createWindLoadASCELoadCases(editMacro);
			CreateLoadCase("WindLoad.lcd", editMacro);


			return true;
		}

		protected void createWindLoadASCELoadCases(DfEditMacro editMacro)
		{
			WriteInfo("Create Wind Load Load Case for ASCE Code Check");

			DfMacroStat macUser1 = MacroStatGeneral(0, 1);
			macUser1.MacTitle = "Material Weight";

			MacroStatSegment macStatSeg = (MacroStatSegment)macUser1.segments[0];
			macStatSeg.weight = '\u0001';
			macStatSeg.facsw = 1;
			macStatSeg.buoyancy = '\0';
			macStatSeg.facby = 0;

			// The static weight macro is added first, so it comes ahead of the dynamic macro in
			// MacroList.
			editMacro.MacroList.Add(macUser1);

			editMacro.WaveLoad = '\u0001';
			editMacro.AnalysisMode = '\u0003';

			editMacro.HydroLoadType = 2;

			editMacro.CurrentBFFlag = '\0';
			editMacro.CurrentBF = 1;
			editMacro.CurrentProfileFlag = '\0';
			// Ramp time of ten time steps: 100 × 10 = 1000.
			editMacro.RampTime = TimeStep * 10;
			editMacro.RampTimeLocal = '\u0001';

			//Wind Time-History
			DfMacroDyn2 macDyn57 = new DfMacroDyn2();
			macDyn57.MacTitle = "Wind Load Analysis";
			// Uses the same step size and step count that were passed to AddWindSpeed in Process.
			macDyn57.dt = TimeStep;
			macDyn57.nstep = NoOfSteps;
			macDyn57.tol = 0.0001;
			macDyn57.dampm = 0.0248839;
			macDyn57.maxit = 3;
			macDyn57.iquit = '\0';
			editMacro.MacroList.Add(macDyn57);

		}

		private void processUNITS()
		{
			netDxf.Header.DefaultDrawingUnits DxfUnit = this.Dxf.DefaultDrawingUnits;

			// Factor converting drawing units to feet, e.g. meters use 1/0.3048 ≈ 3.2808, so a 2 m
			// coordinate becomes about 6.562 ft; an unsupported unit leaves the initial value 1.
			if (DxfUnit == netDxf.Header.DefaultDrawingUnits.Feet)
				SF4Length = 1;
			else if (DxfUnit == netDxf.Header.DefaultDrawingUnits.Inches)
				SF4Length = 1 / 12.0;
			else if (DxfUnit == netDxf.Header.DefaultDrawingUnits.Centimeters)
				SF4Length = 1 / 30.48;
			else if (DxfUnit == netDxf.Header.DefaultDrawingUnits.Meters)
				SF4Length = 1 / 0.3048;
			else if (DxfUnit == netDxf.Header.DefaultDrawingUnits.Millimeters)
				SF4Length = 1 / 304.8;
			else
			{
				//not implemented data unit
				WriteError("The specified data unit is not implemented. Proceed the data import assuming the unit of lenghth is feet.");
				status.NextMessage("The specified data unit is not implemented for the import.");
			}
		}

		/// <summary>
		/// Name of the next created node; it is raised only when a new node is added, so names run
		/// 101, 102, … without gaps.
		/// </summary>
		private int NextNodeID = 101;
		/// <summary>
		/// Searches every node in the database for a point equal by EqualD and returns its name, so
		/// members sharing an end point connect at one node, including nodes that existed before
		/// the import.
		/// </summary>
		private string GetNodeID(Double3D nodePoint)
		{
			//See if the same node already exists.
			SortedList NList = DbScreen.Node.GetList();

			foreach (string nodeName in NList.GetKeyList())
			{
				DrNode nd = (DrNode)NList[nodeName];
				//compare node points
				if (nodePoint.EqualD(nd.PointT))
				{
					return nodeName;
				}
			}

			//otherwise define new node point here.
			DrNode newNode = new DrNode();
			newNode.Name = NextNodeID.ToString();
			newNode.PointT = nodePoint;
			DbScreen.Node.Add(newNode);

			NextNodeID++;

			return newNode.Name;
		}

		SecTubeAisc SecTubeDefault = null;
		private DrSecAISC GetDefaulSection()
		{

			// The default tube section is built and added to the project only on the first call.
			if (SecTubeDefault == null)
			{
				// A pipe with a 1 inch diameter and a 0.1 inch wall, divided by 12 to give feet.
				SecTubeDefault = new SecTubeAisc("D1xt0.1", new SecTube(1.0 / 12, 0.1 / 12));
				DbScreen.AiscProject.Add(new DrSecAISC(SecTubeDefault));
			}
			// A fresh DrSecAISC is returned on each call, and processLines sets its Name to the
			// layer name.
			return new DrSecAISC(SecTubeDefault);
		}

		private DrGenericMember GetDefaultGenericeMember()
		{

			DrSecAISC sec = GetDefaulSection();
			DrGenericMember dgm = new DrGenericMember();
			// Material A36 and the default section; processLines replaces SecName when the line
			// has a non-empty layer name.
			dgm.MaterialName = "A36";
			dgm.SecType = 1;
			dgm.SecName = sec.Name;			
			dgm.BuoyancyType = 0;
			return dgm;
		}


		int currentNumberOfMembersInCurrentGroup = 0;
		private int CurretGroupID = 1;
		private int CurrentMemberID = 1000;
		private string GetNextMemberName()
		{

			// Groups hold 30 members: the first call gives "G01-1001" and the 31st gives
			// "G02-1031".
			if (currentNumberOfMembersInCurrentGroup >= 30)
			{
				CurretGroupID++;
				currentNumberOfMembersInCurrentGroup = 0; 
			}
			currentNumberOfMembersInCurrentGroup++;

			CurrentMemberID++;
			
			// The group number is padded to two digits, so from group 100 on it prints three.
			return "G" + CurretGroupID.ToString("00") + "-" + CurrentMemberID.ToString();
		}

		private Double3D ConvertToDouble3DFrom(Vector3 point)
		{
			return new Double3D(point.X * SF4Length, point.Y * SF4Length, point.Z * SF4Length);
		}

		private Double3D Double3DFrom(Vector3 v)
		{
			// Used for the line normal, which is a direction, so no length factor is applied.
			return new Double3D(v.X, v.Y, v.Z );
		}

		private double SF4Length = 1;
		private bool processLines()
		{

			if (Dxf.Lines.Count == 0)
			{

				status.NextMessage("No Line to process.");
				return false;
			}

			ArrayList AllSecNotDefined = new ArrayList();

			foreach (Line l in Dxf.Lines)
			{
				Double3D sp = ConvertToDouble3DFrom(l.StartPoint);
				Double3D ep = ConvertToDouble3DFrom(l.EndPoint);

				// Unscaled normal of the line entity, used only for the roll angle below.
				Double3D v = Double3DFrom(l.Normal);

				string nodeI = GetNodeID(sp);
				string nodeJ = GetNodeID(ep);

				DrGenericMember member = GetDefaultGenericeMember();
				member.Name = GetNextMemberName();
				member.NodeI = nodeI;
				member.NodeJ = nodeJ;
				// The reference is the member's local 2 direction after MultipliedBy(-1); the roll
				// angle is measured from it to the cross product of the DXF normal with the
				// member's local 1 direction.
				Double3D LocalAxis3 =  member.GetLocal2Dir();
				LocalAxis3.MultipliedBy(-1);
				double Angle = MathUtil.GetAngleInRadianBetween(v.CrossProduct(member.GetLocal1Dir()), LocalAxis3);
				// Radians to degrees, e.g. π/2 gives 90.
				member.AngleInDegMSR = (180/Math.PI)*Angle;

				//now take care of section
				if (l.Layer.Name != null && l.Layer.Name.Length > 0)
				{
					member.SecName = l.Layer.Name;

					
					// A section is built and added only when GetIfNotCopy returns 0 for this name.
					if (DbScreen.AiscProject.GetIfNotCopy(member.SecName) == 0)
					{
						DrSecAISC secnew = null;
						string SecTextUpper = member.SecName.ToUpper();
						
						// Matched on the original text, so only an upper-case L prefix counts;
						// L2X2X7/16 gives a depth and width of 2/12 ft and a thickness of 7/16/12
						// ≈ 0.0365 ft.
						if (member.SecName.StartsWith("L"))
						{
							string[] Values = StringUtil.Split(SecTextUpper.Substring(1), 'X');//L2X2X7/16
							if (Values != null && Values.Length == 3)
							{
								// A value that double.Parse cannot read throws, and the exception
								// ends the whole line loop through the catch in Process.
								double depth = double.Parse(Values[0])/12;//inch to feet
								double width = double.Parse(Values[1]) / 12;
								// The third value is read as sixteenths of an inch, or as an inch
								// fraction such as 7/16, and then converted to feet, so 8 gives
								// 8/16/12 ≈ 0.0417 ft.
								string[] Frac = Values[2].Split('/');
								double thick = (Frac.Length == 2 ? double.Parse(Frac[0]) / double.Parse(Frac[1]) : double.Parse(Values[2]) / 16) /12;
								secnew = new DrSecAISC(new SecAngle() {Depth = depth, FlangeWidth = width, FlangeThickness = thick, WebThickness = thick });
							}	
						}
						else if (member.SecName.ToUpper().StartsWith("BAR"))
						{
							// BAR2X4 gives a diameter of 2/12 ft and a wall of 4/16/12 ≈ 0.0208
							// ft, stored as a tube section.
							string[] Values = StringUtil.Split(SecTextUpper.Substring(3), 'X');
							if (Values != null && Values.Length == 2)
							{
								double od = double.Parse(Values[0]) / 12;
								double th = double.Parse(Values[1]) / 16 / 12;
								secnew = new DrSecAISC(new SecTubeAisc(member.SecName, new SecTube(od, th)));

							}
						}
						else if (member.SecName.ToUpper().StartsWith("FLATBAR"))
						{
							// The seven-character prefix is dropped and the two values are read
							// just as for BAR.
							string[] Values = StringUtil.Split(SecTextUpper.Substring(7), 'X');
							if (Values != null && Values.Length == 2)
							{
								double od = double.Parse(Values[0]) / 12;
								double th = double.Parse(Values[1]) / 16 / 12;
								secnew = new DrSecAISC(new SecTubeAisc(member.SecName, new SecTube(od, th)));

							}

						}

						// Names that match no pattern, or have the wrong count of parts, get the
						// default pipe; each name is recorded once for the warning.
						if (secnew == null)
						{
							//Default Section will be applied.
							secnew = GetDefaulSection();
							if (AllSecNotDefined.Contains(member.SecName) == false)
							{
								AllSecNotDefined.Add(member.SecName);
							}
						}
						// The section is renamed to the layer name so that member.SecName resolves
						// to it.
						secnew.Name = member.SecName;
						DbScreen.AiscProject.Add(secnew);
					}
				}

				AddGroupWhenNeeded(member.Name, 2);

				DbScreen.GenericMember.Add(member);
			}

			// A single warning lists every section that fell back to the default pipe.
			if (AllSecNotDefined.Count > 0)
			{
				string message = null;
				if (AllSecNotDefined.Count == 1)
				{
					message = "The properties of the section listed below cannot be derived. For stability, this section is set to be a small pipe with 1 inch diameter and 0.1 inch thickness. You must update this section before analysis is proceeded. The section name is " + AllSecNotDefined[0].ToString() + ".";
				} 
				else
				{
					message = "The properties of the sections listed below cannot be derived. For stability, these sections are all set to the propertioes of a small pipe with 1 inch diameter and 0.1 inch thickness. You must update these sections before analysis is proceeded. These sections are " + StringUtil.ToStringNoReturn(AllSecNotDefined, ", ");
				}
				this.WriteError(message);
			}

			return true;

		}//end of function processLines

		private bool processNode()
		{
			string nodeName = "";
			string[] nodeJoint = "".Split(' ');
			if (StringUtil.RemoveNullOrBlank(nodeJoint) < 3)
				return false;

			NodeNameList.Add(nodeName);

			//the loaded message will be produced
			status.NextMessageAutoSkip("Reading Joint " + nodeName);


			Double3D joint = new Double3D(nodeJoint[0], nodeJoint[1], nodeJoint[2]);
			DrNode nd = new DrNode();
			nd.Name = nodeName;
			nd.PointT = joint;


			//see if the node id exists already within the dataset.
			if (dbNode.HasThisNameInList(nd.Name) == true)
			{
				dbNode.Replace(nd);
			}
			else
			{
				
				dbNode.AddQuick(nd);
			}

			return true;
		}//end of function processNode

		private ArrayList NodeNameList = new ArrayList();
		
		#endregion

	}//end of class ImportAutoCadDxf
}// end of namespace
