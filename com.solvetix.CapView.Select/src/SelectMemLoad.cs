/*
 * Base form for selecting and editing member loads, binding the selection machinery inherited from
 * SelectEntity to the member-load table. Each HasName-typed override casts its arguments to
 * DrMemberLoad and forwards to a virtual typed overload, so subclasses only need to override the
 * typed methods. Passing any other type throws InvalidCastException. The selected list, its count,
 * clearing and deletion all go through dbForce, while GetList reads the static DbMemberLoad.List
 * directly.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.Select;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectMemLoad.
	/// </summary>
	public class SelectMemLoad : SelectEntity
	{
		private System.ComponentModel.Container components = null;

		protected static DrMemberLoad MemLoad = new DrMemberLoad();

		/// <summary>
		/// This initializer runs for each instance before the base constructor body. It throws
		/// InvalidCastException if DbScreen.MemLoad is not a DbMemberLoad.
		/// </summary>
		protected DbMemberLoad dbForce = (DbMemberLoad)DbScreen.MemLoad; 

		public SelectMemLoad():base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Size = new System.Drawing.Size(320, 206);
			// 
			// SelectMemLoad
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 206);
			this.Name = "SelectMemLoad";
			this.Text = "Nodal Load Select/Change";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		public override void ClearAllSelection()
		{
			dbForce.ClearSelectedList();
		}
		
		protected override IList GetList()
		{
			return DbMemberLoad.List.GetValueList();
		}
		
		public override void ShowSelected()
		{
            new MessageTextBox(dbForce.GetSelectedListName(), "Selected Nodal Force Loads (" + dbForce.CountSelectedList().ToString() + ")");
		}
		
		public override void Delete()
		{
			// Skips the screen-wide delete when nothing is selected.
			if( dbForce.CountSelectedList() > 0 )
				DbScreen.DeleteSelectedMemberLoads();
		}
		
		protected override ArrayList GetTargets()
		{
			return GetTargets( new DrMemberLoad()); 
		}
		
		public override int SelectAction( int type )
		{
			// A new default DrMemberLoad is handed to the base overload, and this form adds no
			// criteria of its own here.
			DrMemberLoad elem = new DrMemberLoad();
			return this.SelectAction( type, (HasName)elem );
		}
		
		public override bool Change( bool radAbsolute )
		{
			DrMemberLoad elem = new DrMemberLoad();
			return this.Change( radAbsolute , (HasName)elem, (DbListHasName)this.dbForce );
		}
		
		public override bool SetParametersIn(HasName target)
		{
			return SetParametersIn( (DrMemberLoad) target );
		}
		
		public override bool CompareParametersIn(HasName target, HasName elem)
		{
			return CompareParametersIn((DrMemberLoad)target, (DrMemberLoad) elem );
		}
		
		public override bool SetParameters(HasName from, HasName to, bool radAbsolute )
		{
			return SetParameters( (DrMemberLoad)from, (DrMemberLoad)to, radAbsolute );
		}
		
		public override bool IsQualified( HasName elem )
		{
			return IsQualified( (DrMemberLoad) elem );
		}
		
		/// <summary>
		/// Subclasses override this to write the form's chosen value into target; the default shows
		/// a message box and returns false.
		/// </summary>
		public virtual bool SetParametersIn( DrMemberLoad target )
		{
			MessageBox.Show( "The Preview option has not yet be implemented.");
			return false;
		}
		
		public virtual bool CompareParametersIn( DrMemberLoad target, DrMemberLoad elem )
		{
			return false;
		}
		
		public virtual bool SetParameters( DrMemberLoad from, DrMemberLoad to, bool radAbsolute)
		{
			return false;
		}

		/// <summary>
		/// Every member load qualifies unless a subclass narrows this.
		/// </summary>
		public virtual bool IsQualified( DrMemberLoad elem )
		{
			return true;
		}

	}
}
