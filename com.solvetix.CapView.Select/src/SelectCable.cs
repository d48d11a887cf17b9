/*
 * Cable-element panel backed by the DbCableElem held by DbScreen. It supplies the cable list and
 * the clear, show and delete operations. It routes the generic select, target and change calls
 * through fresh DrCableElem instances. The HasName hooks cast to DrCableElem and forward to typed
 * overloads, whose defaults select nothing and report no change.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select 
{
	public class SelectCable 
		: SelectEntity
	{
		private System.ComponentModel.Container components = null;
		protected static DrCableElem ce = new DrCableElem();
		/// <summary>
		/// Static, so every cable panel uses the DbScreen.CableElem read once when the class is
		/// initialized.
		/// </summary>
		protected static DbCableElem dbCable = DbScreen.CableElem;
		
		public SelectCable()
		{
			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
		}

        #region for program
        public override void ClearAllSelection()
        {
            dbCable.ClearSelectedList();
        }
        protected override IList GetList()
        {
            // Cables are drawn from the value collection of dbCable's list.
            return dbCable.GetList().GetValueList();
        }
        public override void ShowSelected()
		{
			new MessageTextBox(dbCable.GetSelectedListName(), "Selected Cable (" + dbCable.CountSelectedList() + ")");
		}
		
		public override void Delete()
		{
			// Deletion is skipped when nothing is selected.
			if (dbCable.CountSelectedList() > 0)
			{
				DbScreen.DeleteSelectedCableElem();
			}
		}
        #endregion

        #region general
        protected override ArrayList GetTargets()
        {
            return GetTargets(new DrCableElem());
        }
        public override int SelectAction(int type)
		{
			return SelectAction(type, new DrCableElem());
		}
		public override bool Change(bool radAbsolute)
		{
			return Change(radAbsolute, new DrCableElem(),dbCable);
		}

        public override bool SetParametersIn(HasName target)
        {
            // The cast throws InvalidCastException if a non-DrCableElem is passed.
            return SetParametersIn((DrCableElem)target);
        }
        public override bool CompareParametersIn(HasName target, HasName elem)
        {
            return CompareParametersIn((DrCableElem)target, (DrCableElem)elem);
        }
        public override bool SetParameters(HasName from, HasName to, bool radAbsolute)
        {
            return SetParameters((DrCableElem)from, (DrCableElem)to, radAbsolute);
        }

        public override bool IsQualified(HasName elem)
        {
            return IsQualified((DrCableElem)elem);
        }
        #endregion

        #region For subclass
        public virtual bool SetParametersIn(DrCableElem target)
		{
			// The default refuses, so SelectAction, GetTargets and Change stop before touching any
			// cable.
			MessageBox.Show("The Preview option has not yet be implemented.");
			return false;
		}
		public virtual bool CompareParametersIn(DrCableElem target, DrCableElem elem)
		{
			return false;
		}
		public virtual bool SetParameters(DrCableElem from, DrCableElem to, bool radAbsolute)
		{
			return false;
		}
		public virtual bool IsQualified(DrCableElem elem)
		{
			// By default every cable qualifies.
			return true;
		}
		#endregion

		private void SelectCable_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
