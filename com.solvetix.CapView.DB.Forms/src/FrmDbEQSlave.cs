/*
 * Edits one slaving record that ties a slaved node to a master node over six translational and
 * rotational degrees of freedom. Construction fills both node lists and picks a record through
 * DbEQSlave.GetEQList. ConvertFromDB copies that record onto the controls, and SetFromScreen
 * copies the controls back; IsDataChanged compares a screen copy with the stored record. Add and
 * Replace run IsDataGood first, which needs both nodes, at least one DOF and a name starting with
 * the slaved node name plus "-". Swap Nodes and Set New Legal Name write a default name of that
 * form.
 */
#region NameSpaces

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
#endregion NameSpaces


namespace com.solvetix.CapView.DB.Forms
{
	public class FrmDbEQSlave : FrmDb
	{
		#region Control Member variables
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox ckbZDof;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox ckbRyDof;
		private System.Windows.Forms.CheckBox ckbRzDof;
		private System.Windows.Forms.CheckBox ckbRxDof;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cmbMasterNode;
		private System.Windows.Forms.Button btnMasterNode;
		private System.Windows.Forms.ComboBox cmbSlavedNode;
		private System.Windows.Forms.Button btnSlavedNode;
		private System.Windows.Forms.CheckBox ckbYDof;
		private System.Windows.Forms.CheckBox ckbXDof;
		private System.Windows.Forms.Button btnUncheck;
		private System.Windows.Forms.Button btnCheck;
		private System.Windows.Forms.Button btnSwap;
		private System.Windows.Forms.Button btnSetName;
		#endregion Control Member variables

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Construction Destruction

		public FrmDbEQSlave()
		{
			Initialization(null);
		} // constructor

		public FrmDbEQSlave(String slaveNodeName)
		{
			Initialization(slaveNodeName);
		} // constructor

		/// <summary>
		/// Node name given at construction; ConvertFromDB puts it in as the slaved node when the
		/// loaded record has none.
		/// </summary>
		private String EnterNodeName;

		void Initialization(String nodeName)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			EnterNodeName = nodeName;
			// The same name array fills both lists, so either role can pick any node.
			Object[] nodes = DbScreen.Node.GetNameArray();
			cmbMasterNode.Items.Clear();
			cmbMasterNode.Items.AddRange(nodes);
			cmbMasterNode.MaxDropDownItems = 20;
			cmbSlavedNode.Items.Clear();
			cmbSlavedNode.Items.AddRange(nodes);
			cmbSlavedNode.MaxDropDownItems = 20;
			// A non-empty list first defaults to its first entry, then prefers the first entry
			// whose slaved or master name equals nodeName. For example, with nodeName "N5" and
			// entries A (slaved N1, master N2) and B (slaved N3, master N5), B is loaded.
			ArrayList slaves = DbEQSlave.GetEQList(nodeName);
			if (slaves.Count > 0)
			{
				DrEQSlave aSlave = (DrEQSlave)slaves[0];
				foreach (DrEQSlave slave in slaves)
				{
					if (slave.SlavedNodeName.Equals(nodeName) || 
						slave.MasterNodeName.Equals(nodeName))
					{
						aSlave = slave;
						break;
					} // if
				} // foreach
				DB = new DbEQSlave(aSlave.Name);
				EntityName = aSlave.Name;
			}
			else
			{
				// With no matches a blank DbEQSlave is used, and the message appears only when a
				// non-blank node name was passed in.
				DB = new DbEQSlave();
				if (nodeName != null && nodeName.Trim().Length > 0)
				{
					MessageBox.Show("No slaving found for Node " + nodeName + ".");
				} // if
			} // if
		} // Initialization

		#endregion Construction Destruction

		#region FormInvisibleInitialization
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
				} // if
			} // if
			base.Dispose( disposing );
		} // Dispose

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnUncheck = new System.Windows.Forms.Button();
			this.btnCheck = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.ckbRyDof = new System.Windows.Forms.CheckBox();
			this.ckbRzDof = new System.Windows.Forms.CheckBox();
			this.ckbRxDof = new System.Windows.Forms.CheckBox();
			this.ckbZDof = new System.Windows.Forms.CheckBox();
			this.ckbYDof = new System.Windows.Forms.CheckBox();
			this.ckbXDof = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cmbMasterNode = new System.Windows.Forms.ComboBox();
			this.btnMasterNode = new System.Windows.Forms.Button();
			this.cmbSlavedNode = new System.Windows.Forms.ComboBox();
			this.btnSlavedNode = new System.Windows.Forms.Button();
			this.btnSwap = new System.Windows.Forms.Button();
			this.btnSetName = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlDbButtons
			// 
			this.pnlDbButtons.Location = new System.Drawing.Point(0, 267);
			this.pnlDbButtons.Size = new System.Drawing.Size(419, 71);
			// 
			// cmbNames
			// 
			this.cmbNames.Location = new System.Drawing.Point(52, 13);
			this.cmbNames.Size = new System.Drawing.Size(170, 21);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(7, 12);
			this.lblName.Size = new System.Drawing.Size(40, 21);
			// 
			// btnQuery
			// 
			this.btnQuery.Location = new System.Drawing.Point(228, 10);
			this.btnQuery.TabIndex = 76;
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnUncheck);
			this.groupBox1.Controls.Add(this.btnCheck);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.ckbRyDof);
			this.groupBox1.Controls.Add(this.ckbRzDof);
			this.groupBox1.Controls.Add(this.ckbRxDof);
			this.groupBox1.Controls.Add(this.ckbZDof);
			this.groupBox1.Controls.Add(this.ckbYDof);
			this.groupBox1.Controls.Add(this.ckbXDof);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Location = new System.Drawing.Point(16, 104);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(394, 112);
			this.groupBox1.TabIndex = 73;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Slaved DOF";
			// 
			// btnUncheck
			// 
			this.btnUncheck.Location = new System.Drawing.Point(275, 80);
			this.btnUncheck.Name = "btnUncheck";
			this.btnUncheck.Size = new System.Drawing.Size(92, 21);
			this.btnUncheck.TabIndex = 84;
			this.btnUncheck.Text = "Uncheck All";
			this.btnUncheck.UseVisualStyleBackColor = true;
			this.btnUncheck.Click += new System.EventHandler(this.btnUncheck_Click);
			// 
			// btnCheck
			// 
			this.btnCheck.Location = new System.Drawing.Point(275, 48);
			this.btnCheck.Name = "btnCheck";
			this.btnCheck.Size = new System.Drawing.Size(92, 21);
			this.btnCheck.TabIndex = 83;
			this.btnCheck.Text = "Check All";
			this.btnCheck.UseVisualStyleBackColor = true;
			this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(159, 16);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(32, 23);
			this.label7.TabIndex = 82;
			this.label7.Text = "Y";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(205, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(32, 23);
			this.label8.TabIndex = 81;
			this.label8.Text = "Z";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(117, 16);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(33, 23);
			this.label9.TabIndex = 80;
			this.label9.Text = "X";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(32, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 16);
			this.label3.TabIndex = 79;
			this.label3.Text = "Rotational";
			// 
			// ckbRyDof
			// 
			this.ckbRyDof.Location = new System.Drawing.Point(167, 80);
			this.ckbRyDof.Name = "ckbRyDof";
			this.ckbRyDof.Size = new System.Drawing.Size(32, 24);
			this.ckbRyDof.TabIndex = 78;
			// 
			// ckbRzDof
			// 
			this.ckbRzDof.Location = new System.Drawing.Point(212, 80);
			this.ckbRzDof.Name = "ckbRzDof";
			this.ckbRzDof.Size = new System.Drawing.Size(33, 24);
			this.ckbRzDof.TabIndex = 77;
			// 
			// ckbRxDof
			// 
			this.ckbRxDof.Location = new System.Drawing.Point(126, 80);
			this.ckbRxDof.Name = "ckbRxDof";
			this.ckbRxDof.Size = new System.Drawing.Size(31, 24);
			this.ckbRxDof.TabIndex = 76;
			// 
			// ckbZDof
			// 
			this.ckbZDof.Location = new System.Drawing.Point(212, 48);
			this.ckbZDof.Name = "ckbZDof";
			this.ckbZDof.Size = new System.Drawing.Size(33, 24);
			this.ckbZDof.TabIndex = 75;
			// 
			// ckbYDof
			// 
			this.ckbYDof.Location = new System.Drawing.Point(167, 48);
			this.ckbYDof.Name = "ckbYDof";
			this.ckbYDof.Size = new System.Drawing.Size(32, 24);
			this.ckbYDof.TabIndex = 74;
			// 
			// ckbXDof
			// 
			this.ckbXDof.Location = new System.Drawing.Point(126, 48);
			this.ckbXDof.Name = "ckbXDof";
			this.ckbXDof.Size = new System.Drawing.Size(31, 24);
			this.ckbXDof.TabIndex = 73;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(24, 48);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 16);
			this.label4.TabIndex = 72;
			this.label4.Text = "Translational";
			// 
			// cmbMasterNode
			// 
			this.cmbMasterNode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbMasterNode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbMasterNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMasterNode.Location = new System.Drawing.Point(152, 72);
			this.cmbMasterNode.MaxDropDownItems = 20;
			this.cmbMasterNode.Name = "cmbMasterNode";
			this.cmbMasterNode.Size = new System.Drawing.Size(152, 21);
			this.cmbMasterNode.Sorted = true;
			this.cmbMasterNode.TabIndex = 91;
			// 
			// btnMasterNode
			// 
			this.btnMasterNode.Location = new System.Drawing.Point(16, 72);
			this.btnMasterNode.Name = "btnMasterNode";
			this.btnMasterNode.Size = new System.Drawing.Size(120, 23);
			this.btnMasterNode.TabIndex = 92;
			this.btnMasterNode.Text = "Master Node";
			this.btnMasterNode.Click += new System.EventHandler(this.btnMasterNode_Click);
			// 
			// cmbSlavedNode
			// 
			this.cmbSlavedNode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbSlavedNode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbSlavedNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSlavedNode.Location = new System.Drawing.Point(152, 40);
			this.cmbSlavedNode.Name = "cmbSlavedNode";
			this.cmbSlavedNode.Size = new System.Drawing.Size(152, 21);
			this.cmbSlavedNode.TabIndex = 15;
			// 
			// btnSlavedNode
			// 
			this.btnSlavedNode.Location = new System.Drawing.Point(16, 40);
			this.btnSlavedNode.Name = "btnSlavedNode";
			this.btnSlavedNode.Size = new System.Drawing.Size(120, 23);
			this.btnSlavedNode.TabIndex = 16;
			this.btnSlavedNode.Text = "Slaved Node";
			this.btnSlavedNode.Click += new System.EventHandler(this.btnSlavedNode_Click);
			// 
			// btnSwap
			// 
			this.btnSwap.Location = new System.Drawing.Point(319, 42);
			this.btnSwap.Name = "btnSwap";
			this.btnSwap.Size = new System.Drawing.Size(88, 21);
			this.btnSwap.TabIndex = 93;
			this.btnSwap.Text = "Swap Nodes";
			this.btnSwap.UseVisualStyleBackColor = true;
			this.btnSwap.Click += new System.EventHandler(this.btnSwap_Click);
			// 
			// btnSetName
			// 
			this.btnSetName.Location = new System.Drawing.Point(258, 12);
			this.btnSetName.Name = "btnSetName";
			this.btnSetName.Size = new System.Drawing.Size(149, 21);
			this.btnSetName.TabIndex = 94;
			this.btnSetName.Text = "Set New Legal Name";
			this.btnSetName.UseVisualStyleBackColor = true;
			this.btnSetName.Click += new System.EventHandler(this.btnSetName_Click);
			// 
			// FrmDbEQSlave
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(419, 338);
			this.Controls.Add(this.btnSetName);
			this.Controls.Add(this.btnSwap);
			this.Controls.Add(this.cmbSlavedNode);
			this.Controls.Add(this.btnSlavedNode);
			this.Controls.Add(this.cmbMasterNode);
			this.Controls.Add(this.btnMasterNode);
			this.Controls.Add(this.groupBox1);
			this.Name = "FrmDbEQSlave";
			this.Text = "Slaved Node Information";
			this.Load += new System.EventHandler(this.FrmDbEQSlave_Load);
			this.Controls.SetChildIndex(this.cmbNames, 0);
			this.Controls.SetChildIndex(this.lblName, 0);
			this.Controls.SetChildIndex(this.pnlDbButtons, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.btnQuery, 0);
			this.Controls.SetChildIndex(this.btnMasterNode, 0);
			this.Controls.SetChildIndex(this.cmbMasterNode, 0);
			this.Controls.SetChildIndex(this.btnSlavedNode, 0);
			this.Controls.SetChildIndex(this.cmbSlavedNode, 0);
			this.Controls.SetChildIndex(this.btnSwap, 0);
			this.Controls.SetChildIndex(this.btnSetName, 0);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		} // InitializeComponent

		#endregion FormInvisibleInitialization

		private void FrmDbEQSlave_Load(object sender, System.EventArgs e)
		{
		} // FrmDbEQSlave_Load

		/// <summary>
		/// Added to the Click of the inherited query button; the body is empty.
		/// </summary>
		private void btnQuery_Click(object sender, System.EventArgs e)
		{
		} // btnQuery_Click
		#region DbOperations

		#region GetSetDBMethods

		public DbEQSlave EQSlaveDB
		{
			get
			{
				return((DbEQSlave)DB);
			} // get
		} // EQSlaveDB

		public override bool ConvertToDB()
		{
			DbEQSlave db = (DbEQSlave)DB;
			if (db == null)
			{
				return(false);
			} // if
			// The entity name goes on DB, and SetFromScreen then takes the record's own name from
			// cmbNames.Text.
			DB.Name = EntityName;
			return(SetFromScreen(db.EQSlave));
		} // ConvertToDB


		protected override bool SetFromScreen(object obj)
		{
			try
			{
				// A non-DrEQSlave argument fails this cast; the catch shows the message and
				// returns false.
				DrEQSlave dbEqSlave = (DrEQSlave)obj;

				dbEqSlave.Name = cmbNames.Text;
				dbEqSlave.SlavedNodeName = cmbSlavedNode.Text;
				dbEqSlave.MasterNodeName = cmbMasterNode.Text;

				dbEqSlave.IsSlaved.X = ckbXDof.Checked;
				dbEqSlave.IsSlaved.Y = ckbYDof.Checked;
				dbEqSlave.IsSlaved.Z = ckbZDof.Checked;

				dbEqSlave.IsSlaved.Rx = ckbRxDof.Checked;
				dbEqSlave.IsSlaved.Ry = ckbRyDof.Checked;
				dbEqSlave.IsSlaved.Rz = ckbRzDof.Checked;

				return(true);
			} // try
			catch (Exception ex)
			{
				MessageBox.Show("Skip bad input data: "
					+ ex.ToString(), "Bad Data");
				return(false);
			} // catch
		} // SetFromScreen

		public override void ConvertFromDB()
		{
			DbEQSlave db = (DbEQSlave)DB;
			if (db == null)
			{
				return;
			} // if
			EntityName = DB.Name;
			DrEQSlave dbEqSlave = (DrEQSlave)db.EQSlave;
			// A record with no slaved node opens with the entry node filled in.
			if (dbEqSlave.SlavedNodeName == null)
			{
				dbEqSlave.SlavedNodeName = EnterNodeName;
			} // if
			cmbSlavedNode.Text = dbEqSlave.SlavedNodeName;
			cmbMasterNode.Text = dbEqSlave.MasterNodeName;

			ckbXDof.Checked = dbEqSlave.IsSlaved.X;
			ckbYDof.Checked = dbEqSlave.IsSlaved.Y;
			ckbZDof.Checked = dbEqSlave.IsSlaved.Z;

			ckbRxDof.Checked = dbEqSlave.IsSlaved.Rx;
			ckbRyDof.Checked = dbEqSlave.IsSlaved.Ry;
			ckbRzDof.Checked = dbEqSlave.IsSlaved.Rz;
		} // ConvertFromDB

		public override bool IsDataChanged(bool showDifference)
		{
			DbEQSlave db = (DbEQSlave)DB;
			if (db == null)
			{
				return(false);
			} // if
			DrEQSlave myDB = (DrEQSlave)db.EQSlave;
			// Screen values are written onto a copy so the stored record stays unchanged during
			// the check; the return of SetFromScreen is not looked at.
			DrEQSlave other = new DrEQSlave(myDB);
			SetFromScreen(other);
			return(!other.EqualNameNotIncluded(myDB));
		} // IsDataChanged

		protected override void btnAdd_Click(object sender, System.EventArgs e)
		{
			// Add checks as a new record (true) and Replace as an existing one (false); the base
			// action runs only when the checks pass.
			if (IsDataGood(true))
			{
				base.btnAdd_Click(sender, e);
			} // if
		} // btnAdd_Click

		protected override void btnReplace_Click(object sender, System.EventArgs e)
		{
			if (IsDataGood(false))
			{
				base.btnReplace_Click(sender, e);
			} // if
		} // btnReplace_Click

		#endregion GetSetDBMethods

		#region DatabaseHelper

		public bool IsDataGood(bool newRecord)
		{
			// A fresh record filled from the controls, so every check sees what is on screen, not
			// what is stored.
			DrEQSlave drEQSlave = new DrEQSlave();
			SetFromScreen(drEQSlave);
			if (drEQSlave.SlavedNodeName == null || drEQSlave.SlavedNodeName.Trim().Length == 0)
			{
				MessageBox.Show("No slaved node is specified.", "Invalid Slaving Data!");
				return false;
			} // if
			if (drEQSlave.MasterNodeName == null || drEQSlave.MasterNodeName.Trim().Length == 0)
			{
				MessageBox.Show("No master node is specified.", "Invalid Slaving Data!");
				return false;
			} // if
			// With slaved node "N12", the name "N12-1" passes, while "N1-1" and "N12" fail because
			// they do not start with "N12-".
			if (drEQSlave.Name == null || drEQSlave.Name.Trim().Length == 0 || !drEQSlave.Name.StartsWith(drEQSlave.SlavedNodeName + "-"))
			{
				MessageBox.Show("Object name must start with '" + drEQSlave.SlavedNodeName + "-'.", "Invalid Slaving Data Name!");
				return false;
			} // if
			if (!drEQSlave.IsSlaved.X && !drEQSlave.IsSlaved.Y && !drEQSlave.IsSlaved.Z
				&& !drEQSlave.IsSlaved.Rx && !drEQSlave.IsSlaved.Ry && !drEQSlave.IsSlaved.Rz)
			{
				MessageBox.Show("No slaved DOF is selected.", "Invalid Slaving Data!");
				return false;
			} // if
			// Only after the checks on this screen pass does DbEQSlave.IsDataGood get the record
			// and the new-record flag.
			return DbEQSlave.IsDataGood(newRecord, drEQSlave);
		} // IsDataGood
		#endregion DatabaseHelper

		#endregion DbOperations

		private void btnSlavedNode_Click(object sender, System.EventArgs e)
		{
			// Opens the node form for the name now shown in the slaved list, with this form as
			// owner.
			FrmDbNode.ShowDialog(cmbSlavedNode.Text, this);
		} // btnSlavedNode_Click

		private void btnMasterNode_Click(object sender, System.EventArgs e)
		{
			FrmDbNode.ShowDialog(cmbMasterNode.Text, this);
		} // btnMasterNode_Click

		private void btnCheck_Click(object sender, System.EventArgs e)
		{
			check(true);
		} // btnCheck_Click

		/// <summary>
		/// Sets all six DOF boxes to one value; Check All passes true and Uncheck All passes false.
		/// </summary>
		private void check(bool isChecked)
		{
			ckbRxDof.Checked = isChecked;
			ckbXDof.Checked = isChecked;
			ckbYDof.Checked = isChecked;
			ckbZDof.Checked = isChecked;

			ckbRxDof.Checked = isChecked;
			ckbRyDof.Checked = isChecked;
			ckbRzDof.Checked = isChecked;
		} // check

		private void btnUncheck_Click(object sender, System.EventArgs e)
		{
			check(false);
		} // btnUncheck_Click

		private void btnSwap_Click(object sender, System.EventArgs e)
		{
			// The swap goes through a temporary string. The name is then reset to the new slaved
			// node plus "-1", so its prefix still passes IsDataGood. For example, slaved N3 and
			// master N7 become slaved N7 and master N3, named "N7-1".
			String aTmp = cmbSlavedNode.Text;
			cmbSlavedNode.Text = cmbMasterNode.Text;
			cmbMasterNode.Text = aTmp;
			cmbNames.Text = cmbSlavedNode.Text + "-1";
		} // btnSwap_Click

		private void btnSetName_Click(object sender, System.EventArgs e)
		{
			// Gives the same default name as a swap, without moving the nodes.
			cmbNames.Text = cmbSlavedNode.Text + "-1";
		} // btnSetName_Click
	} // class FrmDbEQSlave
} // namespace com.solvetix.CapView.DB.Forms
