/*
 * Joins IDr with IHasName and adds an equality test against a HasName.
 */
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects {
	/// <summary>
	/// IDrHasName interface.
	/// </summary>
	public interface IDrHasName : IDr, com.solvetix.Objects.IHasName {
		bool EqualForObjectsInTableOnly(HasName hn);
	}
}
