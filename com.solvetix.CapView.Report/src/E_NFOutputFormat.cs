namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Output formats of RptNodalForces; ASCII is the text export that adds the Force_Name column.
	/// </summary>
	public enum E_NFOutputFormat
	{
		ASCII = 1
	}
}
