/*
 * Adapts the entity selection form to gap elements, reading and changing gaps through the shared
 * dbGap table. The HasName overrides cast to DrGapElement and forward to typed virtual methods,
 * which each criterion form overrides. The static ge element holds the last entered criteria
 * across all gap forms, so one form's saved value seeds another instance's Init.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectGap.
	/// </summary>
	public class SelectGap : SelectEntity
	{
		/// <summary>
		/// Static, so criteria written here by SaveData outlive any single form instance.
		/// </summary>
		protected static DrGapElement ge = new DrGapElement();

		protected static DbGapElement dbGap = DbScreen.GapElem;

		private System.ComponentModel.Container components = null;

		public SelectGap()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.grp.Size = new System.Drawing.Size(320, 206);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 206);
			this.Name = "SelectGap";
			this.Text = "Select Gap";
			this.Load += new System.EventHandler(this.SelectGap_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override void ClearAllSelection()
		{
			dbGap.ClearSelectedList();
		}

		/// <summary>
		/// The selection, highlight and count loops in SelectEntity iterate this value list.
		/// </summary>
		protected override IList GetList()
		{
			return dbGap.GetList().GetValueList();
		}

		public override void ShowSelected()
		{
			new MessageTextBox(dbGap.GetSelectedListName(), "Selected Gap (" + dbGap.CountSelectedList() + ")");
		}

		/// <summary>
		/// Skips the delete call when nothing is selected.
		/// </summary>
		public override void Delete()
		{
			if (dbGap.CountSelectedList() > 0)
				DbScreen.DeleteSelectedGaps();
		}

		/// <summary>
		/// Hands a fresh DrGapElement to the inherited overload; SelectAction and Change below do
		/// the same.
		/// </summary>
		protected override ArrayList GetTargets()
		{
			return base.GetTargets(new DrGapElement());
		}

		public override int SelectAction(int type)
		{
			return SelectAction(type, new DrGapElement());
		}

		public override bool Change(bool radAbsolute)
		{
			return Change(radAbsolute, new DrGapElement(), dbGap);
		}

		/// <summary>
		/// Each cast throws InvalidCastException if the caller passes anything but a DrGapElement.
		/// </summary>
		public override bool SetParametersIn(HasName target)
		{
			return SetParametersIn((DrGapElement)target);
		}

		public override bool CompareParametersIn(HasName target, HasName elem)
		{
			return CompareParametersIn((DrGapElement)target, (DrGapElement)elem);
		}

		public override bool SetParameters(HasName from, HasName to, bool radAbsolute)
		{
			return SetParameters((DrGapElement)from, (DrGapElement)to, radAbsolute);
		}

		public override bool IsQualified(HasName elem)
		{
			return IsQualified((DrGapElement)elem);
		}

		#region Namee Specific
		/// <summary>
		/// Default for forms without a preview criterion: shows a notice and returns false.
		/// </summary>
		public virtual bool SetParametersIn(DrGapElement target)
		{
			MessageBox.Show("The Preview option has not yet be implemented.");
			return false;
		}

		public virtual bool CompareParametersIn(DrGapElement target, DrGapElement elem)
		{
			return false;
		}

		public virtual bool SetParameters(DrGapElement from, DrGapElement to, bool radAbsolute)
		{
			return false;
		}

		/// <summary>
		/// Without an override every gap qualifies.
		/// </summary>
		public virtual bool IsQualified(DrGapElement elem)
		{
			return true;
		}
		#endregion

		private void SelectGap_Load(object sender, System.EventArgs e)
		{
		}
	}
}
