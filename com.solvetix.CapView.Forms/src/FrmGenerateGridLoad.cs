/*
 * Lets the user pick a source load case, edit grid-load settings (time interval, number of steps,
 * horizontal and vertical grid coordinates, and an option that zeroes accelerations) held in a
 * FileGridLoadConfiguration, and then write a binary GridLoad.dat of wave surface, water particle
 * kinematics and pressure at each grid point for each time step. GLConfig is the shared state:
 * SaveScreenDataTo copies the controls into it before saving, switching load case or generating,
 * and PopulateDataToScreen copies it back. Switching load case reads that case's stored
 * configuration and macros, offers to take the DYN2 time step and step count, and offers to import
 * empty coordinate lists. The static GenereateData does the generation and writes a text log,
 * GridLoad.txt, which is opened for viewing when it closes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;

using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// FrmGenerateGridLoad.
	/// </summary>
	public class FrmGenerateGridLoad : FrmCapBase
	{
		/// <summary>
		/// Configuration being edited. It is built on the first load-case selection or in the Load
		/// handler, and later updated in place by Set and by screen saves.
		/// </summary>
		FileGridLoadConfiguration GLConfig;
		/// <summary>
		/// Load case named when the form was opened. GridLoad.dat is written to its folder,
		/// whichever case is picked as the source in cmbLcName.
		/// </summary>
		string	TargetLcName;

		/// <summary>
		/// Unit system read once from the global setting when the form is built. It converts
		/// lengths between stored and displayed values.
		/// </summary>
		UnitSystem Unit  = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.ComboBox cmbLcName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txTimeInt;
		private System.Windows.Forms.Button btnLc;
		private System.Windows.Forms.NumericUpDown nudHNP;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnEditHP;
		private System.Windows.Forms.Button btnVertical;
		private System.Windows.Forms.NumericUpDown nudVNP;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnTI;
		private System.Windows.Forms.Button btnCompare;
		private System.Windows.Forms.Button btnCheckVert;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown nudNOS;
		private System.Windows.Forms.Button btnView;
		private System.Windows.Forms.ComboBox cmbSpecial;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnViewMessae;
	
		/// <summary>
		/// Only stores the target name and sets the title; the controls are filled by the Load
		/// handler.
		/// </summary>
		public FrmGenerateGridLoad(string lcName)
		{
			//
			// Required for Designer support
			//
			InitializeComponent();

			TargetLcName	= lcName;
			this.Text = "Generate Grid Load Data for " + TargetLcName.ToString();
		}

		private void FrmGenerateGridLoad_Load(object sender, System.EventArgs e)
		{
			cmbLcName.Items.Clear();
			cmbLcName.Items.AddRange( ProjectUtil.GetLoadCaseShortNames().ToArray() );

			// Setting Text or SelectedIndex on the drop-down list raises SelectedIndexChanged,
			// whose handler builds GLConfig from the chosen case's stored file while GLConfig is
			// still null.
			if(cmbLcName.Items.Count>0)
			{
				if(TargetLcName != null)
				{
					cmbLcName.Text = TargetLcName;
				}
				else
				{
					cmbLcName.SelectedIndex = 0;
				}
			}

			// GLConfig is still null here only when no selection event built it, for example when
			// the case list is empty; an unread configuration for the current text is then used.
			if(GLConfig == null)
			{
				string lcFullName = ProjectUtil.GetFullName(cmbLcName.Text);
				GLConfig = new FileGridLoadConfiguration(lcFullName);
			}

			PopulateDataToScreen();
		}
		
		/// <summary>
		/// Reads the macro file of the named load case. A read failure is reported, and the
		/// constructed object is still returned with whatever it holds, so callers go on working
		/// with it.
		/// </summary>
		private DfEditMacro GetLcEditMacro(string loadCaseName, bool check)
		{
			DfEditMacro editmacro = new DfEditMacro();

			try
			{
				editmacro.Read( loadCaseName );
			}
			catch(Exception exc)
			{
				System.Windows.Forms.MessageBox.Show("Continue even after it failed to read Load Case:" + exc.Message,
					"Error");
			}

			return editmacro;		// read only
 		}

		private void btnLc_Click(object sender, System.EventArgs e)
		{
			string lcFullName = ProjectUtil.GetFullName(cmbLcName.Text);
			// The macro editor opens only when the selected case's folder exists.
			if( ! LoadCaseUtil.doesLoadCaseFolderExist(lcFullName) )
			{
				return;
			}

			FrmEditMacro fem = new FrmEditMacro(lcFullName);
			fem.ShowDialog();
		}

		/// <summary>
		/// Scans the macros in order and returns dt and nstep of the first macro of type 4, cast to
		/// MacroDyn2. It returns 0.0 with nos 0 when there is none or editMacro is null, and
		/// callers read that as "no DYN2 macro".
		/// </summary>
		private double GetDYN2TimeInterval(DfEditMacro editMacro, out int nos)
		{
			nos = 0;
			if(editMacro == null) return 0.0;

			double	gdt = 0.0;
			foreach(com.solvetix.CapView.Objects.Macro macro in editMacro.MacroList)
			{
				if( macro.Type == 4 )
				{
					gdt = ((com.solvetix.CapView.Objects.MacroDyn2)macro).dt;
					nos = ((com.solvetix.CapView.Objects.MacroDyn2)macro).nstep;
					break;
				}
			}

			return gdt;
		}

		/// <summary>
		/// Merges the case's DYN2 settings into GLConfig. An unset stored value (interval of 0 or
		/// less, step count of 1 or less) is replaced without asking; a different value that is
		/// already set is replaced only on a Yes. Example: a stored 0.1 s against a DYN2 dt of 0.05
		/// s brings up a prompt, while a stored 0.0 becomes 0.05 silently.
		/// </summary>
		private void PopulateDataToGLConfig(DfEditMacro editMacro)
		{
			if(editMacro == null) return;

			int nos = 0 ;
			double dt = GetDYN2TimeInterval(editMacro, out nos);
			// The warning appears only when neither the macro nor the stored configuration gives a
			// positive interval.
			if(dt <= 0.0)
			{
				if(GLConfig.GetTimeInterval() <= 0.0)
				{
					System.Windows.Forms.MessageBox.Show( "No DYN2 macro is specified in Load Case "+ cmbLcName.Text +". Grid Load is applicable to DYN2 analysis only.");
				}
			}
			else
			{
				double gldt = GLConfig.GetTimeInterval();
				if(gldt <= 0.0)
				{
					GLConfig.SetTimeInterval(dt);
				}
				else if( gldt != dt )
				{
					DialogResult	dr = MessageUtil.Confirmation("Do you want to update Time Interval from the first DYN2 macro of Load Case "+ cmbLcName.Text +"?");
					if(DialogResult.Yes.Equals(dr))
					{
						GLConfig.SetTimeInterval(dt);
					}
				}
			}

			// nos is 0 when no DYN2 macro was found, and the step count is then left alone.
			if(nos > 0)
			{
				int glnos = GLConfig.GetNumberOfSteps();
				if(glnos <= 1)
				{
					GLConfig.SetNumberOfSteps(nos);
				}
				else if(nos != glnos )
				{
					DialogResult	dr = MessageUtil.Confirmation("Do you want to update Number of Steps from the first DYN2 macro of Load Case "+ cmbLcName.Text +"?");
					if(DialogResult.Yes.Equals(dr))
					{
						GLConfig.SetNumberOfSteps(nos);
					}
				}
			}
		}

		/// <summary>
		/// Copies GLConfig into the controls. NumericUpDown throws when a value is outside its
		/// range, so the stored step count must lie in 1..99999, the vertical count in 0..200 and
		/// the horizontal count in 0..100 (the default maximum). The special option index must be
		/// -1, 0 or 1.
		/// </summary>
		private void PopulateDataToScreen()
		{
			if(GLConfig == null) return;

			txTimeInt.Text		= GLConfig.GetTimeInterval().ToDisplayStringShort();

			nudNOS.Value		= GLConfig.GetNumberOfSteps();

			ArrayList hxc = GLConfig.GetHorizontalGridCoordinates();
			// A null list is shown as zero points.
			int hn = (hxc==null)? 0: hxc.Count;
			nudHNP.Value = hn;

			ArrayList vxc = GLConfig.GetVerticalGridCoordinates();
			int vn = (vxc==null)? 0 : vxc.Count;
			nudVNP.Value = vn;

			cmbSpecial.SelectedIndex = GLConfig.GetSpecialOptionCode();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void cmbLcName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Screen edits are copied into GLConfig first, so UpdateScreenData compares them
			// against the file and they are kept if the user declines the reload.
			SaveScreenDataTo();

			string lcFullName = ProjectUtil.GetFullName(cmbLcName.Text);
			UpdateScreenData( lcFullName );
		}

		/// <summary>
		/// Replaces GLConfig with the selected case's stored grid-load configuration. It returns
		/// false when the case folder is missing or when the user declines to overwrite differing
		/// data; declining leaves the screen showing the previous data. Otherwise it merges DYN2
		/// values, offers imports for empty coordinate lists and refreshes the controls.
		/// </summary>
		private bool UpdateScreenData(string loadCaseName)
		{
			if( ! LoadCaseUtil.doesLoadCaseFolderExist(loadCaseName) )
			{
				return false;
			}
			// to determine whether to import or not
			FileGridLoadConfiguration glc = new FileGridLoadConfiguration(loadCaseName);
			glc.Read();
			
			if(GLConfig != null)
			{
				// Path is switched to the new case's file even when the user then declines the
				// reload, so a later Save writes there.
				GLConfig.Path = glc.Path;
				if(! glc.EqualD(GLConfig))
				{
					DialogResult	dr = MessageUtil.Confirmation("Do you want to update screen data from Load Case "+ cmbLcName.Text +"?");
					if( ! DialogResult.Yes.Equals(dr))
					{
						return false;
					}
				}
				GLConfig.Set(glc);
			}
			else
			{
				GLConfig = new FileGridLoadConfiguration(glc);
			}

			// The macro values are merged after the stored configuration is copied, so with the
			// user's consent they can override it.
			DfEditMacro editMacro = GetLcEditMacro(loadCaseName, true);
			PopulateDataToGLConfig(editMacro);

			// auto generate grid coordinates 
			if(GLConfig.GetHorizontalGridCoordinates().Count == 0)
			{
				// An empty stored list triggers an offer to generate coordinates from the model
				// extent or the water data.
				DialogResult dr = MessageUtil.Confirmation("Do you want to import grid horziontal coordinate data from this given structure model?");
				if( DialogResult.Yes.Equals(dr) )
				{
					ImportGridHorizontalCoordinates();
				}
			}
			
			if(GLConfig.GetVerticalGridCoordinates().Count == 0)
			{
				DialogResult dr = MessageUtil.Confirmation("Do you want to import grid vertical coordinate data from this given structure model?");
				if( DialogResult.Yes.Equals(dr) )
				{
					ImportGridVerticalCoordinates();
				}
			}
			
			PopulateDataToScreen();
			return true;
		}

		/// <summary>
		/// The file is written only when every screen value parsed.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if( SaveScreenDataTo (GLConfig) )
			{
				GLConfig.Save();
			}
		}

		private void SaveScreenDataTo()
		{
			SaveScreenDataTo(GLConfig);
		}

		/// <summary>
		/// Copies the time interval, special option and step count from the controls into glc.
		/// Coordinates are not copied here because the edit and import handlers write them into
		/// GLConfig directly. Returns false for a null glc, or for an interval that cannot be
		/// parsed, in which case glc is left untouched.
		/// </summary>
		private bool SaveScreenDataTo(FileGridLoadConfiguration glc)
		{
			if(glc == null) return false;

			// Double.TryParse uses the current culture; text it cannot parse stops the save.
			double timeInt;
			if( ! Double.TryParse(txTimeInt.Text, out timeInt) )
			{
				System.Windows.Forms.MessageBox.Show("Time Interval must be a number.");
				return false;
			}
			glc.SetTimeInterval( timeInt );
			glc.SetSpecialOptionCode( cmbSpecial.SelectedIndex );
			glc.SetNumberOfSteps( (int)nudNOS.Value );

			return true;
		}
		
		private void btnEditHP_Click(object sender, System.EventArgs e)
		{
			CallEIForHorizontalGridCoordinates();
			// The read-only count is refreshed from GLConfig after the dialog, whether or not it
			// was accepted.
			nudHNP.Value = GLConfig.GetHorizontalGridCoordinates().Count;
		}

		/// <summary>
		/// Shows the current horizontal coordinates in display units for free-text editing. On OK
		/// the parsed list is sorted, duplicates are removed, and it is handed back together with
		/// Unit. No point limit is checked on this path, unlike the import path.
		/// </summary>
		private void CallEIForHorizontalGridCoordinates()
		{
			string title = "Horizontal Coordinates in " + Unit.GetLengthUnit();
			ArrayList al = GLConfig.GetHorizontalGridCoordinatesToScreen(Unit);

			string asvals = StringUtil.ToStringFromDoubleList(al);
		
			FrmGetTextDataWithTitle ftx = new FrmGetTextDataWithTitle("Horizontal Grid Coordinates", title, asvals);
			if(ftx.ShowDialog().Equals(DialogResult.OK) )
			{
				al = VectorUtil.GetSortedUniqueDoubleList( StringUtil.ToDoubleList(ftx.txtTextData.Text));
				GLConfig.SetHorizontalGridCoordinates(al, Unit);
			}
		}

		/// <summary>
		/// Same flow as the horizontal edit, for the vertical list.
		/// </summary>
		private void btnVertical_Click(object sender, System.EventArgs e)
		{
			CallEIForVerticalGridCoordinates();
			nudVNP.Value = GLConfig.GetVerticalGridCoordinates().Count;
		}

		private void CallEIForVerticalGridCoordinates()
		{
			string title = "Vertical Coordinates in " + Unit.GetLengthUnit();
			ArrayList al = GLConfig.GetVerticalGridCoordinatesToScreen(Unit);

			string asvals = StringUtil.ToStringFromDoubleList(al);
		
			FrmGetTextDataWithTitle ftx = new FrmGetTextDataWithTitle("Vertical Grid Coordinates", title, asvals);
			if(ftx.ShowDialog().Equals(DialogResult.OK) )
			{
				al = VectorUtil.GetSortedUniqueDoubleList( StringUtil.ToDoubleList(ftx.txtTextData.Text));
				GLConfig.SetVerticalGridCoordinates(al, Unit);
			}
		}

		/// <summary>
		/// Fills the interval and step-count controls from the first DYN2 macro after confirmation.
		/// GLConfig changes only when a later Save or Generate copies the controls into it.
		/// </summary>
		private void btnTI_Click(object sender, System.EventArgs e)
		{
			string lcFullName = ProjectUtil.GetFullName(cmbLcName.Text);

			DfEditMacro editMacro = GetLcEditMacro(lcFullName, false);
			int nos;
			double dt = GetDYN2TimeInterval(editMacro, out nos);
			if(dt>0.0)
			{
				DialogResult dr = MessageUtil.ConfirmationCancel("DYN2 DT is found to be " + dt +". Do you want to update Time Interval with this value?");
				if( DialogResult.Yes.Equals(dr) )
				{
					txTimeInt.Text = dt.ToString();
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("No applicable DYN2 DT can be found.");
			}

			// Any answer other than Yes from ConfirmationCancel leaves the control unchanged.
			if(nos>0)
			{
				DialogResult dr = MessageUtil.ConfirmationCancel("DYN2 Number of Steps is found to be " + nos +". Do you want to update Number of Steps with this value?");
				if( DialogResult.Yes.Equals(dr) )
				{
					nudNOS.Value = nos;
				}
			}
		}

		private void btnCompare_Click(object sender, System.EventArgs e)
		{
			ImportGridHorizontalCoordinates();
		}

		/// <summary>
		/// Proposes np evenly spaced horizontal coordinates covering the model's X extent plus one
		/// spacing on each side. The user can adjust both ends and then the whole list before it is
		/// stored. Note the local names: xMax starts as the model's smallest X and xMin as its
		/// largest. Example in display units, model X from 0 to 60 with np 30: spacing 60/27 ≈
		/// 2.22, default ends −2.22 and 62.22, and 30 points 64.44/29 ≈ 2.22 apart.
		/// </summary>
		private void ImportGridHorizontalCoordinates()
		{
			Double6D  xyzMax = DbScreen.Node.GetMaximumCoordinates();

			FrmGetInteger form = new FrmGetInteger("# of Horizontal Grid Points", 
				"Input between 2 and 100", 
				30, 2, 100);
			form.ShowDialog();
			if( ! DialogResult.OK.Equals(form.DialogResult) )
			{
				return;
			}

			int	np = (int)form.nudData.Value;
			double xMax = xyzMax.XMin;
			double xMin = xyzMax.XMax;
			// Display length per stored unit. It converts the list for display and, as 10.0/scale,
			// gives a fallback spacing when the extent is zero.
			double scale = Unit.FromDbLength(1.0);

			double ddx = xMin-xMax;
			// With np of 3 or less, the whole extent is used as the margin.
			if(np>3)
			{
				ddx = (xMin-xMax)/(np-3);
			}

			if(ddx==0.0)
			{
				ddx = 10.0/scale;
			}
			xMin += ddx;
			xMax -= ddx;

			string updnstr = Unit.GetLengthUnit() + ")";
			FrmGetDouble upfrm = new FrmGetDouble("Input Smallest Horizontal Coordinate(" + updnstr, 
				Unit.FromDbLength(xMax));
			upfrm.ShowDialog();
			if( ! DialogResult.OK.Equals(upfrm.DialogResult) )
			{
				return;
			}
			xMax = Unit.ToDbLength(upfrm.Data);

			upfrm = new FrmGetDouble("Input Lagest Horizontal Coorindate(" + updnstr, 
				Unit.FromDbLength(xMin));
			upfrm.ShowDialog();
			if( ! DialogResult.OK.Equals(upfrm.DialogResult) )
			{
				return;
			}
			xMin = Unit.ToDbLength(upfrm.Data);

			// np is at least 2 under the input form's limits, so np-1 is positive.
			ddx = xMin-xMax;
			if(ddx==0.0)
			{
				ddx = 10.0/scale;
			}
			if(np>1)
			{
				ddx /= (np-1);
			}

			double x = xMax;
			ArrayList al = new ArrayList();
			for(int i=0;i<np ; i++)
			{
				al.Add(x);
				x+=ddx;
			}
					
			ArrayList scaledList = VectorUtil.GetScaledArrayList(al, scale);
			string asvals = StringUtil.ToStringFromDoubleList(scaledList);		
			string ptstr = "Coordinates in " + Unit.GetLengthUnit() + "(between Max+ and Min- X Coordinates of Model)";

			FrmGetTextDataWithTitle ftx = new FrmGetTextDataWithTitle("Horizontal Grid Coordinates", ptstr, asvals );
			DialogResult dr = ftx.ShowDialog();
			if(dr.Equals(DialogResult.OK) )
			{
				scaledList = VectorUtil.GetSortedUniqueDoubleList( StringUtil.ToDoubleList(ftx.txtTextData.Text));
				// A list longer than 100 points after editing is rejected, and GLConfig keeps its
				// previous coordinates.
				if(scaledList.Count>100)
				{
					System.Windows.Forms.MessageBox.Show("Data cannot be imported because they exceeds 100 points.");
					return;
				}

				GLConfig.SetHorizontalGridCoordinates(scaledList, Unit);
				nudHNP.Value = GLConfig.GetHorizontalGridCoordinates().Count;
			}
		}

		private void btnCheckVert_Click(object sender, System.EventArgs e)
		{
			ImportGridVerticalCoordinates();
		}

		/// <summary>
		/// Proposes vertical coordinates from the mudline up to the water surface, with spacing
		/// that shrinks geometrically toward the top, then lets the user edit the list and stores
		/// it. Water data come from DfWaterData, with the storm surge depth taken from the selected
		/// case's macro when the case folder exists.
		/// </summary>
		private void ImportGridVerticalCoordinates()
		{
			DfWaterData wa = new DfWaterData();
			wa.Read();
			
			string lcFullName = ProjectUtil.GetFullName(cmbLcName.Text);
			if( LoadCaseUtil.doesLoadCaseFolderExist(lcFullName) )
			{
				DfEditMacro editMacro = GetLcEditMacro(lcFullName, false);
				if(editMacro != null)
				{
					wa.StormSurgeDepth = editMacro.StormSurge;
				}
			}
			
			ArrayList al = new ArrayList();

			// ask the number of points
			FrmGetInteger form = new FrmGetInteger("# of Vertical Grid Points", 
				"Input a number between 2 and 200", 
				50, 2, 400);
			form.ShowDialog();
			if( ! DialogResult.OK.Equals(form.DialogResult) )
			{
				return;
			}
			int	np = (int)form.nudData.Value;

			double eup = wa.GetWaterSurfaceFullElevation();
			// ask the upper elevation 
			string updnstr = Unit.GetLengthUnit() + ")";
			FrmGetDouble upfrm = new FrmGetDouble("Input Top Elevation Coorindate(" + updnstr, 
				Unit.FromDbLength(eup));
			upfrm.ShowDialog();
			if( ! DialogResult.OK.Equals(upfrm.DialogResult) )
			{
				return;
			}
			eup = Unit.ToDbLength(upfrm.Data);

			double edn = wa.MudLineZElev;
			upfrm = new FrmGetDouble("Input Approx. Bottom Elevation Coorindate(" + updnstr, 
				Unit.FromDbLength(edn));
			upfrm.ShowDialog();
			if( ! DialogResult.OK.Equals(upfrm.DialogResult) )
			{
				return;
			}
			edn = Unit.ToDbLength(upfrm.Data);

			// The first step is twice the mean spacing, and each later step is divided by rr = 1 +
			// 1.6/np. Example: bottom −100, top 0, np 50 gives a first step of 4 and a ratio of
			// 1.032; the loop adds 48 points, the last near −0.35, then the top 0 is appended, for
			// 49 in all.
			int	ip = np;
			double dd1 = 2.0*( eup-edn )/ip;
			// A zero first step falls back to 20.0 stored length units.
			if(dd1==0.0)
			{
				dd1 = 20.0;
			}
			double rr = 1.0 + 1.6/ip;

			// When the top is not above the bottom the loop adds nothing, and the list holds only
			// the top.
			for(double qel=edn ; qel<eup; )
			{
				al.Add(qel);
				qel += dd1;
				dd1 /= rr;
			}
			al.Add(eup);
			// More than 200 generated points only triggers a warning; the list is still offered
			// for editing.
			if(al.Count > 200)
			{
				System.Windows.Forms.MessageBox.Show("You have " + np +" points. You can have up to 200 points. Please remove some of your points.");
			}

			double scale = Unit.FromDbLength(1.0);
			ArrayList scaledList = VectorUtil.GetScaledArrayList(al, scale);
			string asvals = StringUtil.ToStringFromDoubleList(scaledList);		
			string ptstr = "Coordinates in " + Unit.GetLengthUnit() + "(between Water Surface and Seafloor)";

			FrmGetTextDataWithTitle ftx = new FrmGetTextDataWithTitle("Vertical Grid Coordinates", ptstr, asvals );
			DialogResult dr = ftx.ShowDialog();
			if(dr.Equals(DialogResult.OK) )
			{
				scaledList = VectorUtil.GetSortedUniqueDoubleList( StringUtil.ToDoubleList(ftx.txtTextData.Text));
				// The edited list is checked against the 200-point limit before it is stored.
				if(scaledList.Count>200)
				{
					System.Windows.Forms.MessageBox.Show("Data cannot be imported because they exceeds 200 points.");
					return;
				}

				GLConfig.SetVerticalGridCoordinates(scaledList, Unit);
				nudVNP.Value = GLConfig.GetVerticalGridCoordinates().Count;
			}
		}

		/// <summary>
		/// Copies the screen values into GLConfig and checks that the source case exists and
		/// applies wave load. It then generates into the target case folder, using water data
		/// adjusted for the source case's storm surge. GLConfig is saved afterwards whatever the
		/// generation outcome.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			if( ! SaveScreenDataTo (GLConfig) )
			{
				return;
			}

			string lcFullName = ProjectUtil.GetFullName(cmbLcName.Text);
			if( ! LoadCaseUtil.doesLoadCaseFolderExist(lcFullName) )
			{
				return;
			}

			DfEditMacro editMacro = GetLcEditMacro(lcFullName, true);
			if(editMacro == null)
			{
				return;
			}
			if(editMacro.WaveLoad != 1 )
			{
				System.Windows.Forms.MessageBox.Show("No Wave Load is applied for this load case. No grid load data can be genereated.");
				return;
			}

			DfWaterData water = new DfWaterData();
			water.Read();
			water.StormSurgeDepth = editMacro.StormSurge;

			string targedLcFullName = ProjectUtil.GetFullName(TargetLcName);
			GenereateData(GLConfig, water, editMacro, lcFullName, targedLcFullName, Unit);
			GLConfig.Save();
		}

		/// <summary>
		/// Creates GridLoad.txt at the path LoadCaseUtil.GetFullName gives, replacing any earlier
		/// log, and writes the header.
		/// </summary>
		private static StreamWriter OpenOutputFile()
		{
			StreamWriter outFile;
			string fileName = LoadCaseUtil.GetFullName("GridLoad.txt");
			outFile = new StreamWriter(fileName);
			outFile.WriteLine("Start of the Generation Process of Grid Load File, GridLoad.dat, with the configration data contained in GridLoad.cfg.");
			outFile.WriteLine("Time of Data Creation: " + DateTime.Now.ToLocalTime());
			return outFile;
		}

		/// <summary>
		/// A non-empty message is written to the log and shown before the footer, and the closed
		/// log is then opened for viewing.
		/// </summary>
		private static void CloseOutputFile(StreamWriter outFile, string message)
		{
			if(message != null && message.Length > 0)
			{
				OutputFileandScreen(outFile, message);
			}
			outFile.WriteLine("End of the Generation Process of Grid Load.");
			outFile.Close();

			string fileName = LoadCaseUtil.GetFullName("GridLoad.txt");
			ProjectUtil.EditFile(fileName);
		}

		private static void OutputFileandScreen(StreamWriter outFile, string message)
		{
			outFile.WriteLine(message);
			MessageBox.Show(message);		
		}

		/// <summary>
		/// Writes GridLoad.dat in the target case folder. It starts with int 1, the horizontal
		/// count, vertical count, step count and time interval, then the horizontal and vertical
		/// coordinates. Each step then holds the surface elevation at every horizontal point,
		/// followed, for each vertical level and each horizontal point in it, by five doubles: X
		/// and vertical velocity, X and vertical acceleration, and pressure. With 30 horizontal and
		/// 50 vertical points, a step is 30 + 50·30·5 = 7530 doubles. Most early exits report
		/// through CloseOutputFile.
		/// </summary>
		private static void GenereateData(FileGridLoadConfiguration glc,
			DfWaterData waterData, DfEditMacro editMacro,
			string srcLoadCaseName, string targedLcFullName,
			UnitSystem unit) 
		{
			StreamWriter outFile = OpenOutputFile();

			string unitString = " " + unit.GetLengthUnit() + ".";
			outFile.WriteLine("Load Case Name for the source of Grid Load Generation: " + srcLoadCaseName);
			outFile.WriteLine("Load Case Name for the target of Generated Grid Load: " + targedLcFullName);

			// Ramp time and the wave kinematics scale factor are only logged; none of the values
			// computed below use them.
			double rampTime = editMacro.GetRampTime();
			if(rampTime != 0.0)
			{
				outFile.WriteLine("Ramp time " + rampTime.ToDisplayStringShort() + " is not applied here.");
			}

			double wkf = editMacro.GetWaveKSF();
			if(wkf != 1.0)
			{
				outFile.WriteLine("Wave kinematic scale factor " + wkf.ToDisplayStringShort() + " is not applied here.");
			}

			double etil = waterData.GetWaterSurfaceFullElevation();
			double wdpo = waterData.GetWaterDepthWithSurge();
			double g = waterData.GetGravity();

			outFile.WriteLine("Mean water Surface Elevation is " + unit.FromDbLength(etil).ToDisplayStringShort() + unitString); // +(Z=0)
			outFile.WriteLine("Mean water depth include surge is " + unit.FromDbLength(wdpo).ToDisplayStringShort() + unitString);  // (incl. surge)
			outFile.WriteLine("Surge depth is " + unit.FromDbLength( waterData.StormSurgeDepth ).ToDisplayStringShort() + unitString);
			outFile.WriteLine("Mudline elevation is " + unit.FromDbLength( waterData.MudLineZElev ).ToDisplayStringShort() + unitString);

			double tstep = glc.GetTimeInterval();
			outFile.WriteLine("Intended time step size is " + tstep.ToDisplayStringShort() + " sec.");  // (deltat)

			int nos = glc.GetNumberOfSteps();
			outFile.WriteLine("Number of data steps generated is " + nos.ToDisplayStringShort() + ".");

			// Current comes from the macro's own history when CurrentProfileFlag is 1 and from
			// DfCurrentHistory.Read otherwise. If the data fail validation, generation ends with
			// the validation text.
			DfCurrentHistory cheres = null;
			if(editMacro.IsCurrentLoadApplied())
			{
				if(editMacro.CurrentProfileFlag == 1)
				{
					cheres = new DfCurrentHistory( editMacro.CurrentHistory );
				}
				else
				{
					cheres = new DfCurrentHistory();
					cheres.Read();
				}
				
				string chk =  cheres.IsDataValid();
				if(chk != null)
				{
					System.Windows.Forms.MessageBox.Show(chk);
					CloseOutputFile(outFile, chk);
					return;
				}

				string msg1 = "The water particle velocity component in the Y direction computed from the current profile will be ignored. Only velocitiy components in the global X and vertical direction are used in the Grid load.";

				outFile.WriteLine(msg1);
				Double2D vdPair = cheres.GetMaximumVelocityAndDireciton();
				outFile.WriteLine("Maximum current velocity is " + unit.FromDbLength(vdPair.X).ToDisplayStringShort() + " " + unit.GetLengthUnit()
					+ "/sec with direction angle " + vdPair.Y.ToDisplayString() + " degree.");
			}

			// These are outputs of SetWaveProperties for a regular wave and keep these defaults
			// for every other wave kind.
			double awa0 = 0.0;
			double awk0 = 0.0;
			double awo0 = 0.0;
			double wvln = 0.0;
			double[] wvaf = null ;
			double[] wvkw = null;
			double[] wvwo = null;
			double[] phia = new double[5];
			double[] phik = new double[5];

			DrWaveData regularWave = null;
			DrIrregularSea irreg = null;
			ArrayList wvco = null;
			ArrayList phis = new ArrayList();
			ArrayList kwis = new ArrayList();

			double irregWaveLength = 100000.0;

			if(editMacro.WaveLoad == 1)
			{
				// HydroLoadType 3 is refused as a grid-load case, and types of 1 or below go on to
				// wave setup. Any other type leaves both regularWave and wvco null, so only
				// current and hydrostatic terms are written.
				if(editMacro.HydroLoadType == 3)
				{
					string message = "No Grid Load can be genereated from a Grid Load case.";
					CloseOutputFile(outFile, message);
					return;
				}
				else if(editMacro.HydroLoadType <= 1)
				{
					// A regular wave that does not run along +X (XDirection of 0.999 or less)
					// stops generation.
					if(editMacro.WaveSelection == 0)
					{
						regularWave = new DrWaveData( DbScreen.LoadCaseWaveData );
						outFile.WriteLine("Regular wave is applied: " + regularWave.GetRegularWaveTypeName());

						regularWave.Height = editMacro.GetRegularWaveHeight();
						regularWave.Period = editMacro.GetRegularWavePeriod();
						outFile.WriteLine("Wave height is "+ unit.FromDbLength(regularWave.Height).ToDisplayStringShort() + " " + unit.GetLengthUnit()+ ".");
						outFile.WriteLine("Wave period is "+ regularWave.Period.ToDisplayStringShort() + "sec.");
						if(regularWave.XDirection <= 0.999)
						{
							string message = "No Grid Load can be genereated because wave is not in the X direciton. "
								+ "Even though wave would be specified in the x direciton, the generated data can be used for "
								+ "any direciton.";
							CloseOutputFile(outFile, message);
							return;
						}

						// The water depth used for the kinematics is replaced by the depth
						// GetDepth returns for this wave.
						wdpo = regularWave.GetDepth(waterData);
						if(regularWave.Depth <= 0.0)
						{
							regularWave.Depth = wdpo;
						}

						wvaf = new double[regularWave.Norder + 2];
						wvkw = new double[regularWave.Nthts];
						wvwo = new double[regularWave.Nthts];


						// A solution that does not converge is logged and shown, but generation
						// goes on with whatever the arrays hold.
						if(! regularWave.SetWaveProperties(phia, phik, ref awk0, ref awo0, ref awa0,
							etil,
							wdpo, wvaf, wvkw, wvwo, 
							g, ref wvln) )
						{
							string message = "Error! Wave Solution does not converge. Please use a realistic wave period and height. Nevertheless, the process continues.";
							OutputFileandScreen(outFile, message);
						}
					}

					else if(editMacro.WaveSelection == 1)
					{
						// Looks up the irregular sea by name; Get returns false when no sea with
						// that name is defined.
						if( DbScreen.IrregSea1.Get( editMacro.IrregularWaveName ) )
						{
							outFile.WriteLine("Irregular wave " + editMacro.IrregularWaveName + " is applied.");
							irreg = new DrIrregularSea( DbScreen.IrregSea1.IrrSea );
							wvco = irreg.GenerateAndGetWaveComponents();
							if(wvco == null)
							{
								string message = "Grid Load Generation is applicable only the cases that wave components can be found.";
								CloseOutputFile(outFile, message);
								return;
							}

							// A direction whose X component is below 1.0 is forced to +X, whereas
							// the regular-wave case stops instead.
							if(irreg.Direction.X < 1.0)
							{
								string message = "Wave direction is reset to the X direction.";
								OutputFileandScreen(outFile, message);
								irreg.Direction = new Double3D(1.0, 0.0, 0.0);
							}
							if(irreg.Depth <= 0.0)
							{
								irreg.Depth = wdpo;
							}
				
							DrWaveLoad waveLoad = DbScreen.LoadCaseWaveLoad;

							// Component heights are scaled in place by the macro's factor before
							// the phase and wave-number lists are derived.
							if(editMacro.IrregWaveScaleFactor != 1.0)
							{
								com.solvetix.CapView.Objects.IrregWaveComponent.ScaleWaveHeights(wvco, editMacro.IrregWaveScaleFactor);
							}

							if(! irreg.SetIrregularWaveParameters(wvco, waveLoad, 
								waterData, etil,
								g, phis, kwis, ref irregWaveLength) )
							{
								string message = "Cannot generate irregular properties. No Grid Load is generated.";
								CloseOutputFile(outFile, message);
								return;
							}
						}
						else
						{
							string message = "Irregular wave named " + editMacro.IrregularWaveName + " is not defined. No Grid Load is generated.";
							CloseOutputFile(outFile, message);
							return;
						}
					}
					else if(editMacro.WaveSelection == 3)
					{
						string message = "No Grid Load can be genereated from a Nonlinear Constrained Wave case.";
						outFile.WriteLine(message);
						CloseOutputFile(outFile, null);
						return;
					}
				}
			}

			// Both stored coordinate lists need at least two points.
			ArrayList hx = glc.GetHorizontalGridCoordinates();
			if(hx.Count<2)
			{
				CloseOutputFile(outFile, "X Grid Coordinates must at least have two points.");
				return;
			}
			ArrayList vx = glc.GetVerticalGridCoordinates();
			if(vx.Count<2)
			{
				CloseOutputFile(outFile, "Z Grid Coordinates must at least have two points.");
				return;
			}

			// The file goes to the target case, not the source. An existing file is replaced only
			// on Yes; any other answer closes the log without opening it.
			string gridloadFilePath = targedLcFullName + "\\GridLoad.dat";
			if( File.Exists(gridloadFilePath) )
			{
				DialogResult dr = DialogResult.Yes;
				if( !dr.Equals( MessageUtil.ConfirmationCancel(gridloadFilePath + " Grid Load data file already exists. Do you want to override it?") ) )
				{
					outFile.Close();
					return;
				}
			}

			WriteBinary wb = new WriteBinary(gridloadFilePath);
			if( !wb.Open() )
			{
				return;
			}

			// output to GRIDLOAD.dat
			outFile.WriteLine("Horizontal Coordinates of Grid Points in " + unit.GetLengthUnit() + ":");
			foreach(double val in hx)
			{
				outFile.Write( unit.FromDbLength(val).ToDisplayStringShort() + " " );
			}
			outFile.WriteLine("");

			outFile.WriteLine("Vertical Coordinates of Grid Points in " + unit.GetLengthUnit()+ ":");
			foreach(double val in vx)
			{
				outFile.Write( unit.FromDbLength(val).ToDisplayStringShort() + " " );
			}
			outFile.WriteLine("");

			int par0 = 1;
			wb.Write(par0);
			wb.Write(hx.Count);
			wb.Write(vx.Count);
			wb.Write(nos);
			wb.Write(tstep);

			FileUtil.WriteDouble(wb, hx);
			FileUtil.WriteDouble(wb, vx);

			FrmStatusReport fsr = new FrmStatusReport("Generating Grid Data...", nos);
			fsr.Show();

			double time = 0.0;
			double zsl = 0.0;
			// Special option 1 zeroes both acceleration entries of every record.
			bool masked = glc.GetSpecialOptionCode() == 1;

			// Gravity times mass density, the weight per unit volume used for hydrostatic and wave
			// pressure.
			double ptrhog = waterData.Gravity * waterData.MassDensity;
			double[] ptorg = new double[3];

			ArrayList etis = new ArrayList();

			// body of process
			time = 0.0; 
			double[] zhmx = new double[vx.Count];
			// Starts far below any real elevation, so the first computed surface replaces it. It
			// then tracks the highest surface over all steps and points.
			double eMax = -100000.0;
			// time is advanced before it is used, so step k is computed at (k+1)·tstep, for
			// example 0.1, 0.2, … for a tstep of 0.1.
			for(int k=0; k<nos; k++)
			{
				time += tstep;

				fsr.Next();
	
				ptorg[0] = 0.0;
				ptorg[1] = 0.0;
				ptorg[2] = 0.0;
				etis.Clear();
				
				// Surface elevation at each horizontal point is the mean level plus the wave rise
				// at that X, passed in ptorg[1]; with no wave it equals the mean level. Each value
				// is written to the file and also kept in etis for the level loop.
				foreach(double ax in hx )
				{
					double ei = etil;
					ptorg[1] = ax;
					if(regularWave != null)
					{
						ei += regularWave.GetWaveSurfaceAboveMWL(phia, awk0, awo0, wdpo, wvaf, wvkw, wvwo, time, ptorg);
					}
					else if(wvco != null)
					{
						ei += ScreenWaveSurface.GetFreeSurfaceHeight( wvco, 0.0, phis, time );
					}

					if(eMax < ei)
					{
						eMax = ei;
					}
					etis.Add(ei);

					wb.Write(ei);
				}

				double[] wa = new double[5];
				int j = 0;
				foreach( double az in vx )
				{
					int i = 0;
					// zsl is the depth below mean water level, positive below it. Current is added
					// only at or below that level, and hydrostatic pressure only strictly below
					// it.
					zsl = etil - az;

					foreach(double ax in hx)
					{
						double wsu = (double)etis[i];
						i++;

						Double6D pptt = new Double6D();
						if(cheres != null && zsl>=0.0)
						{
							pptt += cheres.GetVelAndAcc(time, zsl);
						}

						// Wave kinematics are added only at points at or below the instantaneous
						// surface. A point above it keeps only any current and gets zero pressure.
						if(wsu >= az)
						{
							ptorg[0] = 0.0;
							ptorg[1] = ax;
							ptorg[2] = az;
							if(regularWave != null)
							{
								Double6D vac 
									= RegularWaveProfile.GetRegularWaveVelAcc
									(waterData, regularWave,
									time, ptorg, false, true, 0.0,
									etil, wdpo, awa0, awk0, awo0,
									wvaf, wvkw, wvwo,
									phia, phik);
								pptt += vac;
							}
							else if(wvco != null)
							{
								Double6D vac 
									= DrIrregularSea.GetIrrWaveVelAcc(wvco, kwis,
									phis, time, ptorg,
									etil, wdpo, irreg.StretchCode,
									g, wsu - etil);
								pptt += vac;
							}
						}


						Double3D velo = pptt.GetFirst3();
						Double3D acce = pptt.GetLast3();		
						wa[0] = velo.X;
						wa[1] = velo.Z;
						if(masked)
						{
							wa[2] = 0.0;
							wa[3] = 0.0;
						}
						else
						{
							wa[2] = acce.X;
							wa[3] = acce.Z;
						}

						wa[4] = 0.0;
						// Pressure is hydrostatic ρg·zsl below the mean level. A regular wave adds
						// either ρg·(wvln − |v|²/(2g)), using the X and vertical velocity, when
						// wvln is positive, or the Airy pressure from GetWaterPressureForAiryWave
						// otherwise. An irregular wave adds no dynamic pressure.
						if(wsu>=az)
						{
							if(zsl>0.0)
							{
								wa[4] = ptrhog * zsl;
							}
							if(regularWave != null)
							{
								if(wvln>0.0)
								{
									double vel2 = velo.X * velo.X + velo.Z * velo.Z;
									double prsf = ptrhog * (wvln-vel2/2.0/g);
									wa[4] += prsf;
								}
								else
								{
									Double3D phases = regularWave.GetWaterPressureForAiryWave(etil, az, awk0, ptrhog,
										ax, time);

									wa[4] += phases.Z;
								}
							}
							else
							{
								// quasi-statics pressure is ignored.
							}
						}
						else
						{
							// above wave surface, all wave items are considered to be zeros.
						}

						wb.Write( wa );

						// zhmx keeps, for each vertical level, the largest absolute X velocity
						// over all steps and horizontal points.
						if(Math.Abs( wa[0] ) > zhmx[j] )
						{
							zhmx[j] = Math.Abs( wa[0] );
						}
					}
					j++;
				}
			}
			fsr.Exit();
			wb.Close();

			outFile.WriteLine("GridLoad.dat is generated successfully.");

			// The last vertical coordinate is taken as the grid top, which holds for the ascending
			// lists that the edit and import paths store.
			double zmx = (double)vx[vx.Count-1];
			outFile.WriteLine("Maximum water surface elevation found is " + unit.FromDbLength(eMax).ToDisplayString() + unitString);
			outFile.WriteLine("Maximum vertical coordinate elevation for the grid load data is " + unit.FromDbLength(zmx).ToDisplayString() + unitString);

			string uts = " "+unit.GetLengthUnit();
			string msg = "";
			// Warns when the surface rose above the grid top at any step.
			if(eMax>zmx)
			{
				msg +=  "Warning! Maximum water surface elevation " + unit.FromDbLength(eMax).ToDisplayStringShort() + uts 
					+ " reaches above maximum vertical coordinate " 
					+ unit.FromDbLength(zmx).ToDisplayStringShort() + unitString;
			}

			int nz = vx.Count;
			int[] ialo = new int[nz];
			// A level counts as active when its peak X velocity exceeds 0.01.
			for(int i=0 ;i<nz; i++)
			{
				if( ialo[i] == 0 && zhmx[i] > 0.01)
				{
					ialo[i] = 1;
				}
			}

			// iup ends as the index of the lowest inactive level. When that is inside the grid and
			// not the first level, the log reports that kinematics above it are small. Example:
			// levels 0–39 active and 40–49 inactive gives iup 40.
			int iup = nz;
			int idn = -1;

			for(int i=0; i<vx.Count; i++)
			{
				if(ialo[i] == 0)
				{
					if(i<iup) iup = i;
					if(i>idn) idn = i;
				}	
			}

			if(iup<nz && iup>0)
			{
				msg += "\r\nWave kinematics above vertical coordinate " + unit.FromDbLength((double)vx[iup]).ToDisplayStringShort() + uts + " are very small.";
			}

			if(idn<-1)
			{
				msg += "\r\nWave kinematics on vertical coordinate " + unit.FromDbLength((double)vx[iup]).ToDisplayStringShort() + uts + " or below are all very small and may be neglected.";
			}

			// The collected warnings, which may be empty, are logged and shown, and then the log
			// is opened.
			CloseOutputFile(outFile, msg);
		}

		private void btnView_Click(object sender, System.EventArgs e)
		{
			// Opens the grid-load viewer without blocking this form.
			FrmViewGridLoad  dspGL = new FrmViewGridLoad();
			dspGL.Show();
		}
		
		/// <summary>
		/// Returns velocity and acceleration at one point. It wraps
		/// FrmDbWaveRegular.GetWaveVelocityProfile with a single elevation, the location
		/// (locationx, 0) and the fixed flags below, and takes the first entry of the sorted
		/// result.
		/// </summary>
		public static Double6D GetWaveVelocityProfile(DfWaterData waterData, DrWaveData waveData,
			double time,  double locationx, double elev) 
		{
			bool forRegular = false;
			bool continuousSet = true;
			double impDepth = 0.0;
			Double2D xyz = new Double2D(locationx, 0.0);
			ArrayList elevations = new ArrayList();
			elevations.Add(elev);
			
			SortedList tls = FrmDbWaveRegular.GetWaveVelocityProfile(waterData, 
				waveData, time, xyz, elevations, forRegular, continuousSet, impDepth);
			return (Double6D)tls.GetByIndex(0);
		}

		private void groupBox1_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void btnViewMessae_Click(object sender, System.EventArgs e)
		{
			// Opens the GridLoad.txt log at the path LoadCaseUtil.GetFullName gives, where
			// generation writes it.
			string msgFileName = LoadCaseUtil.GetFullName("GridLoad.txt");
			ProjectUtil.EditFile(msgFileName);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.cmbLcName = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txTimeInt = new System.Windows.Forms.TextBox();
			this.btnLc = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.nudHNP = new System.Windows.Forms.NumericUpDown();
			this.btnEditHP = new System.Windows.Forms.Button();
			this.btnVertical = new System.Windows.Forms.Button();
			this.nudVNP = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnTI = new System.Windows.Forms.Button();
			this.btnCompare = new System.Windows.Forms.Button();
			this.btnCheckVert = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.nudNOS = new System.Windows.Forms.NumericUpDown();
			this.btnView = new System.Windows.Forms.Button();
			this.cmbSpecial = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnViewMessae = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudHNP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudVNP)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNOS)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(324, 311);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(120, 23);
			this.btnCancel.TabIndex = 17;
			this.btnCancel.Text = "&Close";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnApply.Location = new System.Drawing.Point(36, 280);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(190, 23);
			this.btnApply.TabIndex = 16;
			this.btnApply.Text = "&Generate GL Data";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// cmbLcName
			// 
			this.cmbLcName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLcName.FormattingEnabled = true;
			this.cmbLcName.Location = new System.Drawing.Point(197, 18);
			this.cmbLcName.MaxDropDownItems = 20;
			this.cmbLcName.Name = "cmbLcName";
			this.cmbLcName.Size = new System.Drawing.Size(284, 21);
			this.cmbLcName.TabIndex = 21;
			this.cmbLcName.SelectedIndexChanged += new System.EventHandler(this.cmbLcName_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 238);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(469, 35);
			this.label1.TabIndex = 22;
			this.label1.Text = @"Note: Grid Load data file GridLoad.dat is genereated based on wave load properties defined in the selected load case.";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 58);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(94, 13);
			this.label2.TabIndex = 23;
			this.label2.Text = "Time Interval (sec)";
			// 
			// txTimeInt
			// 
			this.txTimeInt.Location = new System.Drawing.Point(112, 54);
			this.txTimeInt.Name = "txTimeInt";
			this.txTimeInt.Size = new System.Drawing.Size(80, 20);
			this.txTimeInt.TabIndex = 24;
			this.txTimeInt.Text = "0.1";
			this.txTimeInt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnLc
			// 
			this.btnLc.Location = new System.Drawing.Point(12, 16);
			this.btnLc.Name = "btnLc";
			this.btnLc.Size = new System.Drawing.Size(176, 23);
			this.btnLc.TabIndex = 25;
			this.btnLc.Text = "Analysis Source Load Case ";
			this.btnLc.Click += new System.EventHandler(this.btnLc_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(186, 26);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(58, 13);
			this.label4.TabIndex = 29;
			this.label4.Text = "# of Points";
			// 
			// nudHNP
			// 
			this.nudHNP.Location = new System.Drawing.Point(246, 22);
			this.nudHNP.Name = "nudHNP";
			this.nudHNP.ReadOnly = true;
			this.nudHNP.Size = new System.Drawing.Size(97, 20);
			this.nudHNP.TabIndex = 30;
			this.nudHNP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudHNP.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// btnEditHP
			// 
			this.btnEditHP.Location = new System.Drawing.Point(20, 21);
			this.btnEditHP.Name = "btnEditHP";
			this.btnEditHP.Size = new System.Drawing.Size(160, 23);
			this.btnEditHP.TabIndex = 29;
			this.btnEditHP.Text = "Edit Coordinates";
			this.btnEditHP.Click += new System.EventHandler(this.btnEditHP_Click);
			// 
			// btnVertical
			// 
			this.btnVertical.Location = new System.Drawing.Point(15, 22);
			this.btnVertical.Name = "btnVertical";
			this.btnVertical.Size = new System.Drawing.Size(158, 23);
			this.btnVertical.TabIndex = 31;
			this.btnVertical.Text = "Edit Coordinates";
			this.btnVertical.Click += new System.EventHandler(this.btnVertical_Click);
			// 
			// nudVNP
			// 
			this.nudVNP.Location = new System.Drawing.Point(243, 23);
			this.nudVNP.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.nudVNP.Name = "nudVNP";
			this.nudVNP.ReadOnly = true;
			this.nudVNP.Size = new System.Drawing.Size(97, 20);
			this.nudVNP.TabIndex = 33;
			this.nudVNP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudVNP.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(179, 27);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(58, 13);
			this.label5.TabIndex = 32;
			this.label5.Text = "# of Points";
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnSave.Location = new System.Drawing.Point(254, 280);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(190, 23);
			this.btnSave.TabIndex = 34;
			this.btnSave.Text = "&Save Input";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnTI
			// 
			this.btnTI.Location = new System.Drawing.Point(361, 53);
			this.btnTI.Name = "btnTI";
			this.btnTI.Size = new System.Drawing.Size(106, 23);
			this.btnTI.TabIndex = 36;
			this.btnTI.Text = "Import from DYN2";
			this.btnTI.Click += new System.EventHandler(this.btnTI_Click);
			// 
			// btnCompare
			// 
			this.btnCompare.Location = new System.Drawing.Point(349, 21);
			this.btnCompare.Name = "btnCompare";
			this.btnCompare.Size = new System.Drawing.Size(106, 23);
			this.btnCompare.TabIndex = 37;
			this.btnCompare.Text = "Import";
			this.btnCompare.Click += new System.EventHandler(this.btnCompare_Click);
			// 
			// btnCheckVert
			// 
			this.btnCheckVert.Location = new System.Drawing.Point(346, 22);
			this.btnCheckVert.Name = "btnCheckVert";
			this.btnCheckVert.Size = new System.Drawing.Size(106, 23);
			this.btnCheckVert.TabIndex = 38;
			this.btnCheckVert.Text = "Import";
			this.btnCheckVert.Click += new System.EventHandler(this.btnCheckVert_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.nudHNP);
			this.groupBox1.Controls.Add(this.btnEditHP);
			this.groupBox1.Controls.Add(this.btnCompare);
			this.groupBox1.Location = new System.Drawing.Point(12, 82);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(469, 57);
			this.groupBox1.TabIndex = 40;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Horizontal Grid Points";
			this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.nudVNP);
			this.groupBox2.Controls.Add(this.btnVertical);
			this.groupBox2.Controls.Add(this.btnCheckVert);
			this.groupBox2.Location = new System.Drawing.Point(15, 144);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(466, 56);
			this.groupBox2.TabIndex = 41;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Vertical Gird Points";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(198, 58);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(56, 13);
			this.label6.TabIndex = 42;
			this.label6.Text = "# of Steps";
			// 
			// nudNOS
			// 
			this.nudNOS.Location = new System.Drawing.Point(258, 54);
			this.nudNOS.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.nudNOS.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudNOS.Name = "nudNOS";
			this.nudNOS.Size = new System.Drawing.Size(97, 20);
			this.nudNOS.TabIndex = 43;
			this.nudNOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudNOS.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// btnView
			// 
			this.btnView.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnView.Location = new System.Drawing.Point(36, 312);
			this.btnView.Name = "btnView";
			this.btnView.Size = new System.Drawing.Size(130, 23);
			this.btnView.TabIndex = 44;
			this.btnView.Text = "View GL Data";
			this.btnView.Click += new System.EventHandler(this.btnView_Click);
			// 
			// cmbSpecial
			// 
			this.cmbSpecial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSpecial.FormattingEnabled = true;
			this.cmbSpecial.Items.AddRange(new object[] {
            "None",
            "Always Set Water Partical Acceleration to be Zeros"});
			this.cmbSpecial.Location = new System.Drawing.Point(94, 207);
			this.cmbSpecial.Name = "cmbSpecial";
			this.cmbSpecial.Size = new System.Drawing.Size(387, 21);
			this.cmbSpecial.TabIndex = 45;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 210);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(76, 13);
			this.label3.TabIndex = 46;
			this.label3.Text = "Special Option";
			// 
			// btnViewMessae
			// 
			this.btnViewMessae.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnViewMessae.Location = new System.Drawing.Point(181, 312);
			this.btnViewMessae.Name = "btnViewMessae";
			this.btnViewMessae.Size = new System.Drawing.Size(130, 23);
			this.btnViewMessae.TabIndex = 47;
			this.btnViewMessae.Text = "View Data Message";
			this.btnViewMessae.Click += new System.EventHandler(this.btnViewMessae_Click);
			// 
			// FrmGenerateGridLoad
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(493, 347);
			this.Controls.Add(this.btnViewMessae);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbSpecial);
			this.Controls.Add(this.btnView);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.nudNOS);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnTI);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnLc);
			this.Controls.Add(this.txTimeInt);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbLcName);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Name = "FrmGenerateGridLoad";
			this.Text = "Generate Grid Load";
			this.Load += new System.EventHandler(this.FrmGenerateGridLoad_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudHNP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudVNP)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNOS)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
