namespace com.solvetix.CapView.Select
{
	using System;
	using System.Collections;
	using com.solvetix.CapView.DB.Objects;
	using com.solvetix.CapView.Objects;
	using com.solvetix.UtilG;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for SelectPlate.
	/// </summary>
	public class SelectPlate : SelectEntity
	{
		/// <summary>
		/// A instance of DrQuadElem
		/// </summary>
		protected static DrQuadElem ge = new DrQuadElem();

		/// <summary>
		/// A list of quadelem narmed plates.
		/// </summary>
		protected static DbQuadElem dbPlate = DbScreen.QuadElem;


		/// <summary>
		/// Constructor of SelectPlat
		/// </summary>
		public SelectPlate()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Dispose of the resources used by the object.
		/// </summary>
		/// <param name="disposing">If true, also dispose of any managed resources</param>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private System.ComponentModel.Container components;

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
			// SelectPlate
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 206);
			this.Name = "SelectPlate";
			this.Text = "Select Plate";
			this.Load += new System.EventHandler(this.SelectPlate_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Methods implementation
		/// <summary>
		/// To cleanup the selected list
		/// </summary>
		public override void ClearAllSelection()
		{
			// dbPlate is static and read once from DbScreen.QuadElem, so every plate panel clears
			// the same selection.
			dbPlate.ClearSelectedList();
		}

		/// <summary>
		/// List of the  SelectPlate instance
		/// </summary>
		/// <returns></returns>
		protected override IList GetList()
		{
			return (dbPlate.GetList().GetValueList());
		}

		/// <summary>
		/// To display the selected list of the SelectPlate instance
		/// </summary>
		public override void ShowSelected()
		{
			// The caption carries the count, e.g. three selected plates give "Selected Plate (3)".
			MessageTextBox msg = new MessageTextBox(dbPlate.GetSelectedListName(), "Selected Plate (" + dbPlate.CountSelectedList() + ")");
		}

		/// <summary>
		/// To delete the selected list 
		/// </summary>
		public override void Delete()
		{
			// Nothing is deleted when the selection is empty.
			if (dbPlate.CountSelectedList() > 0)
			{
				DbScreen.DeleteSelectedQuadElem();
			}
		}

		/// <summary>
		/// Targets of the SelectPlate instance
		/// </summary>
		/// <returns></returns>
		protected override ArrayList GetTargets()
		{
			// A fresh DrQuadElem is passed on each call, so the shared base logic works on plates.
			return GetTargets(new DrQuadElem());
		}

		/// <summary>
		/// To action on the target entities in the SelectPlate instance
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public override int SelectAction(int type)
		{
			return SelectAction(type, new DrQuadElem());
		}

		/// <summary>
		/// Applies the setting to plates in dbPlate, using a new DrQuadElem as the working
		/// instance.
		/// </summary>
		public override bool Change(bool radAbsolute)
		{
			return Change(radAbsolute, new DrQuadElem(), dbPlate);
		}

		/// <summary>
		/// On load form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SelectPlate_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// To compare the parameters of the <paramref name="elem"/> with the parameters of the given <paramref name="target"/>
		/// </summary>
		/// <param name="target"></param>
		/// <param name="elem"></param>
		/// <returns></returns>
		public override bool CompareParametersIn(HasName target, HasName elem)
		{
			// A direct cast is used here, so a non-plate throws InvalidCastException instead of
			// yielding null.
			return CompareParametersIn((DrQuadElem) target, (DrQuadElem) elem);
		}

		/// <summary>
		/// To set the attribute values of the given <paramref name="from"/> with given  <paramref name="to"/>
		/// </summary>
		/// <param name="from"></param>
		/// <param name="to"></param>
		/// <param name="radAbsolute"></param>
		/// <returns></returns>
		public override bool SetParameters(HasName from, HasName to, bool radAbsolute)
		{
			return SetParameters((DrQuadElem) from, (DrQuadElem) to, radAbsolute);
		}

		/// <summary>
		/// To see if the given <paramref name="elem"/> is qualified 
		/// </summary>
		/// <param name="elem"></param>
		/// <returns></returns>
		public override bool IsQualified(HasName elem)
		{
			return IsQualified((DrQuadElem) elem);
		}

		/// <summary>
		/// Same direct cast as above; subclasses override the DrQuadElem overload instead.
		/// </summary>
		public override bool SetParametersIn(HasName target)
		{
			return SetParametersIn((DrQuadElem) target);
		}

		#region virtual methods
		public virtual bool SetParametersIn(DrQuadElem target)
		{
			// The default shows a message and reports that nothing was set.
			MessageBox.Show("To be implemented");
			return false;
		}

		public virtual bool CompareParametersIn(DrQuadElem target, DrQuadElem elem)
		{
			// The default matches no plate until a subclass overrides it.
			return false;
		}

		/// <summary>
		/// To see if the attributes of the given <paramref name="from"/> equivalent to the attributes of the given <paramref name="to"/>
		/// </summary>
		/// <param name="from"></param>
		/// <param name="to"></param>
		/// <param name="radAbsolute"></param>
		/// <returns></returns>
		public virtual bool SetParameters(DrQuadElem from, DrQuadElem to, bool radAbsolute)
		{
			// The default changes nothing and reports false.
			return false;
		}

		/// <summary>
		/// To check if the given <paramref name="elem"/> is a qualified plate
		/// </summary>
		/// <param name="elem"></param>
		/// <returns></returns>
		public virtual bool IsQualified(DrQuadElem elem)
		{
			// The default lets every plate qualify.
			return true;
		}

		#endregion // virtual method

		#endregion // methods

	}// class 
}   // namespace com.solvetix.CapView.Select
