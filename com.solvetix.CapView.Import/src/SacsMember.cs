namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Summary description for SacsMember.
	/// </summary>
	public class SacsMember : SacsOverride
	{
		/// <summary>
		/// Adds the two end names to the override values.
		/// </summary>
		public SacsMember()
		{
		}

		public string endi;
		public string endj;
	}
}
