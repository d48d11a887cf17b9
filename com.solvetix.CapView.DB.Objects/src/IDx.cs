namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// A list kept in its own data file of the project.
	/// </summary>
	public interface IDx
	{
		string GetDataFileName();
		int ReadData();
		int WriteData();
	}
}
