namespace com.solvetix.CapView.Import.Forms
{
	/// <summary>
	/// Builds a new project from a SeaStar input file.
	/// </summary>
	public class FrmImportSeaStar : FrmImportNewProject
	{
		public FrmImportSeaStar() : base("Import SeaStar Input File into a New Project", null)
		{
		}

		protected override bool ImportModel(string fileName)
		{
			return new ImportSeaStarInput(fileName).Process();
		}
	}
}
