using com.solvetix.CapView.Import.Forms;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Builds a new project from a RISA-3D model file, with the options to split members of the
	/// AutoCAD DXF import.
	/// </summary>
	public class FrmImportRISA3D : FrmImportAutoCadDxf
	{
		public FrmImportRISA3D() : this(null)
		{
		}

		public FrmImportRISA3D(string fileName) : base("Import RISA-3D File into a New Project", fileName, "RISA-3D Files (*.r3d)|*.r3d")
		{
		}

		protected override bool ImportModel(string fileName)
		{
			ImportRISA3D import = new ImportRISA3D(fileName);
			import.Options = GetOptions();
			return import.Process();
		}
	}
}
