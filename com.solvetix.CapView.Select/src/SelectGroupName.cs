/*
 * Lets the user pick a group by name and then move or copy the selected members into that group.
 * Init fills the combo from the group table and shows the shared SelectGroup.group name, and
 * SaveData writes the edited text back to that shared group. GetList gathers every query-selected
 * entity from five element tables. GetGroups lists the dashed names of the groups whose Name
 * matches the combo text. Change and the Duplicate button both validate the name, ask for
 * confirmation and call CreateNewGroup before touching any member, then give each member a new
 * name made of the dashed group name plus its own member part.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Select
{
    /// <summary>
    /// Summary description for SelectGroupName.
    /// </summary>
    public class SelectGroupName : SelectGroup
	{
		private System.Windows.Forms.ComboBox cmbGroupName;
		private System.Windows.Forms.Button btnGroupQuery;
		private System.Windows.Forms.Button btnName;
		private System.Windows.Forms.Button btnDuplicate;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SelectGroupName()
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
			if( disposing && components != null )
			{
				components.Dispose();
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
			this.cmbGroupName = new System.Windows.Forms.ComboBox();
			this.btnGroupQuery = new System.Windows.Forms.Button();
			this.btnName = new System.Windows.Forms.Button();
			this.btnDuplicate = new System.Windows.Forms.Button();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.btnDuplicate);
			this.grp.Controls.Add(this.btnName);
			this.grp.Controls.Add(this.cmbGroupName);
			this.grp.Controls.Add(this.btnGroupQuery);
			this.grp.Size = new System.Drawing.Size(316, 156);
			this.grp.Text = "Group Name";
			// 
			// cmbGroupName
			// 
			this.cmbGroupName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbGroupName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbGroupName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbGroupName.Location = new System.Drawing.Point(146, 33);
			this.cmbGroupName.MaxDropDownItems = 20;
			this.cmbGroupName.Name = "cmbGroupName";
			this.cmbGroupName.Size = new System.Drawing.Size(132, 21);
			this.cmbGroupName.Sorted = true;
			this.cmbGroupName.TabIndex = 90;
			this.cmbGroupName.SelectedIndexChanged += new System.EventHandler(this.cmbGroupName_SelectedIndexChanged);
			this.cmbGroupName.TextChanged += new System.EventHandler(this.cmbGroupName_TextChanged);
			// 
			// btnGroupQuery
			// 
			this.btnGroupQuery.Location = new System.Drawing.Point(32, 72);
			this.btnGroupQuery.Name = "btnGroupQuery";
			this.btnGroupQuery.Size = new System.Drawing.Size(248, 23);
			this.btnGroupQuery.TabIndex = 89;
			this.btnGroupQuery.Text = "Show All Group Names";
			this.btnGroupQuery.Click += new System.EventHandler(this.btnGroupQuery_Click);
			// 
			// btnName
			// 
			this.btnName.Location = new System.Drawing.Point(32, 32);
			this.btnName.Name = "btnName";
			this.btnName.Size = new System.Drawing.Size(96, 23);
			this.btnName.TabIndex = 91;
			this.btnName.Text = "Group Name";
			this.btnName.Click += new System.EventHandler(this.btnName_Click);
			// 
			// btnDuplicate
			// 
			this.btnDuplicate.Location = new System.Drawing.Point(32, 112);
			this.btnDuplicate.Name = "btnDuplicate";
			this.btnDuplicate.Size = new System.Drawing.Size(248, 23);
			this.btnDuplicate.TabIndex = 92;
			this.btnDuplicate.Text = "Duplicate All Selected";
			this.btnDuplicate.Click += new System.EventHandler(this.btnDuplicate_Click);
			// 
			// SelectGroupName
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(316, 156);
			this.Name = "SelectGroupName";
			this.Text = "Group Name";
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public override string GrpName()
		{
			return grp.Text;
		}

		public override void Init()
		{
            // The list is filled before Text is set, so the shared group's current name is the
            // starting value; base.Init runs only after both steps.
            dbGroup.PopulateComboEndWildcard(cmbGroupName);
            cmbGroupName.Text = SelectGroup.group.Name;
			base.Init();
		}

		public override bool CanChange()
		{
			return false;
		}

		public override bool CanRelativeChange()
		{
			return false;
		}

		public override void SaveData()
		{
			// Stores the combo text as typed, with no validation or dash handling, unlike Change.
			SelectGroup.group.Name = cmbGroupName.Text;
		}

		protected override IList GetList()
		{
			// Collects every entity whose QuerySelected flag is set, in table order: generic
			// members, piles, gaps, quads, then 3D solids. The result is an empty list when
			// nothing is flagged.
			ArrayList arrayList = new ArrayList();
			foreach(DrGenericMember grGenericMember in DbGenericMember.List.GetValueList())
				if(grGenericMember.QuerySelected)
					arrayList.Add(grGenericMember);
			
			foreach(DrPileElem grPileElem in DbPileElem.List.GetValueList())
				if(grPileElem.QuerySelected)
					arrayList.Add(grPileElem);

			foreach(DrGapElement grGapElement in DbGapElement.List.GetValueList())
				if(grGapElement.QuerySelected)
					arrayList.Add(grGapElement);
			
			foreach(DrQuadElem drQuad in DbQuadElem.List.GetValueList())
				if(drQuad.QuerySelected)
					arrayList.Add(drQuad);
			
			foreach(DrSolid3DElem drSolid in DbSolid3DElem.List.GetValueList())
				if(drSolid.QuerySelected)
					arrayList.Add(drSolid);

			return arrayList;
		}

		protected override ArrayList GetGroups()
		{
			string matchGroupName = cmbGroupName.Text;
			// GetSearchType may rewrite matchGroupName through ref; a negative result yields an
			// empty list.
			int searchType = GetSearchType(ref matchGroupName);
			ArrayList returnList = new ArrayList();
			if(searchType < 0)
				return returnList;
			// For search type 0, a pattern without a dash gets one appended, so the text 'AB' is
			// matched as 'AB-'. Matches are returned as NameDashAdded, not Name.
			if(searchType == 0 && matchGroupName.IndexOf("-") < 0)
				matchGroupName += "-";

			foreach(DrGroup grp in DbGroup.List.GetValueList())
				if(IsMatched(grp.Name, matchGroupName, searchType))
					returnList.Add(grp.NameDashAdded);

			return returnList;
		}

		private void btnGroupQuery_Click(object sender, System.EventArgs e)
		{
			DbStatic.Group.ShowAllRecords();
		}

		private bool CheckData(string groupName)
		{
            if (!HasName.IsValidName(groupName))
			{
                MessageBox.Show("The input data, " + groupName + ", is not a valid group name.",
					"Data Error");
				return false;
			}
			return true;
		}

		private bool CreateNewGroup(string groupName)
		{
            // Runs every check over the whole ListToChange before anything is written, so a name
            // clash or a type mismatch leaves all data as it was; the only write is adding the
            // target group when it is missing. This first loop gathers the distinct dashed group
            // names of the selected entities and tests whether each renamed member would collide
            // in its table.
            string groupNameWithDash = GroupBase.GetGroupNameWithDash(groupName);
			ArrayList oldGroupList = new ArrayList();
			foreach(Entity elem in ListToChange)
			{
                string name = GroupBase.GetGroupNameWithDash(elem.Name);
				if(!oldGroupList.Contains(name))
					oldGroupList.Add(name);
                
                string memberName = groupNameWithDash + MemberUtil.GetMemberName(elem.Name);
				// Only generic members, piles and gap elements are checked for clashes; quads and
				// 3D solids pass through but still add their group to oldGroupList.
				if(elem is DrGenericMember)
				{
                    if (DbScreen.GenericMember.Get(memberName))
					{
                        MessageBox.Show("Cannot change member name from " + elem.Name +
                            " to " + memberName + " since " + memberName + " already exists." +
							" No group name changes have been made at all.", "Data Error");
						return false;
					}
				}
				else if(elem is DrPileElem)
				{
					if(DbScreen.PileElem.Get(memberName))
					{
						MessageBox.Show("Cannot change member name from " + elem.Name +
							" to " + memberName + " since " + memberName + " already exists." +
							" No group name changes have been made at all.", "Data Error");
						return false;
					}
				}
				else if(elem is DrGapElement)
				{
					if(DbScreen.GapElem.Get(memberName))
					{
						MessageBox.Show("Cannot change member name from " + elem.Name +
							" to " + memberName + " since " + memberName + " already exists." +
							" No group name changes have been made at all.", "Data Error");
						return false;
					}
				}
			}
			DrGroup firstGrp = null;
			int elemTypeToChange = -1;
			// Chooses the template group and checks that the types are compatible. Type 2 takes
			// over as template when the current type is unset or linear-beam-like, and any other
			// difference is allowed only if both types are linear-beam-like. For example, with
			// types 3, 2, 5: 3 is taken first, 2 replaces it, and 5 passes beside 2. With types 3
			// and 4, the check aborts.
			foreach(string grpName in oldGroupList)
			{
				DrGroup grp = DbGroup.GetGroup(grpName);
				if(elemTypeToChange != 2 && grp.ElementType == 2 &&
					(elemTypeToChange == -1 || IsSimilarToLinearBeam(elemTypeToChange)))
				{
					elemTypeToChange = grp.ElementType;
					firstGrp = grp;
				}
				if(elemTypeToChange == -1)
				{
					elemTypeToChange = grp.ElementType;
					firstGrp = grp;
				}
                else if (elemTypeToChange != grp.ElementType)
                {
                    if(!IsSimilarToLinearBeam(elemTypeToChange) || !IsSimilarToLinearBeam(grp.ElementType))
					{
						MessageBox.Show("The selected members must all have similar element types. No change were made.", "Selection Error");
						return false;
					}
                }
			}

			// firstGrp is still null only when oldGroupList is empty, that is, when nothing was
			// selected.
			if(firstGrp == null)
				return false;

            // Add the new group
            DrGroup newGrp = DbGroup.GetGroup(GroupBase.GetGroupNameWithDash(groupName));
			// An existing target group is reused only if its element type equals the template's or
			// both types are linear-beam-like.
			if(newGrp != null)
			{
                if ((newGrp.ElementType != firstGrp.ElementType) &&
                    (!IsSimilarToLinearBeam(newGrp.ElementType) || !IsSimilarToLinearBeam(firstGrp.ElementType)))
				{
					MessageBox.Show("The selected members don't have the same element type as the specified group, " + 
						groupName + ".", "Selection Error");
					return false;
				}
			}
			else
			{
		        // A missing target group is created as a copy of the template under the dashed new
		        // name; if the add fails, the caller stops before renaming anything.
		        newGrp = new DrGroup(firstGrp);					
                newGrp.Name = GroupBase.GetGroupNameWithDash(groupName);
				if(!dbGroup.Add(newGrp))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Codes 2, 3, 5, 7, 11 and 15 form one compatible family for the group checks; any other
		/// code matches only itself.
		/// </summary>
		private bool IsSimilarToLinearBeam(int elementType)
		{
            switch (elementType)
			{
				case 2:
				case 3:
				case 5:
				case 7:
				case 11:
				case 15:
					return true;
			}
			return false;
		}

		public override bool Change(bool radAbsolute)
		{
			string newGrpName = cmbGroupName.Text;
			if(!CheckData(newGrpName))
				return false;

			DialogResult result  = MessageUtil.Confirmation(
				"This action will change the selected elements' group names asnd also their associated member loads all accprdomg to the new group name of " + newGrpName + ". Do you really want to do this?");
			if(DialogResult.Yes != result)
				return false;

			if(!CreateNewGroup(newGrpName))
				return false;

			FrmStatusReport msg = new FrmStatusReport("Replacing members... ", ListToChange.Count);
			foreach (Entity elem in ListToChange)
			{
                string memberName = GroupBase.GetGroupNameWithDash(newGrpName) + MemberUtil.GetMemberName(elem.Name);
				if(elem is DrGenericMember)
				{
					DrGenericMember mbr = new DrGenericMember((DrGenericMember) elem);
					mbr.Name = memberName;
					// The copy is added before the original is deleted, so a failed Add leaves the
					// old member in place. Member loads move from the old name to the new one
					// while the old member still exists.
					if(DbScreen.GenericMember.Add(mbr))
					{
						DbMemberLoad.UpdateMemberLoads(elem.Name, mbr.Name);
						DbScreen.GenericMember.Delete(elem);
					}
				}
				else if(elem is DrPileElem)
				{
					DrPileElem mbr = new DrPileElem((DrPileElem) elem);
					mbr.Name = memberName;
					// Piles and gap elements are swapped the same way but get no member-load
					// update; other entity types are only counted by the progress report.
					if(DbScreen.PileElem.Add(mbr))
						DbScreen.PileElem.Delete(elem);
				}
				else if(elem is DrGapElement)
				{
					DrGapElement mbr = new DrGapElement((DrGapElement) elem);
					mbr.Name = memberName;
					if(DbScreen.GapElem.Add(mbr))
						DbScreen.GapElem.Delete(elem);
				}
				msg.Next();
			}
			msg.Exit();

			return false;
		}

		private void btnName_Click(object sender, System.EventArgs e)
		{
			FrmDbGroup frmDbGroup = new FrmDbGroup(GetGroupNameWithDash(cmbGroupName.Text));
			frmDbGroup.ShowDialog(this);
		}

		private void btnDuplicate_Click(object sender, System.EventArgs e)
		{
			string newGrpName = cmbGroupName.Text;
			// The list is reset before the name check, so this happens even when the input is
			// later rejected.
			ResetListToChange(false);
			if(!CheckData(newGrpName))
				return;

			DialogResult result  = MessageUtil.Confirmation(
				"This action will duplicate the selected generic members only without the duplication of member loads.\nThe new members will keep their first member names but with a new group name of " + newGrpName + ".\r\nDo you really want to do it?");
			if(DialogResult.Yes != result)
				return;

			if(!CreateNewGroup(newGrpName))
				return;

			FrmStatusReport msg = new FrmStatusReport("Replacing members... ", ListToChange.Count);
			foreach (Entity elem in ListToChange)
			{
                string memberName = GroupBase.GetGroupNameWithDash(newGrpName) + MemberUtil.GetMemberName(elem.Name);
				// Only generic members are copied; the originals, their loads and any other
				// selected entity types stay unchanged.
				if(elem is DrGenericMember)
				{
					DrGenericMember mbr = new DrGenericMember((DrGenericMember) elem);
					mbr.Name = memberName;
					DbScreen.GenericMember.Add(mbr);
				}
				msg.Next();
			}
			msg.Exit();
		}

		/// <summary>
		/// Typing and picking from the list both refresh the action highlight.
		/// </summary>
		private void cmbGroupName_TextChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}

		private void cmbGroupName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}
	}
}
