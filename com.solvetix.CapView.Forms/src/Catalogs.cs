/*
 * Hosts a catalog panel: a combo box (CmbType) picks a catalog, and a tree view (tvType) is
 * rebuilt with that catalog's entries. Each actionable node carries an int Tag that the handlers
 * below match. A left click sends action -1, and a context-menu item sends its position (0–11)
 * through SelectN_Click and ProcessSelectAction. Loads, Create/Modify, Catenary and Analysis nodes
 * go to their own Process_* methods; other catalogs are passed to the main form's
 * PerformCatalogAction. The load tree roots are kept in fields so that a rebuild can restore their
 * expanded state. ProjectLocation is re-read before every rebuild because the load case handlers
 * build file paths from it.
 */
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Processing;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Results.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace com.solvetix.CapView.Forms {
	public class Catalogs : CatalogsBase {
		/// <summary>
		/// These are indexes into CmbType's items. Each must equal the position of its title in
		/// CatalogNames, because every dispatcher compares CmbType.SelectedIndex against them. They
		/// are not readonly, so assigning one changes routing for all instances.
		/// </summary>
		public static int Display_Default_Values = 0;
		public static int Loads = 1;
		public static int Catenary_Defintion = 2;
		public static int Create_Modify = 3;
		public static int Analysis = 4;
		public static int AISC_Sections_in_Project = 5;
		public static int Beam_Material_Names = 6;
		public static int ASCE_10_15_Properties = 7;
		public static int Node_Joint_Parameters = 8;
		public static int Beam_Member_Parameters = 9;
		public static int AISC_Sections_in_Library = 10;
		public static int Nodal_Force_Pattern_Names = 11;
		public static int Member_Group_Names = 12;

		/// <summary>
		/// Handed to the base class through GetCatalogNames, in the same order as the index fields
		/// above; for example, entry 7 is "ASCE 10-15 Properties", matching ASCE_10_15_Properties =
		/// 7.
		/// </summary>
		private static string[] CatalogNames = new string[] {
			"View/Display Parameters",
			"Loads",
			"Catenary Defintion",
			"Create/Modify",
			"Analysis",
			"AISC Sections used in Model",
			"Beam Material Names",
			"ASCE 10-15 Properties",
			"Node/Joint Parameters",
			"Beam Member Parameters",
			"AISC Sections available from Library",
			"Nodal Force Pattern Names",
            "Member Group Names"
        };
		private const bool ForOffshore = false;


		/// <summary>
		/// Root of the load combination subtree from the latest Loads build. Populate_Loads_Labels
		/// reads its IsExpanded before replacing it, so a rebuild keeps the user's expand/collapse
		/// state.
		/// </summary>
		public TreeNode TnLoadCase = null;
		/// <summary>
		/// Root of the nodal load pattern subtree, kept for the same expanded-state carry-over as
		/// TnLoadCase.
		/// </summary>
		public TreeNode TnNodalLoadPatterns = null;
        /// <summary>
        /// Single reused instance of the 250B grid form; OpenFrmDxLoads250B_DGV recreates it only
        /// when it is null or disposed.
        /// </summary>
        private FrmDxLoads250B_DGV FrmDxLoads250B_DGV1;
		private System.ComponentModel.IContainer components;
        #region "Constructors"
		public Catalogs() {

			InitializeComponent();
		}

		/// <summary>
		/// Passes the main form to the base constructor; RePopulateComboBoxes does nothing while
		/// cFrmCapView is null.
		/// </summary>
		public Catalogs(FrmCapView fcp) : base(fcp) {
			InitializeComponent();
		}
		#endregion

		protected override string[] GetCatalogNames() {
			return CatalogNames;
		}

		private void Catalogs_Load(object sender, EventArgs e) {

		}
		/// <summary>
		/// With TnLoadCase cleared, the next Loads build has no previous state and shows the load
		/// case root expanded; the nodal pattern root keeps its remembered state.
		/// </summary>
		public void Initialize() {
			this.TnLoadCase = null;
		}
		/// <summary>
		/// Fallback builder for catalogs that RePopulateComboBoxes does not handle itself (indexes
		/// 5, 6, 10, 11 and 12). Any other index leaves the tree unchanged.
		/// </summary>
		protected void PopulateComboBoxes() {
			if (CmbType.SelectedIndex == AISC_Sections_in_Project) {
				this.Populate_AISC_Sections_in_Project(false);
				return;
			}
			if (CmbType.SelectedIndex == AISC_Sections_in_Library) {
				this.Populate_AISC_Sections_in_Library(false);
				return;
			}
			if(CmbType.SelectedIndex == Beam_Material_Names) {
				this.Populate_Beam_Material_Names();
				return;
			}
			if (CmbType.SelectedIndex == Nodal_Force_Pattern_Names) {
				this.Populate_Nodal_Force_Pattern_Names();
				return;
			}
            if (CmbType.SelectedIndex == Member_Group_Names) {
                this.Populate_Member_Group_Names();
                return;
            }
        }

		/// <summary>
		/// The index is assigned only when it differs. The explicit rebuild that follows covers the
		/// case where type is already selected and no index change takes place.
		/// </summary>
		public void ResetCmbType(int type) {
			if(this.CmbType.SelectedIndex != type) {
				this.CmbType.SelectedIndex = type;
			}
			this.RePopulateComboBoxes();
		}

		protected override void CmbType_SelectedIndexChanged(object sender, EventArgs e) {
			this.RePopulateComboBoxes();
		}

		/// <summary>
		/// Leaves exactly one item checked. An item at or past the menu's count leaves every item
		/// unchecked. Only the display-defaults catalog refreshes its labels afterwards.
		/// </summary>
		public void CheckContextMenu(ContextMenu cm, int item, int tnType) {
			for(int c = 0; c < cm.MenuItems.Count; c++) {
				cm.MenuItems[c].Checked = false;
			}
			if(item < cm.MenuItems.Count) {
				cm.MenuItems[item].Checked = true;
			}
			if(tnType == Catalogs.Display_Default_Values) {
				this.Populate_DisplayDefaultMenuLabels(false);
			}
		}
		
		/// <summary>
		/// Builds the ASCE 10 property tree. Each child's Tag is the value index, so it matches its
		/// position in the GenericMemberASCE10 name array it came from; the parent node decides
		/// which property that index sets.
		/// </summary>
		private void Populate_ASCE_10_15_Labels() {
			this.tvType.Nodes.Clear();

			// Only this root and Special Check get the "Displayed in Color" menu and a CatalogIds
			// tag; the other roots here are untagged.
			TreeNode tn1 = new TreeNode("Member Type");
			tn1.ContextMenu = NewContextMenu(tn1, new string[] { "Displayed in Color" });
			tn1.Tag = CatalogIds.SITE_MODIFY_ASCE10_TYPE_OF_MEMBER;
			tn1.Nodes.Add(GenericMemberASCE10.MemberTypeNames[0]).Tag = 0;
			tn1.Nodes[0].ContextMenu = NewContextMenu(tn1.Nodes[0]);
			tn1.Nodes.Add(GenericMemberASCE10.MemberTypeNames[1]).Tag = 1;
			// Member types 1 and 2 get the full selection menu, whose item order matches action
			// indexes 0–8 (for example, "Hide" is 6 and "Unhide" is 7). The other member types get
			// the default menu from NewContextMenu.
			tn1.Nodes[1].ContextMenu = NewContextMenu(tn1.Nodes[1], new string[] { 
				"Change to",
				"New Selections",
				"Add to Selections",
				"Add Unmatched to Selections",
				"Select from Selections",
				"De-select from Selections",
				"Hide",
				"Unhide",
				"Select Candidates"});
			tn1.Nodes.Add(GenericMemberASCE10.MemberTypeNames[2]).Tag = 2;
			tn1.Nodes[2].ContextMenu = NewContextMenu(tn1.Nodes[2], new string[] { 
				"Change to",
				"New Selections",
				"Add to Selections",
				"Add Unmatched to Selections",
				"Select from Selections",
				"De-select from Selections",
				"Hide",
				"Unhide",
				"Select Candidates"});

			// Starts at 3 because indexes 0–2 were added above. Nodes[c] is the node just added,
			// since children are appended in order; this needs MemberTypeNames to have at least
			// six entries.
			for(int c = 3; c < 6; c++) {
				tn1.Nodes.Add(GenericMemberASCE10.MemberTypeNames[c]).Tag = c;
				tn1.Nodes[c].ContextMenu = NewContextMenu(tn1.Nodes[c]);
			}
			tn1.ExpandAll();
			this.tvType.Nodes.Add(tn1);

			TreeNode tn2 = new TreeNode("Concentric Load Code");
			TreeNode tn3 = new TreeNode("Restraint Code");
			// One loop fills both Concentric Load Code and Restraint Code, so both name arrays
			// must hold at least four entries.
			for(int c = 0; c < 4; c++) {
				tn2.Nodes.Add(GenericMemberASCE10.ConcentricLoadCodeNames[c]).Tag = c;
				tn2.Nodes[c].ContextMenu = NewContextMenu(tn2.Nodes[c]);
				tn3.Nodes.Add(GenericMemberASCE10.RestraintCodeNames[c]).Tag = c;
				tn3.Nodes[c].ContextMenu = NewContextMenu(tn3.Nodes[c]);
			}
			this.tvType.Nodes.Add(tn2);
			this.tvType.Nodes.Add(tn3);

			TreeNode tn4 = new TreeNode("Special Check");
			tn4.ContextMenu = NewContextMenu(tn4, new string[] { "Displayed in Color" });
			tn4.Tag = CatalogIds.SITE_MODIFY_ASCE10_SPECIAL_CODE;
			for(int c = 0; c < 3; c++) {
				tn4.Nodes.Add(GenericMemberASCE10.SpecialCheckNames[c]).Tag = c;
				tn4.Nodes[c].ContextMenu = NewContextMenu(tn4.Nodes[c]);
			}
			this.tvType.Nodes.Add(tn4);

			// "No" and "Yes" store 0 and 1 as their Tag values.
			TreeNode tnXBrace = new TreeNode("Associated X Brace");
			tnXBrace.Nodes.Add("No").Tag = 0;
			tnXBrace.Nodes[0].ContextMenu = NewContextMenu(tnXBrace.Nodes[0]);
			tnXBrace.Nodes.Add("Yes").Tag = 1;
			tnXBrace.Nodes[1].ContextMenu = NewContextMenu(tnXBrace.Nodes[1]);
			tnXBrace.ExpandAll();
			this.tvType.Nodes.Add(tnXBrace);

			TreeNode tn5 = new TreeNode("I End Connection Side");
			// Bounded by the array's Length, so the number of connection sides follows
			// ConnectionSideNames.
			for(int c = 0; c < GenericMemberASCE10.ConnectionSideNames.Length; c++) {
				tn5.Nodes.Add(GenericMemberASCE10.ConnectionSideNames[c]).Tag = c;
				tn5.Nodes[c].ContextMenu = NewContextMenu(tn5.Nodes[c]);
			}
			this.tvType.Nodes.Add(tn5);

			TreeNode tn6 = new TreeNode("An/Ag(I)");
			this.SetTreeNodeAn2Ag(tn6);
			this.tvType.Nodes.Add(tn6);

			// This root carries the fixed tag 1052, unlike its sibling roots.
			TreeNode tn7 = new TreeNode("J Connection Mirror to I Connection");
			tn7.Tag = 1052;
			tn7.Nodes.Add("No").Tag = 0;
			tn7.Nodes[0].ContextMenu = NewContextMenu(tn7.Nodes[0]);
			tn7.Nodes.Add("Yes").Tag = 1;
			tn7.Nodes[1].ContextMenu = NewContextMenu(tn7.Nodes[1]);
			tn7.ExpandAll();
			this.tvType.Nodes.Add(tn7);

			TreeNode tn8 = new TreeNode("J End Connection Side");
			for(int c = 0; c < GenericMemberASCE10.ConnectionSideNames.Length; c++) {
				tn8.Nodes.Add(GenericMemberASCE10.ConnectionSideNames[c]).Tag = c;
				tn8.Nodes[c].ContextMenu = NewContextMenu(tn8.Nodes[c]);
			}
			this.tvType.Nodes.Add(tn8);

			TreeNode tn9 = new TreeNode("An/Ag(J)");
			this.SetTreeNodeAn2Ag(tn9);
			this.tvType.Nodes.Add(tn9);
		}
		
		/// <summary>
		/// Adds the seven An/Ag ratio labels. Each Tag is the label's position, not the ratio
		/// itself: "0.85" stores 3 and "0.0" stores 6. The I-end and J-end roots both use this
		/// helper, so their indexes stay in step.
		/// </summary>
		private void SetTreeNodeAn2Ag(TreeNode An2Ag) {
			An2Ag.Nodes.Add("1.0").Tag = 0;
			An2Ag.Nodes[0].ContextMenu = NewContextMenu(An2Ag.Nodes[0]);
			An2Ag.Nodes.Add("0.95").Tag = 1;
			An2Ag.Nodes[1].ContextMenu = NewContextMenu(An2Ag.Nodes[1]);
			An2Ag.Nodes.Add("0.9").Tag = 2;
			An2Ag.Nodes[2].ContextMenu = NewContextMenu(An2Ag.Nodes[2]);
			An2Ag.Nodes.Add("0.85").Tag = 3;
			An2Ag.Nodes[3].ContextMenu = NewContextMenu(An2Ag.Nodes[3]);
			An2Ag.Nodes.Add("0.8-").Tag = 4;
			An2Ag.Nodes[4].ContextMenu = NewContextMenu(An2Ag.Nodes[4]);
			An2Ag.Nodes.Add("0.75").Tag = 5;
			An2Ag.Nodes[5].ContextMenu = NewContextMenu(An2Ag.Nodes[5]);
			An2Ag.Nodes.Add("0.0").Tag = 6;
			An2Ag.Nodes[6].ContextMenu = NewContextMenu(An2Ag.Nodes[6]);
		}

		/// <summary>
		/// Looks the clicked node up by its text. For display defaults, a view-label update is
		/// tried only when the default-label update reports no change. When no node is found, the
		/// label example is updated instead. The tree is repainted only when an update reported a
		/// change; other catalog types do nothing.
		/// </summary>
		public void UpdateCatalogsLabel(TreeNode tn, int cmbType) {
			bool retValue = false;
			TreeNode tnSelect = GetTreeNode(tn.Text);
			if(cmbType == Catalogs.Display_Default_Values) {
				if(tnSelect != null) {
					retValue = UpdateTreeNodeLabel_Display_Defaults(tnSelect);
					if(retValue == false) {
						retValue = UpdateTreeNodeLabel_View(tnSelect);
					}
				} else {
					// Check is the label example
					if(UpdateTreeNodeLabel_View()) { 
						retValue = true;
					}
				}
			}
			if(retValue) {
				this.tvType.Refresh();
			}
		}		

		/// <summary>
		/// Linear scan of LoadsList by Name prefix. An empty prefix matches the first node whenever
		/// the list is non-empty, because every string starts with "".
		/// </summary>
		private bool AnyLoadNamesStartWith(string loadName) {
			foreach(TreeNode tn in LoadsList) {
				if(tn.Name.StartsWith(loadName)) {
					return true;
				}
			}
			return false;
		}


		/// <summary>
		/// Rebuilds the whole Loads tree in three parts: nodal load patterns (root tag 1060,
		/// pattern tag 1061), load combination cases (root 1035, case 1036), and the post-analysis
		/// tools (1050 with children 1048 and 1049) for non-basic users. Each root's expanded state
		/// is read from the previous root before the field is reassigned.
		/// </summary>
		private void Populate_Loads_Labels() {
			this.tvType.Nodes.Clear();

			// Defaults to expanded on the first build, or when the field was cleared.
			bool bTnExpanded = true;
			if(TnNodalLoadPatterns != null) {
				bTnExpanded = TnNodalLoadPatterns.IsExpanded;
			}

			TnNodalLoadPatterns = GetNewTreeNode("User's Specify Nodal Load Patterns", 1060, new string[] { "Add New Nodal Load Pattern", "Unhide All Loads", "Hide All Loads", "Generate Wind Load Pattern" });



            // One child per NFC key, in the order the key list returns them; Process_Loads_Action
            // routes their menu actions to ProcessNodalLoadPatterns.
            foreach (string nfc in DbStatic.NFC.GetList().GetKeyList()) {
				TreeNode tn2 = GetNewTreeNode(nfc, 1061, new string[] { "Add", "Edit", "Delete Entire Load Pattern", "Report" });
				TnNodalLoadPatterns.Nodes.Add(tn2);
			}

			if(bTnExpanded) {
				TnNodalLoadPatterns.Expand();
			}

			this.tvType.Nodes.Add(TnNodalLoadPatterns);

			bTnExpanded = true;
            if(TnLoadCase != null)
			{
                bTnExpanded = TnLoadCase.IsExpanded;
            }
			// Element 0 is compared against each short name below, and a matching case is shown in
			// green.
			string[] loadCaseAndAnalysisNames = LoadCaseUtil.GetSeparateLoadCaseAndAnalysisNames();
            TnLoadCase = GetNewTreeNode("Load Combination Cases", 1035, new string[] { 
				"Add a New Load Case"
			});
			string[] names = (string[])ProjectUtil.GetLoadCaseShortNames().ToArray(typeof(string));
            foreach (string n in names) {
				TreeNode tn = new TreeNode(n);
                if (n.Equals(loadCaseAndAnalysisNames[0]))
                {
                    tn.ForeColor = System.Drawing.Color.Green;
                }
                Set_Load_Case_Labels(tn);
				TnLoadCase.Nodes.Add(tn);
			}

            if (bTnExpanded) {
                TnLoadCase.Expand();
            }
            this.tvType.Nodes.Add(TnLoadCase);

            // Basic users never see tags 1048–1050, so the post-analysis branches of
            // Process_Loads_Action can only be reached above that level.
            if(DbScreen.UserLevel != DbScreen.UserLevel_Basic) {
                TreeNode tn1 = new TreeNode("Post Analysis Model Modification");
                tn1.Tag = 1050;
                this.tvType.Nodes.Add(tn1);

                TreeNode tn2;
                tn2 = new TreeNode("Remove Members with UR >= 1.0");
                tn2.ContextMenu = NewContextMenu(tn2, new string[] { "Apply to the Current or Last Load Step" , "Restore All Previous Applications"});
                tn2.Tag = 1048;
                tn1.Nodes.Add(tn2);

                tn2 = new TreeNode("Remove Tension Only Members with Compression");
                tn2.ContextMenu = NewContextMenu(tn2, new string[] { "Apply to the Current or Last Load Step" , "Restore All Previous Applications"});
                tn2.Tag = 1049;
                tn1.Nodes.Add(tn2);
            }

        }

        /// <summary>
        /// Tags a load case node 1036 and attaches its menu. ProcessLoadCase reads the menu
        /// positions: 0 static loads, 1 advanced edit, 2 analyze, 3 clean up, 4 delete, 5 copy, 6–8
        /// add a 250B/C/D load. One child is added per NESC entry stored for the case named by the
        /// node's text, coloured by how complete its input is.
        /// </summary>
        private void Set_Load_Case_Labels(TreeNode tnlc)
        {
            string lcName = tnlc.Text;
            tnlc.Tag = 1036;
            tnlc.ContextMenu = NewContextMenu(tnlc, new string[] { 
				"Edit Static Loads" ,
                "Edit (Advanced)",
				"Analyze and ASCE 10 Check",
				"Clean up",
				"Delete",
				"Copy",
				"Add NESC 250B Load",
				"Add NESC 250C Load",
				"Add NESC 250D Load"
			});

            foreach (xNESC250BCD xn in new DxNESC250BCD(lcName).GetList().GetValueList())
            {
                TreeNode tnNesc = new TreeNode(xn.GetDisplayName());
                Color color = (xn == null) ? Color.Red : xn.GetInputDataCompletionColor();
                tnNesc.ForeColor = color;
                tnlc.Nodes.Add(tnNesc);
            }
        }

        /// <summary>
        /// A single node with tag 1053. Process_Catenary_Action treats menu action 0 as open and 1
        /// as close.
        /// </summary>
        private void Populate_Catenary_Defintion_Labels()
        {
            this.tvType.Nodes.Clear();

            TreeNode tn = new TreeNode("Add Span");
            tn.Tag = 1053;
			tn.ContextMenu = NewContextMenuOpenAndClsoe(tn);
			this.tvType.Nodes.Add(tn);
		}
		/// <summary>
		/// The report nodes (1057, 1055, 1059) each open a new grid form on menu action 0 in
		/// Process_Analysis. The ASCE 10 group holds 1069, 1086 and 1068. The folder root is filled
		/// from the separate load case and analysis names.
		/// </summary>
		private void Populate_Analysis_Labels() {
			this.tvType.Nodes.Clear();

			TreeNode tn = new TreeNode("Node Displacement Report");
			tn.Tag = 1057;
			tn.ContextMenu = NewContextMenuOpen(tn);
			this.tvType.Nodes.Add(tn);

			TreeNode tn1 = new TreeNode("Member Force Report");
			tn1.Tag = 1055;
			tn1.ContextMenu = NewContextMenuOpen(tn1);
			this.tvType.Nodes.Add(tn1);

			TreeNode tn3 = new TreeNode("Member Maximum Force Report");
			tn3.Tag = 1059;
			tn3.ContextMenu = NewContextMenuOpen(tn3);
			this.tvType.Nodes.Add(tn3);

			TreeNode tn5 = new TreeNode("ASCE 10 Check Result");
			tn5.Expand();
			this.tvType.Nodes.Add(tn5);

			AddTreeNode(tn5.Nodes, "Maximum UR Plot", 1069, new string[] { "Display" });
            AddTreeNode(tn5.Nodes, "Maximum UR Report", 1086, new string[] { "Display" });
            AddTreeNodeDisplayClose(tn5.Nodes, "Error/Warning Message Numbers Display", 1068);
			string[] loadCaseAndAnalysisNames = LoadCaseUtil.GetSeparateLoadCaseAndAnalysisNames();

			TreeNode tnFolders = new TreeNode("Load Cases/Analysis Folders");
			tnFolders.Tag = 1081;
            this.AddAnalysisFoldersLabels(tnFolders, loadCaseAndAnalysisNames, false);
            tnFolders.Expand();
			this.tvType.Nodes.Add(tnFolders);
		}
		/// <summary>
		/// Main dispatcher for the selected catalog. The main form is told whether member selection
		/// mode is on, which is true only for the ASCE 10-15 catalog. Catalogs without a branch
		/// here fall through to PopulateComboBoxes.
		/// </summary>
		private void RePopulateComboBoxes() {
			if(this.cFrmCapView == null) {
				return;
			}
			// Refreshed before any build because the load case and analysis handlers combine
			// ProjectLocation with node text to find files.
			this.ProjectLocation = GS.GetString(CapPropList.PROJECT_LOCATION);
			cFrmCapView.SetSelectItemMember(this.CmbType.SelectedIndex == Catalogs.ASCE_10_15_Properties);
			if (this.CmbType.SelectedIndex == Catalogs.ASCE_10_15_Properties) {
				this.Populate_ASCE_10_15_Labels();
				return;
			} 
			if(this.CmbType.SelectedIndex == Catalogs.Node_Joint_Parameters) {
				this.Populate_Node_Joint_Parameters_Labels();
				return;
			}
			if(this.CmbType.SelectedIndex == Catalogs.Beam_Member_Parameters) {
				this.Populate_Beam_Member_Parameters_Labels();
				return;
			}
			if(this.CmbType.SelectedIndex == Catalogs.Display_Default_Values) {
				this.Populate_DisplayDefaultMenuLabels(false);
				return;
			}
			if(this.CmbType.SelectedIndex == Catalogs.Loads) {
				this.Populate_Loads_Labels();
				return;
			}
			if(this.CmbType.SelectedIndex == Catalogs.Create_Modify) {
				this.Populate_Create_Modify_Labels(false);
				return;
			}
			if(this.CmbType.SelectedIndex == Catalogs.Catenary_Defintion) {
				this.Populate_Catenary_Defintion_Labels();
				return;
			}
			if(this.CmbType.SelectedIndex == Catalogs.Analysis) {
				this.Populate_Analysis_Labels();
				return;
			}
			this.PopulateComboBoxes();
		}

		/// <summary>
		/// Only left clicks act, and they use action -1. In the catalogs routed to
		/// PerformCatalogAction, Shift+click sends -2 instead; display defaults always sends -1.
		/// </summary>
		protected override void tvType_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
			if (e.Button.Equals(MouseButtons.Left)) {
				if(CmbType.SelectedIndex == Display_Default_Values) {
					PerformCatalogAction(e.Node, -1, CmbType.SelectedIndex);
				}
				else if(CmbType.SelectedIndex == Loads) {
					this.Process_Loads_Action(e.Node, -1);
				} else if(CmbType.SelectedIndex == Create_Modify) {
					this.Process_Create_Modify_Action(e.Node, -1);
				} else if(CmbType.SelectedIndex == Catenary_Defintion) {
					this.Process_Catenary_Action(e.Node, -1);
				} else if(CmbType.SelectedIndex == Analysis) {
					this.Process_Analysis(e.Node, -1);
				}  else {
					if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) {
						PerformCatalogAction(e.Node, -2, CmbType.SelectedIndex);
					} else {
						PerformCatalogAction(e.Node, -1, CmbType.SelectedIndex);
					}
				}
			}
		}

		#region "Button 0, .. up to Button 8"
		/// <summary>
		/// Forwards to action 3, the "Add Unmatched to Selections" position in the selection menus.
		/// </summary>
		private void SelectUnmatched_Click(object sender, EventArgs ea) {
			this.Select3_Click(sender, ea);
		}
		/// <summary>
		/// Each SelectN_Click passes N, the clicked item's position in its menu, as the action
		/// index.
		/// </summary>
		protected override void Select0_Click(object sender, EventArgs ea) {
			this.ProcessSelectAction(sender, ea, 0);
		}
		/// <summary>
		/// Does nothing unless the sender is a MenuItem whose parent menu's Tag holds a TreeNode.
		/// Routing matches the mouse handler, except that display defaults falls into the final
		/// else branch.
		/// </summary>
		private void ProcessSelectAction(object sender, EventArgs ea, int actionType) {

			MenuItem mi = sender as MenuItem;
			if(mi != null) {
				TreeNode tn = mi.Parent.Tag as TreeNode;
				if(tn != null) {
					if(CmbType.SelectedIndex == Loads) {
						this.Process_Loads_Action(tn, actionType);
					} else if(this.CmbType.SelectedIndex == Create_Modify) {
						this.Process_Create_Modify_Action(tn, actionType);
					} else if(CmbType.SelectedIndex == Catenary_Defintion) {
						this.Process_Catenary_Action(tn, actionType);
					} else if(CmbType.SelectedIndex == Analysis) {
						this.Process_Analysis(tn, actionType);
					} else {
						this.PerformCatalogAction(tn, actionType, CmbType.SelectedIndex);
					}
				}
			}
		}
		protected override void Select1_Click(object sender, EventArgs ea) {
			this.ProcessSelectAction(sender, ea, 1);
		}

		/// <summary>
		/// A non-negative result from the main form means the action was handled, and only then are
		/// the labels refreshed. The combo's current index is passed on.
		/// </summary>
		private void PerformCatalogAction(TreeNode tn, int cmbAction, int cmbType) {
			if(this.cFrmCapView.PerformCatalogAction(tn, cmbAction, CmbType.SelectedIndex) >= 0) {
				this.UpdateCatalogsLabel(tn, this.CmbType.SelectedIndex);
			}
		}

		protected override void Select2_Click(object sender, EventArgs ea) {
			this.ProcessSelectAction(sender, ea, 2);
		}
		protected override void Select3_Click(object sender, EventArgs ea) {
			this.ProcessSelectAction(sender, ea, 3);
		}
		protected override void Select4_Click(object sender, EventArgs ea) {
			this.ProcessSelectAction(sender, ea, 4);
		}
		protected override void Select5_Click(object sender, EventArgs ea) {
			this.ProcessSelectAction(sender, ea, 5);
		}
		protected override void Select6_Click(object sender, EventArgs ea) {
			this.ProcessSelectAction(sender, ea, 6);
		}
		protected override void Select7_Click(object sender, EventArgs ea) {
			this.ProcessSelectAction(sender, ea, 7);
		}
		protected override void Select8_Click(object sender, EventArgs ea) {
			this.ProcessSelectAction(sender, ea, 8);
		}
		protected override void Select9_Click(object sender, EventArgs ea) {
			this.ProcessSelectAction(sender, ea, 9);
		}
		protected override void Select10_Click(object sender, EventArgs ea) {
			this.ProcessSelectAction(sender, ea, 10);
		}
		protected override void Select11_Click(object sender, EventArgs ea) {
			this.ProcessSelectAction(sender, ea, 11);
		}
		#endregion

		/// <summary>
		/// Rebuilds only the catalogs that PopulateComboBoxes covers.
		/// </summary>
		private void CmbAction_SelectedIndexChanged(object sender, EventArgs e) {
			this.PopulateComboBoxes();
		}
		/// <summary>
		/// Dispatches on the node's int Tag; a non-int or missing Tag becomes -1 and lands in the
		/// final else branch. It returns false when the user cancels or a precondition fails, and
		/// true otherwise.
		/// </summary>
		private bool Process_Loads_Action(TreeNode tn, int actionType) {
			int tnTagIdx = -1;
			if (tn.Tag is int) {
				tnTagIdx = (int)tn.Tag;
			}

			// Menu positions: 0 adds a pattern, 1 and 2 show and hide loads, and 3 opens the wind
			// load pattern form in mode 1. Both 0 and 3 rebuild the tree to pick up new patterns.
			if (tnTagIdx == 1060) {//Nodal Load Patterns
				if (actionType == 0) {
					DbStatic.NFC.AddNewNodalLoadPattern();
					this.Populate_Loads_Labels();
				}
				else if(actionType == 3) { FrmMemberCurrentLoad f1 = new FrmMemberCurrentLoad(DbScreen.LoadCaseWaterData, 1);
					f1.ShowDialog();
					this.Populate_Loads_Labels();
				} else { 
					if (actionType == 1) { 
						DbScreen.ShowLoad = 1;
					} else if (actionType == 2) {
						DbScreen.ShowLoad = 0;
					}
					DbScreen.NewDraw();
				}
			}
			else if (tnTagIdx == 1061) {
				this.ProcessNodalLoadPatterns(actionType, tn);
			} else if (tnTagIdx == 1030) {
				if (actionType == 0) {
					MessageBox.Show("To be implmented for opening a dialogue that shows all the important parameters that users want to see.");
				} else if (actionType == 1) {
					MessageBox.Show("To be implmented for the display of all important parameters that will be used for the analysis.");
				} else if (actionType == 2) {
					MessageBox.Show("To be implmented for perform analysis and code check for the added children load conditions below.");
				} else if (actionType >= 3 && actionType <= 5) {
					TreeNode tn1 = this.GetNewTreeNodeOfLoads(actionType - 3);
					this.LoadsList.Add(tn1);
					this.Populate_Loads_Labels();
				}
			}
			else if (tnTagIdx == 1029) {
				if (actionType == 0) {
					MessageBox.Show("To be implmented");
				} else {
					MessageBox.Show("To be implmented");
				}
			}
			else if (tnTagIdx == 1035) { //Load Combination Cases
				// A null name means the name prompt was cancelled. On success, a DfEditMacro(0) is
				// written under the new case's full name, and the tree is rebuilt to list it.
				if (actionType == 0) {
					string lcName = LoadCaseUtil.GetNewLoadCaseName(tn.Text);
					if (lcName == null) {
						return false;
					}
					string newFullName = ProjectUtil.GetFullName(lcName);
					if (!LoadCaseUtil.CreateNewLoadCase(newFullName)) {
						MessageBox.Show("Fail to create Load Case " + lcName + ". It may already exist.");
					} else {
						new DfEditMacro(0).Write(newFullName);
						this.Populate_Loads_Labels();
					}
				}
			}
			else if (tnTagIdx == 1036) { //Load case
				return this.ProcessLoadCase(actionType, tn);
			}
			else if (tnTagIdx == 1062) { // 1062 for nesc250 load
				if (actionType == 0) {
					DxNESC250BCD dx = new DxNESC250BCD(tn.Parent.Text);
					// A backup copy is taken before editing so that the data is written only when
					// the dialog was not cancelled and something changed.
					DxNESC250BCD dxBk = new DxNESC250BCD(dx);
					string name = xNESC250BCD.GetNameFromDisplayName(tn.Text);

					FrmDxNESC250BCD frm = new FrmDxNESC250BCD(dx, name, false);
					DialogResult result = frm.ShowDialog(this.cFrmCapView);
					if (!DialogResult.Cancel.Equals(result)) {
						if (!dx.EqualEqualUnderDisplay(dxBk)) {  // updated or not
							dx.WriteData(false);
							xNESC250BCD xn = dx.GetxNESC250BCD(name);
							Color color = (xn == null) ? Color.Red : xn.GetInputDataCompletionColor();
							tn.Text = xn.GetDisplayName();
							tn.ForeColor = color;
							this.tvType.Refresh();
						}
					}
				}
				else if (actionType == 1) {  // delete
					if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you really want to delete '" + tn.Text + "'?"))) {
						return false;
					}
					DxNESC250BCD dx = new DxNESC250BCD(tn.Parent.Text);
					string name = xNESC250BCD.GetNameFromDisplayName(tn.Text);
					dx.List.Remove(name);
					dx.WriteData(false);
					tn.Parent.Nodes.Remove(tn);
					this.tvType.Refresh();
				} else if (actionType == 2) {  // process wind load
					DxNESC250BCD dx = new DxNESC250BCD(tn.Parent.Text);
					DfWindDirectionsForAnalysis windAnalysis = new DfWindDirectionsForAnalysis(ProjectUtil.GetFullName(tn.Parent.Text));
					string name = xNESC250BCD.GetNameFromDisplayName(tn.Text);

					FrmMemberCurrentLoad f1 = new FrmMemberCurrentLoad(DbScreen.LoadCaseWaterData, (xNESC250BCD) dx.List[name]);
					f1.Show();
				} else if (actionType == 3) {  // perform aniylsis, asce check and display report
					DxNESC250BCD dx = new DxNESC250BCD(tn.Parent.Text);
					DfWindDirectionsForAnalysis windAnalysis = new DfWindDirectionsForAnalysis(ProjectUtil.GetFullName(tn.Parent.Text));
					string name = xNESC250BCD.GetNameFromDisplayName(tn.Text);
					xNESC250BCD xn = (xNESC250BCD) dx.List[name];

					FrmGetDouble f1 = new FrmGetDouble("Input the Angle of wind direction in degrees:", windAnalysis.StartingAngleInDeg);
					if(f1.ShowDialog() != DialogResult.OK) {
						return false;
					}
					xn.WindAgnleInDeg = f1.Data;
					string editMacroFileName = FileUtil.GetFullName(this.ProjectLocation, tn.Parent.Text);
					DfEditMacro editMacro = new DfEditMacro();
					if (!editMacro.Read(editMacroFileName)) {
						return false;
					}
					editMacro.MacroList.Clear();
					editMacro.MacroList.Add(new DfMacroNone());
					if(this.cFrmCapView.RunSeaStarForLatticeTower(editMacro, xn, windAnalysis)) {
						this.cFrmCapView.PerformASCE10Check(false, editMacroFileName);
					}
				} else if (actionType == 4) {
					DxNESC250BCD dx = new DxNESC250BCD(tn.Parent.Text);
					DfWindDirectionsForAnalysis windAnalysis = new DfWindDirectionsForAnalysis(ProjectUtil.GetFullName(tn.Parent.Text));
					string name = xNESC250BCD.GetNameFromDisplayName(tn.Text);

					FrmMemberWeightLoad frm = new FrmMemberWeightLoad((xNESC250BCD) dx.List[name]);
					frm.ShowAt();
				}	
			} else { 
				if (actionType == -1) {
					if(tnTagIdx != 1048 && tnTagIdx != 1049 && tnTagIdx != 1050) {
                        if (tn.Name.StartsWith("250B"))
                        {
                            OpenFrmDxLoads250B_DGV();
                        }
                    }
				} else if (actionType == 0) {
					// Needs analysis results. A positive current load step is kept; otherwise the
					// maximum is used, so a step of 0 with a maximum of 3 becomes 3. The selected
					// members get the dummy material through the undo project, and the plot mode
					// is reset to 0.
					if (tnTagIdx == 1048) {
						int maxLoadStep = 0;
						maxLoadStep = LoadCaseUtil.GetMaxLoadStep();
						if (maxLoadStep <= 0) {
							MessageBox.Show("No analysis results are found. Please perform analysis first.");
							return false;
						}
						DbScreen.CurrentLoadStep = (DbScreen.CurrentLoadStep > 0) ? DbScreen.CurrentLoadStep : maxLoadStep;
						DbScreen.SelectGreaterThan1();
						DbScreen.NewDraw();

						DbScreen.GenericMember.UpdateToDummyMaterial(DbScreen.GenericMember.GetSelectedList(), DbScreen.UndoProj);
						DbScreen.PlotMode = 0;
						return true;
					} else if (tnTagIdx == 1049) {
						int maxLoadStep = 0;
						maxLoadStep = LoadCaseUtil.GetMaxLoadStep();
						if (maxLoadStep <= 0) {
							MessageBox.Show("No analysis results are found. Please perform analysis first.");
							return false;
						}
						DbScreen.CurrentLoadStep = (DbScreen.CurrentLoadStep > 0) ? DbScreen.CurrentLoadStep : maxLoadStep;

						DbScreen.SelectMemberFromAxialForceType(DbScreen.CurrentLoadStep, 0);
						DbScreen.DxMemberASCE10.SelectFromSelections("Special Check", 1, 4);
						DbScreen.GenericMember.Update(DbScreen.GenericMember.GetSelectedList(), "End Release", 11);
						return true;
					} else { 
                        if (tn.Name.StartsWith("250B"))
                        {
                            OpenFrmDxLoads250B_DGV();
                        }
                        else
                        {
                            MessageBox.Show("To be implmented for opening a dialogue that shows all the important parameters that users want to see.");
                        }
					}
				} else if (actionType == 1) {
					MessageBox.Show("To be implmented.");
					
				} else if (actionType == 2) {
					MessageBox.Show("To be implmented for perform analysis and code check for this load condition.");
					
				} else if(actionType == 3) {
					// Action 3 appends a duplicate of the node to LoadsList; action 4 refuses the
					// node named "Unit Test".
					TreeNode tn1 = this.Duplicate_Loads(tn);
					this.LoadsList.Add(tn1);
					this.Populate_Loads_Labels();
				} else if(actionType == 4) {
					if(tn.Name.Equals("Unit Test")) {
						MessageBox.Show("Canot remove the seed of the " + tn.Name + " load. You can, instead, inactivate this load to remove its participation.");
						return false;
					}
					this.Remove_Loads(tn);
					this.Populate_Loads_Labels();
				} else if(actionType == 5) {
					MessageBox.Show("To be implemented.");
					return false;
				} else if(actionType == 6) {
					MessageBox.Show("To be implemented.");
				}

			}
			return true;
		}

		/// <summary>
		/// A pattern's nodal forces are those whose names start with the dashed form of the pattern
		/// name. Action -1 selects them and turns load display on; 0 opens or reuses the add form;
		/// 1 edits the first match; 2 deletes them all; 3 reports them.
		/// </summary>
		private void ProcessNodalLoadPatterns(int actionType, TreeNode tn) {
			if (actionType == -1) {
                string selection = GroupBase.GetGroupNameWithDash(tn.Text);
                DbScreen.NodalForce.SelectEntitiesWithNameStartingWith(selection);
				if(DbScreen.ShowLoad == 0) {
					DbScreen.ShowLoad = 1;
				}
				DbScreen.NewDraw();
			} else if (actionType == 0) {
				// One add form is reused until it is disposed; a live form is only retargeted to
				// this pattern.
				if (FrmAddNodalForceDGV1 == null || FrmAddNodalForceDGV1.IsDisposed) {
					FrmAddNodalForceDGV1 = new FrmAddNodalForceDGV(cFrmCapView, tn.Text);
					cFrmCapView.SelectedItemsInfoToAdd(FrmAddNodalForceDGV1);
				} else {
					FrmAddNodalForceDGV1.SetAfter(tn.Text); 
				}
			} else if (actionType == 1) {
                // Opens the first force with the prefix; a pattern with none shows a notice.
                HasName hn = DbScreen.NodalForce.GetTheFirstOneWithNameStartWith(GroupBase.GetGroupNameWithDash(tn.Text));
                if (hn == null) {
                    MessageBox.Show("No nodal loads are found under Load Pattern " + tn.Text + ".");
                    return;
                }
                cFrmCapView.ShowFrmDbNodalForce(hn.Name, true);
			} else if (actionType == 2) {
				DialogResult dr = MessageUtil.Confirmation("Do you really want to delete all the nodal loads under Load Pattern " + tn.Text + "?");
				if (DialogResult.Yes.Equals(dr)) {
					string bkValue = GroupBase.GetGroupNameWithDash(tn.Text);
                    // The undo entry is opened before the deletion and committed after it. The
                    // pattern itself is removed from NFC only when the deletion returns a
                    // non-negative count.
                    DbScreen.UndoProj.InitializeCurrentList("Delete Nodal Loads under load pattern " + tn.Text);
                    if (DbScreen.NodalForce.DeleteObjectsWithNameStartingWith(bkValue) >= 0) {                        
                        DbStatic.NFC.Delete(tn.Text);
                    }
                    DbScreen.UndoProj.AddToUndoList();
				    this.Populate_Loads_Labels();
				}
			} else if (actionType == 3) {  // Report
                string selection = GroupBase.GetGroupNameWithDash(tn.Text);
                new RptNodalForces(DbScreen.NodalForce.GetEntitiesWithNameStartingWith(selection)).ShowAt(this.cFrmCapView);
			}
		}

		/// <summary>
		/// Every action first makes this case current and refreshes the named cases, including
		/// delete and copy. Actions 0 and 1 do nothing when the case folder is missing.
		/// </summary>
		private bool ProcessLoadCase(int actionType, TreeNode tn) {
			DbScreen.ChangeLoadCaseWhenDifferent(tn.Text);
            cFrmCapView.RefreshAction(UpdateFlag.FLAG_UPDATE_NAMEDCASES); //Refresh All
            if (actionType == 0) { //Load Case Static Loads...
				string lcFullName = ProjectUtil.GetFullName(tn.Text);
				if(LoadCaseUtil.doesLoadCaseFolderExist(lcFullName)) {
					new FrmEditLcStaticLoads(lcFullName).ShowDialog();
				}
			} else if (actionType == 1) { //Edit Macro
				string lcFullName = ProjectUtil.GetFullName(tn.Text);
				if (LoadCaseUtil.doesLoadCaseFolderExist(lcFullName)) {
					new FrmEditMacro(lcFullName).ShowAt(cFrmCapView);
				}
			} else if (actionType == 2) {
				return this.PerformSeaStarAnalysisAndAsce10Check(tn);
            } else if (actionType == 3) { //cleanup
                FrmLoadCaseSelectTN.CleanupLoadCaseFolder(tn, this.ProjectLocation);
			} else if (actionType == 4) { //delete
                // ToSeaStar is initialized before the folder is removed recursively. The node
                // leaves the tree only if Directory.Delete does not throw, because both steps
                // share the try block.
                DialogResult dResult = MessageBox.Show(this, "Delete the load case, " + tn.Text + ", entirely?", "Confirmation", MessageBoxButtons.YesNo);

				if (dResult.Equals(DialogResult.No)) {
					return false;
				}
				try {
                    ToSeaStar.Initialize();
					string dirName = ProjectUtil.GetFullName(tn.Text);
                    Directory.Delete(dirName, true);
					tn.Parent.Nodes.Remove(tn);
					this.tvType.Refresh();
				} catch (Exception ex) {
					MessageBox.Show(ex.Message, "Cannot Delete File");
				}
			} else if (actionType == 5) { // Copy
				// A null name means cancel. The copy's node is set up like any case node and added
				// next to the original without a full rebuild.
				string newLcName = LoadCaseUtil.GetNewLoadCaseName(tn.Text);
				if (newLcName == null) {
					return false;
				}
				LoadCaseUtil.CopyLoadCase(tn.Text, newLcName);

				TreeNode tn1 = new TreeNode(newLcName);
				this.Set_Load_Case_Labels(tn1);
				tn1.Expand();
				tn.Parent.Nodes.Add(tn1);
				this.tvType.Refresh();
            } else if (actionType >= 6 && actionType <= 8) { // Add NESC 250B Load
                DxNESC250BCD dx = new DxNESC250BCD(tn.Text);
                xNESC250BCD x = new xNESC250BCD();
                string loadName = "250B";
                int loadType = 0;
                if (actionType == 6) { //Add NESC 250B Load
                }
                else if (actionType == 7) { // Add NESC 250C Load
                    loadName = "250C";
                    loadType = 1;
                }
                else if (actionType == 8) { // Add NESC 250D Load
                    loadName = "250D";
                    loadType = 2;
                }
                FrmGetString f1 = new FrmGetString("Please specify a new Load Condition name", loadName);
                f1.Text = "New Load Condition Name";
                if (DialogResult.OK.Equals(f1.ShowDialogAt())) {
                    loadName = f1.TextBox.Text;
                }
                else {
                    return false;
                }

                if (dx.List.ContainsKey(loadName)) { //inform the load is duplicated.
                    MessageBox.Show("Load Condition " + loadName + " already exists. Please specify a different name.");
                    return false;
                }
                if (loadName.Contains("(")) {
                    MessageBox.Show("Load Condition name " + loadName + " cannot contain a character of '('. Please specify a different name.");
                    return false;
                }
                x.Name = loadName;
                x.CodeYear = 1;
                x.LoadRule = loadType;
                TreeNode tn1 = new TreeNode(x.GetDisplayName());
                this.Set205Load1062(tn1);
                // The entry is already in dx.List when the dialog opens, and the dialog gets dx
                // together with its name.
                dx.List.Add(x.Name, x);

                FrmDxNESC250BCD frm = new FrmDxNESC250BCD(dx, x.Name, true);
                frm.ShowDialog();

                // The data is written and the node added whatever the dialog returned, with its
                // colour taken from the stored entry.
                dx.WriteData(false);
                xNESC250BCD xn = dx.GetxNESC250BCD(x.Name);
                Color color = (xn == null) ? Color.Red : xn.GetInputDataCompletionColor();
                tn1.ForeColor = color;
                tn.Nodes.Add(tn1);
                this.tvType.Refresh();
            }
            return true;
        }

		/// <summary>
		/// Shared by the load case menu (action 2) and the analysis folder re-run. It fails when
		/// the macro cannot be read. A positive self-weight factor needs confirmation; it is shown
		/// with format "#0.#", so 1.2 reads "1.2" and 2 reads "2". The wind directions dialog
		/// appears only when NESC loads exist, and must end with OK before the directions are
		/// written.
		/// </summary>
		private bool PerformSeaStarAnalysisAndAsce10Check(TreeNode tn) {
			string editMacroFile = ProjectUtil.GetFullName(tn.Text);
			DfEditMacro macro = new DfEditMacro();
			if (!macro.Read(editMacroFile)) {
				return false;
			}

            double bfValue = macro.GetSelfWeightTotalLoadFactor();
            if(bfValue > 0) { // AddSelfWeight add dead weight automatically
                string information = "The self weight of the structure will be automatically included in the " +
                    "analysis. Do you really want to add an additional self weight load factor of " + 
                    bfValue.ToString("#0.#") + " to the analysis? Click No to cancel the analysis.";
                if(!DialogResult.Yes.Equals(MessageUtil.Confirmation(information))) {
                    return false;
                }
            } 
            DxNESC250BCD dx = new DxNESC250BCD(tn.Text);
            DfWindDirectionsForAnalysis windDirection = new DfWindDirectionsForAnalysis(editMacroFile);
            if (dx.List.Count > 0) {
                FrmDfWindDirectionsForAnalysis frm = new FrmDfWindDirectionsForAnalysis(windDirection);
                if (frm.ShowDialog() != DialogResult.OK) {
                    return false;
                }
                windDirection.Write();
            }
            
            // The case folder is cleaned before the run, and the run's result becomes this
            // method's result.
            FrmLoadCaseSelectTN.CleanupLoadCaseFolder(tn, this.ProjectLocation);

            return this.cFrmCapView.RunSeaStarForLatticeTower(editMacroFile, macro, dx, windDirection);
		}

        /// <summary>
        /// Tags the node 1062. The menu order gives the action indexes of the 1062 branch: Edit 0,
        /// Delete 1, Display Wind Load 2, Check Wind Load 3, Display Other Load 4.
        /// </summary>
        private void Set205Load1062(TreeNode tnNesc)
        {
            tnNesc.Tag = 1062;
            tnNesc.ContextMenu = NewContextMenu(tnNesc, new string[] { 
				"Edit", "Delete", "Display Wind Load", "Check Wind Load", "Display Other Load"});

        }        

		/// <summary>
		/// Accepts every pair of nodes.
		/// </summary>
		private bool IsQualifiedToDrop(TreeNode tn1, TreeNode tn2) {
			return true;
		}
		/// <summary>
		/// Drops are handled by the base class only in the Loads catalog; elsewhere the effect is
		/// set to None.
		/// </summary>
		protected override void tvType_DragDrop(object sender, DragEventArgs e) {
			if(this.CmbType.SelectedIndex != Loads) {
				e.Effect = DragDropEffects.None;
				return;
			}
			base.tvType_DragDrop(sender, e);
			return;
		}

		/// <summary>
		/// Outside Loads, the drag effect is left untouched here.
		/// </summary>
		protected override void tvType_DragOver(object sender, DragEventArgs e) {
			if(this.CmbType.SelectedIndex == Loads) {
				base.tvType_DragOver(sender, e);
			}
		}

        /// <summary>
        /// Keeps one 250B grid form: it is created and registered when missing or disposed;
        /// otherwise the live form gets SetAfter.
        /// </summary>
        private void OpenFrmDxLoads250B_DGV()
        {
            if (FrmDxLoads250B_DGV1 == null || FrmDxLoads250B_DGV1.IsDisposed)
            {
                FrmDxLoads250B_DGV1 = new FrmDxLoads250B_DGV(cFrmCapView, "250B");
                cFrmCapView.SelectedItemsInfoToAdd(FrmDxLoads250B_DGV1);
            }
            else
            {
                FrmDxLoads250B_DGV1.SetAfter();
            }
        }

        /// <summary>
        /// Only tag 1053 reacts: action 0 opens or reuses the span form, and 1 closes it. Clicks
        /// (-1) do nothing, and the result is always true.
        /// </summary>
        private bool Process_Catenary_Action(TreeNode tn, int actionType) {
			int tnTagIdx = -1;
			if (tn.Tag is int) {
				tnTagIdx = (int)tn.Tag;
			}

			if (tnTagIdx == 1053) {
				if (actionType == 1) { //Close
					cFrmCapView.CloseMainFrameForm(FrmAddCatenaryDGV1);
				}
				else if (actionType == 0) {
					if (FrmAddCatenaryDGV1 == null || FrmAddCatenaryDGV1.IsDisposed) {
						FrmAddCatenaryDGV1 = new FrmAddCatenaryDGV(cFrmCapView);
                        cFrmCapView.SelectedItemsInfoToAdd(FrmAddCatenaryDGV1);
                    }
                    else {
                        FrmAddCatenaryDGV1.SetAfter();
					}
				} 
			} 
			return true;
		}

		/// <summary>
		/// Report tags open a new grid form for each action 0. Analysis folder tags are passed to
		/// Process_Analysis_LoadCase with the tag, so it can tell the two node kinds apart.
		/// </summary>
		private bool Process_Analysis(TreeNode tn, int actionType) {
			int tnTagIdx = -1;
			if (tn.Tag is int) {
				tnTagIdx = (int)tn.Tag;
			}

			if (tnTagIdx == 1057) {
				if (actionType == 0) {
					Form form = new GrdRptNodalDisplacement(false);
					form.Show();
				}
			}
			else if (tnTagIdx == 1055) {
				if (actionType == 0) {
					Form form = new GrdRptMemberForce(false);
					form.Show();
				}
			}
			else if (tnTagIdx == 1059) {
				if (actionType == 0) {
					Form form = new GrdRptMemberMaxForces(false);
					form.Show();
				}
			}
			else if (tnTagIdx == 1068) {
                // With no current step, the maximum step is taken; a step of 0 with a maximum of 2
                // becomes 2. If the maximum is also 0 or less, only the message is shown.
                if (DbScreen.CurrentLoadStep <= 0) {
                    DbScreen.CurrentLoadStep = LoadCaseUtil.GetMaxLoadStep();
                }

                if (DbScreen.CurrentLoadStep > 0) {
                    if (actionType == 0) { // Display
                        DbScreen.PlotMode = 5;
                    } else if(actionType == 1) { // Close 
						// Close resets the plot mode only when it is still 5, so a different plot
						// chosen meanwhile is kept.
						if(DbScreen.PlotMode == 5) { 
                            DbScreen.PlotMode = 0;
						}
                    }
                    DbScreen.NewDraw();
                }
                else { 
            				MessageBox.Show("No analysis results are available for the display of member axial force colors. Perform analysis first.");
				}
			}
			else if (tnTagIdx == 1069) {
				if (actionType == 0) {
                    DbScreen.PlotMode = 2;
					cFrmCapView.DisplayMaxIRPlot();
				}
			}
            else if(tnTagIdx == 1086) {
                if(actionType == 0) {
                    Form form = new GrdRptASCE10CodeCheckURs();
                    form.Show();
                }
            }
			else if (tnTagIdx == TV_Tags.ANALYSIS_STATUS_FOLDER || tnTagIdx == TV_Tags.ANALYZE_BUT_NOT_REVIEWED_YET) {
				this.Process_Analysis_LoadCase(tnTagIdx, tn, actionType);
			}

			return true;
		}

		/// <summary>
		/// Action -1 is a no-op that returns true. Analysis entries sit one level below status
		/// folders, so selection uses the grandparent's children for them and the parent's children
		/// for folders. The method returns false for actions 2, 4, 5 and any unknown action.
		/// </summary>
		private bool Process_Analysis_LoadCase(int tnTagIdx, TreeNode tnLC, int actionType) {
			if (actionType == -1) {
				return true;
			} else if (actionType == 0) {
				if (tnTagIdx == TV_Tags.ANALYSIS_STATUS_FOLDER) {
					this.SelectLoadCase(tnLC, tnLC.Parent.Nodes);
				} else { 
					this.SelectLoadCase(tnLC, tnLC.Parent.Parent.Nodes);
				}
				return true;
			}
			else if (actionType == 1) { //Clean up
				return FrmLoadCaseSelectTN.CleanAction(tnLC, this.ProjectLocation);
			}
			else if (actionType == 2) { //Delete
				if(FrmLoadCaseSelectTN.DeleteAction(tnLC, this.ProjectLocation)) { 
					Populate_Analysis_Labels();
				}
			} else if (actionType == 3) { //Re-Run
				// A folder re-runs the full analysis and check; an entry re-runs with its parent's
				// text and its own text.
				if (tnTagIdx == TV_Tags.ANALYSIS_STATUS_FOLDER) {
					return this.PerformSeaStarAnalysisAndAsce10Check(tnLC);
				} else {
					return cFrmCapView.RunSeaStarForLatticeTower(tnLC.Parent.Text, tnLC.Text);
				}
			} else if (actionType == 4) { //Display Sap Input
				if(tnTagIdx == TV_Tags.ANALYSIS_STATUS_FOLDER) {
					if(Math.Abs(FrmLoadCaseSelectTN.DeleteAnalysisAction(tnLC, this.ProjectLocation, null)) > 0) {
						this.Populate_Analysis_Labels();
					}
				} else {
					this.ViewLoadCaseFile(tnLC, "SSModel.sts");
				}
			} else if (actionType == 5) { // Display Sap Output
				if(tnTagIdx == TV_Tags.ANALYZE_BUT_NOT_REVIEWED_YET) {
					this.ViewLoadCaseFile(tnLC, "SSModel.out");
				}
			} else {
				MessageBox.Show("To be implemented.");
			}

			return false;
		}

		/// <summary>
		/// The parent's tag is tested first: children of the node fixity and end release roots
		/// carry the value in their own Tag. The action order matches the selection menu: 0 assigns
		/// the value to the selection and redraws, 1 or -1 replaces the selection, 2 adds, 3 adds
		/// unmatched, 4 selects from, 5 deselects from, 6 hides, 7 unhides.
		/// </summary>
		private bool Process_Create_Modify_Action(TreeNode tn, int actionType) {
            int tnTagIdx = -1;
            if (tn.Tag is int) {
                tnTagIdx = (int)tn.Tag;
            }
            int tnTagIdxParent = -1;
            if (tn.Parent != null && tn.Parent.Tag is int) {
                tnTagIdxParent = (int)tn.Parent.Tag;
            }

            if (tnTagIdxParent == TV_Tags.INPUT_NODE_FIXITY) { //Node Fixity
                if (actionType == 0) {
                    DbScreen.Node.Update(DbScreen.Node.GetSelectedList(), "Node Fixity", tnTagIdx);
                    DbScreen.NewDraw_Default();
                } else if (actionType == 1 || actionType == -1) {
                    DbScreen.Node.ClearSelectedList();
                    DbScreen.Node.Select("Node Fixity", tnTagIdx, false);
                } else if (actionType == 2) {
                    DbScreen.Node.Select("Node Fixity", tnTagIdx, false);
                } else if (actionType == 3) {
                    DbScreen.Node.Select("Node Fixity", tnTagIdx, true);
                } else if (actionType == 4) {
                    DbScreen.Node.SelectFromSelections("Node Fixity", tnTagIdx, 4);
                } else if (actionType == 5) {
                    DbScreen.Node.SelectFromSelections("Node Fixity", tnTagIdx, 5);
                } else if (actionType == 6) {
                    DbScreen.Node.Hide("Node Fixity", tnTagIdx, false); // hide
                } else if (actionType == 7) {
                    DbScreen.Node.Hide("Node Fixity", tnTagIdx, true);
                }

            } else if (tnTagIdxParent == TV_Tags.INPUT_END_RELEASES) {  //Member End Release
                if (actionType == 0) {
                    DbScreen.GenericMember.Update(DbScreen.GenericMember.GetSelectedList(), "End Release", tnTagIdx);
                    DbScreen.NewDraw_Default();
                } else if (actionType == 1 || actionType == -1) { // select geneirc member
                    DbScreen.GenericMember.ClearSelectedList();
                    DbScreen.GenericMember.Select("End Release", tnTagIdx, false);
                } else if (actionType == 2) { // Add to selection
                    DbScreen.GenericMember.Select("End Release", tnTagIdx, false);
                } else if (actionType == 3) { // add unmactehd to selection
                    DbScreen.GenericMember.Select("End Release", tnTagIdx, true);
                } else if (actionType == 4) { // select from 
                    DbScreen.GenericMember.SelectFromSelections("End Release", tnTagIdx, 4);
                } else if (actionType == 5) { // deselect from
                    DbScreen.GenericMember.SelectFromSelections("End Release", tnTagIdx, 5);
                } else if (actionType == 6) {
                    DbScreen.GenericMember.Hide("End Release", tnTagIdx, false);
                } else if (actionType == 7) {
                    DbScreen.GenericMember.Hide("End Release", tnTagIdx, true);
                }

            } else if (tnTagIdx == TV_Tags.CREATE_NODE) {
                if (actionType == 0) {  // AISC Database
                    FrmImportComponent frm = new FrmImportComponent();
                    frm.Show(1, 0);                   

                } else if (actionType == 1) {
                    // A new add-node form is created on each request rather than reused.
                    FrmAddNode1 = new FrmAddNode(cFrmCapView);
                    cFrmCapView.SelectedItemsInfoToAdd(FrmAddNode1);
                }
            } else if (tnTagIdx == TV_Tags.APPLY_SECTION_LOSS) {
                if (actionType == 0) {
                    cFrmCapView.ProcessEdgeAndThicknessLoss();
                } else if (actionType == 1) {
                    DbScreen.GenericMember.ClearSelectedList();
                    DbScreen.GenericMember.SelectReducedAiscSections(false);
                }

            } else if (tnTagIdx == TV_Tags.APPLY_MECHANICAL_DAMAGE) {
                // Only action 0 creates the form; any other action registers the last created form
                // again.
                if (actionType == 0) {
                    FrmAddMemberOs1 = new FrmAddMemberOs(cFrmCapView, 0, 0);
                }
                cFrmCapView.SelectedItemsInfoToAdd(FrmAddMemberOs1);
            } else if (tnTagIdx == TV_Tags.COPY_SELECTED) {
                if (actionType == 0) {
                    // FrmMoveObjectsDGV receives the mode for the chosen item: 2 and 3 here, 0 and
                    // 1 under MOVE_SELECTED.
                    FrmMoveObjectsDGV f1 = new FrmMoveObjectsDGV(2);
                    cFrmCapView.SelectedItemsInfoToAdd(f1);
                } else if (actionType == 1) {
                    FrmMoveObjectsDGV f1 = new FrmMoveObjectsDGV(3);
                    cFrmCapView.SelectedItemsInfoToAdd(f1);
                } else if (actionType == 2) {
                    FrmAddSelected f1 = new FrmAddSelected(cFrmCapView);
                    f1.ShowAt(cFrmCapView);
                }
            } else if (tnTagIdx == TV_Tags.MOVE_SELECTED) {
                if (actionType == 0) {
                    FrmMoveObjectsDGV f1 = new FrmMoveObjectsDGV(0);
                    cFrmCapView.SelectedItemsInfoToAdd(f1);
                } else if (actionType == 1) {
                    FrmMoveObjectsDGV f1 = new FrmMoveObjectsDGV(1);
                    cFrmCapView.SelectedItemsInfoToAdd(f1);
                }
            } else if (tnTagIdx == TV_Tags.SPLIT_MEMBER) {
                if (actionType == 0) {
                    FrmAddMemberOs1 = new FrmAddMemberOs(cFrmCapView, 2, 3);
                    cFrmCapView.SelectedItemsInfoToAdd(FrmAddMemberOs1);
                } else if (actionType == 1) {
                    FrmAddMemberOs1 = new FrmAddMemberOs(cFrmCapView, 2, 4);
                    cFrmCapView.SelectedItemsInfoToAdd(FrmAddMemberOs1);
                }

            } else if (tnTagIdx == TV_Tags.DRAW_MEMBER_START) {
                if (actionType == 1) {
                    cFrmCapView.CloseMainFrameForm(FrmAddMemberDGV1);
                } else if (actionType == 0) {
                    if (FrmAddMemberDGV1 == null || FrmAddMemberDGV1.IsDisposed) {
                        FrmAddMemberDGV1 = new FrmAddMemberDGV(cFrmCapView);
                        cFrmCapView.SelectedItemsInfoToAdd(FrmAddMemberDGV1);
                    }
                    else {
                        FrmAddMemberDGV1.SetAfter();
					}
				}
			} else if (tnTagIdx == TV_Tags.SUB_MODEL_LIST) {  // New Tower Id
				// Clicks are ignored. After an add, the tree is rebuilt, and the tower ID node is
				// expanded only when a name was added.
				if (actionType > -1) {
					if (actionType == 0) { // add Tower Id Name
                        if(DbScreen.DxSubModel0.AddNewNTowerIdName()) {
                            this.TrTowerIDs.Expand();
                        }
						this.Populate_Create_Modify_Labels(false);

                    } else { 
						MessageBox.Show("To be implmented.");
					}
				}
			} else if (tnTagIdx == TV_Tags.SELECT_SUB_MODEL_ID) {  // Tower Id
				this.ProcessSubModelActions(actionType, tn);
            } else if (tnTagIdx == TV_Tags.SHOW_END_CONNECTION_VNODE) {
                if (actionType == 1) {
                    cFrmCapView.CloseMainFrameForm(FrmAssignEndConnection1);
                } else if (actionType == 0) {
                    if (FrmAssignEndConnection1 == null || FrmAssignEndConnection1.IsDisposed) {
                        FrmAssignEndConnection1 = new FrmAssignEndConnection(cFrmCapView);
                        cFrmCapView.SelectedItemsInfoToAdd(FrmAssignEndConnection1);
                    }
                    else {
                        FrmAssignEndConnection1.SetAfter();
                    }
                }
            } else if(tnTagIdx == TV_Tags.REMOVE_CHECK_NODES) {
                if(actionType == 0) { // nodes
                    FrmRemoveAllDuplicateNodes frm = new FrmRemoveAllDuplicateNodes();
                    frm.ShowDialog();
                } else if(actionType == 1) { // members
                    FrmRemoveAllDuplicateMembers frm = new FrmRemoveAllDuplicateMembers();
                    frm.ShowDialog();
                } 
            } else if(tnTagIdx == TV_Tags.CHECK_DATA) {
                if(actionType == 0) { // normal member check
                    DataCheck dataCheck = new DataCheck();
                    dataCheck.CheckAll();
                } else if(actionType == 1) {
                    DataCheckForLatticedTower dataCheck = new DataCheckForLatticedTower();
                    dataCheck.CheckAll();
                } 
			} else { 
				// Unmatched tags fail silently on a click and show a notice for menu actions.
				if (actionType == -1) {
					return false;
				} else {
					MessageBox.Show("To be implmented.");
					return false;
				}
			}
			return true;
		}
		#region "Component Designer generated code"
		/// <summary>
		/// Disposes the designer components before the base form.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// AllowDrop lets the drag handlers above receive events; Catalogs_Load is wired to the
		/// Load event.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Catalogs));
			this.SuspendLayout();
			// 
			// cmbType
			// 
			this.CmbType.Size = new System.Drawing.Size(303, 21);
			// 
			// tvType
			// 
			this.tvType.LineColor = System.Drawing.Color.Black;
			this.tvType.Size = new System.Drawing.Size(303, 521);
			// 
			// Catalogs
			//

			this.AllowDrop = true;

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(312, 556);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Catalogs";
			this.Text = "Catalog Menu";
			this.Load += new System.EventHandler(Catalogs_Load);

			this.ResumeLayout(false);

		}
		#endregion
	}
}
