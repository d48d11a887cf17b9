using System.Windows.Forms ;
using System.Collections ;


namespace com.solvetix.CapView.Rendering3D 
{
	/// <summary>
	/// Summary description for KeyBoardControl.
	/// </summary>
	public class KeyBoardControl
	{
		public KeyBoardControl()
		{
		}

		/// <summary>
		/// Removes the current saved view only when VP still shows it, then shows the view now at
		/// the same index, or the new last view.
		/// </summary>
		public static void Delete(bool confirm, // confirm: Yes-- show a message
			ViewParameters VP, ArrayList VPList, ref int VPListCurrentIndex)
		{
			// A negative index means no current view; nothing is removed.
			if (VPListCurrentIndex < 0)
				{if (confirm)
					MessageBox.Show("No saved views are left to delete.");
					return;
				}

			// The current index is within the correct range
			if (VPListCurrentIndex < VPList.Count && VP.EqualDisplay((ViewParameters)VPList[VPListCurrentIndex]))
			{
				// remove the element at this index
				VPList.RemoveAt(VPListCurrentIndex);

				// The index for the new current view
				// Check if the deleted view was the last one
				if (VPListCurrentIndex >= VPList.Count)
					VPListCurrentIndex = VPList.Count -1;
				// Index -1 after removing the only view means the list is empty; VP keeps
				// its display. Otherwise VP shows the view now at the index.
				if (VPListCurrentIndex >= 0) //there is still a current view
				{
					VP.SetEntireView((ViewParameters)VPList[VPListCurrentIndex]);
					if (confirm)
						MessageBox.Show("Delete current view.");
				}
			}
			else // set the current index to the last member
			{
				// When VP no longer matches the saved view, nothing is removed; VP and the index
				// jump to the last saved view.
				VPListCurrentIndex = VPList.Count - 1;
				if (VPListCurrentIndex >= 0)
				{
					VP.SetEntireView((ViewParameters)VPList[VPListCurrentIndex]);
					if (confirm)
						MessageBox.Show("Delete current view.");
				}
			}
		}
	}
}
