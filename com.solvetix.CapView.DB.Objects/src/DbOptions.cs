namespace com.solvetix.CapView.DB.Objects.Util
{
	/// <summary>
	/// Values of Db.DbOption: MDB uses cap.mdb; any other value the CSV files of the capDB folder.
	/// </summary>
	public static class DbOptions
	{
		public const int MDB = 0;
	}
}
