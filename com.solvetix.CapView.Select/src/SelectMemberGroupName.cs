/*
 * Selects members by their group prefix and moves selected members into another group by replacing
 * that prefix in their names. Init fills the combo from the group table. Selection either compares
 * each member's group part with the typed name or falls back to selectCapId, depending on
 * GetSearchType. Change first validates the name, keeps a group at no more than 99 members,
 * creates the group if it is missing and asks for confirmation when loads are attached. It then
 * adds a renamed copy of each member, moves its loads and deletes the original. The buttons list
 * groups, show or delete empty groups, and open the group form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectMemberGroupName.
	/// </summary>
	public class SelectMemberGroupName : SelectMember
	{
		private System.Windows.Forms.ComboBox cmbGroupName;
		private System.Windows.Forms.Button btnGroupQuery;
		private System.Windows.Forms.Button btnShowEmpty;
		private System.Windows.Forms.Button btnDeleteEmpty;
		private System.Windows.Forms.Button btnName;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SelectMemberGroupName()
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
				if (components != null)
					components.Dispose();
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
			this.cmbGroupName = new System.Windows.Forms.ComboBox();
			this.btnGroupQuery = new System.Windows.Forms.Button();
			this.btnShowEmpty = new System.Windows.Forms.Button();
			this.btnDeleteEmpty = new System.Windows.Forms.Button();
			this.btnName = new System.Windows.Forms.Button();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.btnDeleteEmpty);
			this.grp.Controls.Add(this.btnShowEmpty);
			this.grp.Controls.Add(this.cmbGroupName);
			this.grp.Controls.Add(this.btnGroupQuery);
			this.grp.Controls.Add(this.btnName);
			this.grp.Size = new System.Drawing.Size(294, 176);
			this.grp.Text = "Group Name";
			// 
			// cmbGroupName
			// 
			this.cmbGroupName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.cmbGroupName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbGroupName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbGroupName.Location = new System.Drawing.Point(131, 32);
			this.cmbGroupName.MaxDropDownItems = 20;
			this.cmbGroupName.Name = "cmbGroupName";
			this.cmbGroupName.Size = new System.Drawing.Size(151, 21);
			this.cmbGroupName.Sorted = true;
			this.cmbGroupName.TabIndex = 91;
			this.cmbGroupName.SelectedIndexChanged += new System.EventHandler(this.cmbGroupName_SelectedIndexChanged);
			// 
			// btnGroupQuery
			// 
			this.btnGroupQuery.Location = new System.Drawing.Point(27, 74);
			this.btnGroupQuery.Name = "btnGroupQuery";
			this.btnGroupQuery.Size = new System.Drawing.Size(240, 23);
			this.btnGroupQuery.TabIndex = 90;
			this.btnGroupQuery.Text = "Show All Group Names";
			this.btnGroupQuery.Click += new System.EventHandler(this.btnGroupQuery_Click);
			// 
			// btnShowEmpty
			// 
			this.btnShowEmpty.Location = new System.Drawing.Point(27, 106);
			this.btnShowEmpty.Name = "btnShowEmpty";
			this.btnShowEmpty.Size = new System.Drawing.Size(240, 23);
			this.btnShowEmpty.TabIndex = 92;
			this.btnShowEmpty.Text = "Show All Empty Groups";
			this.btnShowEmpty.Click += new System.EventHandler(this.btnShowEmpty_Click);
			// 
			// btnDeleteEmpty
			// 
			this.btnDeleteEmpty.Location = new System.Drawing.Point(27, 138);
			this.btnDeleteEmpty.Name = "btnDeleteEmpty";
			this.btnDeleteEmpty.Size = new System.Drawing.Size(240, 23);
			this.btnDeleteEmpty.TabIndex = 93;
			this.btnDeleteEmpty.Text = "Delete All Empty Groups";
			this.btnDeleteEmpty.Click += new System.EventHandler(this.btnDeleteEmpty_Click);
			// 
			// btnName
			// 
			this.btnName.Location = new System.Drawing.Point(15, 32);
			this.btnName.Name = "btnName";
			this.btnName.Size = new System.Drawing.Size(96, 23);
			this.btnName.TabIndex = 96;
			this.btnName.Text = "Group Name";
			this.btnName.Click += new System.EventHandler(this.btnName_Click);
			// 
			// SelectMemberGroupName
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(294, 176);
			this.Name = "SelectMemberGroupName";
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override string GrpName()
		{
			return grp.Text;
		}
		public override bool CanChange()
		{
			return true;
		}
		public override void Init()
		{
			((DbHasName)DbStatic.Group).PopulateComboEndWildcard(cmbGroupName);
			base.Init ();
		}
		public override void SaveData()
		{
		}

		public override int SelectAction(int type)
		{
			return selectGroupName(type);
		}

		public override bool Change(bool radAbsolute)
		{
			return changeGroupName();
		}

		protected override ArrayList GetTargets()
		{
			return GetTargetsFromNameToMatch(cmbGroupName.Text);
		}

		private int selectGroupName(int type)
		{
			string nameToMatch = cmbGroupName.Text;

			// GetSearchType may rewrite nameToMatch through ref. A negative result selects
			// nothing, and 0 means a group-prefix comparison.
			int matched = GetSearchType(ref nameToMatch);

			if(matched < 0)
				return 0;

			if(matched == 0)
			{
				nameToMatch = GroupBase.GetGroupNameWithDash(nameToMatch);
				return selectGroupName(nameToMatch, matched, type);
			}
			else
				return selectCapId(type, nameToMatch, matched);
		}

		private int selectGroupName(string nameToMatch, int matched, int type)
		{
			int n = 0;
			foreach(Entity ent in GetList())
			{
				bool found = false;
				string entGroupName = GroupBase.GetGroupNameWithDash(((HasName)ent).Name);
				if(IsMatched(entGroupName, nameToMatch, matched))
				{
					found = true;
				}
				// select runs for every entity, found or not, and only the calls that return true
				// are counted.
				if(select(ent, found, type))
					n++;
			}
			return n;
		}

		private bool changeGroupName()
		{
			string newName = GroupBase.ToValidGroupName(cmbGroupName.Text);
			// A null from ToValidGroupName marks the typed text as unusable, and nothing is
			// changed.
			if(newName == null)
			{
				MessageBox.Show(cmbGroupName.Text + " is an invalid group name.", "Bad Data");
				return false;
			}
			DrGroup group = DbGroup.GetGroup(newName);
			int ncntold = (group == null) ? 0 : DbGroup.GetElementList(group).Count;

			// With 90 members already in the group and 12 selected, 102 exceeds 99, so the change
			// is refused and the message asks for 9 or fewer.
			if(ListToChange.Count + ncntold > 99)
			{
				MessageBox.Show("A maximum number of members in one group is limited to 99. " +
					"Group, " + newName + ", has " + 
					ncntold.ToString() + ". Please reduce the number of members, " +
					ListToChange.Count.ToString() + " to be added into this group to " + 
					(99-ncntold).ToString() + " or less.", "No Change");
				return false;
			}

			if(group == null)
			{
				// A missing group is created as a copy of the first selected member's current
				// group, under the new name.
				group = DbGroup.GetGroup(GroupBase.GetGroupNameWithDash(((HasName)ListToChange[0]).Name));
				group = new DrGroup(group);
				group.Name = newName;
				if(!DbStatic.Group.Add(group))
				{
					MessageBox.Show("Fail to add a new group, " + newName + ".", "Error");
					return false;
				}
			}


			// Only the first member found with loads triggers the question. Yes ends the check,
			// and any other answer cancels the whole change.
			foreach(DrGenericMember templ in ListToChange)
			{
				if(DbMemberLoad.GetMemberLoads(templ.Name).Count > 0)
				{
					DialogResult dr = MessageUtil.Confirmation("This action will also change member loads that are associated " +
						"with the selected elements. Do you really want to do this?");;

					if(DialogResult.Yes.Equals(dr))
						break;
					else
						return false;
				}
			}

			bool state = false;
			FrmStatusReport status = null;
			// The progress report is shown only when the database is updated directly.
			if(CapPropList.DirectUpdateDB)
			{
				status = new FrmStatusReport("Replacing member Group Name... ", ListToChange.Count);
			}
			foreach(DrGenericMember ent in ListToChange)
			{
				if(status != null) status.Next();
				int nYesNo = UpdateThisRecord(ent.Name);
				if(nYesNo == NO_UPDATE_ALL) break;
				if(nYesNo == NO_UPDATE_THIS) continue;

				string oldName = ent.Name;
				// The part after the first dash is kept, so with newName "B-" the name "A-12"
				// becomes "B-12". A name without a dash is appended whole, because IndexOf returns
				// -1 and the substring starts at 0.
				string newname = newName + oldName.Substring(oldName.IndexOf("-")+1);
				// Members already in the target group keep their name and are skipped.
				if(!oldName.Equals(newname))
				{
					DrGenericMember mem = new DrGenericMember(ent);
					mem.Name = newname;
					DbGenericMember memdb = DbScreen.GenericMember;
					memdb.ODr = mem;
					// Loads move to the new name before the delete check and the add, and are
					// moved back if either fails.
					ArrayList movedLoads = DbMemberLoad.GetMemberLoads(oldName);
					DbMemberLoad.UpdateMemberLoads(oldName, newname);
					if(DbScreen.GenericMember.IsOKToDelete(false, oldName))
					{
						if(DbScreen.GenericMember.Add(mem))
						{
							// The original is deleted only after the renamed copy was added and
							// the old name is still found.
							if(memdb.Get(oldName))
							{
								memdb.Delete();
							}
						}
						else
						{
							// Loads go back to the old name before the user is asked whether to
							// stop the remaining renames.
							MoveLoadsBack(movedLoads, oldName);
							if(MessageBox.Show("Cannot add " + newname + ", that may have existed already. Do you want to stop the process of remaining member replacements?",
								"Error!", MessageBoxButtons.YesNo).Equals(DialogResult.Yes))
							{
								break;
							}
						}
					}
					else
					{
						MoveLoadsBack(movedLoads, oldName);
						MessageBox.Show("Cannot rename member " + oldName + " to " + mem.Name + 
							" probably because a member load is associated with this member.");
					}
				}
			}
			if(status != null) status.Exit();

			// state is never set to true, so every path returns false.
			return state;
		}
		
		/// <summary>
		/// Gives back the old name to just the loads moved from it; loads the new name had before
		/// stay on it.
		/// </summary>
		private static void MoveLoadsBack(ArrayList loads, string oldName)
		{
			// Each moved load gets its old member name back and is written with Replace.
			foreach(DrMemberLoad ml in loads)
			{
				ml.MemberName = oldName;
				DbScreen.MemLoad.Replace(ml);
			}
		}

		private void btnGroupQuery_Click(object sender, System.EventArgs e)
		{
			DbStatic.Group.ShowAllRecords();
		}

		private void btnDeleteEmpty_Click(object sender, System.EventArgs e)
		{
			DbStatic.Group.DeleteEmptyGroups(true);
			// The combo is refilled so that the deleted groups are no longer offered.
			DbStatic.Group.PopulateComboEndWildcard(cmbGroupName);
		}

		private void btnShowEmpty_Click(object sender, System.EventArgs e)
		{
			DbStatic.Group.ShowEmptyGroups();
		}

		private void btnName_Click(object sender, System.EventArgs e)
		{
			// The group form opens modally on the group part of the typed name.
			FrmDbGroup frm = new FrmDbGroup(GetGroupNameWithDash(cmbGroupName.Text));
			frm.ShowDialog(this);
		}

		private void cmbGroupName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}
	}
}
