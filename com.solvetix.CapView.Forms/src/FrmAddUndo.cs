using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.UtilG;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Class serves as the basis for adding and performing undo operations.
	/// </summary>
	public class FrmAddUndo : FrmDrawNodeToNode
	{
		protected UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		protected ArrayList undoList = new ArrayList();
		protected ArrayList undoNodeNames = new ArrayList();
		protected Undo undo = new Undo();
		protected DbNode dbNode = new DbNode();

		public FrmAddUndo(Form p) : base(p)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This replaces the fresh instances from the field initialisers with the screen's
			// shared undo record and node data, so changes reach the project.
			undo = DbScreen.UndoProj;
			dbNode = DbScreen.Node;
		}

		/// <summary> 
		/// Default constructor for FrmAddUndo class.
		/// </summary>
		public FrmAddUndo()
		{
			// This form keeps its own empty Undo and DbNode.
			InitializeComponent();
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
		}
		#endregion

		/// <summary>   
		/// Adds undo to the current project.
		/// </summary>
		public virtual void Add()
		{

		}

		/// <summary>   
		/// Performs undo in the current project.
		/// </summary>
		public virtual void Undo()
		{

		}

		protected int ToInt(string text)
		{
			try
			{
				// Convert.ToInt32 returns 0 for a null string. Non-numeric or out-of-range text
				// throws, and that is reported as -1, so -1 cannot be told apart from a typed
				// "-1".
				return Convert.ToInt32(text);
			}
			catch
			{
				return -1;
			}
		}

		protected string Trim(string text)
		{
			if (text == null)
			{
				// A null string is returned as null, not as empty text.
				return text;
			}
			return text.Trim();
		}

		/// <summary>   
		/// Done button handler.
		/// </summary>
		protected bool btnDone_Click()
		{
			return true;
		}
	}
}
