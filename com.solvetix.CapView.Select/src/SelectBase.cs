/*
 * Base window for panels that select and change lists of named entities. Subclasses supply the
 * list through GetList and the per-field logic through SetParametersIn, CompareParametersIn,
 * SetParameters and IsQualified. The generic SelectAction, GetTargets and Change loops drive those
 * hooks. ResetListToChange gathers the entities to edit into ListToChange, and Change writes each
 * edited one back through a DbListHasName. Whatever UpdateRequired or ResetUpdateState last stored
 * in updateState decides whether Change updates everything, asks per record or stops.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select 
{
	public class SelectBase 
		: Form
	{
		private System.ComponentModel.Container components = null;
		public System.Windows.Forms.GroupBox grp;
		/// <summary>
		/// Codes compared against updateState. NO_UPDATE_THIS is left at 0, the same value
		/// updateState starts with, so UpdateThisRecord prompts on a fresh instance.
		/// </summary>
		public int NO_UPDATE_ALL = -1;
		public int UPDATE_ALL = 1;
		public int NO_UPDATE_THIS;
		public int UPDATE_THIS = 2;
		private int updateState = 0;

		public UnitSystem unit = new UnitSystem(GS.GetString(CapView.Util.CapPropList.UNIT_SYSTEM));
		/// <summary>
		/// Entities the next Change applies to. It is rebuilt by ResetListToChange, and its count
		/// appears in the UpdateRequired prompt.
		/// </summary>
		public ArrayList ListToChange = new ArrayList();

		public SelectBase()
		{
			InitializeComponent();
		}

        #region for the program
        public virtual string GrpName()
        {
            return "Select";
        }
		/// <summary>
		/// SetDefaults hides grp and SetSelectionAttributes shows it again.
		/// </summary>
		public virtual void SetDefaults()
		{
			grp.Visible = false;
		}
		public virtual bool CanChange()
		{
			return false;
		}
		public virtual bool CanRelativeChange()
		{
			return false;
		}
		public virtual bool CanSelectCap()
		{
			return true;
		}
		public virtual int SelectAction(bool AddToSelected, bool SelectFromSelected)
		{
			return 0;
		}
		public virtual int SelectAction(int selectiontype)
		{
			return -1;
		}
		public virtual bool Change(bool radAbsolute)
		{
			return true;
		}
		public virtual void SetSelectionAttributes()
		{
			grp.Visible = true;
		}
		public virtual void Init()
		{
		}
		public virtual void RefreshUnit(int currentUnit, int prevUnit)
		{
		}
		public virtual void ClearAllSelection()
		{
		}
		public virtual void ClearAllSelectionBeforeReselect()
		{
			ClearAllSelection();
		}
		public virtual void Delete()
		{
		}
		public virtual void ShowSelected()
		{
		}
		public virtual void SaveData()
		{
		}
		protected virtual IList GetList()
		{
			return new ArrayList();
		}

        #endregion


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
			this.grp = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.AutoSize = true;
			this.grp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grp.Location = new System.Drawing.Point(0, 0);
			this.grp.Name = "grp";
			this.grp.Size = new System.Drawing.Size(320, 158);
			this.grp.TabIndex = 95;
			this.grp.TabStop = false;
			this.grp.Text = "Select";
			// 
			// SelectBase
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 158);
			this.Controls.Add(this.grp);
			this.Name = "SelectBase";
			this.Text = "Select";
			this.Load += new System.EventHandler(this.SelectBase_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        #region General utility for select/change per field
        /// <param name="nameToMatch"> has been trimmed</param>
        public int GetSearchType(ref string nameToMatch)
		{
			// Returns the mode IsMatched expects and strips the wildcards from nameToMatch: -1 for
			// null or blank, 5 match all, 0 exact, 1 ends with, 3 starts with, 2 contains. Blank
			// input is still written back trimmed.
			if (nameToMatch == null) 
			{
				return -1;
			}
			nameToMatch = nameToMatch.Trim();
			if (nameToMatch.Length == 0)
			{
				return -1;
			}

			int searchType = 0;

			if (nameToMatch.Equals("*"))
			{
				searchType = 5;
			}
			else if (nameToMatch.IndexOf("*") < 0)
			{
				searchType = 0;
			}
			else 
			{
				// For "*abc*" this sets 1 and leaves "abc*", then the trailing-star branch turns 1
				// into 2 and cuts it to "abc". A star only in the middle, as in "a*b", reaches
				// neither branch and stays exact match 0 with the star kept.
				if (nameToMatch.StartsWith("*"))
				{
					searchType = 1;
					nameToMatch = nameToMatch.Substring(1);
					if (nameToMatch.Length == 0)
					{
						return 5;
					}
				}
				if (nameToMatch.EndsWith("*"))
				{
					if (searchType == 1)
					{
						searchType = 2;
					}
					else 
					{
						searchType = 3;
					}
					// A lone remaining star, as left by "**", means match everything.
					if (nameToMatch.Length <= 1)
					{
						return 5;
					}
					// Cuts at the last star, so "abc*" becomes "abc" with mode 3.
					nameToMatch = nameToMatch.Substring(0, nameToMatch.LastIndexOf("*"));
				}
			} 

			return searchType;
		}
		/// <summary>
		/// Mode 5 matches every name, null included. Mode -1 matches only null or empty names,
		/// pairing with GetSearchType's answer for a blank pattern. All comparisons are
		/// case-sensitive.
		/// </summary>
		public bool IsMatched(string name, string nameToMatch, int matchType)
		{
			return matchType == 5
				|| (name != null && 
				((matchType == -1 && name.Length == 0)
				|| (matchType == 0 && name.Equals(nameToMatch)) 
				|| (matchType == 2 && name.IndexOf(nameToMatch) >= 0) 
				|| (matchType == 1 && name.EndsWith(nameToMatch)) 
				|| (matchType == 3 && name.StartsWith(nameToMatch))))
				|| (name == null && matchType == -1);
		}

		/// <summary>
		/// Prompts only while updateState is UPDATE_THIS or NO_UPDATE_THIS; under UPDATE_ALL or
		/// NO_UPDATE_ALL it returns the state unchanged. Yes keeps prompting for later records, No
		/// skips just this one, and Cancel sets NO_UPDATE_ALL, which makes Change stop.
		/// </summary>
		public int UpdateThisRecord(string recordName)
		{
			if (updateState == UPDATE_THIS || updateState == NO_UPDATE_THIS)
			{
				DialogResult r 
					= MessageUtil.ConfirmationCancel(
					"Update record " + recordName + "?\nClick <NO> to not update this record.\r\n"
					+ "Click <Cancel> to skip any remaining updates.\r\n\r\n" 
					+ "To update records all together, click <Cancel> and\r\n go back to click the <Change> button again."
					, "Confirmation (Individual Update)");
				if (DialogResult.Yes.Equals(r))
				{
					updateState = UPDATE_THIS;
				}
				else if (DialogResult.No.Equals(r))
				{
					updateState = NO_UPDATE_THIS;
				}
				else if (DialogResult.Cancel.Equals(r))
				{
					updateState = NO_UPDATE_ALL;
				}
			}

			return updateState;
		}
		/// <summary>
		/// Called at the beginning of each selection element to make sure 
		/// the program will ask for individual confirmation
		/// </summary>
		public void ResetUpdateState()
		{
			updateState = UPDATE_THIS;
		}
		/// <summary>
		/// Starts from NO_UPDATE_ALL, so any answer other than Yes or No reports false. No selects
		/// per-record prompting in UpdateThisRecord, and Yes lets Change update without asking.
		/// </summary>
		public virtual bool UpdateRequired()
		{
			updateState = NO_UPDATE_ALL;
			DialogResult r = MessageUtil.ConfirmationCancel("Update " + ListToChange.Count.ToString()
				+ " selected records all together?\r\nClick <Cancel> for no update.\r\nClick <NO> to update records one by one." , "Confirmation (Update All)");
			if (DialogResult.Yes.Equals(r))
			{
				updateState = UPDATE_ALL;
			}
			else if (DialogResult.No.Equals(r))
			{
				updateState = UPDATE_THIS;
			}

			return updateState != NO_UPDATE_ALL;
		}

		/// <returns> false for equal</returns>
		protected bool updateData(ref double target, double newData, bool radAbsoluteChecked)
		{
			// Absolute mode replaces target only when it differs; relative mode adds newData as an
			// offset.
			if (radAbsoluteChecked)
			{
				return updateDataForAbs(ref target, newData);
			}
			else
			{
				return updateDataForRel(ref target, newData);
			}
		}
		protected bool updateDataForRel(ref double target, double newData)
		{
			// Always reports a change, even for an offset of 0.
			target += newData;
			return true;
		}
		protected bool updateDataForAbs(ref double target, double newData)
		{
			// EqualD compares at display precision, so values that print the same count as equal
			// and target is left untouched.
			if (EqualD(target, newData))
			{
				return false;
			}
		
			target = newData;
			return true;
		}
		/// <returns> false for equal</returns>
		public bool updateData(ref int target, int newData)
		{
			if (target == newData)
			{
				return false;
			}
	
			target = newData;
			return true;
		}
		public bool updateData(ref bool target, bool newData)
		{
			if (target == newData)
			{
				return false;
			}
			
			target = newData;
			return true;
		}
		public bool updateData(ref string target, string newData)
		{
			if (EqualD(target, newData))
			{
				return false;
			}
			
			target = newData;
			return true;
		}
		public bool updateData(ref Color target, Color newData)
		{
			// Compares ARGB values, so a named colour and an unnamed one with the same channels
			// count as equal.
			if (target.ToArgb() == newData.ToArgb())
			{
				return false;
			}
			
			target = newData;
			return true;
		}
		/// <summary>
		/// When a change such as a highlight is applied in the popup selection window,
		/// it has the effect on all the objects affected.
		/// </summary>
		public bool changeVisibility(bool visible)
		{
			bool saved = false;;
			// Every item is cast to Entity. Only those whose Visible differs are written through
			// DbEntity.UpdateVisible, and the result says whether any write happened.
			foreach (object o in ListToChange)
			{
				CapView.Objects.Entity c = (CapView.Objects.Entity) o;
				if (c.Visible != visible)
				{
					CapView.DB.Objects.DbEntity.UpdateVisible(c, visible, null);
					saved = true;
				}
			}

			return saved;
		}

		/// <summary>
		/// ListToChange should be treated only as a collection of the objects to be changed
		/// rather than a dictionary
		/// </summary>
		public virtual void ResetListToChange(bool chkExcludeChecked)
		{
			// A new list replaces the old one, so any holder of the previous ListToChange keeps
			// its earlier contents.
			ListToChange = new ArrayList();
			foreach (CapView.Objects.Entity e in GetList())
			{
				if (IsChangeNeeded(e, chkExcludeChecked))
				{
					ListToChange.Add(e);
				}
			}
		}
		public virtual bool IsChangeNeeded(Entity entity, bool chkExcludeChecked)
		{
			// Works as an exclusive or: with exclude unchecked the selected entities are taken,
			// with it checked the unselected ones.
			return entity.QuerySelected && !chkExcludeChecked
				|| !entity.QuerySelected & chkExcludeChecked;
		}

		public virtual void PreviewAction()
		{
		}
        #endregion

        #region For selecting with generic parameters

        #region Select Target Collection only
        protected ArrayList GetTargets(HasName target)
		{
			ArrayList a = new ArrayList();
			// If SetParametersIn rejects the input, an empty list is returned without scanning
			// GetList.
			if (!SetParametersIn(target))
			{
				return a;
			}
			foreach (HasName o in GetList())
			{
				if (IsQualified(o) && CompareParametersIn(target, o))
				{
					a.Add(o);
				}
			}
			return a;
		}
        #endregion
        #region Select with generic parameters
        public virtual int SelectAction(int type, HasName target)
		{
			if (!SetParametersIn(target))
			{
				return 0;
			}
			int num = 0;
			foreach (Entity o in GetList())
			{
				if(!IsQualified(o))
				{
					continue;
				}
				// For type above 1, only entities already QuerySelected reach select. The count is
				// how many select calls returned true.
				if (type > 1 && !o.QuerySelected)
				{
					continue;
				}
				bool matched = CompareParametersIn(target, o);
				if (select(o, matched, type))
				{
					num++;
				}
			}

			return num;
		}
		public virtual bool select(HasName entity, bool matched, int type)
		{
			return false;
		}
		public bool Change(bool radAbsolute, HasName target, DbListHasName dbList)
		{
			if(!SetParametersIn(target))
			{
				return false;
			}

			FrmStatusReport form = null;
			// A progress form is shown only when updates go straight to the database.
			if (Util.CapPropList.DirectUpdateDB)
			{
				form = new FrmStatusReport("Replacing data... ", ListToChange.Count);
			}
			bool saved = false;
			foreach (HasName entity in ListToChange)
			{
				if (form != null)
				{
					// Advances before the qualification check, so skipped entities also move the
					// progress.
					form.Next();
				}
				if (!IsQualified(entity))
				{
					continue;
				}

				// Under UPDATE_ALL no dialog appears and every qualified entity proceeds.
				int confirmState = UpdateThisRecord(entity.Name);
				if (confirmState == NO_UPDATE_ALL)
				{
					break;
				}
				// SetParameters returning false (nothing changed) also skips the Replace.
				if (confirmState != NO_UPDATE_THIS
					&& SetParameters(target, entity, radAbsolute))
				{
					dbList.Replace(entity);
					saved = true;
				}
			}

			// Also reached after the break, so the form closes when the user cancels.
			if (form != null)
			{
				form.Exit();
			}
			return saved;
		}
        #endregion

        #region To be overridden
        public virtual bool SetParametersIn(HasName target)
        {
            // The base hook refuses, which makes GetTargets, SelectAction and Change return before
            // their loops.
            MessageBox.Show("To be implemented");
            return false;
        }
        public virtual bool CompareParametersIn(HasName target, HasName elem)
        {
            return false;
        }
        public virtual bool SetParameters(HasName from, HasName to, bool radAbsolute)
		{
			return false;
		}
		public virtual bool IsQualified(HasName elem)
		{
			return true;
		}
		#endregion

		#endregion

		private void SelectBase_Load(object sender, System.EventArgs e)
		{
		
		}
		protected string ToDisplay(double data)
		{
			return com.solvetix.Objects.ObjectUtil.ToDisplayStringShort(data);
		}
		public void SetColor(System.Windows.Forms.Button btn)
		{
			// The dialog starts at the button's colour, and the button changes only on OK.
			System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
			dlg.Color = btn.BackColor;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				btn.BackColor = dlg.Color;
			}
		}

		public bool EqualD(double d1, double d2)
		{
			// Equality is judged at display precision, matching how ToDisplay prints values.
			return com.solvetix.Objects.ObjectUtil.EqualUnderDisplay(d1,d2);
		}
		public bool EqualD(string d1, string d2)
		{
			return com.solvetix.Objects.ObjectUtil.Equal(d1,d2);
		}
	}
}
