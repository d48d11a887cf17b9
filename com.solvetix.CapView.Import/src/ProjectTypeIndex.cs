namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Values of ScreenEntity.ProjectType: a view turned by three nodes, or a plane view of a
	/// slice.
	/// </summary>
	public static class ProjectTypeIndex
	{
		public const int XYZ = 1;
		public const int PlaneView = 3;
	}
}
