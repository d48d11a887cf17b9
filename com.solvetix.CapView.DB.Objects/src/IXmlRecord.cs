/*
 * Record contract for name access, copying through NewObject, Set, default checks and display
 * equality.
 */
namespace com.solvetix.CapView.DB.Objects {
	/// <summary>
	/// IXmlRecord interface.
	/// </summary>
	public interface IXmlRecord {
		string GetName();
		object NewObject(object obj);
		void Set(IXmlRecord ixml);
		bool IsAllDefault();
		bool EqualUnderDisplay(IXmlRecord NotherRecord);
	}
}
