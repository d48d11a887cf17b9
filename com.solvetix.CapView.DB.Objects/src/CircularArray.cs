using System.Collections;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// The latest objects put in, at most Capacity of them, newest first: Get(0) is the last one
	/// added; adding when full drops the oldest.
	/// </summary>
	public class CircularArray
	{
		private readonly ArrayList items = new ArrayList();
		public readonly int Capacity;

		public CircularArray(int capacity)
		{
			Capacity = capacity;
		}
		/// <summary>
		/// An object already held moves to the front.
		/// </summary>
		public void Add(object o)
		{
			items.Remove(o);
			items.Insert(0, o);
			if (items.Count > Capacity) items.RemoveAt(items.Count - 1);
		}
		/// <summary>
		/// Null past the objects held.
		/// </summary>
		public object Get(int index)
		{
			return index >= 0 && index < items.Count ? items[index] : null;
		}
		public int Size()
		{
			return items.Count;
		}
		public void Remove(object o)
		{
			items.Remove(o);
		}
		public void Clear()
		{
			items.Clear();
		}
		public object[] ToArray()
		{
			return items.ToArray();
		}
	}
}
