/*
 * Builds soil force-deformation curves from PSAS pile elements and shows them as plots or tables.
 * A curve type from 0 to 5 selects the family and the state: P-Y (0, 1), T-Z (2, 3) or end bearing
 * (4, 5), with even numbers virgin and odd numbers degraded. A data type from 0 to 3 sets how many
 * factors scale the raw points. ProcessAllDataAndDisplay walks the nodes below each selected pile
 * head member. ProcessSelectedPsasAndTable and ProcessSelectedPsasAndPlot read the soil profiles,
 * map the selected elements to materials, then prepend an origin point to each curve before
 * scaling it.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
	public class RptPsasForceDispCurves : RptPsas
	{
		/// <summary>
		/// Curve type used by SetData; it stays 0 (P-Y virgin) when the parameterless constructor
		/// is used.
		/// </summary>
		private int CurveType;
		
		public RptPsasForceDispCurves () : base() 
		{
		}
		
		public RptPsasForceDispCurves (int curveType): base() 
		{
			CurveType = curveType;
		}


		public override void SetTitle ()
		{
			Title = "//CAP Soil Force-Deformation Curves";
		}

		private string getTitle(int curveType)
		{
			
			string s="";
						
			// A curve type outside 0–5 gives an empty title.
			if (curveType == 0)
				s = "Soil P-Y Virgin Curves";
			else if (curveType == 1)
				s = "Soil P-Y Degraded Curves";
			else if (curveType == 2)
				s = "Soil T-Z Virgin Curves";
			else if (curveType == 3)
				s = "Soil T-Z Degraded Curves";
			else if (curveType == 4)
				s = "Soil End-Bearing Virgin Curves";
			else if (curveType == 5)
				s = "Soil End-Bearing Degraded Curves";

			return s;
		}
		
		private string getTitleTable(int curveType, int dataType)
		{
			string s = getTitle(curveType);			
			
			if (dataType == 0)
			{
				s += " (Backbone)";
			}
			else if (dataType == 1)
			{
				s += " with Scale Factor";
			}
			else if (dataType == 2)
			{
				s += " with Scale Factor and Normalizing Parameter";
			}
			else if (dataType == 3)
			{
				// Tributary length is named only for curve types below 4, the same condition under
				// which the processing methods multiply the force by it.
				if (curveType < 4)
					s += " withScale Factor, Normalizing Parameter, and Tributary Length";
				else
					s += " with Scale Factor and Normalizing Parameter";
			}
			
			return s;
		}
		
		private string getTitlePlot(int curveType, int dataType)
		{
			string s = getTitle(curveType);	
			
			if (dataType == 0)
			{
				s += " (Backbone)";
			}
			else if (dataType == 1)
			{
				s += " (w/ Scale Factor)";
			}
			else if (dataType == 2)
			{
				s += " (w/ SF and NP)";
			}
			else if (dataType == 3)
			{
				if (curveType < 4)
					s += " (w/ SF, NP, and TL)";
				else
					s += " (w/ SF and NP)";
			}
			
			return s;
		}
		
		/// <summary>
		/// The unit in the label follows the scaling: data types 0 and 1 are dimensionless. Data
		/// type 2 is force per length for P-Y and T-Z but force for end bearing. Data type 3 is
		/// force throughout, because the tributary length has already turned force per length into
		/// force.
		/// </summary>
		private string getForceLabel(int curveType, int dataType, UnitSystem ui)
		{
			string s="";
			
			if (curveType == 0 || curveType == 1)
				s = "P";
			else if (curveType == 2 || curveType == 3)
				s = "T";
			else if (curveType == 4 || curveType == 5)
				s = "Q";
				
			if (dataType < 2)
			{
				s += "(No Unit)";
			}
			else if (dataType == 2)
			{
				if (curveType <= 3)
					s += "(" + ui.GetForcePerLengthUnit() + ")";
				else
					s += "(" + ui.GetForceUnit() + ")";
			}
			else if (dataType == 3)
			{
				s += "(" + ui.GetForceUnit() + ")";
			}
			
			return s;
		}
		
		private string getDeformLabel(int curveType, int dataType, UnitSystem ui)
		{
			string s="";
			
			// End-bearing curves (4, 5) are labelled Z, the same as T-Z curves.
			if (curveType <= 1)
				s = "Y";
			else
				s = "Z";
				
			if (dataType < 2)
			{
				s += "(No Unit)";
			}
			else
			{
				s += "(" + ui.GetLengthUnit() + ")";
			}
			
			return s;
		}


		
		public override void SetHeaders ()
		{
		}
		
		public override void SetData ()
		{
			// This path always plots, using the curve type from the constructor.
			ProcessAllDataAndDisplay (CurveType, true);
		}

		#region Process all PSAS elements for their P-Y, T-Z, or Q Curves

		
		/// <summary>
		/// Shows one window per selected pile head member. Each curve comes from one material found
		/// at a node below that member, and is labelled with the node's Z in the current length
		/// unit. Points are unscaled, so the axes say "No Unit". The warnings list is shared across
		/// all members, so each soil group is reported at most once per call.
		/// </summary>
		public void ProcessAllDataAndDisplay(int curveType, bool plot)
		{
			ArrayList GenericMembers = DbScreen.GenericMember.GetSelectedList();
			int p = GenericMembers.Count;
			if (p == 0)
			{
				MessageBox.Show("Please select a pile head member first.");
				return;
			}
			
			DfSoilProfiles soilDataProfiles= new DfSoilProfiles();
			soilDataProfiles.Read();

			ArrayList warnings = new ArrayList();


			for (int ip = 0; ip < p; ip++)
			{
				DrGenericMember gm = (DrGenericMember) GenericMembers[ip];
				SortedList pList = DbNode.GetNodeFromBottomToTop(DbGenericMember.GetMembersBelow(gm));
				int npile = pList.Count;
				
				// A member with one node or none yields no curves and no window.
				if (npile <=1)
					continue;
					
				ArrayList allPY = new ArrayList();
				ArrayList allYP = new ArrayList();
				ArrayList allLabels = new ArrayList();
				
				string unit= Unit.GetLengthUnit();

				int nElem = 0;
				for(int ipile=0; ipile<npile; ipile++)
				{
					DrNode nodeCurrent = (DrNode) pList.GetByIndex(ipile);
					ArrayList psasMats = GetSoilMaterailsFromNodes(nodeCurrent, soilDataProfiles, warnings, curveType);

					int nMat=0;
					foreach(DrSoilPyMat mat in psasMats)
					{
						Double3D[] pyLocal = mat.tqz;
						// P-Y types read the py array; all others read tqz.
						if (curveType <= 1)
						{
							pyLocal = mat.py;
						}
					
						int i1, i2;
						// i2 points are copied after the origin. For example, if i2 is 3, the
						// arrays hold 4 entries: the origin (0,0) plus pyLocal[0..2].
						i2= mat.FindFirstZeroPoint(pyLocal);
						i1=i2+1;
						
						double[] py = new double[i1];
						double[] yp = new double[i1];

						py[0] = 0;
						yp[0] = 0;

						for (int i=0; i<i2; i++)
						{
							int index = i+1;							
							Double3D pyCurrent = pyLocal[i];
							py[index] = pyCurrent.X;
							// Virgin types (0, 2, 4) take the Y column and degraded types take the
							// Z column of each point.
							if (curveType == 0 || curveType == 2 ||
								curveType == 4)
							{
								yp[index] = pyCurrent.Y;
							}
							else
							{
								yp[index] = pyCurrent.Z;
							}
						}
					
						allPY.Add(py);
						allYP.Add(yp);	
						nMat++;
					}

					nElem +=nMat;
					// One label is added per material after the material loop, so allLabels stays
					// aligned index by index with allPY and allYP.
					for (int ip1=0; ip1<nMat; ip1++)
					{
						allLabels.Add(ObjectUtil.ToDisplayStringShort(Unit.FromDbLength(nodeCurrent.PointT.Z)) + unit);
					}
				}
				
				string s = ProjectUtil.GetProjectTitle() + " (Pile Head " + gm.Name + ")";
				string t = getTitle(curveType);
				
				if (plot)
				{
					// The plot is given py values as the first series, named "Deformation", and yp
					// values as the second, named "Force".
					FrmShowCapView2DPlots p1= new FrmShowCapView2DPlots((ArrayList) allPY, (ArrayList) allYP, 
					       ObjectUtil.ToStringArray(allLabels) , t, "Deformation", "Force", "No Unit", "No Unit", s);
					p1.ShowFirst();
				}
				else
				{
					FrmListViewer p1 = new FrmListViewer((ArrayList) allPY, (ArrayList) allYP, 
					       t, ObjectUtil.ToStringArray(allLabels), s);
					p1.Show();
				}

			}
		}


		/// <summary>
		/// Returns the materials of the pile elements attached to the node. Tip elements contribute
		/// only to end-bearing curves (types 4, 5), and other elements only to types 0–3. Elements
		/// with no material name, or with a name that cannot be found, are skipped.
		/// </summary>
		public ArrayList GetSoilMaterailsFromNodes(DrNode nodeCurrent, DfSoilProfiles soilDataProfiles, ArrayList warningGroups, int curveType)
		{
			ArrayList pes = DbPileElem.GetPileElemsFromPileNode (nodeCurrent.Name);
			ArrayList psasMats = new ArrayList ();
			
			foreach(DrPileElem pe in pes)
			{
				string soilGroup = GroupBase.GetGroupName(pe.Name);
				DfSoilData dfl = (DfSoilData) soilDataProfiles.SoilProfiles[soilGroup];
				// A group with ModelType 0 shows its message once per group and then stops
				// scanning this node's remaining elements. Materials already collected for the
				// node are still returned.
				if (dfl != null && dfl.ModelType == 0)
				{
					if (!warningGroups.Contains(soilGroup))
					{
						MessageBox.Show("Pile Capacity calculations are implemented only for the PSAS force-displacement curve option. Skip all the PSAS members that are associated with soil auto-generation group " + soilGroup);
						warningGroups.Add(soilGroup);
					}
					break;
				}
					
				if (pe.MatName == null || !DbScreen.SoilPyMat1.Get(pe.MatName))
				{
					continue;
				}
				
				if (pe.IsTip)
				{
					if (curveType >= 4)
					{
						// ODr is the record loaded by the Get call just above.
						psasMats.Add(DbScreen.SoilPyMat1.ODr);
					}
				}
				else
				{
					if (curveType <= 3)
					{
						psasMats.Add(DbScreen.SoilPyMat1.ODr);
					}
				}
			}

			return psasMats;				
		}
		
		/// <summary>
		/// Shows one table for the selected pile elements with two rows per curve. The first row
		/// holds element name, material, position label and yp values under the force label. The
		/// second row is marked "same as above" and holds py values under the deformation label.
		/// Point columns run to the longest curve, and shorter curves are padded with "0.0". idType
		/// 0 labels by depth below the mudline; any other value labels by node Z.
		/// </summary>
		public void ProcessSelectedPsasAndTable(int curveType, int dataType, string outUnit, int idType)
		{
			ArrayList PSASs = DbScreen.PileElem.GetSelectedList();
			
			int p = PSASs.Count;
			if (p == 0)
			{
				MessageBox.Show("Please select PSAS elements of interest first.");
				return;
			}

			UnitSystem ui = new UnitSystem(outUnit);

			Double2D sf = GetScaleFactors(curveType, dataType, ui); //sf_x = deformation (length), sf_y = force
			string t = getTitleTable(curveType, dataType);
			
			GetOutputUnits(curveType, dataType, ui);

			double mudlineZElev = DbScreen.LoadCaseWaterData.MudLineZElev;
			DfSoilProfiles soilDataProfiles= new DfSoilProfiles();
			soilDataProfiles.Read();
			
			// Elements skipped by the ModelType 0 check get no entry, and elements without a
			// material get a null entry; the lookup below treats both as null.
			SortedList materialTable = GetMaterialsFromSelectedPsasElements (PSASs, soilDataProfiles);

			ArrayList allPY = new ArrayList();
			ArrayList allYP = new ArrayList();
			ArrayList allLabels1 = new ArrayList();
			ArrayList allMatNames = new ArrayList();
			ArrayList allPENames = new ArrayList();

			string unit= Unit.GetLengthUnit();

			int maxSize = 0;

			foreach(DrPileElem pe in PSASs)
			{
				// Tip elements take only T-Z and end-bearing types (2–5), and other elements take
				// only P-Y and T-Z (0–3).
				if (pe.IsTip)
				{
					if (curveType < 2)
						continue;
				}
				else
				{
					if (curveType > 3)
						continue;
				}
					
				DrSoilPyMat mat = (DrSoilPyMat) materialTable[pe.Name];
				
				if (mat == null)
					continue;
				
				Double3D[] pyLocal = mat.tqz;
				if (curveType <= 1)
				{
					pyLocal = mat.py;
				}
				
				int i1, i2;
				i2= mat.FindFirstZeroPoint(pyLocal);
				i1=i2+1;
				
				// maxSize ends up as the longest curve including its origin point, and sets the
				// width of the table.
				if (maxSize < i1)
					maxSize = i1; // max number of pairs
				
				double[] py = new double[i1];
				double[] yp = new double[i1];
				
				//SF
				double sf_x = sf.X;
				double sf_y = sf.Y;
				
				// Factors build up cumulatively. Data type 0 gives 1 and 1. Type 1 multiplies by
				// the material scale factors. Type 2 also multiplies by the element's normalizing
				// factors and unit conversion. Type 3 also multiplies the force by tributary
				// length for types 0–3. Example for type 3, curve 0, with unit factors of 1, sfy
				// 2, sfvp 0.5, Yc 0.1, Pu 100 and tributary 3: sf_x is 0.2 and sf_y is 150, so the
				// point (4, 0.6) becomes (0.8, 90).
				if (dataType > 0)
				{
					Double2D sf_mat = getMaterialSF(mat, curveType);
					sf_x = sf_x * sf_mat.X;
					sf_y = sf_y * sf_mat.Y;
					
					if (dataType > 1)
					{
						sf_mat = getPsasNormalizingFactors(pe, curveType);
						sf_x = sf_x * sf_mat.X;
						sf_y = sf_y * sf_mat.Y;
						
						if (dataType == 3 && curveType < 4)
						{
							double sf_tributary = pe.GetTributaryLength();
							sf_y = sf_y * sf_tributary;
						}
					}
				}
				
				py[0] = 0;
				yp[0] = 0;
					
				for (int i=0; i<i2; i++)
				{
					int index = i+1;
					
					Double3D pyCurrent = pyLocal[i];
							
					py[index] = pyCurrent.X * sf_x; // X = P or T or Q
								
					if (curveType == 0 || curveType == 2 ||
						curveType == 4)
					{
						yp[index] = pyCurrent.Y * sf_y; // Y = Y or Z or Z
					}
					else
					{
						yp[index] = pyCurrent.Z * sf_y; // Z = Y or Z or Z
					}
				}
					
				allPY.Add(py);
				allYP.Add(yp);
				
				DrNode nCurrent = DbNode.GetNode(pe.NodeJPile);
				// Depth is mudline elevation minus node Z. The mudline comes from the element's
				// soil group, or from the load case water data when the group has no profile.
				if (idType == 0)
				{
					double mudlineCoordinate = GetMudlineZCoordinate(pe.Name, mudlineZElev, soilDataProfiles);
					allLabels1.Add(ObjectUtil.ToDisplayStringShort(Unit.FromDbLength(mudlineCoordinate - nCurrent.PointT.Z)));
				}
				else
				{
					allLabels1.Add(ObjectUtil.ToDisplayStringShort(Unit.FromDbLength(nCurrent.PointT.Z)));
				}
				
				allPENames.Add(pe.Name);
				allMatNames.Add(pe.MatName);
			}
			
			// All selected elements may be filtered out by type, by the ModelType 0 check or by a
			// missing material.
			int nPmult = allPY.Count;
			if (nPmult == 0)
			{
				MessageBox.Show("No PSAS elements with targert data are selected.");
				return;
			}

			// The first four columns hold name, material, position and curve label. For example,
			// curves of 3 and 5 points give maxSize 5 and 9 columns.
			int nCol = maxSize + 4;
			string[,] table = new string[nPmult*2, nCol];
			// Advances twice per curve, once for the force row and once for the deformation row.
			int iPmult = 0; // iPmult * 2
			
			for (int iCur=0; iCur<nPmult; iCur++)
			{
				table[iPmult, 0] = (string) allPENames[iCur];
				table[iPmult, 1] = (string) allMatNames[iCur];
				table[iPmult, 2] = (string) allLabels1[iCur];
				table[iPmult, 3] = getForceLabel(curveType, dataType, ui);
				
				double[] py1 = (double[]) allYP[iCur];
				
				for (int j=0; j<maxSize; j++)
				{
					if (j < py1.Length)
						table[iPmult, j+4] = ObjectUtil.ToDisplayStringShort(py1[j]);
					else
						table[iPmult, j+4] = "0.0";
				}
				
				iPmult++;
				
				table[iPmult, 0] = "same";
				table[iPmult, 1] = "as";
				table[iPmult, 2] = "above";
				table[iPmult, 3] = getDeformLabel(curveType, dataType, ui);
				double[] py2 = (double[]) allPY[iCur];
				for (int j=0; j<maxSize; j++)
				{
					if (j<py2.Length)
						table[iPmult, j+4] = ObjectUtil.ToDisplayStringShort(py2[j]);
					else
						table[iPmult, j+4] = "0.0";
				}
				iPmult++;
			}
			
			string s = t + " for " + ProjectUtil.GetProjectTitle();
			string[] h = new string[nCol];
			h[0] = "PSAS";
			h[1] = "Material";
			if (idType == 0)
			{
				h[2] = "Depth(" + Unit.GetLengthUnit() + ")";
			}
			else
			{
				h[2] = "Z_Coordinate(" + Unit.GetLengthUnit() + ")";
			}

			h[3] = "Curve";
			for (int i=0; i<maxSize; i++)
			{
				h[i+4] = "Point " + (i+1);
			}
				
			FrmListViewer p1 = new FrmListViewer(table, h, s);
			p1.Show();
		}
		
		/// <summary>
		/// Data types 0 and 1 are dimensionless, so both factors stay 1. From data type 2 on,
		/// converting a value of 1 from database units gives the factor to the chosen unit system.
		/// The force axis uses force per length only for data type 2 with curve types 0–3.
		/// </summary>
		private Double2D GetScaleFactors(int curveType, int dataType, UnitSystem ui)
		{
			double sf_y=1;
			double sf_x=1;
			
			if (dataType > 1)
			{
				sf_x = ui.FromDbLength(1);
				sf_y = ui.FromDbForce(1);
				if (dataType == 2 && curveType < 4)
				{
					sf_y = ui.FromDbForcePerLength(1);
				}
			}
			
			return new Double2D(sf_x, sf_y);
		}
		
		/// <summary>
		/// Returns {deformation unit, force unit}, chosen by the same rules as GetScaleFactors.
		/// </summary>
		private string[] GetOutputUnits(int curveType, int dataType, UnitSystem ui)
		{
			string deform_unit="No Unit";
			string force_unit="No Unit";
			
			if (dataType > 1)
			{
				deform_unit = ui.GetLengthUnit();
				force_unit = ui.GetForceUnit();
				if (dataType == 2 && curveType < 4)
				{
					force_unit = ui.GetForcePerLengthUnit();
				}
			}
			
			return new string[]{deform_unit, force_unit};
		}
		
		/// <summary>
		/// Scales points the same way as ProcessSelectedPsasAndTable. The differences are that
		/// labels carry the current length unit, the window title gets a Depth or Z Coordinate
		/// suffix, and the axis units come from GetOutputUnits.
		/// </summary>
		public void ProcessSelectedPsasAndPlot(int curveType, int dataType, string unit, int idType)
		{
			ArrayList PSASs = DbScreen.PileElem.GetSelectedList();
			
			int n = PSASs.Count;
			if (n == 0)
			{
				MessageBox.Show("Please select PSAS elements of interest first.");
				return;
			}
			
			double mudlineZElev = DbScreen.LoadCaseWaterData.MudLineZElev;
			UnitSystem ui = new UnitSystem(unit);
			
			Double2D sf = GetScaleFactors(curveType, dataType, ui); //sf_x = deformation (length), sf_y = force
			string t = getTitlePlot(curveType, dataType);
			
			// The units refer to the system passed as unit, while labels use the current Unit
			// system.
			string[] xy_unit = GetOutputUnits(curveType, dataType, ui); // 0= length for xAxis, 1 = force for yAxis
			
			DfSoilProfiles soilDataProfiles= new DfSoilProfiles();
			soilDataProfiles.Read();
			
			SortedList materialTable = GetMaterialsFromSelectedPsasElements (PSASs, soilDataProfiles);

			ArrayList allPY = new ArrayList();
			ArrayList allYP = new ArrayList();
			ArrayList allLabels1 = new ArrayList();

			string unit1= Unit.GetLengthUnit();

			foreach(DrPileElem pe in PSASs)
			{
				if (pe.IsTip)
				{
					if (curveType < 2)
						continue;
				}
				else
				{
					if (curveType > 3)
						continue;
				}
					
				DrSoilPyMat mat = (DrSoilPyMat) materialTable[pe.Name];
				
				if (mat == null)
					continue;
					
				Double3D[] pyLocal = mat.tqz;
				if (curveType <= 1)
				{
					pyLocal = mat.py;
				}
				
				int i1, i2;
				i2= mat.FindFirstZeroPoint(pyLocal);
				i1=i2+1;
				
				double[] py = new double[i1];
				double[] yp = new double[i1];
					
				//SF
				double sf_x = sf.X;
				double sf_y = sf.Y;
				
				if (dataType > 0)
				{
					Double2D sf_mat = getMaterialSF(mat, curveType);
					sf_x *= sf_mat.X;
					sf_y *= sf_mat.Y;
					
					if (dataType > 1)
					{
						sf_mat = getPsasNormalizingFactors(pe, curveType);
						sf_x *= sf_mat.X;
						sf_y *= sf_mat.Y;
						
						if (dataType == 3 && curveType < 4)
						{
							double sf_tributary = pe.GetTributaryLength();
							sf_y *= sf_tributary;
						}
					}
				}
				
				py[0] = 0;
				yp[0] = 0;
					
				for (int i=0; i<i2; i++)
				{
					int index = i+1;
					
					Double3D pyCurrent = pyLocal[i];
							
					py[index] = pyCurrent.X * sf_x; // X = P or T or Q
								
					if (curveType == 0 || curveType == 2 ||
						curveType == 4)
					{
						yp[index] = pyCurrent.Y * sf_y; // Y = Y or Z or Z
					}
					else
					{
						yp[index] = pyCurrent.Z * sf_y; // Z = Y or Z or Z
					}
				}
					
				allPY.Add(py);
				allYP.Add(yp);
				
				DrNode nCurrent = DbNode.GetNode(pe.NodeJPile);
				if (idType == 0)
				{
					double mudlineCoordinate = GetMudlineZCoordinate(pe.Name, mudlineZElev, soilDataProfiles);
					allLabels1.Add(ObjectUtil.ToDisplayStringShort(Unit.FromDbLength(mudlineCoordinate - nCurrent.PointT.Z))+unit1);
				}
				else
				{
					allLabels1.Add(ObjectUtil.ToDisplayStringShort(Unit.FromDbLength(nCurrent.PointT.Z))+unit1);
				}
			}
			
			int nPlot = allPY.Count;
			if (nPlot == 0)
			{
				MessageBox.Show("No PSAS elements with targert data are selected.");
				return;
			}
								
			string projectName=ProjectUtil.GetProjectTitle();
			if (idType == 0)
			{
				projectName= projectName + " (Depth)";
			}
			else
			{
				projectName= projectName + " (Z Coordinate)";
			}

			FrmShowCapView2DPlots p1 = new FrmShowCapView2DPlots(allPY, allYP, ObjectUtil.ToStringArray(allLabels1) , t, "Deformation", "Force", xy_unit[0], xy_unit[1], projectName);
			p1.ShowFirst();
		}
		
		/// <summary>
		/// P-Y types (0, 1) normalize by Yc and Pu. All other types, including end bearing, use Zc
		/// and Tuc.
		/// </summary>
		private Double2D getPsasNormalizingFactors(DrPileElem pe, int curveType)
		{
			double sf_x = 0;
			double sf_y = 0;
			
			if (curveType < 2)
			{
				sf_x = pe.YcLateralDeflect;
				
				if (curveType == 0)
				{
					sf_y = pe.PuLateralLoad;
				}
				else
				{
					sf_y = pe.PuLateralLoad;
				}
			}
			else
			{
				sf_x = pe.ZcLateralDeflect;
				sf_y = pe.TucAxialCompress;
			}
			
			return new Double2D(sf_x, sf_y);
		}

		/// <summary>
		/// sfy or sfz scales deformation. Force uses sfvp for type 0, sfdp for type 1, sfvt for
		/// types 2 and 4, and sfdt for types 3 and 5.
		/// </summary>
		private Double2D getMaterialSF(DrSoilPyMat mat, int curveType)
		{
			double sf_x = 0;
			double sf_y = 0;
			
			if (curveType < 2)
			{
				sf_x = mat.sfy;
				
				if (curveType == 0)
				{
					sf_y = mat.sfvp;
				}
				else
				{
					sf_y = mat.sfdp;
				}
			}
			else
			{
				sf_x = mat.sfz;
				if (curveType == 2 || curveType == 4)
				{
					sf_y = mat.sfvt;
				}
				else
				{
					sf_y = mat.sfdt;
				}
			}
			
			return new Double2D(sf_x, sf_y);
		}
		
		private double GetMudlineZCoordinate(string psasElementName, double defaultValue, DfSoilProfiles soilDataProfiles)
		{
			string groupName = GroupBase.GetGroupName(psasElementName);
			DfSoilData dfl = (DfSoilData) soilDataProfiles.SoilProfiles[groupName];
			if (dfl == null)
				return defaultValue;
			
			return dfl.MudLine;
		}

		/// <summary>
		/// Maps element name to material, or to null when the element's material is missing.
		/// SortedList.Add throws on a duplicate key, so element names in pes must be unique. The
		/// warnings list is local, so the ModelType 0 message can appear again on every call.
		/// </summary>
		private SortedList GetMaterialsFromSelectedPsasElements(ArrayList pes, DfSoilProfiles soilDataProfiles)
		{
			ArrayList warnings = new ArrayList();
			
			SortedList psasMats = new SortedList();
			foreach(DrPileElem pe in pes)
			{
				string soilGroup = GroupBase.GetGroupName(pe.Name);
				DfSoilData dfl = (DfSoilData) soilDataProfiles.SoilProfiles[soilGroup];
				// Continue skips only this element, so it gets no table entry while later
				// elements are still processed.
				if (dfl != null && dfl.ModelType == 0)
				{
					if (!warnings.Contains(soilGroup))
					{
						MessageBox.Show("Pile Capacity calculations are implemented only for the PSAS force-displacement curve option. Skip all the PSAS members that are associated with soil auto-generation group " + soilGroup);
						warnings.Add(soilGroup);
					}
					continue;
				}
					
				if (pe.MatName == null || !DbScreen.SoilPyMat1.Get(pe.MatName))
				{
					psasMats.Add(pe.Name, null);
					continue;
				}
				
				psasMats.Add(pe.Name, DbScreen.SoilPyMat1.ODr);

			}

			return psasMats;
		}
		#endregion Process all PSAS elements for their P-Y, T-Z, or Q Curves
	}
}
