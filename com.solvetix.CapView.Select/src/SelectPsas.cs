/*
 * Base selection panel for pile elements, working on DrPileElem. Two static fields, pe and dbPsas,
 * are shared by this class and every subclass. SaveData writes the panel's inputs into pe. The
 * HasName overrides cast their arguments and forward to DrPileElem virtuals, which subclasses
 * replace. GetTargets, SelectAction and Change hand the base overloads a new DrPileElem. Change
 * also passes the PileElem table.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using com.solvetix.CapView.DB.Objects;


using Objects = com.solvetix.CapView.Objects;


namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectPsas.
	/// </summary>
	public class SelectPsas : SelectEntity
	{
		/// <summary>
		/// Static, so every pile panel reads and writes this one element. A value saved by one
		/// panel is what the next panel's Init shows.
		/// </summary>
		protected static DrPileElem pe = new DrPileElem();
		/// <summary>
		/// Read once when the type is initialised, so it keeps the object DbScreen.PileElem held at
		/// that moment.
		/// </summary>
		protected static DbPileElem dbPsas = DbScreen.PileElem;
		private System.ComponentModel.Container components = null;

		public SelectPsas()
		{
			// This call is required by the Windows.Forms Designer.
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
			// SelectPsas
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 206);
			this.Name = "SelectPsas";
			this.Text = "Select Psas";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override void ClearAllSelection()
		{
			dbPsas.ClearSelectedList();
		}

		protected override IList GetList()
		{
			return DbPileElem.List.GetValueList();
		}

		public override void ShowSelected()
		{
			// The title carries the count; for example, three selected entries give "Selected PSAS
			// (3)".
			new com.solvetix.UtilG.MessageTextBox(dbPsas.GetSelectedListName(), "Selected PSAS (" + dbPsas.CountSelectedList().ToString() + ")");
		}

		public override void Delete()
		{
			if (dbPsas.CountSelectedList() > 0)
				DbScreen.DeleteSelectedPSAS();
		}

		/// <summary>
		/// Each value is passed to updateData only when its flag is set. The two checks run
		/// independently, so a lateral update does not skip the axial one. The result is true if
		/// either call returned true. Example: lateral unchecked and axial checked, with updateData
		/// returning true, leaves matLateral untouched and returns true.
		/// </summary>
		protected bool NeedToUpdate(double lateral, double axial,
			ref double matLateral, ref double matAxial,
			bool lateralChecked, bool axialChecked, 
			bool radAbsolute)
		{
			    bool shouldUpdate = false;
			    if (lateralChecked && updateData(ref matLateral, lateral, radAbsolute))
				    shouldUpdate = true;

			    if (axialChecked && updateData(ref matAxial, axial, radAbsolute))
				    shouldUpdate = true;
			return shouldUpdate;
		}
		
		public override void SaveData()
		{
			SetParametersIn(SelectPsas.pe);
		}

		protected override System.Collections.ArrayList GetTargets()
		{
			return GetTargets(new DrPileElem());
		}

		public override int SelectAction(int type)
		{
			return SelectAction(type, new DrPileElem());
		}

		public override bool Change(bool radAbsolute)
		{
			return Change(radAbsolute, new DrPileElem(), DbScreen.PileElem);
		}


		/// <summary>
		/// Each of these overrides casts to DrPileElem, which throws InvalidCastException for any
		/// other type, then calls the matching virtual below.
		/// </summary>
		public override bool SetParametersIn(Objects.HasName target)
		{
			return SetParametersIn((DrPileElem)target);
		}

		public override bool CompareParametersIn(Objects.HasName target, Objects.HasName elem)
		{
			return CompareParametersIn((DrPileElem)target, (DrPileElem)elem);
		}

		public override bool SetParameters(Objects.HasName from, Objects.HasName to, bool radAbsolute)
		{
			return SetParameters((DrPileElem)from, (DrPileElem)to, radAbsolute);
		}
		public override bool IsQualified(Objects.HasName elem)
		{
			return IsQualified((DrPileElem)elem);
		}

		/// <summary>
		/// The defaults below do nothing: preview shows a message and returns false, compare and
		/// set return false, and every element qualifies.
		/// </summary>
		public virtual bool SetParametersIn(DrPileElem target)
		{
			MessageBox.Show("The Preview option has not yet be implemented.");
			return false;
		}

		public virtual bool CompareParametersIn(DrPileElem target, DrPileElem elem)
		{
			return false;
		}

		public virtual bool SetParameters(DrPileElem from, DrPileElem to,  bool radAbsolute)
		{
			return false;
		}
		
		public virtual bool IsQualified(DrPileElem elem)
		{
			return true;
		}
		
	}
}
