namespace com.solvetix.CapView.CodeCheck
{

	using DbScreen = com.solvetix.CapView.DB.Objects.DbScreen;
	using GenericMember = com.solvetix.CapView.Objects.GenericMember;
	using GenericMemberASCE10 = com.solvetix.CapView.Objects.GenericMemberASCE10;
	using GenericMemberASCE10Connect = com.solvetix.CapView.Objects.GenericMemberASCE10Connect;
	using HasName = com.solvetix.CapView.Objects.HasName;
	using SecAISC = com.solvetix.CapView.Objects.SecAISC;
	using Sec6Forces = com.solvetix.CapView.Objects.Sec6Forces;
	using FrmShowCapView2DPlots = com.solvetix.CapView.Util.FrmShowCapView2DPlots;
	using LoadCaseUtil = com.solvetix.CapView.Util.LoadCaseUtil;
	using ObjectUtil = com.solvetix.Objects.ObjectUtil;
	using Double12D = com.solvetix.Objects.Double12D;
	using Double3D = com.solvetix.Objects.Double3D;
	using DoubleString = com.solvetix.Objects.DoubleString;
	using FileUtil = com.solvetix.UtilG.FileUtil;
	using FormUtil = com.solvetix.UtilG.FormUtil;
	using FrmStatusReport = com.solvetix.UtilG.FrmStatusReport;
	using FrmTextBoxMessage = com.solvetix.UtilG.FrmTextBoxMessage;
	using MessageUtil = com.solvetix.UtilG.MessageUtil;
	using FrmShowPlots = com.solvetix.UtilG.FrmShowPlots;
	using TempFile = com.solvetix.UtilG.TempFile;
	using WriteData = com.solvetix.UtilG.WriteData;
	using WriteToTextFile = com.solvetix.UtilG.WriteToTextFile;
	using FrmDxGenericMemberASCE10 = com.solvetix.CapView.DB.Forms.FrmDxGenericMemberASCE10;
	using DrGenericMember = com.solvetix.CapView.DB.Objects.DrGenericMember;
	using DrSecAISC = com.solvetix.CapView.DB.Objects.DrSecAISC;

	public partial class FrmMemberCodeCheckASCE10I : FrmIndividualCodeCheck
	{
		/// <summary>
		/// Static, so one list is shared by every instance of this form for the life of the
		/// process.
		/// </summary>
		public static System.Collections.ArrayList WarningMessages = new System.Collections.ArrayList();
		/// <summary>
		/// Copies the check data into the controls. Area values go through Unit, so they show in
		/// the current display unit rather than database units.
		/// </summary>
		private void SetAscePropertiesToScreen(ASCE10MemberCCData memCC)
		{
			cmbMemType.SelectedIndex = memCC.MemberType;
			cmbConcentric.SelectedIndex = memCC.ConcentricLoadCode;
			cmbRestraint.SelectedIndex = memCC.RestraintCode;
			cmbSpecialCheck.SelectedIndex = memCC.SpecialCheckType;
			cmbAssocXBrace.Text = memCC.AssociatedXBraceName;
			txtFu2Fy.Text = ObjectUtil.ToDisplayString(memCC.Fu2Fy);
			cmbConnSideI.SelectedIndex = memCC.ConnectionI.ConnectionSide;
			txtAn2AgI.Text = ObjectUtil.ToDisplayString(memCC.GetAn2AgI());
			txtAvI.Text = Unit.FromDbAreaToDisplayString(memCC.ConnectionI.Av);
			txtAtI.Text = Unit.FromDbAreaToDisplayString(memCC.ConnectionI.At);
			if (memCC.JMirrorToI == DbScreen.YesOrNO.Yes)
			{
				cmbConnSideJ.SelectedIndex = cmbConnSideI.SelectedIndex;
				txtAn2AgJ.Text = txtAn2AgI.Text;
				txtAvJ.Text = txtAvI.Text;
				txtAtJ.Text = txtAtI.Text;
			}
			else
			{
				cmbConnSideJ.SelectedIndex = memCC.ConnectionJ.ConnectionSide;
				txtAn2AgJ.Text = ObjectUtil.ToDisplayString(memCC.GetAn2AgJ());
				txtAvJ.Text = Unit.FromDbAreaToDisplayString(memCC.ConnectionJ.Av);
				txtAtJ.Text = Unit.FromDbAreaToDisplayString(memCC.ConnectionJ.At);
			}
		}

		/// <summary>
		/// Reverse of SetAscePropertiesToScreen for the fields listed here. double.Parse throws
		/// FormatException on blank or non-numeric text, so the text boxes must hold numbers before
		/// this is called.
		/// </summary>
		private void SetAscePropertiesFromScreen(ASCE10MemberCCData memCC)
		{
			memCC.MemberType = cmbMemType.SelectedIndex;
			memCC.ConcentricLoadCode = cmbConcentric.SelectedIndex;
			memCC.RestraintCode = cmbRestraint.SelectedIndex;
			memCC.SpecialCheckType = cmbSpecialCheck.SelectedIndex;
			memCC.ConnectionI.ConnectionSide = cmbConnSideI.SelectedIndex;
			memCC.ConnectionI.An2Ag = double.Parse(txtAn2AgI.Text);
			memCC.ConnectionJ.ConnectionSide = cmbConnSideJ.SelectedIndex;
			memCC.ConnectionJ.An2Ag = double.Parse(txtAn2AgJ.Text);
			memCC.AssociatedXBraceName = cmbAssocXBrace.Text;
			memCC.Fu2Fy = double.Parse(txtFu2Fy.Text);
			// The unbraced lengths are stored before GetUnbracedLWarping is called, so the warping
			// length shown in txtLz is derived from the values just read.
			memCC.UnbraceL22x = Unit.ToDbLength(txtUnbraceL22.Text);
			memCC.UnbraceL33y = Unit.ToDbLength(txtUnbracedL33.Text);
			double lz = memCC.GetUnbracedLWarping();
			txtLz.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(lz));
			this.SetDependentParametersToScreen();
		}

		private void cmbAiscId_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A blank section id means nothing is selected yet; returning early avoids loading
			// properties and running a check with no section.
			if (cmbAiscId.Text == null || cmbAiscId.Text.Trim().Length == 0)
			{
				return;
			}
			this.SetSectionPropertiesToScreen();

			ProcessCodeCheck();
		}

		private double GetMemberTotalLengthFromScreen()
		{
			// A length of zero entered on screen means "use the member's own length", so it falls
			// back to the true length from the model.
			double memberTotalLength = Unit.ToDbLength(double.Parse(txtLengthM.Text));
			if (memberTotalLength == 0 && member != null)
			{
				memberTotalLength = member.GetMemberTrueLength();
			}
			return memberTotalLength;
		}

		private void tabF_Click(object sender, System.EventArgs e)
		{
		}

		private void chkTauC2d2_CheckedChanged(object sender, System.EventArgs e)
		{
			ProcessCodeCheck();
		}

		private System.Collections.SortedList Process(SecAISC sec, int loadStep, int lsGravity, int lsDeadLoad, int opIdx)
		{
			System.Collections.SortedList results = null;
			if (sec == null || sec.Name == null)
			{
				return results;
			}
			if (member == null)
			{
				return results;
			}
			// Check data comes from the stored record for this member plus the given section, not
			// from the screen controls, so sections can be tried without touching the form.
			ASCE10MemberCCData memCC = new ASCE10MemberCCData(DbScreen.DxMemberASCE10.GetxGenericMemberASCE10(member.Name));
			memCC.Set(member, sec);
			double loc = 0d;
			// With one point or fewer the step stays 0.1, giving 11 samples; otherwise the step is
			// 1/(n-1). For example, n = 5 gives a step of 0.25 and samples at 0, 0.25, 0.5, 0.75
			// and 1.
			double locincrg= .1;
			if ((double)nudNOPoints.Value > 1d)
			{
				locincrg = 1d / ((int)nudNOPoints.Value - 1d);
			}
			Double3D amplificationFactors = GetAmplificationFactors();
			results = new System.Collections.SortedList();
			// The 1.001 bound lets the last sample at 1.0 run even when the repeated addition of
			// the step drifts just above or below 1.0.
			while (loc < 1.001)
			{
				Double12D uModifiedForces = GetUnmodifiedAndModifiedForces(loadStep, lsGravity, lsDeadLoad, amplificationFactors, loc,
					member.CanI.EndRelease, member.CanJ.EndRelease, member.AngleInDegMSR);
				if (uModifiedForces == null)
				{
					return null;
				}
				// Only the EndJ half of the force set is turned into section forces for the check
				// at this location.
				Sec6Forces forces = new Sec6Forces(uModifiedForces.EndJ);
				System.Collections.SortedList results0 = GetCodeCheckResults(forces, memCC, sec, null, Unit,
					loadStep, lsGravity, lsDeadLoad);
				// A single rejected location rejects the whole section for this load step, so
				// callers treat null as "not acceptable".
				if (opIdx < 2)
				{
					if (GetMessageArrayList(results0, "Error", "Error").Count > 0)
					{
						return null;
					}
					if (opIdx == 0 && GetMessageArrayList(results0, "Warning", "Warning").Count > 0)
					{
						return null;
					}
				}
				DoubleString urmaxs = (DoubleString)(results0["URmax"]);
				// Locations rise strictly because the step is positive, so the SortedList keys
				// never repeat and Add does not throw.
				results.Add(loc, urmaxs.Data);
				loc = loc + locincrg;
			}
			return results;
		}

		private void btnURMember_Click(object sender, System.EventArgs e)
		{
			SecAISC sec = GetSection();
			int loadStep = (int)(nudLoadStep.Value);
			int lsGravity = (int)(nudLsGravity.Value);
			int lsDeadLoad = (int)(nudLsDeadLoad.Value);
			// Option 2 ignores errors and warnings, so the plot is drawn whenever forces are
			// available.
			System.Collections.SortedList urMaxs = Process(sec, loadStep, lsGravity, lsDeadLoad, 2);
			if (urMaxs == null)
			{
				return;
			}
			int np2 = 1;
			string xLegend = "Location Ratio to I End (" + member.NodeI + ")";
			string[] seriesLegends = new string[np2];
			seriesLegends[0] = "UR";
			int np = urMaxs.Count;
			// One column per series; only the UR series is plotted, so each row holds a single
			// value taken in ascending location order.
			double[,] y = new double[np, np2];
			double[] x = new double[np];
			int i = 0;
			foreach (double loc in urMaxs.GetKeyList())
			{
				x[i] = loc;
				y[i, 0] = (double)(urMaxs[loc]);
				++i;
			}
			string title = "UR (H1-1a) for Member " + member.Name;
			string label = null;
			string yLegend = "UR";
			string comment1 = null;
			string comment2 = LoadCaseUtil.GetProjectTitle();
			FrmShowPlots frm = new FrmShowCapView2DPlots(x, y, seriesLegends, title, xLegend, yLegend,
				label, comment1, comment2);
			frm.ShowFirst(this);
		}

		private void btnOverride_Click(object sender, System.EventArgs e)
		{
			if (member != null)
			{
				(new FrmDxGenericMemberASCE10(DbScreen.DxMemberASCE10, member.Name)).ShowDialog();
				Process();
			}
		}

		private void btnDataExport_Click(object sender, System.EventArgs e)
		{
			try
			{
				int loadStep = (int)(nudLoadStep.Value);
				int lsGravity = (int)(nudLsGravity.Value);
				int lsDeadLoad = (int)(nudLsDeadLoad.Value);
				string exportFile = TempFile.GetNextTempFileName();
				// Output goes to a new temporary file, which is opened in the table viewer once
				// the results have been written.
				WriteData wd = new WriteData(exportFile, false);
				wd.OpenFileToWriteAlways();
				// The unit line is written first so the values that follow can be read in the
				// right units.
				wd.WriteLine("Units=" + Unit.GetCurrentUnits());
				SecAISC sec = GetSection();
				if (sec == null || sec.Name == null)
				{
					return;
				}
				if (member == null)
				{
					return;
				}
				Sec6Forces mForces = GetModifiedForcesFromScreen();
				if (mForces == null)
				{
					return;
				}
				ASCE10MemberCCData memCC = new ASCE10MemberCCData(DbScreen.DxMemberASCE10.GetxGenericMemberASCE10(member.Name));

				memCC.Set(member, sec);

				// Unlike Process, this check uses the modified forces entered on screen, and it
				// passes the writer so the check itself can add rows to the file. The result is
				// also kept in Results.
				Results = GetCodeCheckResults(mForces, memCC, sec, wd,
					this.Unit, loadStep, lsGravity, lsDeadLoad);
				this.WriteData(Results, sec, memCC, mForces, wd);
				wd.CloseFileToWrite();
				FileUtil.ViewTableFile(exportFile);
			}
			catch (System.Exception ex)
			{
				// Any failure while building or writing the export is reported with its message
				// and stack trace instead of being thrown to the caller.
				MessageUtil.BadData("Cannot process the member code check.\r\n" + ex.Message + ex.StackTrace);
			}
		}

		/// <summary>
		/// A label that is missing from the results writes nothing, so optional results can be
		/// passed without checking them first.
		/// </summary>
		private void WriteResultsInDouble(WriteData wd, System.Collections.SortedList results, string label)
		{
			if (results.Contains(label) == true)
			{
				wd.WriteLine(label + "\t" + ToDisplayString((double)results[label]));
			}
		}

		/// <summary>
		/// The variants ending in 0 write the value without a line break and add a trailing tab, so
		/// several label/value pairs can share one row.
		/// </summary>
		private void WriteResultsInDouble0(WriteData wd, System.Collections.SortedList results, string label)
		{
			if (results.Contains(label) == true)
			{
				wd.Write(label + "\t" + ToDisplayString((double)results[label]) + "\t");
			}
		}

		private void WriteResultsInString(WriteData wd, System.Collections.SortedList results, string label)
		{
			if (results.Contains(label) == true)
			{
				wd.WriteLine(label + "\t" + (string)results[label]);
			}
		}

		private void WriteResultsInString0(WriteData wd, System.Collections.SortedList results, string label)
		{
			if (results.Contains(label) == true)
			{
				wd.Write(label + "\t" + (string)results[label] + "\t");
			}
		}

		/// <summary>
		/// Only the URmax row, with its comment, is written here.
		/// </summary>
		private void WriteData(System.Collections.SortedList results, SecAISC sec, ASCE10MemberCCData memCC, Sec6Forces mForces, WriteData wd)
		{
			DoubleString urmax = (DoubleString)(results["URmax"]);
			wd.WriteLineWithTab("URmax " + urmax.Comment, ToDisplayString(urmax.Data));
		}

		private void nudNOPoints_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void cmbBoltTypeI_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		private void grpIEnd_Enter(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// The concentric-load, restraint and connection-side choices depend on the member type, so
		/// they are rebuilt whenever the type changes. Both ends get the same connection-side list.
		/// </summary>
		private void cmbMemType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string[] concentrics = GenericMemberASCE10.GetConcentricLoadCombox(cmbMemType.SelectedIndex);
			FormUtil.RePopulateComboBox(cmbConcentric, concentrics);

			string[] restraints = GenericMemberASCE10.GetRestraintCodeCombo(cmbMemType.SelectedIndex);
			FormUtil.RePopulateComboBox(cmbRestraint, restraints);

			string[] connectionSides = GenericMemberASCE10Connect.GetConnectionSideComBo(cmbMemType.SelectedIndex);
			FormUtil.RePopulateComboBox(cmbConnSideI, connectionSides);
			FormUtil.RePopulateComboBox(cmbConnSideJ, connectionSides);
		}

		/// <summary>
		/// Searches the section libraries for the section whose worst UR over all load steps and
		/// locations is highest while still below 1.0, meaning the most fully used section that
		/// passes. For example, if one section peaks at 0.7 and another at 0.9, the 0.9 section is
		/// proposed.
		/// </summary>
		private void btnOptimal_Click(object sender, System.EventArgs e)
		{
			int optionIdx = cmbOptimalOptions.SelectedIndex;
			int lsGravity = (int)(nudLsGravity.Value);
			int lsDeadLoad = (int)(nudLsDeadLoad.Value);
			string sbestName = cmbAiscId.Text;
			double sbestUR = 0.0;
			double sbestArea = 0.0;
			// The search starts from the section shown on screen. If no section qualifies, sbestUR
			// stays 0 and only a message is shown.
			System.Collections.SortedList secs = DbScreen.AiscProject.GetAllSectionsIn2Libs(3);
			double minArea = 1.0E+10;
			int smaxLoadStep = -1;
			double smaxLoc = 0.0;
			FrmStatusReport frm = new FrmStatusReport("Search the Optimal Angle Section ...", secs.Count);
			foreach (DrSecAISC drSec in secs.GetValueList())
			{
				SecAISC sec = ASCE10Util.GetExpandedASCE10Secion(drSec);
				frm.Next();
				double currentArea = sec.GetAxialArea();
				// Sections with more than 1.2 times the area of the current best are skipped
				// without a check, so lighter sections are always checked whatever their order in
				// the list. While sbestArea is 0 every section is checked.
				if (sbestArea > 0 && currentArea > 1.2 * sbestArea)
				{
					continue;
				}
				double smaxUR = -1;
				bool bNoError = true;
				int lsMax = 0;
				double locMax = 0.0;
				// Load steps are scanned from maxLoadStep down to 1, and each one must pass.
				for (int ls = maxLoadStep; ls > 0; ls--)
				{
					System.Collections.SortedList urMaxs = Process(sec, ls, lsGravity, lsDeadLoad, optionIdx);
					// A null result means the section was rejected under the chosen option, so it
					// is dropped at once.
					if (urMaxs == null)
					{
						bNoError = false;
						break;
					}
					foreach (double loc in urMaxs.GetKeyList())
					{
						double ur = (double)urMaxs[loc];
						// One location with a UR of 1.0 or more disqualifies the section; later
						// locations and load steps are not checked.
						if (ur >= 1.0)
						{
							bNoError = false;
							break;
						}
						if (ur > smaxUR)
						{
							smaxUR = ur;
							locMax = loc;
							lsMax = ls;
						}
					}
					if (!bNoError)
					{
						break;
					}
				}
				if (!bNoError)
				{
					continue;
				}

				if (smaxUR == -1)
				{
					if (currentArea < minArea)
					{
						minArea = currentArea;
					}
				}
				else
				{
					// The worst UR, its load step and its location are recorded together, so the
					// confirmation message and the reset controls describe the same governing
					// case.
					if (smaxUR < 1.0 && smaxUR > sbestUR)
					{
						sbestUR = smaxUR;
						smaxLoadStep = lsMax;
						smaxLoc = locMax;
						sbestArea = sec.GetAxialArea();
						sbestName = sec.Name;
					}
				}
			}
			frm.Exit();
			if (sbestUR == 0)
			{
				string message0 = null;
				if (optionIdx == 0)
				{
					message0 = "No quailified section with Maximum UR < 1.0 without any error and warning can be found.";
				}
				else if (optionIdx == 1)
				{
					message0 = "No quailified section with Maximum UR < 1.0 without any error can be found.";
				}
				else
				{
					message0 = "No quailified section with Maximum UR < 1.0 even by ignoring error and warning can be found.";
				}
				System.Windows.Forms.MessageBox.Show(message0);
				return;
			}
			string stmp = null;
			if (optionIdx == 0)
			{
				stmp = "Given the option without any error and warning, ";
			}
			else if (optionIdx == 1)
			{
				stmp = "Given the option Without any error, ";
			}
			else
			{
				stmp = "Given the option by ignoring error and warning, ";
			}
			stmp = stmp + " do you want to replace the current section, " + cmbAiscId.Text + " with a new section, "
				+ sbestName + ", having maximum UR " +
				ObjectUtil.ToDisplayStringShort(sbestUR);

			stmp = stmp + " that occurs at Load Step " +
				smaxLoadStep.ToString() + " and Location Ratio " +
				smaxLoc.ToString() + " from I End?";
			FrmTextBoxMessage frmx = new FrmTextBoxMessage(stmp, "Optimal Section Selection");
			if (System.Windows.Forms.DialogResult.Yes.Equals(frmx.ShowDialog()) != true)
			{
				return;
			}
			// The section, location ratio and load step are set together, so the screen shows the
			// governing case of the new section.
			cmbAiscId.Text = sbestName;
			txtLocRatio2I.Text = smaxLoc.ToString();
			nudLoadStep.Value = (decimal)smaxLoadStep;
		}

		/// <summary>
		/// Finds the governing UR of the current section over every load step with errors and
		/// warnings ignored, and offers to move the screen to that case.
		/// </summary>
		private void btnURmax_Click(object sender, System.EventArgs e)
		{
			int lsGravity = (int)(nudLsGravity.Value);
			int lsDeadLoad = (int)(nudLsDeadLoad.Value);
			double smaxUR = -1;
			int lsMax = 0;
			double locMax = 0.0;
			SecAISC sec = GetSection();
			for (int ls = maxLoadStep; ls > 0; ls--)
			{
				System.Collections.SortedList urMaxs = Process(sec, ls, lsGravity, lsDeadLoad, 2);
				// A load step whose forces are missing returns null and is skipped rather than
				// ending the search.
				if (urMaxs != null)
				{
					foreach (double loc in urMaxs.GetKeyList())
					{
						double ur = (double)urMaxs[loc];
						if (ur > smaxUR)
						{
							smaxUR = ur;
							locMax = loc;
							lsMax = ls;
						}
					}
				}
			}
			// smaxUR stays at -1 when no load step gave results, so zero or less means there was
			// nothing to report.
			if (smaxUR <= 0)
			{
				System.Windows.Forms.MessageBox.Show("Member " + cmbMember.Text + ": This section is not qualified for code check.");
				return;
			}

			string stmp = null;
			stmp = "Maximum UR " + ObjectUtil.ToDisplayStringShort(smaxUR) + " (Error & Warning are ignored) occurs " +
				"at Load Step " + lsMax.ToString() + " at Location Ratio " + locMax.ToString() +
				" from I End for Member " + cmbMember.Text + " with Section " + cmbAiscId.Text + ".\r\n";
			stmp = stmp + "Do you want to reset the Load Step and Location Ratio to this maximum condition?";
			FrmTextBoxMessage frmTextBoxMessage = new FrmTextBoxMessage(stmp, "Maximum UR Info");
			if (System.Windows.Forms.DialogResult.Yes.Equals(frmTextBoxMessage.ShowDialog()) != true)
			{
				return;
			}
			txtLocRatio2I.Text = locMax.ToString();
			nudLoadStep.Value = (decimal)lsMax;
		}

		private void cmbMember_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
		}

		private void cmbUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The unit is changed before the early return, so the new choice is kept even when no
			// member is selected. Labels and results are refreshed only when a member is shown.
			Unit.Current = cmbUnit.SelectedIndex;
			if (cmbMember.Text == null || cmbMember.Text.Trim().Length == 0)
			{
				return;
			}
			SetLabels();
			Process();
		}
	}
}
