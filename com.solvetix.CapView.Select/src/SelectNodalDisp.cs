/*
 * Base form for selecting and editing nodal displacements, built the same way as the member-load
 * form. Each HasName override casts to DrNodalDisp and forwards to a virtual typed overload that
 * subclasses replace. Passing the wrong type throws InvalidCastException. Selection state lives in
 * dbDisp, taken from DbScreen.NodalDisp, while GetList reads the static DbNodalDisp.List.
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
	/// Summary description for SelectNodalDisp.
	/// </summary>
	public class SelectNodalDisp : SelectEntity
	{
		private System.ComponentModel.Container components = null;

		protected static DrNodalDisp nodalDisp = new DrNodalDisp();

		/// <summary>
		/// This cast runs for each instance during construction and throws InvalidCastException if
		/// DbScreen.NodalDisp is not a DbNodalDisp.
		/// </summary>
		protected DbNodalDisp dbDisp = (DbNodalDisp) DbScreen.NodalDisp;

		public SelectNodalDisp():base()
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
			// SelectNodalDisp
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 206);
			this.Name = "SelectNodalDisp";
			this.Text = "Nodal Load Select/Change";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		public override void ClearAllSelection()
		{
			dbDisp.ClearSelectedList();
		}
		
		protected override IList GetList()
		{
			return DbNodalDisp.List.GetValueList();
		}
		
		public override void ShowSelected()
		{
            new MessageTextBox(dbDisp.GetSelectedListName(), "Selected Nodal Disp Loads (" + dbDisp.CountSelectedList().ToString() + ")");
		}
		public override void Delete()
		{
			// Nothing is deleted when the selection is empty.
			if( dbDisp.CountSelectedList() > 0 )
				DbScreen.DeleteSelectedNodalDisplacements();
		}
		protected override ArrayList GetTargets()
		{
			return GetTargets( new DrNodalDisp() ); 
		}
		
		public override int SelectAction( int type )
		{
			return this.SelectAction( type, new DrNodalDisp() );
		}
		
		public override bool Change( bool radAbsolute )
		{
			// A new default DrNodalDisp and dbDisp go to the base Change, with radAbsolute passed
			// through unchanged.
			return this.Change( radAbsolute, new DrNodalDisp(), dbDisp );
		}

		public override bool SetParametersIn(HasName target)
		{
			return SetParametersIn( (DrNodalDisp) target );
		}
		
		public override bool CompareParametersIn(HasName target, HasName elem)
		{
			return CompareParametersIn((DrNodalDisp)target, (DrNodalDisp) elem );
		}
		
		public override bool SetParameters( HasName from, HasName to, bool radAbsolute )
		{
			return SetParameters( (DrNodalDisp)from, (DrNodalDisp)to, radAbsolute );
		}
		
		public override bool IsQualified( HasName elem )
		{
			return IsQualified( (DrNodalDisp) elem );
		}
		
		/// <summary>
		/// Default for forms that set no value: it shows a message box and returns false, so
		/// subclasses override it.
		/// </summary>
		public virtual bool SetParametersIn( DrNodalDisp target )
		{
			MessageBox.Show( "The Preview option has not yet be implemented.");
			return false;
		}
		
		public virtual bool CompareParametersIn( DrNodalDisp target, DrNodalDisp elem )
		{
			return false;
		}
		
		public virtual bool SetParameters( DrNodalDisp from, DrNodalDisp to, bool radAbsolute)
		{
			return false;
		}

		/// <summary>
		/// Every nodal displacement qualifies unless a subclass narrows this.
		/// </summary>
		public virtual bool IsQualified( DrNodalDisp elem )
		{
			return true;
		}

	}
}
