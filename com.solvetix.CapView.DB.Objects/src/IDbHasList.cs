using System.Collections;

namespace com.solvetix.CapView.DB.Objects {
	/// <summary>
	/// IDbHasList interface.
	/// </summary>
	public interface IDbHasList{
		/// <summary>
		/// Gives access to the name-keyed list an object keeps.
		/// </summary>
		SortedList GetList();
		void SetList(SortedList list);
	}
}
