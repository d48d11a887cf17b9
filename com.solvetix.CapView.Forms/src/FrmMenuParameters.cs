namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// The folder that parameter files are read from and saved to when no other folder is chosen;
	/// the main window sets it to the temporary folder of the project it opens.
	/// </summary>
	public static class FrmMenuParameters
	{
		public static string DefaultInitLocation;

		public static void SetDefaultInitLocation(string folder)
		{
			DefaultInitLocation = folder;
		}
	}
}
