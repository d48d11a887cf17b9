namespace com.solvetix.UtilG
{
	/// <summary>
	/// A main window that add dialogues tell when an add action starts and when it finishes.
	/// </summary>
	public interface IAddAction
	{
		void AddActionStarts();
		void AddActionFinishes();
	}
}
