using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// A current profile as kept in the project properties: the type, then the data, as comma
	/// text.
	/// </summary>
	public class DtCurrentProfile : CurrentProfile
	{
		public DtCurrentProfile(string profile) : base(profile) { }
		public DtCurrentProfile(double[] data, int type) : base(data, type) { }
	}
}
