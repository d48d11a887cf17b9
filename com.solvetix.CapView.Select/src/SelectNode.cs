/*
 * Node version of the entity selection panel. Each generic HasName override casts its argument to
 * DrNode and forwards it to a virtual DrNode overload for subclasses to replace. GetTargets,
 * SelectAction and Change hand a fresh DrNode to the base routines. Clearing, showing and deleting
 * the selection work on the node selection list.
 */
using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectNode.
	/// </summary>
	public class SelectNode : SelectEntity
	{
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Static, so every SelectNode instance and subclass shares this one object.
        /// </summary>
        protected static DrNode node = new com.solvetix.CapView.DB.Objects.DrNode();

        public SelectNode()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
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
            // SelectNode
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(320, 206);
            this.Name = "SelectNode";
            this.Text = "Select Node";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        public override void ClearAllSelection()
        {
            dbNode.ClearSelectedList();
        }
        protected override IList GetList()
		{
            return DbNode.List.GetValueList();
        }

        public override void ShowSelected()
		{
            // The dialog title carries the count, for example "Selected Nodes (3)" when three
            // nodes are selected.
            new MessageTextBox(dbNode.GetSelectedListName(), "Selected Nodes (" + dbNode.CountSelectedList().ToString() + ")", this.ParentForm);
        }

        public override void Delete()
        {
            // Deletion is requested only when at least one node is selected, so an empty selection
            // is a no-op.
            if (dbNode.CountSelectedList() > 0)
                DbScreen.DeleteSelectedNodes();
        }

		protected override ArrayList GetTargets()
		{
			return base.GetTargets(new DrNode());
		}
		public override int SelectAction(int type)	
		{
			return SelectAction(type, new DrNode());
		}
		public override bool Change(bool radAbsolute)
		{
			// DbScreen.Node is passed along with the new DrNode.
			return Change(radAbsolute, new DrNode(), DbScreen.Node);
		}
		public override bool SetParametersIn(Objects.HasName target)
		{
			// The cast throws InvalidCastException if the item is not a DrNode, and the same holds
			// for the two overrides below.
			return SetParametersIn((DrNode)target);
		}
		public override bool CompareParametersIn(Objects.HasName target, Objects.HasName elem)
		{
			return CompareParametersIn((DrNode)target, (DrNode)elem);
		}
		public override bool SetParameters(Objects.HasName from, Objects.HasName to, bool radAbsolute)
		{
			return SetParameters((DrNode)from, (DrNode)to, radAbsolute);
		}
		/// <summary>
		/// Default for subclasses that do not replace it: it shows a notice and returns false, so
		/// no template is set.
		/// </summary>
		public virtual bool SetParametersIn(DrNode target)
		{
			MessageBox.Show("To be implemented");
			return false;
		}
		public virtual bool CompareParametersIn(DrNode target, DrNode node)
		{
			// Unless a subclass overrides this, no node ever matches.
			return false;
		}
		public virtual bool SetParameters(DrNode from, DrNode to, bool radAbsolute)
		{
			return false;
		}
		public virtual bool IsQualified(DrNode node)
		{
			// Unless a subclass overrides this, every node is treated as qualified.
			return true;
		}

	
	}
}
