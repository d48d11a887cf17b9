namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Result of setting one row of load case data (ReadLcBase.SetFrom): 0 skips a short row and
	/// negative values reject the row.
	/// </summary>
	public enum ReturnFlag
	{
		DATA_UPDATED = 1,
		NO_UPDATE = 2,
		APPEND_DATA = 3
	}
}
