/*
 * Edits the scorecard display defaults held by DbScreen.DxScorecardM, working on a separate
 * ScorecardDefault built from that member's SD. On load, the three Populate methods fill the line
 * color, line weight and end dot color trees and the two default combo boxes from SD, and
 * SetToScreen sets the check boxes. Each tree node gets a context menu whose Tag is that node.
 * Select0_Click reads the node's integer tag to pick add, edit, delete or move on the matching
 * list, then rebuilds that tree. SetDataFromScreen copies check boxes and combo choices into SD,
 * Save writes SD back with Set, and IsDataModified compares the two with EqualD.
 */
using System;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using Microsoft.DirectX.Direct3D;

namespace com.solvetix.CapView.DB.Forms {
	public class FrmDxScorecardDefault:FrmApplyCancel {

		/// <summary>
		/// Working object that every add, edit, delete and move changes; the shared member is only
		/// touched in Save.
		/// </summary>
		private ScorecardDefault SD;
		private DxScorecardMember DxSCM=DbScreen.DxScorecardM;

		public FrmDxScorecardDefault() {
			InitializeComponent();
			// Built from the shared defaults so that IsDataModified can compare the two and Save
			// can push this one back.
			SD=new ScorecardDefault(DxSCM.SD);
		}

		private void FrmDxScorecardDefault_Load(object sender, System.EventArgs e) {
			// Populate also selects the combo defaults; SetToScreen only sets the check boxes.
			Populate();
			SetToScreen(SD);
		}

		private void SetToScreen(ScorecardDefault sd) {
			// Flags are stored as ints, and only the value 1 shows as checked; any other value
			// shows unchecked.
			chkLIneLegend.Checked=(sd.DisplayLineLegend==1);
			chkLineColor.Checked=(sd.DisplayLineColor==1);
			chkDisplayMemNotat.Checked=(sd.DisplayMemberNotation==1);
			chkEndDot.Checked=(sd.DisplayEndDot==1);
		}

		/// <summary>
		/// Used by Apply button
		/// </summary>
		/// <returns></returns>
		protected override bool SetDataFromScreen() {
			SD.DisplayLineLegend=(chkLIneLegend.Checked ? 1:0);
			SD.DisplayLineColor=(chkLineColor.Checked ? 1:0);
			SD.DisplayMemberNotation=(chkDisplayMemNotat.Checked ? 1:0);
			SD.DisplayEndDot=(chkEndDot.Checked ? 1:0);
			// SelectedIndex is -1 when the combo has no selection, so -1 can be stored as the
			// default index.
			SD.DefaultLineColorIndex=cmbLineColor.SelectedIndex;
			SD.DefaultLineWeightIndex=cmbLineWeight.SelectedIndex;
			return true;
		}

		private void Populate() {
			PopulateLineColor();
			PopulateLineWeight();
			PopulateEndColor();
		}

		private void PopulateLineColor() {
			tvLineColor.Nodes.Clear();
			// Root tag 2001 gets the add menu and child tag 2002 gets the item menu; Select0_Click
			// branches on these codes.
			TreeNode tn=GetNewTreeNode("Line Color's Name/Title",2001);
			tvLineColor.Nodes.Add(tn);
			tn.ContextMenu=GeneralContextMenu(tn,new string [] {"Add at the Beginning","Add at the End"});
			// n_m1 is the last index, used to leave the last item without "Move Up"'s partner
			// "Move Down". Since i==0 is tested first, with n=1 the only item gets Edit, Delete,
			// Move Down; with n=3 the items get Move Down, both moves, and Move Up.
			int i=0,n=SD.AvailableLineColors.Count,n_m1=n-1;
			TreeNode tn1;
			for (;i<n;i++) {
				// The node text is later passed back to SD.GetLineColor and the delete and move
				// methods, so it serves as the lookup key.
				tn1=GetNewTreeNode(((ScorecardDefault.LineColor)SD.AvailableLineColors[i]).GetNameTitle(),2002);
				if (i==0) {
					tn1.ContextMenu=GeneralContextMenu(tn1,new string [] {"Edit","Delete","Move Down"});
				}
				else if (i==n_m1) {
					tn1.ContextMenu=GeneralContextMenu(tn1,new string [] {"Edit","Delete","Move Up"});
				}
				else {
					tn1.ContextMenu=GeneralContextMenu(tn1,new string [] {"Edit","Delete","Move Up","Move Down"});
				}
				tn.Nodes.Add(tn1);
			}
			tvLineColor.ExpandAll();

			cmbLineColor.Items.Clear();
			cmbLineColor.Items.AddRange(SD.GetLineColorNameTitles(null).ToArray());
			// Keeps the stored default when it is below the item count, otherwise selects 0, or -1
			// when the list is empty. For example, a stored 5 with 3 items selects 0, and a stored
			// 2 with 3 items selects 2.
			cmbLineColor.SelectedIndex=(SD.DefaultLineColorIndex<cmbLineColor.Items.Count ? SD.DefaultLineColorIndex:(cmbLineColor.Items.Count>0 ? 0:-1));
		}

		private void PopulateLineWeight() {
			tvLineWeight.Nodes.Clear();
			// Same layout as the line color tree, with root tag 2003 and item tag 2004.
			TreeNode tn=GetNewTreeNode("Line Weight's Name/Thickness",2003);
			tvLineWeight.Nodes.Add(tn);
			tn.ContextMenu=GeneralContextMenu(tn,new string [] {"Add at the Beginning","Add at the End"});
			int i=0,n=SD.AvailableLineWeights.Count,n_m1=n-1;
			TreeNode tn1;
			for (;i<n;i++) {
				tn1=GetNewTreeNode(((ScorecardDefault.LineWeight)SD.AvailableLineWeights[i]).GetNameThickness(),2004);
				if (i==0) {
					tn1.ContextMenu=GeneralContextMenu(tn1,new string [] {"Edit","Delete","Move Down"});
				}
				else if (i==n_m1) {
					tn1.ContextMenu=GeneralContextMenu(tn1,new string [] {"Edit","Delete","Move Up"});
				}
				else {
					tn1.ContextMenu=GeneralContextMenu(tn1,new string [] {"Edit","Delete","Move Up","Move Down"});
				}
				tn.Nodes.Add(tn1);
			}
			tvLineWeight.ExpandAll();

			cmbLineWeight.Items.Clear();
			cmbLineWeight.Items.AddRange(SD.GetLineWeightNameThicknesses(null).ToArray());
			// Same clamp as the line color combo: an out-of-range default falls back to the first
			// item, or to -1 with no items.
			cmbLineWeight.SelectedIndex=(SD.DefaultLineWeightIndex<cmbLineWeight.Items.Count ? SD.DefaultLineWeightIndex:(cmbLineWeight.Items.Count>0 ? 0:-1));
		}

		private void PopulateEndColor() {
			tvEndColor.Nodes.Clear();
			// End dot colors have no default combo; root tag 2005, item tag 2006, and the label is
			// the color's Name.
			TreeNode tn=GetNewTreeNode("End Dot Color's Name",2005);
			tvEndColor.Nodes.Add(tn);
			tn.ContextMenu=GeneralContextMenu(tn,new string[] {"Add at the Beginning","Add at the End" });
			int i=0,n=SD.AvailableEndColors.Count,n_m1=n-1;
			TreeNode tn1;
			for (;i<n;i++) {
				tn1=GetNewTreeNode(((ScorecardDefault.EndColor)SD.AvailableEndColors[i]).Name,2006);
				if (i==0) {
					tn1.ContextMenu=GeneralContextMenu(tn1,new string [] {"Edit","Delete","Move Down"});
				}
				else if (i==n_m1) {
					tn1.ContextMenu=GeneralContextMenu(tn1,new string [] {"Edit","Delete","Move Up"});
				}
				else {
					tn1.ContextMenu=GeneralContextMenu(tn1,new string [] {"Edit","Delete","Move Up","Move Down"});
				}
				tn.Nodes.Add(tn1);
			}
			tvEndColor.ExpandAll();
		}

		public static TreeNode GetNewTreeNode(string label, int tagIdx) {
			return(TreeViewUtil.GetNewTreeNode(label, tagIdx));
		}

		/// <summary>
		/// Every item shares Select0_Click, which tells them apart by text; the menu Tag carries
		/// the node so the handler knows which tree and item was clicked.
		/// </summary>
		private ContextMenu GeneralContextMenu(TreeNode tn, string[] strs) {
			int m=strs.Length;
			ContextMenu cm=new ContextMenu();
			cm.Tag=tn;
			for (int i=0;i<m;i++) {
				cm.MenuItems.Add(strs[i],new EventHandler(Select0_Click));
			}
			return cm;
		}

		/// <summary>
		/// The new record is filled in by the dialog. If a record with the same name exists, the
		/// user may overwrite it with Set instead of adding; otherwise command decides whether it
		/// is appended or inserted at index 0.
		/// </summary>
		private void AddLineColor(string command) {
			ScorecardDefault.LineColor lc=new ScorecardDefault.LineColor();
			FrmScorecardLineColor fslc=new FrmScorecardLineColor(lc,true);
			DialogResult dr=fslc.ShowDialog();
			if (dr.Equals(DialogResult.OK)) {
				ScorecardDefault.LineColor lc_0=SD.GetLineColor(lc.Name);
				if (lc_0==null) {
					if (command.StartsWith("Add at the End")) {
						SD.AvailableLineColors.Add(lc);
					}
					else if (command.StartsWith("Add at the Beginning")) {
						SD.AvailableLineColors.Insert(0,lc);
					}
				}
				else {
					DialogResult drYN=MessageUtil.Confirmation("Line Color record '"
						+lc.Name+"' already exists. Instead of adding it, do you want to update it?");
					if (drYN.Equals(DialogResult.Yes)) {
						lc_0.Set(lc);
					}
				}
				// Runs after any OK, even when the overwrite is declined. This also resets the
				// combo to SD.DefaultLineColorIndex, which only changes in SetDataFromScreen.
				PopulateLineColor();
			}
		}

		/// <summary>
		/// Same add-or-update flow as AddLineColor, for line weights.
		/// </summary>
		private void AddLineWeight(string command) {
			ScorecardDefault.LineWeight lw=new ScorecardDefault.LineWeight();
			FrmScorecardLineWeight fslw=new FrmScorecardLineWeight(lw,true);
			DialogResult dr=fslw.ShowDialog();
			if (dr.Equals(DialogResult.OK)) {
				ScorecardDefault.LineWeight lw_0=SD.GetLineWeight(lw.Name);
				if (lw_0==null) {
					if (command.StartsWith("Add at the End")) {
						SD.AvailableLineWeights.Add(lw);
					}
					else if (command.StartsWith("Add at the Beginning")) {
						SD.AvailableLineWeights.Insert(0,lw);
					}
				}
				else {
					DialogResult drYN=MessageUtil.Confirmation("Line Weight record '"
						+lw.Name+"' already exists. Instead of adding it, do you want to update it?");
					if (drYN.Equals(DialogResult.Yes)) {
						lw_0.Set(lw);
					}
				}
				PopulateLineWeight();
			}
		}

		/// <summary>
		/// Same add-or-update flow as AddLineColor, for end dot colors, refreshing only the end
		/// color tree.
		/// </summary>
		private void AddEndColor(string command) {
			ScorecardDefault.EndColor ec=new ScorecardDefault.EndColor();
			FrmScorecardEndColor fsec=new FrmScorecardEndColor(ec,true);
			DialogResult dr=fsec.ShowDialog();
			if (dr.Equals(DialogResult.OK)) {
				ScorecardDefault.EndColor ec_0=SD.GetEndColor(ec.Name);
				if (ec_0==null) {
					if (command.StartsWith("Add at the End")) {
						SD.AvailableEndColors.Add(ec);
					}
					else if (command.StartsWith("Add at the Beginning")) {
						SD.AvailableEndColors.Insert(0,ec);
					}
				}
				else {
					DialogResult drYN=MessageUtil.Confirmation("End Color record '"
						+ec.Name+"' already exists. Instead of adding it, do you want to update it?");
					if (drYN.Equals(DialogResult.Yes)) {
						ec_0.Set(ec);
					}
				}
				PopulateEndColor();
			}
		}

		private void Select0_Click(object sender, System.EventArgs ea) {
			MenuItem mi=sender as MenuItem;
			if (mi==null)
				return;
			// The menu item's Parent is the ContextMenu built in GeneralContextMenu, whose Tag is
			// the clicked node.
			TreeNode tn_p=mi.Parent.Tag as TreeNode;
			if (tn_p==null)
				return;
			// Unboxes to int, so the node's Tag has to hold the int code given to GetNewTreeNode.
			int tagIdx=(int)tn_p.Tag;
			// Odd codes are the root nodes and open the add dialog with the menu text as the
			// placement command. Even codes are list items.
			if (tagIdx==2001) {
				AddLineColor(mi.Text);
				return;
			}
			else if (tagIdx==2002) {
				if (mi.Text.StartsWith("Edit")) {
					ScorecardDefault.LineColor lc=SD.GetLineColor(tn_p.Text);
					if (lc!=null) {
						// The dialog edits a new object built from lc, so Cancel leaves lc
						// unchanged; only OK copies the result back with Set.
						ScorecardDefault.LineColor lc_1=new ScorecardDefault.LineColor(lc);
						FrmScorecardLineColor fslc=new FrmScorecardLineColor(lc_1,false);
						DialogResult dr=fslc.ShowDialog();
						if (dr.Equals(DialogResult.OK)) {
							lc.Set(lc_1);
						}
						PopulateLineColor();
						return;
					}
				}
				else if (mi.Text.StartsWith("Delete")) {
					// The delete and move methods return a bool; the tree is rebuilt only when it
					// is true.
					if (SD.AvailableLineColorsDelete(tn_p.Text)) {
						PopulateLineColor();
						return;
					}
				}
				else if (mi.Text.StartsWith("Move Up")) {
					if (SD.AvailableLineColorsMoveUp(tn_p.Text)) {
						PopulateLineColor();
						return;
					}
				}
				else if (mi.Text.StartsWith("Move Down")) {
					if (SD.AvailableLineColorsMoveDown(tn_p.Text)) {
						PopulateLineColor();
						return;
					}
				}
			}
			else if (tagIdx==2003) {
				AddLineWeight(mi.Text);
				return;
			}
			else if (tagIdx==2004) {
				// Same edit, delete and move handling as the line color items, for line weights.
				if (mi.Text.StartsWith("Edit")) {
					ScorecardDefault.LineWeight lw=SD.GetLineWeight(tn_p.Text);
					if (lw!=null) {
						ScorecardDefault.LineWeight lw_1=new ScorecardDefault.LineWeight(lw);
						FrmScorecardLineWeight fslw=new FrmScorecardLineWeight(lw_1,false);
						DialogResult dr=fslw.ShowDialog();
						if (dr.Equals(DialogResult.OK)) {
							lw.Set(lw_1);
						}
						PopulateLineWeight();
						return;
					}
				}
				else if (mi.Text.StartsWith("Delete")) {
					if (SD.AvailableLineWeightsDelete(tn_p.Text)) {
						PopulateLineWeight();
						return;
					}
				}
				else if (mi.Text.StartsWith("Move Up")) {
					if (SD.AvailableLineWeightsMoveUp(tn_p.Text)) {
						PopulateLineWeight();
						return;
					}
				}
				else if (mi.Text.StartsWith("Move Down")) {
					if (SD.AvailableLineWeightsMoveDown(tn_p.Text)) {
						PopulateLineWeight();
						return;
					}
				}
			}
			else if (tagIdx==2005) {
				AddEndColor(mi.Text);
				return;
			}
			else if (tagIdx==2006) {
				// Same edit, delete and move handling as the line color items, for end dot colors.
				if (mi.Text.StartsWith("Edit")) {
					ScorecardDefault.EndColor ec=SD.GetEndColor(tn_p.Text);
					if (ec!=null) {
						ScorecardDefault.EndColor ec_1=new ScorecardDefault.EndColor(ec);
						FrmScorecardEndColor fsec=new FrmScorecardEndColor(ec_1,false);
						DialogResult dr=fsec.ShowDialog();
						if (dr.Equals(DialogResult.OK)) {
							ec.Set(ec_1);
						}
						PopulateEndColor();
						return;
					}
				}
				else if (mi.Text.StartsWith("Delete")) {
					if (SD.AvailableEndColorsDelete(tn_p.Text)) {
						PopulateEndColor();
						return;
					}
				}
				else if (mi.Text.StartsWith("Move Up")) {
					if (SD.AvailableEndColorsMoveUp(tn_p.Text)) {
						PopulateEndColor();
						return;
					}
				}
				else if (mi.Text.StartsWith("Move Down")) {
					if (SD.AvailableEndColorsMoveDown(tn_p.Text)) {
						PopulateEndColor();
					}
				}
			}
		}

		/// <summary>
		/// Used by Save
		/// </summary>
		protected override void Save() {
			// Pushes the edited defaults into the shared member that DbScreen.DxScorecardM refers
			// to.
			DxSCM.SD.Set(SD);
		}

		/// <summary>
		/// Used by Cancel
		/// </summary>
		/// <returns></returns>
		protected override bool IsDataModified() {
			// True whenever SD no longer matches the shared defaults by EqualD, including list
			// changes not yet saved.
			return(!SD.EqualD(DxSCM.SD));
		}

		private void tvLineColor_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e) {
		}

		private void tvLineWeight_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e) {
		}

		private void tvEndColor_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e) {
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components!=null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.Windows.Forms.TreeView tvLineColor;
		private System.Windows.Forms.TreeView tvLineWeight;
		private System.Windows.Forms.TreeView tvEndColor;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;

		
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.tvLineColor = new System.Windows.Forms.TreeView();
			this.tvLineWeight = new System.Windows.Forms.TreeView();
			this.tvEndColor = new System.Windows.Forms.TreeView();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmbLineColor = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cmbLineWeight = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.chkLIneLegend = new System.Windows.Forms.CheckBox();
			this.chkEndDot = new System.Windows.Forms.CheckBox();
			this.chkDisplayMemNotat = new System.Windows.Forms.CheckBox();
			this.chkLineColor = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(446, 338);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(117, 338);
			// 
			// tvLineColor
			// 
			this.tvLineColor.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.tvLineColor.Location = new System.Drawing.Point(6, 19);
			this.tvLineColor.Name = "tvLineColor";
			this.tvLineColor.Size = new System.Drawing.Size(225, 215);
			this.tvLineColor.TabIndex = 13;
			this.tvLineColor.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvLineColor_ItemDrag);
			// 
			// tvLineWeight
			// 
			this.tvLineWeight.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.tvLineWeight.Location = new System.Drawing.Point(6, 19);
			this.tvLineWeight.Name = "tvLineWeight";
			this.tvLineWeight.Size = new System.Drawing.Size(188, 215);
			this.tvLineWeight.TabIndex = 14;
			this.tvLineWeight.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvLineWeight_ItemDrag);
			// 
			// tvEndColor
			// 
			this.tvEndColor.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.tvEndColor.Location = new System.Drawing.Point(6, 19);
			this.tvEndColor.Name = "tvEndColor";
			this.tvEndColor.Size = new System.Drawing.Size(152, 215);
			this.tvEndColor.TabIndex = 15;
			this.tvEndColor.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvEndColor_ItemDrag);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.cmbLineColor);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.tvLineColor);
			this.groupBox1.Location = new System.Drawing.Point(21, 43);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(237, 282);
			this.groupBox1.TabIndex = 16;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Line Color Types";
			// 
			// cmbLineColor
			// 
			this.cmbLineColor.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cmbLineColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLineColor.FormattingEnabled = true;
			this.cmbLineColor.Location = new System.Drawing.Point(67, 248);
			this.cmbLineColor.Name = "cmbLineColor";
			this.cmbLineColor.Size = new System.Drawing.Size(104, 21);
			this.cmbLineColor.TabIndex = 15;
			// 
			// label1
			// 
			this.label1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 251);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 13);
			this.label1.TabIndex = 14;
			this.label1.Text = "Default";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBox2.Controls.Add(this.cmbLineWeight);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.tvLineWeight);
			this.groupBox2.Location = new System.Drawing.Point(277, 43);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(200, 282);
			this.groupBox2.TabIndex = 17;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Line Weight Types";
			// 
			// cmbLineWeight
			// 
			this.cmbLineWeight.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cmbLineWeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLineWeight.FormattingEnabled = true;
			this.cmbLineWeight.Location = new System.Drawing.Point(65, 248);
			this.cmbLineWeight.Name = "cmbLineWeight";
			this.cmbLineWeight.Size = new System.Drawing.Size(94, 21);
			this.cmbLineWeight.TabIndex = 17;
			// 
			// label2
			// 
			this.label2.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 251);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 13);
			this.label2.TabIndex = 16;
			this.label2.Text = "Default";
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBox3.Controls.Add(this.tvEndColor);
			this.groupBox3.Location = new System.Drawing.Point(496, 43);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(164, 282);
			this.groupBox3.TabIndex = 18;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "End Dot Color Types";
			// 
			// chkLIneLegend
			// 
			this.chkLIneLegend.AutoSize = true;
			this.chkLIneLegend.Location = new System.Drawing.Point(182, 12);
			this.chkLIneLegend.Name = "chkLIneLegend";
			this.chkLIneLegend.Size = new System.Drawing.Size(122, 17);
			this.chkLIneLegend.TabIndex = 19;
			this.chkLIneLegend.Text = "Display Line Legend";
			this.chkLIneLegend.UseVisualStyleBackColor = true;
			// 
			// chkEndDot
			// 
			this.chkEndDot.AutoSize = true;
			this.chkEndDot.Location = new System.Drawing.Point(476, 12);
			this.chkEndDot.Name = "chkEndDot";
			this.chkEndDot.Size = new System.Drawing.Size(102, 17);
			this.chkEndDot.TabIndex = 20;
			this.chkEndDot.Text = "Display End Dot";
			this.chkEndDot.UseVisualStyleBackColor = true;
			// 
			// chkDisplayMemNotat
			// 
			this.chkDisplayMemNotat.AutoSize = true;
			this.chkDisplayMemNotat.Location = new System.Drawing.Point(21, 12);
			this.chkDisplayMemNotat.Name = "chkDisplayMemNotat";
			this.chkDisplayMemNotat.Size = new System.Drawing.Size(144, 17);
			this.chkDisplayMemNotat.TabIndex = 21;
			this.chkDisplayMemNotat.Text = "Display Member Notation";
			this.chkDisplayMemNotat.UseVisualStyleBackColor = true;
			// 
			// chkLineColor
			// 
			this.chkLineColor.AutoSize = true;
			this.chkLineColor.Location = new System.Drawing.Point(330, 12);
			this.chkLineColor.Name = "chkLineColor";
			this.chkLineColor.Size = new System.Drawing.Size(110, 17);
			this.chkLineColor.TabIndex = 22;
			this.chkLineColor.Text = "Display Line Color";
			this.chkLineColor.UseVisualStyleBackColor = true;
			// 
			// FrmDxScorecardDefault
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(672, 373);
			this.Controls.Add(this.chkLineColor);
			this.Controls.Add(this.chkDisplayMemNotat);
			this.Controls.Add(this.chkEndDot);
			this.Controls.Add(this.chkLIneLegend);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Name = "FrmDxScorecardDefault";
			this.Text = "Scorecard Contol Parameters";
			this.Load += new System.EventHandler(this.FrmDxScorecardDefault_Load);
			this.Controls.SetChildIndex(this.groupBox3, 0);
			this.Controls.SetChildIndex(this.groupBox2, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.btnApply, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.chkLIneLegend, 0);
			this.Controls.SetChildIndex(this.chkEndDot, 0);
			this.Controls.SetChildIndex(this.chkDisplayMemNotat, 0);
			this.Controls.SetChildIndex(this.chkLineColor, 0);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// Default combos whose items and selection are rebuilt by PopulateLineColor and
		/// PopulateLineWeight after every list change.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbLineColor;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbLineWeight;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox chkLIneLegend;
		private System.Windows.Forms.CheckBox chkEndDot;
		private System.Windows.Forms.CheckBox chkDisplayMemNotat;
		private System.Windows.Forms.CheckBox chkLineColor;
	}
}
