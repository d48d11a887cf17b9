using System.Windows.Forms;

using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Base of the add dialogues: it tells the main window when an add action starts and when it
	/// finishes, and keeps one add dialogue open at a time.
	/// </summary>
	public class FrmAdd : FrmAddUndo
	{
		public static int DialogueID = 1;

		private static FrmAdd current;
		private IAddAction addAction;

		public FrmAdd()
		{
		}

		public FrmAdd(IAddAction parent) : base(parent as Form)
		{
			addAction = parent;
			current = this;
			if (addAction != null) addAction.AddActionStarts();
		}

		/// <summary>
		/// True when no add dialogue is open, or when the user agrees to close the open one.
		/// </summary>
		public static bool CanThisMenuOpen()
		{
			if (current == null || current.IsDisposed) return true;
			if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Close the open '" + current.Text + "' window to start a new one?")))
			{
				current.Activate();
				return false;
			}
			current.Close();
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (current == this) current = null;
			if (addAction != null)
			{
				addAction.AddActionFinishes();
				addAction = null;
			}
			base.Dispose(disposing);
		}
	}
}
