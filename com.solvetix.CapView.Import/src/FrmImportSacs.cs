/*
 * A new-project import dialog for SACS input files that adds one control per SacsImportOptions
 * setting, each starting from the options' current value. On import the controls are copied back
 * into the options, which are saved and handed to ImportSacsInput, whose Process result says
 * whether the import worked. Combo boxes store the selected index directly, so their item order is
 * the meaning of each stored code.
 */
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import.Forms
{
	/// <summary>
	/// Builds a new project from a SACS input file with the SACS import options, which are kept
	/// for the next import.
	/// </summary>
	public class FrmImportSacs : FrmImportNewProject
	{
		private SacsImportOptions Options = new SacsImportOptions(true);
		/// <summary>
		/// Read from the unit system property; shows the grout density in the user's unit and
		/// converts typed text back to database units.
		/// </summary>
		private UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		private ComboBox cmbTwoTubes, cmbOverrideTube, cmbMemberLoads, cmbEndCondition;
		private CheckBox chkCleanupCans, chkCleanupTapers, chkNoNodeMessage, chkNoTubeMessage, chkGrouting;
		private TextBox txtGroutingDensity, txtGroutingLoadCase;

		public FrmImportSacs(Form parent) : base("Import SACS Input File into a New Project", null)
		{
			FrmParent = parent;
			// Item order must match the stored codes: "Two separate tubular members" is stored as
			// 3.
			cmbTwoTubes = AddCombo("Double tubes (tube in tube) into", new string[] { "A general section",
				"An equivalent tube of the same diameter", "An AISC double tubes section", "Two separate tubular members" }, Options.TwoTubesToOne);
			cmbOverrideTube = AddCombo("Tubes with override properties into", new string[] { "A general section",
				"An equivalent tube of the same diameter", "An AISC tube with override properties" }, Options.OverrideTubeToTube);
			chkCleanupCans = AddCheck("Convert a GRUP into one main segment and an equivalent can at each end", Options.CleanupCansFromGRUP);
			chkCleanupTapers = AddCheck("Condense the tapered segments of a GRUP into one segment", Options.CleanupTapers);
			chkNoNodeMessage = AddCheck("No messages of new node generation", Options.NoNewNodeGenerationMessage);
			chkNoTubeMessage = AddCheck("No messages of equivalent tube generation", Options.NoEquivalentTubeGenerationMessage);
			chkGrouting = AddCheck("Create a load case of the grouted weight in tube-in-tube members", Options.CreateGroutingWeight);
			// The stored density is converted from database units before display.
			txtGroutingDensity = AddText("Grout weight density (" + Unit.GetWeightDensityUnit() + ")", ObjectUtil.ToDisplayString(Unit.FromDbWeightDensity(Options.GroutingWeightDensity)));
			txtGroutingLoadCase = AddText("Grout load case name", Options.GroutingLoadCaseName);
			cmbMemberLoads = AddCombo("Load cards into", new string[] { "Nodal loads",
				"Member loads for WGTMEM cards only", "Member loads for qualified non-nodal cards" }, Options.WGTMEM2MemberLoads);
			cmbEndCondition = AddCombo("Member ends in load conversions", new string[] { "Simple supports", "Clamped" }, Options.EndCondition);
		}

		/// <summary>
		/// The options are saved once the new project is open, so they go to its properties.
		/// </summary>
		protected override bool ImportModel(string fileName)
		{
			// SelectedIndex is copied as it is, which is -1 if nothing is selected.
			Options.TwoTubesToOne = cmbTwoTubes.SelectedIndex;
			Options.OverrideTubeToTube = cmbOverrideTube.SelectedIndex;
			Options.CleanupCansFromGRUP = chkCleanupCans.Checked;
			Options.CleanupTapers = chkCleanupTapers.Checked;
			Options.NoNewNodeGenerationMessage = chkNoNodeMessage.Checked;
			Options.NoEquivalentTubeGenerationMessage = chkNoTubeMessage.Checked;
			Options.CreateGroutingWeight = chkGrouting.Checked;
			Options.GroutingWeightDensity = Unit.ToDbWeightDensity(txtGroutingDensity.Text.Trim());
			Options.GroutingLoadCaseName = txtGroutingLoadCase.Text.Trim();
			Options.WGTMEM2MemberLoads = cmbMemberLoads.SelectedIndex;
			Options.EndCondition = cmbEndCondition.SelectedIndex;
			// Saved before the import runs, so the choices are kept whether or not Process
			// succeeds.
			Options.Save();
			ImportSacsInput import = new ImportSacsInput(fileName);
			import.options = Options;
			return import.Process();
		}
	}
}
