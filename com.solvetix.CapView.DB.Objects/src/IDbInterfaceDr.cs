namespace com.solvetix.CapView.DB.Objects {
	/// <summary>
	/// IDbInterfaceDr interface.
	/// </summary>
	public interface IDbInterfaceDr{
		/// <summary>
		/// Returns a new object built from the one passed in.
		/// </summary>
		object NewObject(object obj);
	}
}
