using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Imports a kind of data of a SACS input file into the open project, with the SACS import
	/// options kept from the last SACS import.
	/// </summary>
	public class FrmImportSacsData : FrmImportFile
	{
		private ComboBox cmbData;

		public FrmImportSacsData() : base("Import SACS Data into the Project", null)
		{
			cmbData = AddCombo("Data to import", new string[] { "Loads", "Load combinations (load cases)", "Sections", "GRUP data",
				"Members with their sections and GRUPs", "Wind AREA cards", "AISC sections", "KEEP, DELETE and DUMMY cards" }, 0);
		}

		protected override bool RunImport(string fileName)
		{
			ImportSacsInput import = new ImportSacsInput(fileName);
			switch (cmbData.SelectedIndex)
			{
				case 0: import.ProcessLoadsOnly(); break;
				case 1: import.ProcessLoadCombinationsOnly(); break;
				case 2: import.ProcessSectionsOnly(); break;
				case 3: import.ProcessGrupsOnly(); break;
				case 4: import.ProcessMembersOnly(); break;
				case 5: import.ProcessWindAreaCardsOnly(); break;
				case 6: import.ProcessAiscOnly(); break;
				default: import.ProcessDummyCards(); break;
			}
			DbScreen.NewDraw();
			return true;
		}
	}
}
