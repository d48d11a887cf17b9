using System.Windows.Forms;

namespace com.solvetix.CapView.Import.Forms
{
	/// <summary>
	/// Builds a new project from the lines of an AutoCAD DXF file, with the options to split
	/// members, which are kept for the next import.
	/// </summary>
	public class FrmImportAutoCadDxf : FrmImportNewProject
	{
		private RisaImportOptions Options = new RisaImportOptions(true);
		private ComboBox cmbMidNodes, cmbXBrace;

		public FrmImportAutoCadDxf(string fileName)
			: this("Import AutoCAD DXF File into a New Project", fileName, "AutoCAD DXF Files (*.dxf)|*.dxf")
		{
		}

		protected FrmImportAutoCadDxf(string title, string fileName, string fileFilter) : base(title, fileName)
		{
			FileFilter = fileFilter;
			cmbMidNodes = AddCombo("Split members through their mid nodes", new string[] { "No", "Yes", "Yes, with extra nodes" }, Options.SplitMemberByMidNodes);
			cmbXBrace = AddCombo("Split crossing members into X braces", new string[] { "No", "Yes", "Yes, with extra nodes" }, Options.XBrace);
		}

		/// <summary>
		/// The options of the dialog, saved once the new project is open.
		/// </summary>
		protected RisaImportOptions GetOptions()
		{
			Options.SplitMemberByMidNodes = cmbMidNodes.SelectedIndex;
			Options.XBrace = cmbXBrace.SelectedIndex;
			Options.Save();
			return Options;
		}

		protected override bool ImportModel(string fileName)
		{
			ImportAutoCadDxf import = new ImportAutoCadDxf(fileName);
			import.Options = GetOptions();
			return import.Process();
		}
	}
}
