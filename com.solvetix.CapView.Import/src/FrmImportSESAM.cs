using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.Import;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Builds a new project from the beam model of a SESAM input interface file, whose values
	/// are in the chosen unit system.
	/// </summary>
	public class FrmImportSESAM : FrmImportNewProject
	{
		private ComboBox cmbUnit;

		public FrmImportSESAM() : base("Import SESAM Input Interface File into a New Project", null)
		{
			FileFilter = "SESAM Input Interface Files (*.fem)|*.fem|All Files (*.*)|*.*";
			cmbUnit = AddCombo("Unit system of the data", UnitSystem.Names, 0);
		}

		protected override bool ImportModel(string fileName)
		{
			return new ImportSESAM(fileName, new UnitSystem(cmbUnit.SelectedIndex)).Process();
		}
	}
}
