/*
 * Builds and maintains the catalog tree panels: a combo box picks a catalog, and the Populate_
 * methods fill tvType with labelled nodes. Each node's Tag holds a TV_Tags or enum value, and its
 * context menu items are wired by position to the virtual Select0_Click through Select11_Click
 * handlers. The menu's Tag holds the node it belongs to, so a handler can tell which node an item
 * came from. Load nodes get unique numbered names checked against LoadsList. Sub-model actions go
 * to DbScreen, and load and analysis case folders are read through LoadCaseUtil. Static label
 * arrays and DbScreen display state decide which menu items are checked and how node labels read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Base form for the catalog tree panels.
	/// </summary>
	public partial class CatalogsBase : FrmCapBase
	{
        protected static int TagLagestIDUsed = 1089;

        /// <summary>
        /// Read once by the field initializer when the form is created; later changes to the stored
        /// property are not seen by this instance, and a null value makes AddAnalysisFoldersLabels
        /// add nothing.
        /// </summary>
        protected string ProjectLocation = GS.GetString(CapPropList.PROJECT_LOCATION);
        /// <summary>
        /// Holds TreeNode objects whose Name values decide load-name uniqueness in
        /// DoesLoadNameExist and Remove_Loads; the foreach loops cast every entry to TreeNode, so
        /// nothing else may be stored here.
        /// </summary>
        protected ArrayList LoadsList = new ArrayList();

        /// <summary>
        /// Index 0 is shown while DbScreen.DxDraw1 is hidden and index 1 while it is visible,
        /// matching GetViewDisplayTypeIndex; the array also serves as the two-item menu of the
        /// Display node, so its order must stay aligned with that index.
        /// </summary>
        protected static string[] ViewDisplayTypes = { "Wireframe", "Rendering" };
        protected static string[] DisplayNodes = { "Hide All", "Shown" };
        /// <summary>
        /// When one of these static label sets is passed to NewContextMenu, entry i becomes menu
        /// item i and is wired to Select{i}_Click, so the order of entries is the order of handler
        /// dispatch and checked-item indexes.
        /// </summary>
        protected static string[] DisplayUnits = { "KN, m", "Kip, Ft", "Kip, Inch", "lb, Inch", "N, mm", "lb, Ft" };
        protected static string[] DisplayBC = { "Hide", "Small Icon", "Medium Icon", "Large Icon" };
        protected static string[] DisplayLoads = { "Hide All", "Default", "Load Pattern Color"};
        protected static string[] DisplayWaterSurfaces = { "Hide",  "Shown", "Shown w/Mean Water Line" };
        protected static string[] DisplayMudlin = { "Hide",  "Shown Mudline only", "Shown Soil Profile" };
        protected static string[] DisplayApplicable = { "Visible Objects", "Selected Objects", "Highlighted Object" };

        protected static string[] DisplayIdNode = { "None","Name","SeaStar ID","Z Coordinate"};
        /// <summary>
        /// Holds exactly twelve labels, the most NewContextMenu can wire (Select0 to Select11);
        /// adding a thirteenth would give it no menu item.
        /// </summary>
        protected static string[] DisplayIdLoad = { "None", "Full Name", "Fx Magitude", "Fy Magitude", "Fz Magitude", "Mx Magitude","My Magitude","Mz Magitude","Resulting Force",
                                                      "Resulting Moment","Fx/Fy/Fz Magitudes","Mx/My/Mz Magitudes"};
        protected static string[] DisplayBoundaryReactions = { "None", "Fx", "Fy", "Fz", "Mx", "My", "Mz", "Fx/Fy/Fz", "Mx/My/Mz", "All DOFs" };
        protected static string[] DisplayTextSize = { "Small", "Median", "Large" };

        protected static string[] DisplayMaxURLegends = { "None", "Shown" };
        protected static string[] DisplayInelasticEventLegends = { "None", "Shown" };
        protected static string[] DisplayWindLegends = { "None", "Small", "Median", "Large" };

        /// <summary>
        /// Owning main form passed to the second constructor; SetSelectedLoadCaseInfo calls
        /// RefreshAction on it, so it stays null when the parameterless constructor is used.
        /// </summary>
        public FrmCapView cFrmCapView;
        public FrmAddMemberDGV FrmAddMemberDGV1;
        public FrmAddCatenaryDGV FrmAddCatenaryDGV1;
        public FrmAddNodalForceDGV FrmAddNodalForceDGV1;
        public FrmAddNode FrmAddNode1;
        public FrmAddMemberOs FrmAddMemberOs1;
        public FrmAssignEndConnection FrmAssignEndConnection1;
        /// <summary>
        /// Root of the sub-model list, kept between rebuilds of the create/modify tree so its
        /// expanded state can be carried over to the new node.
        /// </summary>
        public TreeNode TrTowerIDs;

        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.ComboBox CmbType;
        public System.Windows.Forms.TreeView tvType;


        /// <summary>
        /// Builds only the controls; it leaves CmbType empty and cFrmCapView null.
        /// </summary>
        public CatalogsBase()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The base constructor receives the main form first, then the controls are created, so
		/// CmbType exists before it is filled.
		/// </summary>
		public CatalogsBase(FrmCapView fcp) : base(fcp)
		{
			cFrmCapView = fcp;
			InitializeComponent();
            CmbType.Items.Clear();
            // GetCatalogNames is virtual and called from the constructor, so a derived override
            // runs before the derived class's own constructor body has set any of its fields.
            CmbType.Items.AddRange(GetCatalogNames());
            // Changing the index from -1 to 0 raises SelectedIndexChanged, so
            // CmbType_SelectedIndexChanged runs during construction; the names array must not be
            // empty or this assignment throws.
            CmbType.SelectedIndex = 0;
        }

        /// <summary>
        /// The base version returns a one-element array; overrides supply the catalog names loaded
        /// into CmbType by the constructor, where position 0 is selected at once.
        /// </summary>
        protected virtual string[] GetCatalogNames()
        {
            return new string[1];
        }

        /// <summary>
        /// Menu item 0 of every menu built by NewContextMenu is wired here; the body is empty, so
        /// the item does nothing unless a derived class overrides it, and the node is reachable
        /// through the sender's parent menu Tag.
        /// </summary>
        protected virtual void Select0_Click(Object sender, EventArgs ea)
        {
        }

        /// <summary>
        /// The same empty pattern repeats for item positions 1 through 11; each SelectN_Click
        /// receives clicks on the item at position N of any menu built by NewContextMenu.
        /// </summary>
        protected virtual void Select1_Click(Object sender, EventArgs ea)
        {
        }

        protected virtual void Select2_Click(Object sender, EventArgs ea)
        {
        }

        protected virtual void Select3_Click(Object sender, EventArgs ea)
        {
        }

        protected virtual void Select4_Click(Object sender, EventArgs ea)
        {
        }

        protected virtual void Select5_Click(Object sender, EventArgs ea)
        {
        }
        protected virtual void Select6_Click(Object sender, EventArgs ea)
        {
        }
        protected virtual void Select7_Click(Object sender, EventArgs ea)
        {
        }

        protected virtual void Select8_Click(Object sender, EventArgs ea)
        {
        }
        protected virtual void Select9_Click(Object sender, EventArgs ea)
        {
        }
        protected virtual void Select10_Click(Object sender, EventArgs ea)
        {
        }
        protected virtual void Select11_Click(Object sender, EventArgs ea)
        {
        }

        protected virtual void CmbType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        protected virtual void tvType_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// These virtual accessors return the Catalogs constant for each catalog kind, so a derived
        /// panel can report a different value for one catalog without changing its callers.
        /// </summary>
        public virtual int Get_Node_Joint_Parameters()
        {
            return Catalogs.Node_Joint_Parameters;
        }

        public virtual int Get_ASCE_10_15_Properties()
        {
            return Catalogs.ASCE_10_15_Properties;
        }

        public virtual int Get_Beam_Member_Parameters()
        {
            return Catalogs.Beam_Member_Parameters;
        }

        public virtual int Get_Beam_Material_Names()
        {
            return Catalogs.Beam_Material_Names;
        }

        public virtual int Get_AISC_Sections_in_Library()
        {
            return Catalogs.AISC_Sections_in_Library;
        }

        public virtual int Get_AISC_Sections_in_Project()
        {
            return Catalogs.AISC_Sections_in_Project;
        }

        public virtual int Get_Display_Default_Values()
        {
            return Catalogs.Display_Default_Values;
        }
        /// <summary>
        /// Converts the screen coordinates of the drag to tree coordinates and selects the node
        /// under the cursor as hover feedback; the drop is allowed only while the cursor is over a
        /// node, otherwise the effect is None.
        /// </summary>
        protected virtual void tvType_DragOver(object sender, DragEventArgs e)
        {
            Point p = this.tvType.PointToClient(new Point(e.X, e.Y));
            this.tvType.SelectedNode = this.tvType.GetNodeAt(p);
            if (this.tvType.SelectedNode != null)
                e.Effect = e.AllowedEffect;
            else
                e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// Drops a new child under the node at the drop point instead of moving the dragged node;
        /// DragOver only allows the effect over a node, so dest is expected to be a node here.
        /// </summary>
        protected virtual void tvType_DragDrop(object sender, DragEventArgs e)
        {
            Point p = this.tvType.PointToClient(new Point(e.X, e.Y));
            TreeNode dest = this.tvType.GetNodeAt(p);
            // The drag data must hold a TreeNode, which a derived tvType_ItemDrag is expected to
            // supply.
            TreeNode source = (TreeNode)e.Data.GetData(typeof(TreeNode));
            if (IsQualifiedToDrop(source, dest))
            {
                // The copy is labelled with a default factor, e.g. source text "LC1" becomes "LC1
                // (1.0)", and keeps the source Name so the two nodes can still be matched by name.
                TreeNode tn = new TreeNode(source.Text + " (1.0)");
                tn.Name = source.Name;
                tn.ContextMenu = NewContextMenu(tn, new string[] { "Edit Load Factor", "Remove" });
                tn.Tag = TV_Tags.LOAD_FACT_FORM_RECORD;
                dest.Nodes.Add(tn);
                dest.Expand();
            }

            // Set to None after the drop so the drag source does not treat the operation as a move
            // or copy of the original node.
            e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// Returns true for every pair of nodes, so every drop that reaches DragDrop adds a child.
        /// </summary>
        private bool IsQualifiedToDrop(TreeNode tn1, TreeNode tn2)
        {
            return true;
        }

        /// <summary>
        /// Returns 1 when the rendering surface DbScreen.DxDraw1 is visible and 0 otherwise, the
        /// index into ViewDisplayTypes and into the Display node's menu.
        /// </summary>
        public static int GetViewDisplayTypeIndex()
        {
            return DbScreen.DxDraw1.Visible ? 1 : 0;
        }

        // For nodes
        protected TreeNode GetNewTreeNode(string label, int tagIdx)
        {
            return GetNewTreeNode(label, tagIdx, null);
        }

        protected TreeNode GetNewTreeNode(string label, int tagIdx, string[] contextMenuLabels)
        {
            TreeNode tn = new TreeNode(label);
            tn.Tag = tagIdx;
            if (contextMenuLabels != null)
            {
                tn.ContextMenu = NewContextMenu(tn, contextMenuLabels);
            }
            return tn;
        }

        /// <summary>
        /// These helpers fix the menu labels so item 0 is always "Display" and, in the first form,
        /// item 1 is "Close", dispatching to Select0_Click and Select1_Click.
        /// </summary>
        protected TreeNode GetNewTreeNodeDisplayClose(string label, int tagIdx)
        {
            return GetNewTreeNode(label, tagIdx, new string[] { "Display", "Close" });
        }

        protected TreeNode GetNewTreeNodeDisplay(string label, int tagIdx)
        {
            return GetNewTreeNode(label, tagIdx, new string[] { "Display" });
        }

        protected void AddTreeNodeDisplayClose(TreeNodeCollection tnc, string label, int tagIdx )
        {
            TreeNode tn = GetNewTreeNodeDisplayClose(label, tagIdx);
            tnc.Add(tn);
        }

        protected void AddTreeNodeDisplay(TreeNodeCollection tnc, string label, int tagIdx)
        {
            TreeNode tn = GetNewTreeNodeDisplay(label, tagIdx);
            tnc.Add(tn);
        }

        protected void AddTreeNode(TreeNodeCollection tnc, string label, int tagIdx, string[] contextMenuLabels)
        {
            TreeNode tn = GetNewTreeNode(label, tagIdx, contextMenuLabels);
            tnc.Add(tn);
        }


        // for ContextMenu
        protected ContextMenu NewContextMenu(TreeNode tn)
        {
            return NewContextMenu(tn, new string[] { "Change to", "New Selections", "Add to Selections", "Add Unmatched to Selections", "Select from Selections", "De-select from Selections", "Hide", "Unhide" });
        }

        /// <summary>
        /// Two items, so "Open" goes to Select0_Click and "Close" to Select1_Click.
        /// </summary>
        protected ContextMenu NewContextMenuOpenAndClsoe(TreeNode tn)
        {
            return NewContextMenu(tn, new string[] { "Open", "Close" });
        }

        protected ContextMenu NewContextMenuOpen(TreeNode tn)
        {
            return NewContextMenu(tn, new string[] { "Open" });
        }

        /// <summary>
        /// Wires each label to the handler of the same position and stops after the last label;
        /// labels past the twelfth get no item, and an empty array throws on strs[0] because item 0
        /// is added before any length check.
        /// </summary>
        protected ContextMenu NewContextMenu(TreeNode tn, string[] strs)
        {

            int cnt = strs.Length;
            ContextMenu cm = new ContextMenu();
            // The menu remembers its node so a click handler can tell which tree node the menu was
            // opened for.
            cm.Tag = tn;

            cm.MenuItems.Add(strs[0], new System.EventHandler(this.Select0_Click));
            if (cnt < 2)
            {
                return cm;
            }
            cm.MenuItems.Add(strs[1], new System.EventHandler(this.Select1_Click));
            if (cnt < 3)
            {
                return cm;
            }
            cm.MenuItems.Add(strs[2], new System.EventHandler(this.Select2_Click));
            if (cnt < 4)
            {
                return cm;
            }
            cm.MenuItems.Add(strs[3], new System.EventHandler(this.Select3_Click));
            if (cnt < 5)
            {
                return cm;
            }
            cm.MenuItems.Add(strs[4], new System.EventHandler(this.Select4_Click));
            if (cnt < 6)
            {
                return cm;
            }
            cm.MenuItems.Add(strs[5], new System.EventHandler(this.Select5_Click));
            if (cnt < 7)
            {
                return cm;
            }
            cm.MenuItems.Add(strs[6], new System.EventHandler(this.Select6_Click));
            if (cnt < 8)
            {
                return cm;
            }
            cm.MenuItems.Add(strs[7], new System.EventHandler(this.Select7_Click));
            if (cnt < 9)
            {
                return cm;
            }
            cm.MenuItems.Add(strs[8], new System.EventHandler(this.Select8_Click));
            if (cnt < 10)
            {
                return cm;
            }
            cm.MenuItems.Add(strs[9], new System.EventHandler(this.Select9_Click));
            if (cnt < 11)
            {
                return cm;
            }
            cm.MenuItems.Add(strs[10], new System.EventHandler(this.Select10_Click));
            if (cnt < 12)
            {
                return cm;
            }
            cm.MenuItems.Add(strs[11], new System.EventHandler(this.Select11_Click));

            return cm;
        }        
        
        /// <summary>
        /// Clears every check mark, then checks each listed position; the items list must hold
        /// boxed ints, and positions at or past the item count are skipped.
        /// </summary>
        public static void CheckContextMenu(ContextMenu cm, ArrayList items)
        {
            for (int i = 0; i < cm.MenuItems.Count; i++)
            {
                cm.MenuItems[i].Checked = false;
            }

            foreach (int i in items)
            {
                if (i < cm.MenuItems.Count)
                    cm.MenuItems[i].Checked = true;
            }
        }

        /// <summary>
        /// Single-position form: clears all check marks and checks only item; a position at or past
        /// the item count leaves every item unchecked.
        /// </summary>
        public static void CheckContextMenu(ContextMenu cm, int item)
        {
            for (int i = 0; i < cm.MenuItems.Count; i++)
            {
                cm.MenuItems[i].Checked = false;
            }

            if (item < cm.MenuItems.Count)
            {
                cm.MenuItems[item].Checked = true;
            }
        }

        /// <summary>
        /// Returns true whenever the node text starts with label0, even if no change was needed;
        /// e.g. "Display (Wireframe)" with append "Rendering" becomes "Display (Rendering)", and a
        /// node "Views" with label0 "Display" returns false untouched.
        /// </summary>
        protected bool UpdateTreeNodeLabel(TreeNode tn1, string label0, string append)
        {
            string fullStr = tn1.Text;
            if (fullStr.StartsWith(label0))
            {
                string newLabel = GetLabel(label0, append);
                // Assigning only on change avoids a needless repaint of the tree node.
                if (!fullStr.Equals(newLabel))
                {
                    tn1.Text = newLabel;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first match among the roots in order, or null if no leaf in the tree has
        /// exactly this text.
        /// </summary>
        protected TreeNode GetTreeNode(string label0)
        {
            TreeNode tn1 = null;

            foreach (TreeNode tn in tvType.Nodes)
            {
                TreeNode tn0 = GetType5TreeNode(label0, tn);
                if (tn0 != null)
                {
                    tn1 = tn0;
                    break;
                }
            }

            return tn1;
        }

        /// <summary>
        /// Searches depth-first but matches only leaf nodes by exact text; a node with children is
        /// never returned even if its own text matches.
        /// </summary>
        protected TreeNode GetType5TreeNode(string tnText, TreeNode tn)
        {
            if (tn.Nodes.Count == 0 )
            {
                if (tnText.Equals(tn.Text))
                {
                    return tn;
                }
            }
            else
            {
                foreach (TreeNode tnn in tn.Nodes )
                {
                    TreeNode tn0 = GetType5TreeNode(tnText, tnn);
                    if (tn0 != null)
                    {
                        return tn0;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Rewrites the given node to show the current view type, e.g. with DxDraw1 visible it
        /// becomes "Display (Rendering)"; returns false if the node text does not start with
        /// "Display".
        /// </summary>
        protected bool UpdateTreeNodeLabel_View(TreeNode tn1)
        {
            int idx = GetViewDisplayTypeIndex();
            if (UpdateTreeNodeLabel(tn1, "Display", ViewDisplayTypes[idx]))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Finds the first node in the whole tree whose text starts with "Display" and updates it;
        /// returns false when no such node exists or the found node does not match.
        /// </summary>
        protected bool UpdateTreeNodeLabel_View()
        {
            TreeNode tn1 = GetTreeNodeStartWith("Display");
            if (tn1 == null)
            {
                return false;
            }

            int idx = GetViewDisplayTypeIndex();
            if (UpdateTreeNodeLabel(tn1, "Display", ViewDisplayTypes[idx]))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Searches each root in order and returns the first hit, or null when none match.
        /// </summary>
        protected TreeNode GetTreeNodeStartWith(string label0)
        {
            TreeNode tn1 = null;

            foreach (TreeNode tn in tvType.Nodes)
            {
                TreeNode tn0 = GetTreeNodeStartWith(label0, tn);
                if (tn0 != null)
                {
                    tn1 = tn0;
                    break;
                }
            }

            return tn1;
        }

        /// <summary>
        /// Pre-order search: the node itself is tested before its children, so a parent whose text
        /// starts with the prefix wins over any matching child.
        /// </summary>
        protected TreeNode GetTreeNodeStartWith(string tnText, TreeNode tn)
        {
            if (tn.Text.StartsWith(tnText))
            {
                return tn;
            }
            
            foreach (TreeNode tnn in tn.Nodes )
            {
                TreeNode tn0 = GetTreeNodeStartWith(tnText, tnn);
                if (tn0 != null)
                {
                    return tn0;
                }
            }

            return null;
        }

        /// <summary>
        /// Produces labels of the form checked by UpdateTreeNodeLabel, e.g. ("Display",
        /// "Wireframe") gives "Display (Wireframe)".
        /// </summary>
        protected string GetLabel(string mainLabel, string supLabel)
        {
            return mainLabel + " (" + supLabel + ")";
        }

        /// <summary>
        /// Reduces the six reaction flags to one menu index by priority: none, all six, all three
        /// forces, all three moments, then the first single flag in the order X, Y, Z, XX, YY, ZZ;
        /// e.g. X and YY set gives FX.
        /// </summary>
        private int GetBoundaryReactionIndex()
        {
            if (DbScreen.DisplayBoundaryReactions == null || DbScreen.DisplayBoundaryReactions.IsAllFalse())
            {
                return (int)DispBoundaryRxn.None;
            }
            if ( DbScreen.DisplayBoundaryReactions.IsAllTrue() )
            {
                return (int)DispBoundaryRxn.All6DOFs;
            }
            // The first three flags are tested as a group before the single ones, so X, Y and Z
            // all set gives D3Force rather than FX.
            if ( DbScreen.DisplayBoundaryReactions.GetFirstBool3D().IsAllTrue() )
            {
                return (int)DispBoundaryRxn.D3Force;
            }
            if ( DbScreen.DisplayBoundaryReactions.GetLastBool3D().IsAllTrue() )
            {
                return (int)DispBoundaryRxn.D3Moment;
            }

            if ( DbScreen.DisplayBoundaryReactions.Data[(int)DOF.DOF_X])
            {
                return (int)DispBoundaryRxn.FX;
            }
            if ( DbScreen.DisplayBoundaryReactions.Data[(int)DOF.DOF_Y])
            {
                return (int)DispBoundaryRxn.FY;
            }
            if ( DbScreen.DisplayBoundaryReactions.Data[(int)DOF.DOF_Z])
            {
                return (int)DispBoundaryRxn.FZ;
            }
            if ( DbScreen.DisplayBoundaryReactions.Data[(int)DOF.DOF_XX])
            {
                return (int)DispBoundaryRxn.MX;
            }
            if ( DbScreen.DisplayBoundaryReactions.Data[(int)DOF.DOF_YY])
            {
                return (int)DispBoundaryRxn.MY;
            }
            if ( DbScreen.DisplayBoundaryReactions.Data[(int)DOF.DOF_ZZ])
            {
                return (int)DispBoundaryRxn.MZ;
            }
            return (int)DispBoundaryRxn.None;
        }

        /// <summary>
        /// Same grouping as GetBoundaryReactionIndex, but when no group applies every set flag is
        /// listed; e.g. X and YY set gives [FX, MY], suitable for the list form of
        /// CheckContextMenu.
        /// </summary>
        private ArrayList GetBoundaryReactionIndeces()
        {
            ArrayList list = new ArrayList();

            if (DbScreen.DisplayBoundaryReactions == null || DbScreen.DisplayBoundaryReactions.IsAllFalse())
            {
                list.Add((int)DispBoundaryRxn.None);
            }
            else if (DbScreen.DisplayBoundaryReactions.IsAllTrue())
            {
                list.Add((int)DispBoundaryRxn.All6DOFs);
            }
            else if (DbScreen.DisplayBoundaryReactions.GetFirstBool3D().IsAllTrue())
            {
                list.Add((int)DispBoundaryRxn.D3Force);
            }
            else if (DbScreen.DisplayBoundaryReactions.GetLastBool3D().IsAllTrue())
            {
                list.Add((int)DispBoundaryRxn.D3Moment);
            }
            else
            {
                if (DbScreen.DisplayBoundaryReactions.Data[(int)DOF.DOF_X])
                {
                    list.Add((int)DispBoundaryRxn.FX);
                }
                if (DbScreen.DisplayBoundaryReactions.Data[(int)DOF.DOF_Y])
                {
                    list.Add((int)DispBoundaryRxn.FY);
                }
                if (DbScreen.DisplayBoundaryReactions.Data[(int)DOF.DOF_Z])
                {
                    list.Add((int)DispBoundaryRxn.FZ);
                }
                if (DbScreen.DisplayBoundaryReactions.Data[(int)DOF.DOF_XX])
                {
                    list.Add((int)DispBoundaryRxn.MX);
                }
                if (DbScreen.DisplayBoundaryReactions.Data[(int)DOF.DOF_YY])
                {
                    list.Add((int)DispBoundaryRxn.MY);
                }
                if (DbScreen.DisplayBoundaryReactions.Data[(int)DOF.DOF_ZZ])
                {
                    list.Add((int)DispBoundaryRxn.MZ);
                }
            }

            return list;
        }

        /// <summary>
        /// Buckets a size into a menu index: 0 or less gives 0, 1 to 29 gives 1, 30 to 59 gives 2,
        /// 60 and above gives 3; e.g. 40 gives 2.
        /// </summary>
        public static int DisplayCurrentDirectionIndex(int size)
        {
            if (size <= 0)
            {
                return 0 ;
            }
            else if (size < 30 )
            {
                return 1;
            }
            else if (size < 60 )
            {
                return 2;
            }
            else 
            {
                return 3;
            }
        }

        /// <summary>
        /// Inverse of DisplayCurrentDirectionIndex for the preset sizes: 1 gives 25, 2 gives 50, 3
        /// or more gives 100; 25, 50 and 100 round-trip, while 40 maps to index 2 and back to 50.
        /// </summary>
        public static int DisplayCurrentDirectionSize(int idx)
        {
            if (idx <= 0)
            {
                return 0;
            }
            else if (idx == 1) // 25
            {
                return 25;
            }
            else if (idx == 2) // 50
            {
                return 50;
            }
            else  // 100
            {
                return 100;
            }
        }

        /// <summary>
        /// Appends, without clearing, one root node per item in the list.
        /// </summary>
        protected void AddNodes(IList list)
        {
            AddTreeNodes(tvType.Nodes, list);
        }

        /// <summary>
        /// i starts at the existing count because Add appends at the end, so tnc[i] is always the
        /// node just added and can receive its menu and Tag.
        /// </summary>
        private void AddTreeNodes(TreeNodeCollection tnc, IList list)
        {
            int i = tnc.Count;

            // Every list item must implement HasName; the foreach cast throws otherwise.
            foreach (HasName h in list)
            {
                if (!tnc.ContainsKey(h.Name))
                {
                    // Tag holds the data object itself rather than a TV_Tags value, so handlers
                    // for these nodes read the object from the Tag.
                    tnc.Add(h.Name).Tag = h;
                    tnc[i].ContextMenu = NewContextMenu(tnc[i]);
                    // Removing before adding keeps exactly the one subscription made in
                    // InitializeComponent instead of adding another for every node, so
                    // tvType_ItemDrag runs once per drag.
                    tvType.ItemDrag -= new ItemDragEventHandler(tvType_ItemDrag);
                    tvType.ItemDrag += new ItemDragEventHandler(tvType_ItemDrag);
                    i++;
                }
            }
        }

        /// <summary>
        /// Empty here; a derived override is expected to start the drag with a TreeNode as data,
        /// which tvType_DragDrop reads back.
        /// </summary>
        protected virtual void tvType_ItemDrag(Object sender, ItemDragEventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the tree from scratch; outside offshore mode a "Reduced Section" node is placed
        /// first, at index 0, with the selection menu minus Hide and Unhide, and the project
        /// sections follow.
        /// </summary>
        protected void Populate_AISC_Sections_in_Project(bool forOffshore)
        {
            tvType.Nodes.Clear();
            if (!forOffshore)
            {
                tvType.Nodes.Add("Reduced Section").Tag = TV_Tags.REDUCED_SEC_IN_AISC_PROJECT;
                tvType.Nodes[0].ContextMenu = NewContextMenu(tvType.Nodes[0], new string[] { "Change to", "New Selections", "Add to Selections", "Add Unmatched to Selections", "Select from Selections", "De-select from Selections" });
            }
            AddNodes(DbScreen.AiscProject.GetList().GetValueList());
        }

        /// <summary>
        /// Like the project view, but appends sections from the project, user and program lists in
        /// that order after the optional first node.
        /// </summary>
        protected void Populate_AISC_Sections_in_Library(bool forOffshore)
        {
            tvType.Nodes.Clear();
            if (!forOffshore)
            {
                tvType.Nodes.Add("Reduced Section").Tag = TV_Tags.REDUCED_SEC_IN_AISC_LIB;
                tvType.Nodes[0].ContextMenu = NewContextMenu(tvType.Nodes[0], new string[] { "Change to", "New Selections", "Add to Selections", "Add Unmatched to Selections", "Select from Selections", "De-select from Selections" });
            }
            AddNodes(DbScreen.AiscProject.GetList().GetValueList());
            AddNodes(DbScreen.AiscUser.GetListDB().GetValueList());
            AddNodes(DbScreen.AiscProgram.GetListDB().GetValueList());
        }

        /// <summary>
        /// The dummy material node is added first, so it is Nodes[0], and its menu adds "Restore
        /// from" at position 6, reaching Select6_Click.
        /// </summary>
        protected void Populate_Beam_Material_Names()
        {
            tvType.Nodes.Clear();
            tvType.Nodes.Add("Dummy Material").Tag = TV_Tags.BEAM_MATERIAL_DUMMY_MATERIAL;
            tvType.Nodes[0].ContextMenu = NewContextMenu(tvType.Nodes[0], new string[] { "Change to", "New Selections", "Add to Selections", "Add Unmatched to Selections", "Select from Selections", "De-select from Selections", "Restore from" });

            AddNodes(DbScreen.GenMat.GetList().GetValueList());
        }

        /// <summary>
        /// Rebuilds the tree from the DbStatic.NFC list and expands every node.
        /// </summary>
        protected void Populate_Nodal_Force_Pattern_Names()
        {
            tvType.Nodes.Clear();
            AddNodes(DbStatic.NFC.GetList().GetValueList());

            tvType.ExpandAll();
        }

        protected void Populate_Member_Group_Names()
        {
            tvType.Nodes.Clear();
            AddNodes(DbStatic.Group.GetList().GetValueList());

            tvType.ExpandAll();
        }
        /// <summary>
        /// Rebuilds the tree with the node fixity group as its only root.
        /// </summary>
        protected void Populate_Node_Joint_Parameters_Labels()
        {
            tvType.Nodes.Clear();

            TreeNode tn1 = Get_Node_Fixity_Labels();
            tvType.Nodes.Add(tn1);
            tvType.ExpandAll();
        }

        /// <summary>
        /// Builds a fresh group on every call, since a TreeNode can belong to only one tree; its
        /// three children are indexed 0, 1 and 2 in the order added, and each gets the default
        /// selection menu.
        /// </summary>
        private TreeNode Get_Node_Fixity_Labels()
        {
            TreeNode tnFixity = new TreeNode("Node Fixity");

            tnFixity.Nodes.Add("All 6 DOFs Free").Tag = TV_Tags.NODE_FIXITY_FREE_FREE_FREE_FMOD;
            tnFixity.Nodes[0].ContextMenu = NewContextMenu(tnFixity.Nodes[0]);

            tnFixity.Nodes.Add("All 6 DOFs Fixed").Tag = TV_Tags.NODE_FIXITY_FIXED_FIXED_FIXED_FMOD;
            tnFixity.Nodes[1].ContextMenu = NewContextMenu(tnFixity.Nodes[1]);

            tnFixity.Nodes.Add("T-DOFs Fixed & R-DOFs Free").Tag = TV_Tags.NODE_FIXITY_FIXED_FIXED_FIRST_FMOD;
            tnFixity.Nodes[2].ContextMenu = NewContextMenu(tnFixity.Nodes[2]);

            tnFixity.Tag = TV_Tags.INPUT_NODE_FIXITY;

            tnFixity.Expand();

            return tnFixity;
        }

        /// <summary>
        /// Rebuilds the tree with three groups: section type, end release and unbraced length.
        /// </summary>
        protected void Populate_Beam_Member_Parameters_Labels()
        {
            tvType.Nodes.Clear();
            TreeNode tnSctionType = new TreeNode("Section Type");

            // The enum value is both the Tag and the index used to fetch the node just added, so
            // this only works while TUBULAR, AISC and GENERAL are 0, 1 and 2 in the order added.
            tnSctionType.Nodes.Add("Tubular Member").Tag = (int)BeamSectionTypes.TUBULAR;
            tnSctionType.Nodes[(int)BeamSectionTypes.TUBULAR].ContextMenu = NewContextMenu(tnSctionType.Nodes[(int)BeamSectionTypes.TUBULAR]);
            tnSctionType.Nodes.Add("AISC Section").Tag = (int)BeamSectionTypes.AISC;
            tnSctionType.Nodes[(int)BeamSectionTypes.AISC].ContextMenu = NewContextMenu(tnSctionType.Nodes[(int)BeamSectionTypes.AISC]);
            tnSctionType.Nodes.Add("General Section").Tag = (int)BeamSectionTypes.GENERAL;
            tnSctionType.Nodes[(int)BeamSectionTypes.GENERAL].ContextMenu = NewContextMenu(tnSctionType.Nodes[(int)BeamSectionTypes.GENERAL]);

            tnSctionType.ExpandAll();
            tvType.Nodes.Add(tnSctionType);

            TreeNode tnEndRelease = GetEndReleaseTreeNode("End Release");
            tvType.Nodes.Add(tnEndRelease);

            TreeNode tnUnbraceL = new TreeNode("Unbraced Length");

            // The same rule applies here: the BeamMemb values must run 0 to 3 in the order these
            // four nodes are added.
            tnUnbraceL.Nodes.Add("L22 = 0.0").Tag = (int)BeamMemb.LENGTH_22_EQ_0;
            tnUnbraceL.Nodes[(int)BeamMemb.LENGTH_22_EQ_0].ContextMenu = NewContextMenu(tnUnbraceL.Nodes[(int)BeamMemb.LENGTH_22_EQ_0]);
            tnUnbraceL.Nodes.Add("L33 = 0.0").Tag = (int)BeamMemb.LENGTH_33_EQ_0;
            tnUnbraceL.Nodes[(int)BeamMemb.LENGTH_33_EQ_0].ContextMenu = NewContextMenu(tnUnbraceL.Nodes[(int)BeamMemb.LENGTH_33_EQ_0]);
            tnUnbraceL.Nodes.Add("L22 > 0.0").Tag = (int)BeamMemb.LENGTH_22_GT_0;
            tnUnbraceL.Nodes[(int)BeamMemb.LENGTH_22_GT_0].ContextMenu = NewContextMenu(tnUnbraceL.Nodes[(int)BeamMemb.LENGTH_22_GT_0]);
            tnUnbraceL.Nodes.Add("L33 > 0.0").Tag = (int)BeamMemb.LENGTH_33_GT_0;
            tnUnbraceL.Nodes[(int)BeamMemb.LENGTH_33_GT_0].ContextMenu = NewContextMenu(tnUnbraceL.Nodes[(int)BeamMemb.LENGTH_33_GT_0]);

            tnUnbraceL.ExpandAll();
            tvType.Nodes.Add(tnUnbraceL);
        }

        /// <summary>
        /// Builds a fresh end-release group; each child's EndIndex value is both its Tag and its
        /// expected position, so the eleven enum values must count up from 0 in the order of the
        /// Add calls below.
        /// </summary>
        private TreeNode GetEndReleaseTreeNode(string label)
        {
            TreeNode tnEndRelease = new TreeNode(label);

            tnEndRelease.Nodes.Add("Both Ends to Fully Restraint (No Release)").Tag = (int)EndIndex.EN_FIXED_FIXED;
            tnEndRelease.Nodes[(int)EndIndex.EN_FIXED_FIXED].ContextMenu = NewContextMenu(tnEndRelease.Nodes[(int)EndIndex.EN_FIXED_FIXED]);
            tnEndRelease.Nodes.Add("Both Ends to Partial/No (Moment) Restraint").Tag = (int)EndIndex.EN_SEMIFIXED_SEMIFIXED;
            tnEndRelease.Nodes[(int)EndIndex.EN_SEMIFIXED_SEMIFIXED].ContextMenu = NewContextMenu(tnEndRelease.Nodes[(int)EndIndex.EN_SEMIFIXED_SEMIFIXED]);
            tnEndRelease.Nodes.Add("Both Ends to Fully Pinned (w/ Torsion Release)").Tag = (int)EndIndex.EN_PINNED_PINNED;
            tnEndRelease.Nodes[(int)EndIndex.EN_PINNED_PINNED].ContextMenu = NewContextMenu(tnEndRelease.Nodes[(int)EndIndex.EN_PINNED_PINNED]);
            tnEndRelease.Nodes.Add("I End to Fully Pinned & J End Partially/No Restraint").Tag = (int)EndIndex.EN_Pin_SEMIFIXED;
            tnEndRelease.Nodes[(int)EndIndex.EN_Pin_SEMIFIXED].ContextMenu = NewContextMenu(tnEndRelease.Nodes[(int)EndIndex.EN_Pin_SEMIFIXED]);
            tnEndRelease.Nodes.Add("I End to Partial/No Restraint & J End Fully Pinned").Tag = (int)EndIndex.EN_SEMIFIXED_Pin;
            tnEndRelease.Nodes[(int)EndIndex.EN_SEMIFIXED_Pin].ContextMenu = NewContextMenu(tnEndRelease.Nodes[(int)EndIndex.EN_SEMIFIXED_Pin]);
            tnEndRelease.Nodes.Add("I End to Fully Release (like a cantilever)").Tag = (int)EndIndex.EN_RELEASED_FIXED;
            tnEndRelease.Nodes[(int)EndIndex.EN_RELEASED_FIXED].ContextMenu = NewContextMenu(tnEndRelease.Nodes[(int)EndIndex.EN_RELEASED_FIXED]);
            tnEndRelease.Nodes.Add("J End to Fully Release (like a cantilever)").Tag = (int)EndIndex.EN_FIXED_RELEASED;
            tnEndRelease.Nodes[(int)EndIndex.EN_FIXED_RELEASED].ContextMenu = NewContextMenu(tnEndRelease.Nodes[(int)EndIndex.EN_FIXED_RELEASED]);
            tnEndRelease.Nodes.Add("I End to Partial/No Restraint (w/o Torsion Release)").Tag = (int)EndIndex.EN_SEMIFIXED_FIXED;
            tnEndRelease.Nodes[(int)EndIndex.EN_SEMIFIXED_FIXED].ContextMenu = NewContextMenu(tnEndRelease.Nodes[(int)EndIndex.EN_SEMIFIXED_FIXED]);
            tnEndRelease.Nodes.Add("J End to Partial/No Restraint (w/o torsion Release)").Tag = (int)EndIndex.EN_FIXED_SEMIFIXED;
            tnEndRelease.Nodes[(int)EndIndex.EN_FIXED_SEMIFIXED].ContextMenu = NewContextMenu(tnEndRelease.Nodes[(int)EndIndex.EN_FIXED_SEMIFIXED]);
            tnEndRelease.Nodes.Add("I End to Fully Pinned (w/ Torsion Release)").Tag = (int)EndIndex.EN_Pin_FIXED;
            tnEndRelease.Nodes[(int)EndIndex.EN_Pin_FIXED].ContextMenu = NewContextMenu(tnEndRelease.Nodes[(int)EndIndex.EN_Pin_FIXED]);
            tnEndRelease.Nodes.Add("J End to Fully Pinned (w/ Torsion Release)").Tag = (int)EndIndex.EN_FIXED_Pin;
            tnEndRelease.Nodes[(int)EndIndex.EN_FIXED_Pin].ContextMenu = NewContextMenu(tnEndRelease.Nodes[(int)EndIndex.EN_FIXED_Pin]);
            tnEndRelease.Nodes.Add("No Axial Force").Tag = (int)EndIndex.EN_NO_AXIAL_FORCE;
            tnEndRelease.Nodes[(int)EndIndex.EN_NO_AXIAL_FORCE].ContextMenu = NewContextMenu(tnEndRelease.Nodes[(int)EndIndex.EN_NO_AXIAL_FORCE]);

            tnEndRelease.Tag = TV_Tags.INPUT_END_RELEASES;

            tnEndRelease.Expand();

            return tnEndRelease;
        }

        /// <summary>
        /// Unlike the other Populate methods, this appends to whatever nodes the tree already holds
        /// and does not clear it first.
        /// </summary>
        protected void Populate_View_Labels(bool forOffshore)
        {
            // The measuring tool node appears outside offshore mode, or in offshore mode only when
            // CapPropList.OsmoseVersion selects OSMOSE_STRUCTURE_UPDATES.
            if ((!forOffshore) || CapPropList.OsmoseVersion == (int)OsmoseVersion.OSMOSE_STRUCTURE_UPDATES)
            {
                AddTreeNode(tvType.Nodes, "Measuring Distance Tool", TV_Tags.DRAW_DIST_MEASURE_POINT1, new string[] { "Open", "Close" });
            }

            int i = GetViewDisplayTypeIndex();
            TreeNode tn1 = new TreeNode(GetLabel("Display", ViewDisplayTypes[i]));
            tvType.Nodes.Add(tn1);
            tn1.Tag = TV_Tags.SET_VIEW_DISPLAY;
            // The Display node's menu reuses ViewDisplayTypes, so "Wireframe" is item 0 and
            // "Rendering" item 1, and the check mark below marks the item for the current view.
            tn1.ContextMenu = NewContextMenu(tn1, ViewDisplayTypes);
            CheckContextMenu(tn1.ContextMenu, DbScreen.DxDraw1.Visible ? 1 : 0);

            TreeNode tnBeamEndRelease = GetNewTreeNode("Beam End Release", TV_Tags.SET_BEAM_END_RELEASE);
            tnBeamEndRelease.ContextMenu = NewContextMenu(tnBeamEndRelease, new string[] { "None", "Small Size", "Medium Size", "Large Size", "Current Size" });
            tn1.Nodes.Add(tnBeamEndRelease);

            tn1.ExpandAll();

            // The ASCE property, color-coded, nodal load and scorecard groups are shown only
            // outside offshore mode.
            if (!forOffshore )
            {
                TreeNode tnASCEProp = GetNewTreeNode("ASCE Properties (Default)", TV_Tags.SET_ASCE_PROPERTIES);
                tvType.Nodes.Add(tnASCEProp);
                TreeNode tnColorMemberType = GetNewTreeNodeDisplayClose("Member Type (Color Coded)", TV_Tags.SET_COLOR_MEMBER_TYPE);
                tnASCEProp.Nodes.Add(tnColorMemberType);
                TreeNode tnSpecialCheckl = GetNewTreeNodeDisplayClose("Special Check (Color Coded)", TV_Tags.SET_COLOR_SPECIAL);
                tnASCEProp.Nodes.Add(tnSpecialCheckl);
                TreeNode tnEndCon = GetNewTreeNode("End Connection", TV_Tags.ASSIGN_END_CONNECTION);
                tnEndCon.ContextMenu = NewContextMenu(tnEndCon, new string[] { "None", "Diplay" });
                tnASCEProp.Nodes.Add(tnEndCon);

                TreeNode tnBoltNumber = GetNewTreeNode("Number of Bolts at Each End", TV_Tags.SET_BOLT_NUMBER);
                tnBoltNumber.ContextMenu = NewContextMenu(tnBoltNumber, new string[] { "None", "Diplay" });
                tnASCEProp.Nodes.Add(tnBoltNumber);
                tnASCEProp.ExpandAll();

                AddTreeNodeDisplayClose(tvType.Nodes, "Member Type (Color Coded)", TV_Tags.SET_COLOR_MEMBER_TYPE_FOR_ALL);
                AddTreeNodeDisplayClose(tvType.Nodes, "Member Sizes (Color Coded)", TV_Tags.SET_COLOR_SECTION_SIZE);
                AddTreeNodeDisplayClose(tvType.Nodes, "Resulting Tension/Compression (Color Coded)", TV_Tags.SET_COLOR_TENSION_COMPRESSION);

                // This four-item menu puts "Reset Color" at position 3, so it reaches
                // Select3_Click.
                AddTreeNode(tvType.Nodes, "Nodal Loads (Color Coded)", TV_Tags.SET_COLOR_LOADS, new string[] { "Display", "Default(All Black)", "Hide All", "Reset Color" });

                TreeNode tnScoreCard = GetNewTreeNode("Scorecards", TV_Tags.SET_SCORECARDS);
                tnScoreCard.ContextMenu = NewContextMenu(tnScoreCard, new string[] { "Edit Control Parameters" });
                AddTreeNodeDisplay(tnScoreCard.Nodes, "Current View", TV_Tags.DRAW_SCORECARD_CURRENT_VIEW);
                AddTreeNodeDisplay(tnScoreCard.Nodes, "H. Plan Views at Selected Nodes", TV_Tags.DRAW_SCORECARD_H_PLAN_AT_NODES);

                TreeNode tn4 = GetNewTreeNode("V. Plan Views from Selected Corner Leg Members", TV_Tags.DRAW_SCORECARD_V_PLAN_FROM_CORNER);
                AddTreeNodeDisplay(tn4.Nodes, "In All Directions", TV_Tags.DRAW_SCORECARD_V_PLAN_FROM_CORNER_ALL_NODE_DIRS);
                AddTreeNodeDisplay(tn4.Nodes, "in X Axis", TV_Tags.DRAW_SCORECARD_V_PLAN_FROM_CORNER_XDIR);
                AddTreeNodeDisplay(tn4.Nodes, "in Y Axis", TV_Tags.DRAW_SCORECARD_V_PLAN_FROM_CORNER_YDIR);

                tnScoreCard.Nodes.Add(tn4);
                tvType.Nodes.Add(tnScoreCard);
            }

            // The Views group is added in every mode and always ends up as the last root added by
            // this method.
            TreeNode tnView = GetNewTreeNode("Views", TV_Tags.SET_VIEWS);
            tnView.ContextMenu = NewContextMenu(tnView, new string[] { "Print Current View" });

            // The double ampersand in the label shows as one literal ampersand in the menu instead
            // of marking an access key.
            TreeNode tnHidden = GetNewTreeNode("Unhide All Objects", TV_Tags.UNDO_HIDEALL, new string[] { "Unhide All && Display" });

            tnView.Nodes.Add(tnHidden);
            AddTreeNodeDisplay(tnView.Nodes, "H. Plan View at Pre-Selected Node", TV_Tags.DRAW_SCORECARD_H_PLAN_AT_PRENODE);
            AddTreeNodeDisplay(tnView.Nodes, "V. Plan View from Two Pre-Selected Members", TV_Tags.DRAW_SCORECARD_V_PLAN_FROM_PREMEMBERS);

            tvType.Nodes.Add(tnView);
        }

        /// <summary>
        /// Rebuilds the create/modify tree; which groups appear depends on the user level, offshore
        /// mode and CapPropList.OsmoseVersion.
        /// </summary>
        protected void Populate_Create_Modify_Labels(bool forOffshore)
        {
            tvType.Nodes.Clear();
            
            // The sub-model list is shown below the GENERAL user level or in offshore mode.
            if (DbScreen.UserLevel < UserLevel.GENERAL || forOffshore)
            {
                // Defaults to expanded on the first build; on later builds the previous root's
                // state is read before TrTowerIDs is replaced, so a collapsed list stays
                // collapsed.
                bool expanded = true;
                if (TrTowerIDs != null)
                {
                    expanded = TrTowerIDs.IsExpanded;
                }
                TrTowerIDs = GetNewTreeNode("Sub-Model List", TV_Tags.SUB_MODEL_LIST, new string[] { "Add New Sub-Model ID" });

                // One child per sub-model key; ProcessSubModelActions later looks up the sub-model
                // by the child's Text, so the label must stay equal to the key.
                foreach (string key in DbScreen.DxSubModel0.GetList().GetKeyList())
                {
                    TreeNode tn = GetNewTreeNode(key, TV_Tags.SELECT_SUB_MODEL_ID, new string[] { "Show Applicable Objects", "Delete this Sub-Model", "Add Selected Objects", "Remove Selected Objects", "Empty All", "Modify Fixity of Sub-Model Nodes" });
                    TrTowerIDs.Nodes.Add(tn);
                }
                if (expanded ) 
                {
                    TrTowerIDs.Expand();
                }
                tvType.Nodes.Add(TrTowerIDs);
            }

            TreeNode tn1 = new TreeNode("Create Nodes");
            tn1.ContextMenu = NewContextMenu(tn1, new string[] { "Input Name and its Coordinates", "Coordinates Only" });
            tn1.Tag = TV_Tags.CREATE_NODE;
            tvType.Nodes.Add(tn1);

            if (!forOffshore || CapPropList.OsmoseVersion == (int)OsmoseVersion.OSMOSE_STRUCTURE_UPDATES)
            {

                TreeNode tnXcheck = new TreeNode("Remove Duplicate Objects");
                tnXcheck.Tag = TV_Tags.REMOVE_CHECK_NODES;
                tnXcheck.ContextMenu = NewContextMenu(tnXcheck, new string[] { "Remove Duplicate Nodes after Merge", "Remove Duplicate Members without Merge" });
                tvType.Nodes.Add(tnXcheck);
            }


            if (!forOffshore)
            {
                TreeNode tn = new TreeNode("Section Loss");
                tn.ContextMenu = NewContextMenu(tn, new string[] { "Apply to Selected", "Select Members with Loss" });
                tn.Tag = TV_Tags.APPLY_SECTION_LOSS;
                tvType.Nodes.Add(tn);

                TreeNode tn3 = new TreeNode("Mechanical Damage");
                tn3.ContextMenu = NewContextMenu(tn3, new string[] { "Split the Last Selected Member" });
                tn3.Tag = TV_Tags.APPLY_MECHANICAL_DAMAGE;
                tvType.Nodes.Add(tn3);
            }

            TreeNode tn2 = new TreeNode("Copy Selected");
            tn2.ContextMenu = NewContextMenu(tn2, new string[] { "Nodes only", "Members", "All" } );
            tn2.Tag = TV_Tags.COPY_SELECTED;
            tvType.Nodes.Add(tn2);

            TreeNode tnMoveSelected = new TreeNode("Move Selected");
            tnMoveSelected.ContextMenu = NewContextMenu(tnMoveSelected, new string[] { "Nodes", "Members" });
            tnMoveSelected.Tag = TV_Tags.MOVE_SELECTED;
            tvType.Nodes.Add(tnMoveSelected);

            TreeNode tnSplit = new TreeNode("Split Selected Members");
            tnSplit.ContextMenu = NewContextMenu(tnSplit, new string[] { "Element Ratio", "Number of Segements" });
            tnSplit.Tag = TV_Tags.SPLIT_MEMBER;
            tvType.Nodes.Add(tnSplit);

            if (!forOffshore || CapPropList.OsmoseVersion == (int)OsmoseVersion.OSMOSE_STRUCTURE_UPDATES)
            {
                TreeNode tnDraw = new TreeNode("Draw to Add Member" );
                tnDraw.Tag = TV_Tags.DRAW_MEMBER_START;
                tnDraw.ContextMenu = NewContextMenuOpenAndClsoe(tnDraw);
                tvType.Nodes.Add(tnDraw);

                TreeNode tnEndCon = new TreeNode("Assign End Connection Type");
                tnEndCon.Tag = TV_Tags.SHOW_END_CONNECTION_VNODE;
                tnEndCon.ContextMenu = NewContextMenuOpenAndClsoe(tnEndCon);
                tvType.Nodes.Add(tnEndCon);
            }

            // A new fixity group is built here rather than shared with
            // Populate_Node_Joint_Parameters_Labels, because one node cannot sit in two trees.
            TreeNode tnFixity = Get_Node_Fixity_Labels(); 
            tvType.Nodes.Add(tnFixity);

            TreeNode tnEndRelease = GetEndReleaseTreeNode("Member End Release");
            tvType.Nodes.Add(tnEndRelease);

            TreeNode tnCheckData = new TreeNode("Perform Data Check");
            tnCheckData.Tag = TV_Tags.CHECK_DATA;
            tnCheckData.ContextMenu = NewContextMenu(tnCheckData, new string[] { "General Model", "Orphan Nodes" });
            tvType.Nodes.Add(tnCheckData);
        }

        /// <summary>
        /// Maps a load type tag to its family name from LoadDefName; any other tag falls back to
        /// the literal "To be implemented", which then becomes the base of the load name.
        /// </summary>
        private string GetLoadFamilyName(int loadType)
        {
            string s = null;

            if (loadType == TV_Tags.FOR_LOAD_TYPE_250B)
            {
                s = LoadDefName.LOAD_TYPE_250B;
            }
            else if (loadType == TV_Tags.FOR_LOAD_TYPE_250C)
            {
                s = LoadDefName.LOAD_TYPE_250C;
            }
            else if (loadType == TV_Tags.FOR_LOAD_TYPE_250D)
            {
                s = LoadDefName.LOAD_TYPE_250D;
            }
            else if (loadType == TV_Tags.FOR_LOAD_TYPE_UNIT_TEST)
            {
                s = LoadDefName.LOAD_TYPE_TEST;
            }
            else if (loadType == TV_Tags.FOR_LOAD_TYPE_COMBO_CASE)
            {
                s = LoadDefName.LOAD_TYPE_COMBO;
            }
            else
            {
                s = "To be implemented";
            }
            return s;
        }

        /// <summary>
        /// The node gets a unique name from FindNewLoadName and keeps the load type as an int Tag,
        /// which Duplicate_Loads reads back.
        /// </summary>
        protected TreeNode GetNewTreeNodeOfLoads(int loadType)
        {
            string loadFamilyName = GetLoadFamilyName(loadType);
            string newName = FindNewLoadName(loadFamilyName);

            TreeNode tn = new TreeNode(newName);
            tn.Name = newName;
            tn.Tag = loadType;
            tn.ContextMenu = NewContextMenu(tn, new string[] { "Edit Load Parameters", "Report Data", "Analyze and Code Check", "Duplicate this Load", "Remove this Load" });

            return tn;
        }

        /// <summary>
        /// Uses the bare family name when it is free, otherwise the lowest free numbered name.
        /// </summary>
        private string FindNewLoadName(string loadFamilyName)
        {
            if (DoesLoadNameExist(loadFamilyName) )
            {
                return FindNextLoadName(loadFamilyName);
            }
            return loadFamilyName;
        }

        /// <summary>
        /// Strips everything from the first hyphen to get the family, then tries -1, -2 and so on;
        /// e.g. "ABC-3" with "ABC-1" taken and "ABC-2" free gives "ABC-2", so gaps are refilled.
        /// </summary>
        protected string FindNextLoadName(string loadName)
        {
            int idx = loadName.IndexOf('-');
            string loadFamilyName = loadName;
            if (idx >= 0 )
            {
                loadFamilyName = loadName.Substring(0, idx);
            }

            int newNumber = 1 ;
            while ( DoesLoadNameExist(loadFamilyName + "-" + ((newNumber).ToString())) )
            {
                newNumber++;
            }
            return loadFamilyName + "-" + ((newNumber).ToString());
        }

        /// <summary>
        /// Copies the load's name family, type and menu through GetNewTreeNodeOfLoads, then renames
        /// it; children are copied by Text and Name only, without Tag, menu or grandchildren.
        /// </summary>
        protected TreeNode Duplicate_Loads(TreeNode tn)
        {
            // tn.Tag must hold a boxed int, as set by GetNewTreeNodeOfLoads, or the cast below
            // throws.
            string newName = FindNextLoadName(tn.Name);
            
            TreeNode tn11 = GetNewTreeNodeOfLoads((int)tn.Tag);
            tn11.Text = newName;
            tn11.Name = newName;
            foreach (TreeNode tnn in tn.Nodes)
            {
                TreeNode tnn11 = new TreeNode(tnn.Text);
                tnn11.Name = tnn.Name;
                tn11.Nodes.Add(tnn11);
            }

            return tn11;
        }

        /// <summary>
        /// Only LoadsList is checked, not the tree, so a new load's node must be added to LoadsList
        /// before the next name is generated, or two calls can return the same name.
        /// </summary>
        private bool DoesLoadNameExist(string loadName)
        {
            foreach ( TreeNode tn in LoadsList)
            {
                if (tn.Name.Equals(loadName))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Removes the first entry with the same Name; returning right after Remove keeps the loop
        /// from enumerating the ArrayList after it has changed, which would throw.
        /// </summary>
        protected bool Remove_Loads(TreeNode tn)
        {
            foreach ( TreeNode tnn in LoadsList )
            {
                if (tn.Name.Equals(tnn.Name))
                {
                    LoadsList.Remove(tnn);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A negative action type does nothing; every other value looks up the sub-model by the
        /// node's Text in DbScreen.DxSubModel0, and values with no branch show a message instead.
        /// </summary>
        protected void ProcessSubModelActions(int actionType, TreeNode tn)
        {
            if (actionType > -1)
            {
                if (actionType == TV_Tags.SHOW_SUBLIST_ALL)
                {
                    DbScreen.ClearSelectedAll();
                    ((xSubModel)DbScreen.DxSubModel0.Get(tn.Text)).QueryClearAndSelect();
                }
                else if (actionType == TV_Tags.DELETE_SUBMODEL)
                {
                    // Nothing is deleted unless the user answers Yes.
                    if (DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you really want to delete Tower ID - " + tn.Text + "?")))
                    {
                        // The undo record is opened before the delete and added after it; the tree
                        // node is removed only after the model change.
                        DbScreen.UndoProj.InitializeCurrentList("Delete Tower ID - " + tn.Text);
                        DbScreen.DxSubModel0.Delete(tn.Text);
                        DbScreen.UndoProj.AddToUndoList();
                        tn.Parent.Nodes.Remove(tn);
                        tvType.Refresh();
                    }
                }
                else if (actionType == TV_Tags.ADD_SELECTED_TO_SUBLIST)
                {
                    ((xSubModel)DbScreen.DxSubModel0.Get(tn.Text)).AddSelected();
                }
                else if (actionType == TV_Tags.REMOVE_SELECTED_FROM_SUBLIST)
                {
                    ((xSubModel)DbScreen.DxSubModel0.Get(tn.Text)).RemovedSelected();
                }
                else if (actionType == TV_Tags.REMOVE_ALL_FROM_SUBLIST)
                {
                    ((xSubModel)DbScreen.DxSubModel0.Get(tn.Text)).EmptyAll();
                }
                else if (actionType == TV_Tags.SET_SUBLIST_FIXITY)
                {
                    // Opens a modal dialog for the node fixity of this sub-model.
                    FrmDfxSubModelNode f = new FrmDfxSubModelNode((xSubModel)DbScreen.DxSubModel0.Get(tn.Text));
                    f.ShowDialogAt();
                }
                else
                {
                    MessageBox.Show("To be implmented.");
                }
            }
        }

        /// <summary>
        /// The label is the last portion of the analysis folder's full name, and the node is
        /// highlighted when it equals loadCaseSelected.
        /// </summary>
        protected TreeNode CreateAnalysisFolderTreeNode(string slcFullName, string loadCaseSelected)
        {
            string loadCaseName = FileUtil.GetLastPortionName(slcFullName);

            return CreateLoadCaseTreeNode(loadCaseName, loadCaseSelected, new string[] { "Select", "Remove Result Files", "Delete this Analysis Case", "Analyze and ASCE 10 Check", "Review Analysis Status File", "Review Analysis Output File" });
        }

        /// <summary>
        /// Lets FrmLoadCaseSelectTN pick a case from the given node and collection, refreshes the
        /// tree, then applies the returned name.
        /// </summary>
        protected void SelectLoadCase(TreeNode tn, TreeNodeCollection tnc)
        {
            string selectedName = FrmLoadCaseSelectTN.Select(tn, tnc);
            tvType.Refresh();

            SetSelectedLoadCaseInfo(selectedName);
        }

        /// <summary>
        /// A null name means nothing was chosen: a message is shown and the active load case is
        /// left unchanged.
        /// </summary>
        private void SetSelectedLoadCaseInfo(string selectedName)
        {
            if ( selectedName == null )
            {
                MessageBox.Show("Need to select a Load or Analysis case.","No Load Case Selected");
                return;
            }

            // Changes the load case, then asks the main form to refresh its named cases;
            // cFrmCapView must be set, so this needs the constructor that takes the main form.
            DbScreen.ChangeLoadCaseWhenDifferent(selectedName);
            cFrmCapView.RefreshAction(UpdateFlag.FLAG_UPDATE_NAMEDCASES);
        }

        /// <summary>
        /// A null loadCaseSelected highlights nothing; otherwise only an exact, case-sensitive
        /// match turns the node green.
        /// </summary>
        protected TreeNode CreateLoadCaseTreeNode(string lcName, string loadCaseSelected, string[] menus)
        {
            TreeNode tnLC = new TreeNode(lcName);
            if (loadCaseSelected != null && lcName.Equals(loadCaseSelected) )
            {
                tnLC.ForeColor = System.Drawing.Color.Green;
            }

            tnLC.ContextMenu = NewContextMenu(tnLC, menus);
            return tnLC;
        }

        /// <summary>
        /// Builds the path as project location, then the combined load and analysis case name, then
        /// a backslash and fileName, and opens it with ProjectUtil.EditFile.
        /// </summary>
        protected void ViewLoadCaseFile(TreeNode tnLC, string fileName)
        {
            string tnName = LoadCaseUtil.GetLoadAndAnalysisCaseCombinedName(tnLC);

            ProjectUtil.EditFile(FileUtil.GetFullName(ProjectLocation, tnName) + "\\" + fileName);
        }

        /// <summary>
        /// Adds one node under tnAC for each load case folder that has analysis folders or a
        /// positive GetMaxLoadStep1 result; slcNames is indexed by the TV_Tags active and review
        /// slots.
        /// </summary>
        protected void AddAnalysisFoldersLabels(TreeNode tnAC, string[] slcNames, bool forOffshore)
        {
            if ( ProjectLocation == null  )
            {
                return;
            }

            string[] lcFolders = LoadCaseUtil.GetLoadCaseFullNames(ProjectLocation);

            // With a review name set the load case nodes are not highlighted; instead the matching
            // analysis child of the active case is, e.g. active "LC1" and review "A2" makes "A2"
            // under "LC1" green, while a null review makes "LC1" green.
            string loadCaseSelected = slcNames[TV_Tags.SET_LOADCASE_ACTIVE];
            if (slcNames[TV_Tags.SET_LOADCASE_REVIEW] != null)
            {
                loadCaseSelected = null;
            }

            int idx = 0;
            foreach (string lcName in lcFolders)
            {
                string loadCaseName = FileUtil.GetLastPortionName(lcName);

                string[] acNames = LoadCaseUtil.GetAnalysisFolderFullNames(lcName);

                if (acNames.Length != 0 || ToSeaStar.GetMaxLoadStep1(lcName) > 0)
                {
                    TreeNode tnLC = null;
                    // Offshore nodes get a menu of view-file actions, while others get delete and
                    // analysis actions; the positions differ, so the same SelectN_Click handler
                    // sees different actions per mode.
                    if (forOffshore)
                    {
                        tnLC = CreateLoadCaseTreeNode(loadCaseName, loadCaseSelected, new string[] { "Set this as Active Case", "Remove Result Files", "View Analysis Status File", "View Analysis Output File", "View Analysis Input File" });
                    }
                    else
                    {
                        tnLC = CreateLoadCaseTreeNode(loadCaseName, loadCaseSelected, new string[] { "Set this as Active Case", "Remove Result Files", "Delete this Load Case Entirely", "Analyze and ASCE 10 Check for All Cases", "Delete All Analysis Cases" });
                    }

                    tnLC.Tag = TV_Tags.ANALYSIS_STATUS_FOLDER;

                    string actName = null;
                    // Only children of the active load case can be highlighted; for any other case
                    // actName stays null.
                    if (tnLC.Text.Equals(slcNames[TV_Tags.SET_LOADCASE_ACTIVE]))
                    {
                        actName = slcNames[TV_Tags.SET_LOADCASE_REVIEW];
                    }
                    
                    foreach (string acName in acNames)
                    {
                        TreeNode tnAnaC = CreateAnalysisFolderTreeNode(acName, actName);
                        tnAnaC.Tag = TV_Tags.ANALYZE_BUT_NOT_REVIEWED_YET;
                        tnLC.Nodes.Add(tnAnaC);
                        idx++;
                    }
                    tnAC.Nodes.Add(tnLC);
                    idx++;
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the combo box and tree, enables dropping on the tree and wires its events to the
        /// virtual handlers above, so derived overrides receive them.
        /// </summary>
        private void InitializeComponent()
        {
            this.CmbType = new System.Windows.Forms.ComboBox();
            this.tvType = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // CmbType
            // 
            this.CmbType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbType.FormattingEnabled = true;
            this.CmbType.Location = new System.Drawing.Point(7, 8);
            this.CmbType.Margin = new System.Windows.Forms.Padding(2);
            this.CmbType.MaxDropDownItems = 20;
            this.CmbType.Name = "CmbType";
            this.CmbType.Size = new System.Drawing.Size(300, 21);
            this.CmbType.TabIndex = 2;
            this.CmbType.SelectedIndexChanged += new System.EventHandler(this.CmbType_SelectedIndexChanged);
            // 
            // tvType
            // 
            this.tvType.AllowDrop = true;
            this.tvType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvType.Location = new System.Drawing.Point(7, 33);
            this.tvType.Margin = new System.Windows.Forms.Padding(2);
            this.tvType.Name = "tvType";
            this.tvType.Size = new System.Drawing.Size(300, 529);
            this.tvType.TabIndex = 4;
            this.tvType.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvType_ItemDrag);
            this.tvType.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvType_NodeMouseClick);
            this.tvType.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvType_DragDrop);
            this.tvType.DragOver += new System.Windows.Forms.DragEventHandler(this.tvType_DragOver);
            // 
            // CatalogsBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 563);
            this.Controls.Add(this.tvType);
            this.Controls.Add(this.CmbType);
            this.Name = "CatalogsBase";
            this.Text = "CatalogsBase";
            this.ResumeLayout(false);
        }
    }
}
