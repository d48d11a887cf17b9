/*
 * Provides a Windows Forms dialog for editing one 3D solid element, either a 4-node tetrahedral or
 * an 8-node hexahedral element, held by a DbSolid3DElem data object. Construction runs
 * InitializeComponent, chooses the element-type entry, then calls Set, which fills the eight node
 * lists and creates the data object for the given name. ConvertFromDB pushes the stored element to
 * the controls through SetToScreen. ConvertToDB, IsDataChanged, CallEI and the node-order check
 * all read the controls back through SetFromScreen, so its error box and its element-type
 * re-selection happen in each of them. The node count always comes from the element's group, found
 * from a name through GroupBase.GetGroupName and DbGroup.GetGroup.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// DB, EntityName, cmbNames, lblName, pnlDbButtons, btnQuery, NameQuery_Click and the base add
	/// handling all come from FrmDbEntityInGroup; this class overrides the conversion and screen
	/// methods the base calls.
	/// </summary>
	public class FrmDbSolid3DElem : FrmDbEntityInGroup
	{
		/// <summary>
		/// Shows the element's object number; SetToScreen writes it and nothing in this class reads
		/// it back.
		/// </summary>
		private System.Windows.Forms.TextBox txtSeaStarId;
		private System.Windows.Forms.Button btnGroup;
		private System.Windows.Forms.Label lblSeaStarId;
		/// <summary>
		/// cmbNode1 to cmbNode8 feed node slots 0 to 7. Nodes 1–3 use DropDownList style, so only
		/// listed names can be picked there, while nodes 4–8 also accept typed text.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbNode1;
		private System.Windows.Forms.Button btnNode1;
		private System.Windows.Forms.ComboBox cmbNode2;
		private System.Windows.Forms.Button btnNode2;
		private System.Windows.Forms.ComboBox cmbNode4;
		private System.Windows.Forms.Button btnNode4;
		private System.Windows.Forms.Button btnNode3;
		private System.Windows.Forms.ComboBox cmbNode3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbOutput;
		private System.Windows.Forms.Button btnControl;
		private System.Windows.Forms.ComboBox cmbMaterial;
		private System.Windows.Forms.ComboBox cmbNode8;
		private System.Windows.Forms.Button btnNode8;
		private System.Windows.Forms.ComboBox cmbNode7;
		private System.Windows.Forms.Button btnNode7;
		private System.Windows.Forms.ComboBox cmbNode6;
		private System.Windows.Forms.Button btnNode6;
		private System.Windows.Forms.ComboBox cmbNode5;
		private System.Windows.Forms.Button btnNode5;
		private System.Windows.Forms.GroupBox grpNodes;
		private System.Windows.Forms.Button btnCheckNode;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Index 0 is the tetrahedral entry and index 1 the hexahedral one; Initialization,
		/// SetFromScreen, SetToScreen, CallEI and the node check all depend on that order.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbElementType;
		private System.Windows.Forms.Button btnEI;

		/// <summary>
		/// Stays null in this class, which is why Dispose tests it before disposing.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Captured once when the form is built and used only to fill the material list; the
		/// material check in SetFromScreen asks DbScreen.QuadMat1 directly.
		/// </summary>
		DbQuadMat dbQuadMat = DbScreen.QuadMat1;
		
		#region Constructors
		/// <summary>
		/// With no element type given, 24 is passed, which Initialization maps to the hexahedral
		/// entry.
		/// </summary>
		public FrmDbSolid3DElem():base()
		{
			Initialization(null,24);
		}
		public FrmDbSolid3DElem(String memberName):base()
		{
			Initialization(memberName,24);
		}
		public FrmDbSolid3DElem(String memberName, int elemType):base()
		{
			Initialization(memberName,elemType);
		}
		/// <summary>
		/// An elemType of 25 selects the tetrahedral entry (index 0); any other value selects
		/// hexahedral. The index is set before Set, so the node 5–8 box state is correct before any
		/// data loads.
		/// </summary>
		void Initialization(String memberName, int elemType)
		{
			// The designer code wires cmbElementType_SelectedIndexChanged, so the index set just
			// below already enables or disables the node 5–8 box.
			InitializeComponent();
			if(elemType == 25)
				cmbElementType.SelectedIndex = 0;
			else
				cmbElementType.SelectedIndex = 1;
			Set(memberName);
		}
		/// <summary>
		/// The same name array fills all eight node lists; each list starts empty so repeated calls
		/// do not duplicate entries.
		/// </summary>
		public override void Set(String memberName)
		{
			cmbNode1.Items.Clear();
			cmbNode2.Items.Clear();
			cmbNode3.Items.Clear();
			cmbNode4.Items.Clear();
			cmbNode5.Items.Clear();
			cmbNode6.Items.Clear();
			cmbNode7.Items.Clear();
			cmbNode8.Items.Clear();
			object[] list;

			// All eight combos are Sorted, so each shows these names in sorted order whatever the
			// array order is.
			object[] nameArray = DbScreen.Node.GetNameArray();
			list = nameArray;

			cmbNode1.Items.AddRange(list);
			cmbNode2.Items.AddRange(list);
			cmbNode3.Items.AddRange(list);
			cmbNode4.Items.AddRange(list);
			cmbNode5.Items.AddRange(list);
			cmbNode6.Items.AddRange(list);
			cmbNode7.Items.AddRange(list);
			cmbNode8.Items.AddRange(list);

			cmbNode1.MaxDropDownItems = 20;
			cmbNode2.MaxDropDownItems = 20;
			cmbNode3.MaxDropDownItems = 20;
			cmbNode4.MaxDropDownItems = 20;
			cmbNode5.MaxDropDownItems = 20;
			cmbNode6.MaxDropDownItems = 20;
			cmbNode7.MaxDropDownItems = 20;
			cmbNode8.MaxDropDownItems = 20;

			// Each call replaces the data object, so one built for an earlier name is dropped;
			// CallEI relies on this to reload after an import.
			EntityName = memberName;
			this.DB = new DbSolid3DElem(memberName);
		}
		/// <summary>
		/// Uses the one-argument constructor, so the dialog starts on the hexahedral entry until a
		/// group says otherwise, and the call blocks until the dialog closes.
		/// </summary>
		public static void ShowDialog(String memName, Form parent)
		{
			Form frm = new FrmDbSolid3DElem(memName);
			frm.ShowDialog(parent);
		}
		#endregion

		#region Dispose and Designer-generated code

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
		
		/// <summary>
		/// Besides layout, this wires the handlers for btnQuery, btnGroup, btnNode1 to btnNode4,
		/// btnControl, cmbMaterial, btnCheckNode, cmbElementType, btnEI and the form's Load event.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtSeaStarId = new System.Windows.Forms.TextBox();
			this.btnGroup = new System.Windows.Forms.Button();
			this.lblSeaStarId = new System.Windows.Forms.Label();
			this.cmbNode8 = new System.Windows.Forms.ComboBox();
			this.btnNode8 = new System.Windows.Forms.Button();
			this.cmbNode7 = new System.Windows.Forms.ComboBox();
			this.btnNode7 = new System.Windows.Forms.Button();
			this.cmbNode6 = new System.Windows.Forms.ComboBox();
			this.btnNode6 = new System.Windows.Forms.Button();
			this.cmbNode5 = new System.Windows.Forms.ComboBox();
			this.btnNode5 = new System.Windows.Forms.Button();
			this.cmbNode4 = new System.Windows.Forms.ComboBox();
			this.btnNode4 = new System.Windows.Forms.Button();
			this.cmbNode3 = new System.Windows.Forms.ComboBox();
			this.btnNode3 = new System.Windows.Forms.Button();
			this.cmbNode2 = new System.Windows.Forms.ComboBox();
			this.btnNode2 = new System.Windows.Forms.Button();
			this.cmbNode1 = new System.Windows.Forms.ComboBox();
			this.btnNode1 = new System.Windows.Forms.Button();
			this.cmbMaterial = new System.Windows.Forms.ComboBox();
			this.btnControl = new System.Windows.Forms.Button();
			this.cmbOutput = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.grpNodes = new System.Windows.Forms.GroupBox();
			this.btnCheckNode = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbElementType = new System.Windows.Forms.ComboBox();
			this.btnEI = new System.Windows.Forms.Button();
			this.grpNodes.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlDbButtons
			// 
			this.pnlDbButtons.Location = new System.Drawing.Point(0, 401);
			this.pnlDbButtons.Size = new System.Drawing.Size(504, 64);
			// 
			// cmbNames
			// 
			this.cmbNames.Location = new System.Drawing.Point(52, 13);
			this.cmbNames.Size = new System.Drawing.Size(143, 21);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(7, 12);
			this.lblName.Size = new System.Drawing.Size(40, 21);
			// 
			// btnQuery
			// 
			this.btnQuery.Location = new System.Drawing.Point(200, 15);
			this.btnQuery.TabIndex = 51;
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// txtSeaStarId
			// 
			this.txtSeaStarId.BackColor = System.Drawing.SystemColors.Control;
			this.txtSeaStarId.Location = new System.Drawing.Point(383, 13);
			this.txtSeaStarId.Name = "txtSeaStarId";
			this.txtSeaStarId.Size = new System.Drawing.Size(60, 20);
			this.txtSeaStarId.TabIndex = 46;
			this.txtSeaStarId.Text = "1";
			this.txtSeaStarId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnGroup
			// 
			this.btnGroup.Location = new System.Drawing.Point(229, 10);
			this.btnGroup.Name = "btnGroup";
			this.btnGroup.Size = new System.Drawing.Size(48, 23);
			this.btnGroup.TabIndex = 47;
			this.btnGroup.Text = "Group";
			this.btnGroup.Click += new System.EventHandler(this.btnGroup_Click);
			// 
			// lblSeaStarId
			// 
			this.lblSeaStarId.Location = new System.Drawing.Point(312, 10);
			this.lblSeaStarId.Name = "lblSeaStarId";
			this.lblSeaStarId.Size = new System.Drawing.Size(64, 23);
			this.lblSeaStarId.TabIndex = 45;
			this.lblSeaStarId.Text = "SeaStar Id";
			this.lblSeaStarId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			// 
			// cmbNode8
			// 
			this.cmbNode8.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNode8.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNode8.Location = new System.Drawing.Point(82, 135);
			this.cmbNode8.MaxDropDownItems = 20;
			this.cmbNode8.Name = "cmbNode8";
			this.cmbNode8.Size = new System.Drawing.Size(136, 21);
			this.cmbNode8.Sorted = true;
			this.cmbNode8.TabIndex = 125;
			// 
			// btnNode8
			// 
			this.btnNode8.Location = new System.Drawing.Point(13, 135);
			this.btnNode8.Name = "btnNode8";
			this.btnNode8.Size = new System.Drawing.Size(60, 24);
			this.btnNode8.TabIndex = 124;
			this.btnNode8.Text = "Node 8";
			// 
			// cmbNode7
			// 
			this.cmbNode7.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNode7.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNode7.Location = new System.Drawing.Point(82, 95);
			this.cmbNode7.MaxDropDownItems = 20;
			this.cmbNode7.Name = "cmbNode7";
			this.cmbNode7.Size = new System.Drawing.Size(136, 21);
			this.cmbNode7.Sorted = true;
			this.cmbNode7.TabIndex = 123;
			// 
			// btnNode7
			// 
			this.btnNode7.Location = new System.Drawing.Point(13, 95);
			this.btnNode7.Name = "btnNode7";
			this.btnNode7.Size = new System.Drawing.Size(60, 24);
			this.btnNode7.TabIndex = 122;
			this.btnNode7.Text = "Node 7";
			// 
			// cmbNode6
			// 
			this.cmbNode6.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNode6.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNode6.Location = new System.Drawing.Point(82, 55);
			this.cmbNode6.MaxDropDownItems = 20;
			this.cmbNode6.Name = "cmbNode6";
			this.cmbNode6.Size = new System.Drawing.Size(136, 21);
			this.cmbNode6.Sorted = true;
			this.cmbNode6.TabIndex = 121;
			// 
			// btnNode6
			// 
			this.btnNode6.Location = new System.Drawing.Point(13, 55);
			this.btnNode6.Name = "btnNode6";
			this.btnNode6.Size = new System.Drawing.Size(60, 24);
			this.btnNode6.TabIndex = 120;
			this.btnNode6.Text = "Node 6";
			// 
			// cmbNode5
			// 
			this.cmbNode5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNode5.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNode5.Location = new System.Drawing.Point(82, 15);
			this.cmbNode5.MaxDropDownItems = 20;
			this.cmbNode5.Name = "cmbNode5";
			this.cmbNode5.Size = new System.Drawing.Size(136, 21);
			this.cmbNode5.Sorted = true;
			this.cmbNode5.TabIndex = 119;
			// 
			// btnNode5
			// 
			this.btnNode5.Location = new System.Drawing.Point(13, 15);
			this.btnNode5.Name = "btnNode5";
			this.btnNode5.Size = new System.Drawing.Size(60, 24);
			this.btnNode5.TabIndex = 118;
			this.btnNode5.Text = "Node 5";
			// 
			// cmbNode4
			// 
			this.cmbNode4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNode4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNode4.Location = new System.Drawing.Point(83, 142);
			this.cmbNode4.MaxDropDownItems = 20;
			this.cmbNode4.Name = "cmbNode4";
			this.cmbNode4.Size = new System.Drawing.Size(136, 21);
			this.cmbNode4.Sorted = true;
			this.cmbNode4.TabIndex = 115;
			// 
			// btnNode4
			// 
			this.btnNode4.Location = new System.Drawing.Point(12, 142);
			this.btnNode4.Name = "btnNode4";
			this.btnNode4.Size = new System.Drawing.Size(65, 24);
			this.btnNode4.TabIndex = 114;
			this.btnNode4.Text = "Node 4";
			this.btnNode4.Click += new System.EventHandler(this.btnNode4_Click);
			// 
			// cmbNode3
			// 
			this.cmbNode3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNode3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNode3.Location = new System.Drawing.Point(83, 102);
			this.cmbNode3.MaxDropDownItems = 20;
			this.cmbNode3.Name = "cmbNode3";
			this.cmbNode3.Size = new System.Drawing.Size(136, 21);
			this.cmbNode3.Sorted = true;
			this.cmbNode3.TabIndex = 113;
			// 
			// btnNode3
			// 
			this.btnNode3.Location = new System.Drawing.Point(12, 102);
			this.btnNode3.Name = "btnNode3";
			this.btnNode3.Size = new System.Drawing.Size(65, 24);
			this.btnNode3.TabIndex = 112;
			this.btnNode3.Text = "Node 3";
			this.btnNode3.Click += new System.EventHandler(this.btnNode3_Click);
			// 
			// cmbNode2
			// 
			this.cmbNode2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNode2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNode2.Location = new System.Drawing.Point(83, 62);
			this.cmbNode2.MaxDropDownItems = 20;
			this.cmbNode2.Name = "cmbNode2";
			this.cmbNode2.Size = new System.Drawing.Size(136, 21);
			this.cmbNode2.Sorted = true;
			this.cmbNode2.TabIndex = 111;
			// 
			// btnNode2
			// 
			this.btnNode2.Location = new System.Drawing.Point(12, 62);
			this.btnNode2.Name = "btnNode2";
			this.btnNode2.Size = new System.Drawing.Size(65, 24);
			this.btnNode2.TabIndex = 110;
			this.btnNode2.Text = "Node 2";
			this.btnNode2.Click += new System.EventHandler(this.btnNode2_Click);
			// 
			// cmbNode1
			// 
			this.cmbNode1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNode1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNode1.Location = new System.Drawing.Point(83, 22);
			this.cmbNode1.MaxDropDownItems = 20;
			this.cmbNode1.Name = "cmbNode1";
			this.cmbNode1.Size = new System.Drawing.Size(136, 21);
			this.cmbNode1.Sorted = true;
			this.cmbNode1.TabIndex = 109;
			// 
			// btnNode1
			// 
			this.btnNode1.Location = new System.Drawing.Point(12, 22);
			this.btnNode1.Name = "btnNode1";
			this.btnNode1.Size = new System.Drawing.Size(65, 24);
			this.btnNode1.TabIndex = 108;
			this.btnNode1.Text = "Node 1";
			this.btnNode1.Click += new System.EventHandler(this.btnNode1_Click);
			// 
			// cmbMaterial
			// 
			this.cmbMaterial.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbMaterial.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbMaterial.Location = new System.Drawing.Point(140, 317);
			this.cmbMaterial.Name = "cmbMaterial";
			this.cmbMaterial.Size = new System.Drawing.Size(221, 21);
			this.cmbMaterial.Sorted = true;
			this.cmbMaterial.TabIndex = 118;
			this.cmbMaterial.SelectedIndexChanged += new System.EventHandler(this.cmbControlGroup_SelectedIndexChanged);
			// 
			// btnControl
			// 
			this.btnControl.Location = new System.Drawing.Point(12, 317);
			this.btnControl.Name = "btnControl";
			this.btnControl.Size = new System.Drawing.Size(112, 23);
			this.btnControl.TabIndex = 117;
			this.btnControl.Text = "Material Name";
			this.btnControl.Click += new System.EventHandler(this.btnControl_Click);
			// 
			// cmbOutput
			// 
			this.cmbOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOutput.Items.AddRange(new object[] {
														   "No Output",
														   "Output Results at Vertices",
														   "Output Results at the Integraion Points"});
			this.cmbOutput.Location = new System.Drawing.Point(140, 356);
			this.cmbOutput.Name = "cmbOutput";
			this.cmbOutput.Size = new System.Drawing.Size(221, 21);
			this.cmbOutput.TabIndex = 116;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(17, 359);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(97, 18);
			this.label2.TabIndex = 115;
			this.label2.Text = "Result Output";
			// 
			// grpNodes
			// 
			this.grpNodes.Controls.Add(this.cmbNode5);
			this.grpNodes.Controls.Add(this.cmbNode8);
			this.grpNodes.Controls.Add(this.btnNode5);
			this.grpNodes.Controls.Add(this.btnNode8);
			this.grpNodes.Controls.Add(this.btnNode6);
			this.grpNodes.Controls.Add(this.cmbNode7);
			this.grpNodes.Controls.Add(this.cmbNode6);
			this.grpNodes.Controls.Add(this.btnNode7);
			this.grpNodes.Location = new System.Drawing.Point(235, 6);
			this.grpNodes.Name = "grpNodes";
			this.grpNodes.Size = new System.Drawing.Size(235, 176);
			this.grpNodes.TabIndex = 126;
			this.grpNodes.TabStop = false;
			// 
			// btnCheckNode
			// 
			this.btnCheckNode.Location = new System.Drawing.Point(28, 184);
			this.btnCheckNode.Name = "btnCheckNode";
			this.btnCheckNode.Size = new System.Drawing.Size(407, 23);
			this.btnCheckNode.TabIndex = 124;
			this.btnCheckNode.Text = "Check Nodes\' Order";
			this.btnCheckNode.Click += new System.EventHandler(this.btnCheckNode_Click_1);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.grpNodes);
			this.groupBox1.Controls.Add(this.btnNode1);
			this.groupBox1.Controls.Add(this.cmbNode1);
			this.groupBox1.Controls.Add(this.btnCheckNode);
			this.groupBox1.Controls.Add(this.btnNode2);
			this.groupBox1.Controls.Add(this.cmbNode4);
			this.groupBox1.Controls.Add(this.cmbNode2);
			this.groupBox1.Controls.Add(this.btnNode4);
			this.groupBox1.Controls.Add(this.btnNode3);
			this.groupBox1.Controls.Add(this.cmbNode3);
			this.groupBox1.Location = new System.Drawing.Point(8, 75);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(476, 218);
			this.groupBox1.TabIndex = 125;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Connectivities";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(27, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(97, 18);
			this.label1.TabIndex = 126;
			this.label1.Text = "Element Type";
			// 
			// cmbElementType
			// 
			this.cmbElementType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbElementType.Items.AddRange(new object[] {
																"4-Node Tetrahedral Element",
																"8-Node Hexahedral Element"});
			this.cmbElementType.Location = new System.Drawing.Point(140, 45);
			this.cmbElementType.Name = "cmbElementType";
			this.cmbElementType.Size = new System.Drawing.Size(321, 21);
			this.cmbElementType.TabIndex = 127;
			this.cmbElementType.SelectedIndexChanged += new System.EventHandler(this.cmbElementType_SelectedIndexChanged);
			// 
			// btnEI
			// 
			this.btnEI.Location = new System.Drawing.Point(438, 356);
			this.btnEI.Name = "btnEI";
			this.btnEI.Size = new System.Drawing.Size(46, 24);
			this.btnEI.TabIndex = 128;
			this.btnEI.Text = "E/I";
			this.btnEI.Click += new System.EventHandler(this.btnEI_Click);
			// 
			// FrmDbSolid3DElem
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(504, 465);
			this.Controls.Add(this.btnEI);
			this.Controls.Add(this.cmbElementType);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cmbMaterial);
			this.Controls.Add(this.btnControl);
			this.Controls.Add(this.cmbOutput);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtSeaStarId);
			this.Controls.Add(this.btnGroup);
			this.Controls.Add(this.lblSeaStarId);
			this.Name = "FrmDbSolid3DElem";
			this.Text = "3D Solid Element Information";
			this.Load += new System.EventHandler(this.FrmDbSolid3DElem_Load);
			this.Controls.SetChildIndex(this.lblSeaStarId, 0);
			this.Controls.SetChildIndex(this.btnGroup, 0);
			this.Controls.SetChildIndex(this.txtSeaStarId, 0);
			this.Controls.SetChildIndex(this.cmbNames, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.lblName, 0);
			this.Controls.SetChildIndex(this.cmbOutput, 0);
			this.Controls.SetChildIndex(this.pnlDbButtons, 0);
			this.Controls.SetChildIndex(this.btnControl, 0);
			this.Controls.SetChildIndex(this.cmbMaterial, 0);
			this.Controls.SetChildIndex(this.btnQuery, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.cmbElementType, 0);
			this.Controls.SetChildIndex(this.btnEI, 0);
			this.grpNodes.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public DbSolid3DElem Solid3DElemDB
		{
			// A direct cast, so it throws InvalidCastException if DB holds another type.
			get{return (DbSolid3DElem)DB;}
		}

		/// <summary>
		/// Copies the screen into the stored element under the current entity name. It returns
		/// false when the data object is missing or the input fails validation, and in that case
		/// the stored element may already hold some of the new node names.
		/// </summary>
		public override bool ConvertToDB()
		{
			DbSolid3DElem dbQ4  = (DbSolid3DElem)DB;
			if(dbQ4 == null)
				return false;

			dbQ4.Name = EntityName;
			return SetFromScreen(dbQ4.Solid3DElem);
		}

		DrSolid3DElem GetFromScreen()
		{
			DrSolid3DElem dr = new DrSolid3DElem();
			// The result of SetFromScreen is ignored, so after bad input the error box has already
			// shown and a partly filled element is still returned.
			SetFromScreen(dr);
			return dr;
		}

		/// <summary>
		/// The node count comes from the element's group, not from the element-type combo. That
		/// combo is forced to match the group, so a choice the user made there is overwritten here.
		/// </summary>
		protected override bool SetFromScreen(Object obj)
		{
			DrSolid3DElem solid3d = (DrSolid3DElem)obj;
			
			// The group comes from EntityName, the name of the loaded record, not from the text
			// now typed in cmbNames.
			String grpName = GroupBase.GetGroupName(EntityName);			
			DrGroup foundGroup = DbGroup.GetGroup(grpName);
			
			int nNodes = solid3d.GetNofNodes(foundGroup);

			// Setting SelectedIndex raises cmbElementType_SelectedIndexChanged, which enables or
			// disables the node 5–8 box to match the group.
			cmbElementType.SelectedIndex = (nNodes==4)?0:1;
			
			try
			{
				// All eight slots are cleared first so that a 4-node element never keeps stale
				// names in slots 4–7.
				solid3d.ClearNodes(8);
				solid3d.Nodes[0] = cmbNode1.Text;
				solid3d.Nodes[1] = cmbNode2.Text;
				solid3d.Nodes[2] = cmbNode3.Text;
				solid3d.Nodes[3] = cmbNode4.Text;
				if(nNodes==8)
				{
					solid3d.Nodes[4] = cmbNode5.Text;
					solid3d.Nodes[5] = cmbNode6.Text;
					solid3d.Nodes[6] = cmbNode7.Text;
					solid3d.Nodes[7] = cmbNode8.Text;
				}

				solid3d.MatName = cmbMaterial.Text;
				// The material must already exist in the material table; an unknown name aborts
				// the whole conversion.
				if(!DbScreen.QuadMat1.Get(solid3d.MatName))
				{
					throw new Exception("Material " + solid3d.MatName + " is not defined.");
				}
				// Stores the combo index: 0 for no output, 1 for vertices, 2 for integration
				// points, and -1 when nothing is selected.
				solid3d.OutputCode = cmbOutput.SelectedIndex;

				// The per-node empty checks and the "clear nodes 5–8" checks run only when a
				// record name is entered. With no name, only the valid-node count below guards the
				// input.
				if(cmbNames.Text != null
					&& cmbNames.Text.Trim().Length > 0)
				{
					if(cmbNode1.Text == null || cmbNode1.Text.Trim().Length == 0)
					{						
						throw new Exception("Please select Node 1.");
					}
					if(cmbNode2.Text == null || cmbNode2.Text.Trim().Length == 0)
					{						
						throw new Exception("Please select Node 2.");
					}
					if(cmbNode3.Text == null || cmbNode3.Text.Trim().Length == 0)
					{						
						throw new Exception("Please select Node 3.");
					}
					if(cmbNode4.Text == null || cmbNode4.Text.Trim().Length == 0)
					{						
						throw new Exception("Please select Node 4.");
					}
					if(nNodes==8)
					{
						if(cmbNode5.Text == null || cmbNode5.Text.Trim().Length == 0)
						{						
							throw new Exception("Please select Node 5.");
						}
						if(cmbNode6.Text == null || cmbNode6.Text.Trim().Length == 0)
						{						
							throw new Exception("Please select Node 6.");
						}
						if(cmbNode7.Text == null || cmbNode7.Text.Trim().Length == 0)
						{						
							throw new Exception("Please select Node 7.");
						}
						if(cmbNode8.Text == null || cmbNode8.Text.Trim().Length == 0)
						{						
							throw new Exception("Please select Node 8.");
						}
					}
					else
					{
						if(cmbNode5.Text != null && cmbNode5.Text.Trim().Length > 0)
						{
							throw new Exception("Please clear Node 5 Name. Only 4 nodes are allowed unless " +
								"the group is changed to 8-node Hexahedral element.");
						}
						if(cmbNode6.Text != null && cmbNode6.Text.Trim().Length > 0)
						{
							throw new Exception("Please clear Node 6 Name. Only 4 nodes are allowed unless " +
								"the group is changed to 8-node Hexahedral element.");
						}
						if(cmbNode7.Text != null && cmbNode7.Text.Trim().Length > 0)
						{
							throw new Exception("Please clear Node 7 Name. Only 4 nodes are allowed unless " +
								"the group is changed to 8-node Hexahedral element.");
						}
						if(cmbNode8.Text != null && cmbNode8.Text.Trim().Length > 0)
						{
							throw new Exception("Please clear Node 8 Name. Only 4 nodes are allowed unless " +
								"the group is changed to 8-node Hexahedral element.");
						}
					}
				}

				// For example, a group of 4-node elements with a name typed into Node 6 but no
				// record name reaches this check. Slot 5 is never copied from the screen, so the
				// count still matches and the element is accepted.
				if(solid3d.NoOfValidNodes() != nNodes)
				{
					throw new Exception("This element under the given group accepts only " + nNodes.ToString() + "nodes.");
				}
				return true;
			}
			catch(Exception ex)
			{
				// ex.ToString includes the exception type and stack trace, not just the message
				// text.
				MessageBox.Show("Skip bad input data: " + ex.ToString(),	"Bad Data");
			}

			return false;
		}

		public override void ConvertFromDB()
		{
			DbSolid3DElem dbQ4 = (DbSolid3DElem)DB;
			if(dbQ4 == null)
				return;
			// The form's entity name is taken from the data object, so the screen follows whatever
			// record the object holds.
			EntityName = dbQ4.Name;
			Solid3DElem quad = dbQ4.Solid3DElem;
			// The stored element is restored before display so that the screen shows its saved
			// state.
			DbEntity.Restore(quad);
			SetToScreen(quad);
		}

		#region Element Type & Label
		/// <summary>
		/// Only a count of exactly 4 gives the tetrahedral caption; any other count is captioned
		/// hexahedral.
		/// </summary>
		void SetLabels(int nofNodes)
		{
			if(nofNodes == 4)
			{
				this.Text = "4-Node Tetrahedral Element Information";
			}
			else
			{
				this.Text = "8-Node Hexahedral Element Information";
			}
		}
		#endregion

		protected override void SetToScreen(Object obj)
		{
			DrSolid3DElem solid3d = new DrSolid3DElem((Solid3DElem)obj);
			
			// The group is looked up from the element's own name, which can differ from the name
			// in the entity-name field.
			String grpName = GroupBase.GetGroupName(solid3d.Name);			
			DrGroup foundGroup = DbGroup.GetGroup(grpName);
			
			int nNodes = solid3d.GetNofNodes(foundGroup);

			SetLabels(nNodes);

			cmbMaterial.Text = solid3d.MatName;
			// Windows Forms throws ArgumentOutOfRangeException here unless OutputCode is between
			// -1 and 2.
			cmbOutput.SelectedIndex = solid3d.OutputCode;

			txtSeaStarId.Text = solid3d.ED.ObjectNumber.ToString();
			
			cmbNode1.Text = ToDisplayString(solid3d.Nodes[0]);
			cmbNode2.Text = ToDisplayString(solid3d.Nodes[1]);
			cmbNode3.Text = ToDisplayString(solid3d.Nodes[2]);
			cmbNode4.Text = ToDisplayString(solid3d.Nodes[3]);

			if(nNodes == 8)
			{
				// Setting the index raises cmbElementType_SelectedIndexChanged, which enables the
				// node 5–8 box before those names are filled in.
				cmbElementType.SelectedIndex = 1;

				cmbNode5.Text = ToDisplayString(solid3d.Nodes[4]);
				cmbNode6.Text = ToDisplayString(solid3d.Nodes[5]);
				cmbNode7.Text = ToDisplayString(solid3d.Nodes[6]);
				cmbNode8.Text = ToDisplayString(solid3d.Nodes[7]);
			}
			else
			{
				cmbElementType.SelectedIndex = 0;

				// Blanking these keeps names from an earlier hexahedral element off the screen;
				// with a record name entered, SetFromScreen would reject them for a 4-node group.
				cmbNode5.Text = "";
				cmbNode6.Text = "";
				cmbNode7.Text = "";
				cmbNode8.Text = "";
			}
		}

		/// <summary>
		/// This builds a copy of the stored element, overlays the screen values and compares the
		/// two. The showDifference argument is not used here.
		/// </summary>
		public override bool IsDataChanged(bool showDifference)
		{
			DbSolid3DElem dbQ4 = (DbSolid3DElem)DB;
			if(dbQ4 == null)
				return false;

			Solid3DElem quad = dbQ4.Solid3DElem;
			
			DrSolid3DElem dtQ4 = new DrSolid3DElem(quad);
			// SetFromScreen validates as it copies, so checking for changes can raise the bad-data
			// box, and after a failure the comparison runs on a partly overlaid copy.
			SetFromScreen(dtQ4);

			return !dtQ4.EqualD(quad);
		}

		protected override void btnAdd_Click(object sender, EventArgs e)
		{
			// The default element type is 24 unless the current entity's group says otherwise. A
			// new group for the typed name is created with that type before the base add runs, and
			// the add is cancelled if that fails.
			int elemType = 24;

			DrGroup foundGroup = DbGroup.GetGroup(GroupBase.GetGroupName(EntityName));			
			if(foundGroup != null)
				elemType = foundGroup.ElementType;

			// This group name comes from the typed name, which can differ from EntityName. For
			// example, if the loaded element's group has ElementType 25, that type is passed for
			// the new name's group.
			String grpName = GroupBase.GetGroupName(cmbNames.Text);
			if(!DbStatic.Group.CreateNewGroupIfNotExist(grpName, elemType, true))
				return;

			base.btnAdd_Click (sender, e);
		}

		private void FrmDbSolid3DElem_Load(object sender, System.EventArgs e)
		{
			// The material list is filled on Load rather than in the constructor, so it reflects
			// the material table when the form opens.
			RenewUnitLabels();
			populateCmbRecords();
		}

		public override void RenewUnitLabels()
		{
			Unit.GetLengthUnit();
		}

		/// <summary>
		/// The typed material name is saved and put back after the list is refilled, because
		/// clearing the items can reset the text.
		/// </summary>
		private void btnControl_Click(object sender, System.EventArgs e)
		{
			String oldName= cmbMaterial.Text;
			
			// Opens the material editor modally on the current name; materials added there show up
			// only after the refill below.
			FrmDbQuadMat frm = new FrmDbQuadMat(oldName);
			frm.ShowDialog(this);
			populateCmbRecords();
			cmbMaterial.Text = oldName;
		}

		private void populateCmbRecords()
		{
			cmbMaterial.Items.Clear();
			cmbMaterial.Items.AddRange(dbQuadMat.GetAllRecordNameList().ToArray());
		}

		private void btnGroup_Click(object sender, EventArgs e) 
		{
			// Opens the group editor modally on the dash form of the group name for the typed
			// record name.
			FrmDbGroup frm = new FrmDbGroup(GroupBase.GetGroupNameWithDash(cmbNames.Text));
			frm.ShowDialog(this);
		}

		private void btnQuery_Click(object sender, System.EventArgs e) 
		{
			NameQuery_Click(sender,e);
		}

		private void cmbControlGroup_SelectedIndexChanged(object sender, System.EventArgs e) {
		}

		private void btnNode1_Click(object sender, System.EventArgs e) 
		{
			// Opens the node editor for the chosen name with the current data object's ODr as the
			// entity. The node lists are not refilled afterward, unlike after CallEI.
			FrmDbNode.ShowDialog(cmbNode1.Text,this,(Entity)DB.ODr);
		}

		private void btnNode2_Click(object sender, System.EventArgs e) 
		{
			FrmDbNode.ShowDialog(cmbNode2.Text,this,(Entity)DB.ODr);
		}

		private void btnNode3_Click(object sender, System.EventArgs e) 
		{
			FrmDbNode.ShowDialog(cmbNode3.Text,this,(Entity)DB.ODr);
		}

		private void btnNode4_Click(object sender, System.EventArgs e) 
		{
			FrmDbNode.ShowDialog(cmbNode4.Text,this,(Entity)DB.ODr);
		}

		private void btnEI_Click(object sender, System.EventArgs e)
		{
			// Passes the combo index, so 1 picks the hexahedral import and any other value,
			// including -1, picks the tetrahedral one.
			CallEI(cmbElementType.SelectedIndex);
		}

		/// <summary>
		/// Import is refused while the screen differs from the stored element, because the import
		/// dialog is fed the stored element overlaid with screen values.
		/// </summary>
		void CallEI(int elemType)
		{
			// IsDataChanged runs SetFromScreen, so invalid input can show the bad-data box before
			// this message.
			if (IsDataChanged(true))
			{
				MessageBox.Show("Data have been modified. You must save or discard the modified data before you can use this option.");
				return;
			}

			DbSolid3DElem dbQ4 = (DbSolid3DElem)DB;
			if(dbQ4 == null)
				return;

			String ifName=null;

			// The import grid has 12 rows for the hexahedral type and 8 for the tetrahedral type.
			int nofRows = 8;
			if(elemType == 1)
			{
				ifName=CapPropList.IEF_HEXAHEDRAL_BASIC;
				nofRows = 12;
			}
			else
			{
				ifName=CapPropList.IEF_TETRAHEDRAL_BASIC;
			}

			// Because the check above passed, the screen values laid over the stored element match
			// it, and the dialog sees the saved state.
			DrSolid3DElem dq4 = new DrSolid3DElem((Solid3DElem)dbQ4.Solid3DElem);
			SetFromScreen(dq4);
			FrmImportComponent frm = new FrmImportComponent(nofRows, ifName, dq4);
			frm.ShowDialog(this);

			// Node names and the element may both have changed during the import, so the lists and
			// the screen are reloaded.
			Set(EntityName);
			ConvertFromDB();
		}

		/// <summary>
		/// The sign of the Jacobian determinant at the first Gauss point shows the node
		/// orientation. A sign of zero shows no message.
		/// </summary>
		private void btnCheckNode_Click_1(object sender, System.EventArgs e)
		{
			// GetFromScreen validates and syncs the element-type combo; on bad input the error box
			// appears first and the check still runs on the partly filled element.
			DrSolid3DElem dr = GetFromScreen();
			double detJac;
			// Only the sign of the return value is used below; detJac carries the determinant
			// value shown in the messages.
			int sgn = dr.CheckJacDetAtFirstGP(out detJac);
			String msg=null;

			// This reads the combo, which SetFromScreen has just synced to the group's node count.
			if(cmbElementType.SelectedIndex == 1)
			{
				if(sgn > 0)
				{
					msg = "The 8 nodes of this Hexahedral element are properly ordered (Determinant of Jacobian at the first Gauss Point = " + detJac.ToString() + ").";
					// For the hexahedral type, the volume is computed separately from the
					// determinant and converted from database units before display.
					double volume = dr.GetVolume();
					msg += "\r\nThe Volume of this hexahedron = " + ObjectUtil.ToDisplayStringShort(Unit.FromDbVolume(volume)) + " " + Unit.GetVolumeUnit();
				}
				else if(sgn < 0)
				{
					msg = "The 8 nodes of this Hexahedral element are NOT properly ordered (Determinant of Jacobian at the first Gauss Point = " + detJac.ToString() + ").";
					msg += "\r\nThe first four nodes must be for the bottom face while the last four nodes are for the top face.\r\n"
						+ "The order of nodes 1-2-3-4 when viewed from the top (nodes 5-6-7-8) "
						+ "must be in the direction of counterclockwise.\r\nNodes 5-6-7-8 must also be specified in the similar position of nodes 1-2-3-4.";
				}
			}
			else
			{
				if(sgn > 0)
				{
					msg = "The 4 nodes of this Tetrahedral element are properly ordered.";
					// For the tetrahedral type, the value returned as detJac is the one shown as
					// the volume.
					msg += "\r\nThe volume of this tetrahedron = " + ObjectUtil.ToDisplayStringShort(Unit.FromDbVolume(detJac)) + " " + Unit.GetVolumeUnit();
				}
				else if(sgn < 0)
				{
					msg = "The 4 nodes of this Hexahedral element are NOT properly ordered.";
					msg += "\r\nThe volume of this tetrahedron = " + ObjectUtil.ToDisplayStringShort(Unit.FromDbVolume(detJac)) + " " + Unit.GetVolumeUnit();
					msg += "\r\nThe order of first three nodes (1-2-3) when viewed from the top (node 4) "
						+ "must be in the direction of counterclockwise.";
				}
			}

			if(msg != null)
			{
				MessageBox.Show(msg);
			}
		}

		/// <summary>
		/// The box holding nodes 5–8 is usable only for the 8-node hexahedral type. Disabling it
		/// does not clear the names already in it.
		/// </summary>
		private void cmbElementType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Any index other than 0, including -1 when nothing is selected, enables the box.
			if(cmbElementType.SelectedIndex == 0)
			{
				grpNodes.Enabled = false;
			}
			else
			{
				grpNodes.Enabled = true;
			}
		}
	}
}
