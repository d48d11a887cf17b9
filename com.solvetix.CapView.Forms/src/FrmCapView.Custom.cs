/*
 * Adds menu handlers and helpers to the main CapView form: user levels, catalogs, leg views,
 * displacement export from the MYSTRAN OP2 result or to a SeaStar text file, equation-number
 * reports, model comparison through an external tool, grid-load import, and 3D solid and plate
 * element editing and reports. Most handlers read the shared DbScreen model state and first check
 * a precondition, such as a valid load case or a current selection. They then pass the work to a
 * report, dialog or database routine. Element deletion is bracketed by an undo entry, and element
 * conversions trigger a redraw so the view matches the model. Private helpers collect members
 * lying between two member groups and draw a member scorecard onto an image.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Collections;
using System.IO.Compression;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;

using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.MyStran;
using com.solvetix.CapView.Results;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Select;
using com.solvetix.CapView.Import;
using com.solvetix.CapView.Rendering3D;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Summary description for FrmCapView.
	/// </summary>
	public partial class FrmCapView : System.Windows.Forms.Form, IAddAction, IRefresh
	{
		/// <summary>
		/// Packs the two list indices and the plan angle of the direction from member i to member j
		/// into a Double3D (X = i, Y = j, Z = angle). Atan2(X, Y) measures from the Y axis toward
		/// X, so a direction of (1, 0, z) gives π/2 and (0, 1, z) gives 0.
		/// </summary>
		private Double3D GetPlanViewArrangement(int i, int j, ArrayList selectedMembers)
		{
			DrGenericMember g1 = (DrGenericMember)selectedMembers[i];
			DrGenericMember g2 = (DrGenericMember)selectedMembers[j];

			Double3D dir = DbGenericMember.GetDir3(g1, g2);
			double angle = Math.Atan2(dir.X, dir.Y);
			if (angle > Math.PI)
				angle = angle - Math.PI;

			return new Double3D(i, j, angle);
		}

		/// <summary>
		/// Starts from the union of both groups and pairs their members front to front. Each pass
		/// takes the first remaining member of each work list and asks DbScreen for the objects on
		/// the inclined plane through that pair, with an angle tolerance of 0.2. It merges in the
		/// new generic members and removes the found members from whichever work list holds them,
		/// so they do not seed another plane. The loop ends when either list is empty or the plane
		/// query returns null.
		/// </summary>
		private ArrayList GetMembersBetween(SortedList grp1Members, SortedList grp2Members)
		{
			ArrayList retMembers = VectorUtil.Combine(grp1Members.GetValueList(), grp2Members.GetValueList());
			double angleTol = 0.2;

			ArrayList grp1List = VectorUtil.Combine(grp1Members.GetValueList(), null);
			ArrayList grp2List = VectorUtil.Combine(grp2Members.GetValueList(), null);
			while (grp1List.Count > 0 && grp2List.Count > 0)
			{
				DrGenericMember g1 = (DrGenericMember)grp1List[0];
				DrGenericMember g2 = (DrGenericMember)grp2List[0];

				grp1List.Remove(g1);
				grp2List.Remove(g2);

				ArrayList retList = DbScreen.GetObjectsInclinePlaneFrom2Elements(0, angleTol, g1, g2, false);
				if (retList == null)
					break;

				// Merging happens before the removal loop; AddOnlyWhenNotExist skips non-members
				// and members already present, so a member lying on several planes appears once.
				AddOnlyWhenNotExist(retList, retMembers);
				foreach (Object o in retList)
				{
					DrGenericMember g = o as DrGenericMember;
					if (g == null)
						continue;
					if (grp1List.Contains(g))
						grp1List.Remove(g);
					else if (grp2List.Contains(g))
						grp2List.Remove(g);
				}
			}
			return retMembers;
		}

		/// <summary>
		/// Appends to toList each DrGenericMember from fromList that it does not yet contain, and
		/// returns how many were added; other object types are ignored. Contains uses Equals, so
		/// for fromList {a, a, node} and an empty toList the result is {a} with a count of 1.
		/// </summary>
		private int AddOnlyWhenNotExist(ArrayList fromList, ArrayList toList)
		{
			int addCount = 0;

			foreach (Object o in fromList)
			{
				if (toList.Contains(o))
					continue;
				if (o is DrGenericMember)
				{
					toList.Add(o);
					addCount++;
				}
			}
			return addCount;
		}

		/// <summary>
		/// Draws the member scorecard for eList onto the image, then shows that image in a plot
		/// window placed at this form's location.
		/// </summary>
		private void PrintCurrentView(Image image, ArrayList eList, ScreenEntity se)
		{
			Graphics g = Graphics.FromImage(image);
			DbScreen.DrawMemberScorecard(image, g, se, eList);

			FrmShowPlots plot = new FrmShowCapViewPlots(new Image[] { image });
			plot.Location = this.Location;
			plot.ShowFirst(MainParent);
		}

		private void Remove(SortedList legMembers, ArrayList toRemoveMembers)
		{
			return;
		}

		/// <summary>
		/// Event handlers for the mniUserLevels
		/// 
		/// </summary>
		private void mniUserLevel0_Click(object sender, EventArgs e)
		{
			// Each user-level item stores its level and persists it at once with the other user
			// properties.
			DbScreen.UserLevel = 0;
			DbStatic.SaveUserProperties();
		}

		private void mniUserLevel1_Click(object sender, EventArgs e)
		{
			DbScreen.UserLevel = 1;
			DbStatic.SaveUserProperties();
		}

		private void mniUserLevel2_Click(object sender, EventArgs e)
		{
			DbScreen.UserLevel = 2;
			DbStatic.SaveUserProperties();
		}

		private void mniLegViewsAll_Click(object sender, EventArgs e)
		{
			// The All, X and Y items pass 0, 1 and 2 to PrintLegViews.
			PrintLegViews(0);
		}

		private void mniLegViewsX_Click(object sender, EventArgs e)
		{
			PrintLegViews(1);
		}

		private void mniLegViewsY_Click(object sender, EventArgs e)
		{
			PrintLegViews(2);
		}

		private void mniCatalog0_Click(object sender, EventArgs e)
		{
			// With the structure-updates OSMOSE version, the Catalogs window is shown instead of
			// the additional-catalog dialog.
			if (CapPropList.OsmoseVersion == (int)OsmoseVersion.OSMOSE_STRUCTURE_UPDATES)
			{
				Catalogs catalog = new Catalogs(this);
				catalog.ShowAt(this);
				return;
			}
			this.OpenAdditionalCatalogs(true);
		}

		private void mniTest5_Click(object sender, EventArgs e)
		{
		}

		private void lblStatus_Click(object sender, EventArgs e)
		{
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			// A false result from CloseWithQuery leaves the program open.
			if (CloseWithQuery(true, "Do you want to save all the updated data before exiting CapView?") == false)
			{
				return;
			}

			CloseProgram();
		}

		/// <summary>
		/// Shows the node displacements read from the MYSTRAN OP2 result file. When no
		/// OP2 file is available, all DOF displacements are converted to a file that can
		/// be read by SeaStar.
		/// </summary>
		private void mniConvertDofDisp_Click(object sender, EventArgs e)
		{
			// The OP2 path reads one displacement record sized by the node count and shows it as a
			// table keyed by node name; without an OP2 file the SeaStar text export runs instead.
			if (Op2Reader.IsFileAvailable())
			{
				int nodeSize = DbScreen.Node.GetList().Count;
				Op2Reader op2 = new Op2Reader();
				byte[] bData = op2.OpenAndReadDisplacementRecord(true, nodeSize);
				if (bData == null)
				{
					return;
				}

				string length = "(" + DbScreen.Unit.GetLengthUnit() + ")";
				// dispList is keyed by node object number, and that number is used to look up
				// nodeList below.
				SortedList dispList = op2.ConvertToDisplacements(bData, nodeSize);
				string[] cols = new string[]{
											"//Node_Name",
											"X_Disp" + length,
											"Y_Disp" + length,
											"Z_Disp" + length,
											"X_Rot(rad)",
											"Y_Rot(rad)",
											"Z_Rot(rad)"
											};
				SortedList nodeList = DbScreen.Node.GetObjectNumberAndEntitySortedList();
				SortedList dispListAfterConvert = new SortedList();

				foreach (int i in dispList.Keys)
				{
					DrNode n = (DrNode)nodeList[i];
					float[] disp = ((float[])dispList[i]);
					// Only the three translations are converted from database to display length
					// units, in place in the arrays held by dispList; rotations stay in radians,
					// as the column headers state.
					disp[0] = (float)DbScreen.Unit.FromDbLength(disp[0]);
					disp[1] = (float)DbScreen.Unit.FromDbLength(disp[1]);
					disp[2] = (float)DbScreen.Unit.FromDbLength(disp[2]);
					// SortedList.Add throws on a duplicate key, so each node name must be
					// distinct.
					dispListAfterConvert.Add(n.Name, disp);
				}

				string title = "Displacements from OP2 File " + length;
				Rpt rpt = new RptGenericTable(dispListAfterConvert, title, cols);
				rpt.ShowAt(MainParent);
				return;
			}

			ConvertAllDofDispForSeaStar();
		}

		/// <summary>
		/// Convert Dof Displacements to DOF Displacement to ascii file that can be imported
		/// into SeaStar for visualizing the response.
		/// </summary>
		private void ConvertAllDofDispForSeaStar()
		{
			// Writes a version line and a header listing equation numbers 1 to NuOfEquations.
			// Then, for each load step, it writes one line with the step index and that step's
			// displacement vector. The file sits next to the load case as "All DOF
			// Displacements.txt"; if it cannot be opened, the method returns without a message.
			if (!HasValidLoadCaseData())
				return;

			int lcSize = LoadCaseUtil.GetMaxLoadStep();
			string fullName = LoadCaseUtil.GetLoadCaseFullName();

			string fileName = FileUtil.GetFullName(fullName, "All DOF Displacements.txt");

			StreamWriter w = null;
			try
			{
				w = new StreamWriter(fileName);
			}
			catch
			{
				return;
			}

			w.WriteLine("0 //Version Number for the report of All DOF Displacements in units of ft or radian ");
			w.Write("//LS Eq.");
			for (int i = 1; i <= ToSeaStar.NuOfEquations; i++)
			{
				w.Write(i + " ");
			}
			w.WriteLine();

			// The status window expects one Next call per load step, so its total is lcSize.
			FrmStatusReport status = new FrmStatusReport("Converting data for load case " + fullName, lcSize);

			for (int i = 0; i < lcSize; i++)
			{
				status.Next();
				double[] dVec = ToSeaStar.GetDisplacementVector(i);
				w.Write(i + " ");
				foreach (double d in dVec)
				{
					// For example, 0.001234 is written as 1.2340E-03.
					w.Write(d.ToString("0.0000E+00") + " ");
				}
				w.WriteLine();
			}

			status.Exit();
			w.Close();
		}

		/// <summary>
		/// Returns the DOF Equation-Numbers in the model. This can be used to map entire
		/// static solution to SeaStar with no further conversion for import.
		/// </summary>
		private void mniConverEqNum_Click(object sender, EventArgs e)
		{
			if (!HasValidLoadCaseData())
				return;

			int lcSize = LoadCaseUtil.GetMaxLoadStep();
			string fullName = LoadCaseUtil.GetLoadCaseFullName();

			FlexibleRpt rpt = new FlexibleRpt();
			StreamWriter w = rpt.OpenStreamWriter();
			w.Write("//Node# Name X Y Z Rx Ry Rz");
			w.WriteLine();

			SeaStarNodeDisp vec = ToSeaStar.GetSeaStarNodeDisp(fullName);

			for (int i = 0; i < vec.NuOfNodes; i++)
			{
				// Node numbers passed to GetName are 1-based; a node without a name is listed as
				// NONE.
				int nn = i + 1;
				string name = DbScreen.Node.GetName(nn);
				if (name == null)
					name = "NONE";
				// Each node owns six consecutive entries in vec.Equations (X, Y, Z, Rx, Ry, Rz),
				// so the node at index 2 (node 3) reads entries 12 to 17.
				int offset = (i * 6);
				string tText = nn + " " + name + " " + vec.Equations[offset] + " " +
							   vec.Equations[offset + 1] + " " + vec.Equations[offset + 2] + " " +
							   vec.Equations[offset + 3] + " " + vec.Equations[offset + 4] + " " +
							   vec.Equations[offset + 5];
				w.Write(tText);
				w.WriteLine();
			}

			rpt.CloseAndViewTable();
		}

		/// <summary>
		/// Compare two analysis models 
		/// </summary>
		private void mniCompareModels_Click(object sender, EventArgs e)
		{
			string fileName = GS.GetString(CapPropList.FILE_COMPARISON_TOOL);
			if (fileName == null || fileName.Trim().Length == 0 || !System.IO.File.Exists(fileName))
			{
				MessageBox.Show("Set the program name for your chosen file comporison tool in the menu 'Options>Preferences'.");
				return;
			}

			string baseFolder = FileUtil.GetParentDirectory(LoadCaseUtil.GetLoadCaseFullName());
			string parentFolder = FileUtil.GetParentDirectory(baseFolder);

			// previousFolder becomes the sibling listed just before baseFolder in GetDirectories
			// order, or the one just after it when baseFolder comes first. With one folder or
			// none, it stays baseFolder. For example, with dirs {A, B, C}, base B gives A and base
			// A gives B.
			string previousFolder = baseFolder;
			if (baseFolder != null)
			{
				string[] dirs = Directory.GetDirectories(parentFolder);
				if (dirs != null && dirs.Length > 1)
				{
					previousFolder = null;
					bool found = false;
					foreach (string d in dirs)
					{
						if (baseFolder.Equals(d))
						{
							found = true;
							if (previousFolder != null)
								break;
							continue;
						}
						previousFolder = d;
						if (found)
							break;
					}
				}
			}

			// Both folders are quoted so that paths with spaces reach the comparison tool as two
			// arguments.
			String arg = "\"" + baseFolder + "\"" + " " + "\"" + previousFolder + "\"";
			System.Diagnostics.Process.Start(fileName, arg);
		}

		/// <summary>
		/// Read grid data from CapView report and update the grid data
		/// </summary>
		private void mniGLFromTextFile_Click(object sender, EventArgs e)
		{
			OpenFileDialog fDlg = new OpenFileDialog();
			fDlg.InitialDirectory = ProjectUtil.GetFolderFullName();
			if (fDlg.ShowDialog() != DialogResult.OK)
				return;
			string fileName = fDlg.FileName;
			FileGridLoadData gridData = new FileGridLoadData(null);
			// Grid data is written only when the report import succeeds, using the unit system
			// held in the stored properties.
			if (gridData.ImportDataFromReportFile(fileName))
			{
				UnitSystem unitSystem = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
				ControlGridLoadImport.WriteGridLoadData(gridData, unitSystem);
			}
		}

		private void mniGLFromWindSpectrum_Click(object sender, EventArgs e)
		{
			FrmWindVelocityGeneration frmWind = new FrmWindVelocityGeneration();
			frmWind.ShowDialog();
		}

		private void mniGLReport_Click(object sender, EventArgs e)
		{
			RptGridLoad rpt = new RptGridLoad();
			rpt.Export();
		}

		private void mniGLImportSimple_Click(object sender, EventArgs e)
		{
			FrmImportGLSimpleFormat frmImport = new FrmImportGLSimpleFormat();
			frmImport.Show();
		}

		private void mnuTestFunction_Click(object sender, EventArgs e)
		{
			Op2Reader.ToToTextFileForDebugWithInputFileSelection();
		}

		private void mniAddSolid_Click(object sender, EventArgs e)
		{
			// CanThisMenuOpen gates the add form; the new form is kept in frmAdd.
			if (FrmAdd.CanThisMenuOpen())
			{
				this.frmAdd = new FrmAddSolid3D(this);
				frmAdd.ShowAt(MainParent);
			}
		}

		private void mniSolid3D_Click(object sender, EventArgs e)
		{
			ShowFrmDbSolid3DElem(null);
		}

		private void ShowFrmDbSolid3DElem(string name)
		{
			// A single element window is reused: it is created when absent or disposed, and
			// otherwise ReShow is called with the requested name (null from the menu).
			if ((FrmDbSolid3DElem1 == null) || (FrmDbSolid3DElem1.IsDisposed))
			{
				this.FrmDbSolid3DElem1 = new FrmDbSolid3DElem(name);
				FrmDbSolid3DElem1.Show(MainParent);
			}
			else
			{
				FrmDbSolid3DElem1.ReShow(name);
			}
		}

		private void mniRtpHexa_Click(object sender, EventArgs e)
		{
			if (DbScreen.Solid3DElem.HasAnySelectedHexahedraElem())
			{
				Rpt r = new RptHexahedralBasic();
				r.ShowAt(MainParent);
			}
		}

		private void mniRptTetra_Click(object sender, EventArgs e)
		{
			if (DbScreen.Solid3DElem.HasAnySelectedTetrahedraElem())
			{
				Rpt r = new RptTetrahedralBasic();
				r.ShowAt(MainParent);
			}
		}

		private void mniDel3DSolid_Click(object sender, EventArgs e)
		{
			if (HasSelectedSolid3Ds())
			{
				// InitializeCurrentList before the delete and AddToUndoList after it record the
				// deletion as one undo step.
				DbScreen.UndoProj.InitializeCurrentList("Delete Selected 3D Solid Elements");
				DbScreen.DeleteSelectedSolid3D();
				DbScreen.UndoProj.AddToUndoList();
			}
		}

		private void menuItem139_Click(object sender, EventArgs e)
		{
			DbScreen.ClearSelectedSolid3DElemList();
		}

		private void mniConvertHexa2Tetra_Click(object sender, EventArgs e)
		{
			if (!HasSelectedSolid3Ds())
				return;

			// The view is redrawn only when the split into six tetrahedra per hexahedron returns
			// true.
			bool solidDistributed = DbSolid3DElem.ConvertHexaTo6Tetra();
			if (solidDistributed)
				DbScreen.NewDraw();
		}

		private void mniConvertPlate4to3_Click(object sender, EventArgs e)
		{
			if (!HasSelectedQuads())
				return;
			// The view is redrawn only when the quad-to-triangle conversion returns true.
			bool quadDistributed = DbQuadElem.Convert4NodeTo3NodeElements();
			if (quadDistributed)
				DbScreen.NewDraw();
		}

		private void mniConvertHexa12Tetra_Click(object sender, EventArgs e)
		{
			if (!HasSelectedSolid3Ds())
				return;

			// This is the same as the six-tetrahedra item, but it uses the twelve-tetrahedra
			// split.
			bool solidDistributed = DbSolid3DElem.ConvertHexaTo12Tetra();
			if (solidDistributed)
				DbScreen.NewDraw();
		}
	}
}
