namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// The preference dialog for user values only: the project value can be seen but not set.
	/// </summary>
	public class FrmPreferencesUser : FrmPreferencesProject
	{
		public FrmPreferencesUser()
		{
			Text = "User Preferences";
			txtValueProject.ReadOnly = true;
			btnUserProject.Enabled = false;
			btnProjectProject.Enabled = false;
			btnProgramProject.Enabled = false;
			btnChooseProject.Enabled = false;
		}
	}
}
