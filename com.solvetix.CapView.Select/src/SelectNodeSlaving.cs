/*
 * Selects nodes by their slaving: whether a node is a master, whether it is slaved (optionally to
 * a master whose name matches a pattern), or whether its slaved DOFs match six check boxes. Init
 * fills the master combo from DbEQSlave. SetParametersIn then stores the combo text in master and
 * clears the cached masterList. CompareParametersIn tests each node against whichever radio button
 * is checked. Change returns false, so this panel only selects nodes and never edits them.
 */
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
	/// Summary description for SelectNodeSlaving.
	/// </summary>
	public class SelectNodeSlaving : SelectNode
	{
		/// <summary>
		/// Each check box is compared with the IsSlaved flag of the same name (X, Y, Z, Rx, Ry, Rz)
		/// in DOF mode.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbMaster;
		private System.Windows.Forms.CheckBox chkSlaveZ;
		private System.Windows.Forms.CheckBox chkSlaveRy;
		private System.Windows.Forms.CheckBox chkSlaveRz;
		private System.Windows.Forms.CheckBox chkSlaveY;
		private System.Windows.Forms.CheckBox chkSlaveRx;
		private System.Windows.Forms.CheckBox chkSlaveX;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		/// <summary>
		/// These three radio buttons choose the test that CompareParametersIn applies; radIsMaster
		/// is checked by default.
		/// </summary>
		private System.Windows.Forms.RadioButton radIsSlaved;
		private System.Windows.Forms.RadioButton radIsMaster;
		private System.Windows.Forms.RadioButton radDOFs;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.ComponentModel.Container components;

		/// <summary>
		/// List of master nodes
		/// </summary>
		private SortedList	masterList	= null;

		/// <summary>
		/// Master nodes name
		/// </summary>
		private String		master		= null;

		/// <summary>
		/// Constructor of a SelectNodeSlaving instance
		/// </summary>
		public SelectNodeSlaving()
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbMaster = new System.Windows.Forms.ComboBox();
			this.chkSlaveZ = new System.Windows.Forms.CheckBox();
			this.chkSlaveRy = new System.Windows.Forms.CheckBox();
			this.chkSlaveRz = new System.Windows.Forms.CheckBox();
			this.chkSlaveY = new System.Windows.Forms.CheckBox();
			this.chkSlaveRx = new System.Windows.Forms.CheckBox();
			this.chkSlaveX = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.radIsMaster = new System.Windows.Forms.RadioButton();
			this.radIsSlaved = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.radDOFs = new System.Windows.Forms.RadioButton();
			this.grp.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.radDOFs);
			this.grp.Controls.Add(this.groupBox1);
			this.grp.Controls.Add(this.radIsSlaved);
			this.grp.Controls.Add(this.radIsMaster);
			this.grp.Controls.Add(this.cmbMaster);
			this.grp.Size = new System.Drawing.Size(270, 187);
			this.grp.Text = "Slaving";
			// 
			// cmbMaster
			// 
			this.cmbMaster.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbMaster.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbMaster.Location = new System.Drawing.Point(134, 40);
			this.cmbMaster.Name = "cmbMaster";
			this.cmbMaster.Size = new System.Drawing.Size(104, 21);
			this.cmbMaster.Sorted = true;
			this.cmbMaster.TabIndex = 100;
			// 
			// chkSlaveZ
			// 
			this.chkSlaveZ.AutoSize = true;
			this.chkSlaveZ.Location = new System.Drawing.Point(185, 20);
			this.chkSlaveZ.Name = "chkSlaveZ";
			this.chkSlaveZ.Size = new System.Drawing.Size(15, 14);
			this.chkSlaveZ.TabIndex = 97;
			// 
			// chkSlaveRy
			// 
			this.chkSlaveRy.AutoSize = true;
			this.chkSlaveRy.Location = new System.Drawing.Point(117, 42);
			this.chkSlaveRy.Name = "chkSlaveRy";
			this.chkSlaveRy.Size = new System.Drawing.Size(15, 14);
			this.chkSlaveRy.TabIndex = 96;
			// 
			// chkSlaveRz
			// 
			this.chkSlaveRz.AutoSize = true;
			this.chkSlaveRz.Location = new System.Drawing.Point(185, 42);
			this.chkSlaveRz.Name = "chkSlaveRz";
			this.chkSlaveRz.Size = new System.Drawing.Size(15, 14);
			this.chkSlaveRz.TabIndex = 95;
			// 
			// chkSlaveY
			// 
			this.chkSlaveY.AutoSize = true;
			this.chkSlaveY.Location = new System.Drawing.Point(117, 21);
			this.chkSlaveY.Name = "chkSlaveY";
			this.chkSlaveY.Size = new System.Drawing.Size(15, 14);
			this.chkSlaveY.TabIndex = 94;
			// 
			// chkSlaveRx
			// 
			this.chkSlaveRx.AutoSize = true;
			this.chkSlaveRx.Location = new System.Drawing.Point(41, 42);
			this.chkSlaveRx.Name = "chkSlaveRx";
			this.chkSlaveRx.Size = new System.Drawing.Size(15, 14);
			this.chkSlaveRx.TabIndex = 93;
			// 
			// chkSlaveX
			// 
			this.chkSlaveX.AutoSize = true;
			this.chkSlaveX.Location = new System.Drawing.Point(41, 21);
			this.chkSlaveX.Name = "chkSlaveX";
			this.chkSlaveX.Size = new System.Drawing.Size(15, 14);
			this.chkSlaveX.TabIndex = 92;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(81, 21);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(14, 13);
			this.label15.TabIndex = 89;
			this.label15.Text = "Y";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(149, 20);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(14, 13);
			this.label16.TabIndex = 88;
			this.label16.Text = "Z";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(5, 21);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(14, 13);
			this.label17.TabIndex = 87;
			this.label17.Text = "X";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// radIsMaster
			// 
			this.radIsMaster.AutoSize = true;
			this.radIsMaster.Checked = true;
			this.radIsMaster.Location = new System.Drawing.Point(22, 18);
			this.radIsMaster.Name = "radIsMaster";
			this.radIsMaster.Size = new System.Drawing.Size(112, 17);
			this.radIsMaster.TabIndex = 101;
			this.radIsMaster.TabStop = true;
			this.radIsMaster.Text = "Is a Master Node?";
			this.radIsMaster.UseVisualStyleBackColor = true;
			// 
			// radIsSlaved
			// 
			this.radIsSlaved.AutoSize = true;
			this.radIsSlaved.Location = new System.Drawing.Point(22, 43);
			this.radIsSlaved.Name = "radIsSlaved";
			this.radIsSlaved.Size = new System.Drawing.Size(81, 17);
			this.radIsSlaved.TabIndex = 102;
			this.radIsSlaved.Text = "Is Slaved to";
			this.radIsSlaved.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.chkSlaveZ);
			this.groupBox1.Controls.Add(this.chkSlaveX);
			this.groupBox1.Controls.Add(this.chkSlaveRy);
			this.groupBox1.Controls.Add(this.chkSlaveRx);
			this.groupBox1.Controls.Add(this.chkSlaveRz);
			this.groupBox1.Controls.Add(this.chkSlaveY);
			this.groupBox1.Location = new System.Drawing.Point(31, 98);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(217, 76);
			this.groupBox1.TabIndex = 103;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "DOFs";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 42);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(20, 13);
			this.label1.TabIndex = 98;
			this.label1.Text = "Rx";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(149, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(20, 13);
			this.label2.TabIndex = 99;
			this.label2.Text = "Rz";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(81, 42);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(20, 13);
			this.label3.TabIndex = 100;
			this.label3.Text = "Ry";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// radDOFs
			// 
			this.radDOFs.AutoSize = true;
			this.radDOFs.Location = new System.Drawing.Point(22, 72);
			this.radDOFs.Name = "radDOFs";
			this.radDOFs.Size = new System.Drawing.Size(128, 17);
			this.radDOFs.TabIndex = 104;
			this.radDOFs.Text = "Node Slaved in DOFs";
			this.radDOFs.UseVisualStyleBackColor = true;
			// 
			// SelectNodeSlaving
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(270, 187);
			this.Name = "SelectNodeSlaving";
			this.Text = "Select Slaving Nodes";
			this.Load += new System.EventHandler(this.SelectNodeSlaving_Load);
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Methods implementation

		/// <summary>
		/// Group Title of the SelectNodeSlaving instance
		/// </summary>
		/// <returns></returns>
		public override string GrpName()
		{
			return grp.Text;
		}
		
		/// <summary>
		/// Initialize the form SelectNodeSlaving
		/// </summary>
		public override void  Init()
		{
			cmbMaster.Items.Clear();
			// The combo is emptied first, so repeated Init calls do not add the same master names
			// twice.
			cmbMaster.Items.AddRange(DbEQSlave.GetEQSlaveMasterNameArrayList().ToArray());
			base.Init();
		}

		/// <summary>
		/// to set the parameters to a <paramref name="target">node</paramref>
		/// </summary>
		/// <param name="target">DrNode</param>
		/// <returns></returns>
		public override bool SetParametersIn(DrNode target)
		{
			master		= cmbMaster.Text;
			// Clearing the cache makes each new selection pass read the master list again.
			masterList	= null;
			if (radIsMaster.Checked)
			{
				SetMasterList();
			}
			return true;
		}

		/// <summary>
		/// to set the MaterlList
		/// </summary>
		private void SetMasterList()
		{
			// The list is loaded once and reused for every node compared until SetParametersIn
			// clears it.
			if (masterList == null)
			{
				masterList = DbEQSlave.GetEQSlaveMasterNameList();
			}
		}

		/// <summary>
		/// To compare the attributes of <paramref name="node"/> with the attributes of <paramref name="target"/> 
		/// </summary>
		/// <param name="target"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		public override bool CompareParametersIn(DrNode target, DrNode node)
		{
			// If none of the three radio buttons is checked, no node matches.
			bool result = false;
			if (radIsMaster.Checked)
			{
				SetMasterList();
				if (masterList != null)
				{
					// A node counts as a master when its name is a key of the master list.
					result = masterList.Contains((node as Node).Name);
				}
			}
			else if (radIsSlaved.Checked)
			{
				DrEQSlave eq = DbEQSlave.GetEQWithThisSlavedNode((node as Node).Name);
				bool isSlaved = (eq != null);
				// radIsSlaved.Checked is true in this branch, so result is simply whether the node
				// is slaved.
				result = (radIsSlaved.Checked == isSlaved);
				if (result)
				{
					// A blank pattern or "*" accepts any master; any other text filters on the
					// master's name.
					if (master != null && master.Trim().Length > 0 && !master.Trim().Equals("*"))
					{
						// master is passed by ref, so whatever GetSearchType leaves in it is what
						// IsMatched and later nodes use. A negative type rejects the node.
						int	type	= GetSearchType(ref master);
						if (type < 0)
						{
							return false;
						}
						DrEQSlave r = null;
						if (IsMatched((eq as EQSlave).MasterNodeName, master, type))
						{
							r	= eq;
						}
						result = (r != null);
					}
				}
			}
			else if (radDOFs.Checked)
			{
				DrEQSlave eq		= DbEQSlave.GetEQWithThisSlavedNode((node as Node).Name);
				if (eq				!= null)
				{
					// With no box checked, every slaved node matches. Otherwise all six flags must
					// equal their boxes: for example, X alone rejects a node slaved in both X and
					// Y.
					if ( chkSlaveX.Checked || chkSlaveY.Checked || chkSlaveZ.Checked ||
						chkSlaveRx.Checked || chkSlaveRy.Checked || chkSlaveRz.Checked)
					{
						if (chkSlaveX.Checked != (eq as EQSlave).IsSlaved.X)
						{
							eq = null;
						}
						if (eq != null && chkSlaveY.Checked != (eq as EQSlave).IsSlaved.Y)
						{
							eq = null;
						}
						if (eq != null && chkSlaveZ.Checked != (eq as EQSlave).IsSlaved.Z)
						{
							eq = null;
						}
						if (eq != null && chkSlaveRx.Checked != (eq as EQSlave).IsSlaved.Rx)
						{
							eq = null;
						}
						if (eq != null && chkSlaveRy.Checked != (eq as EQSlave).IsSlaved.Ry)
						{
							eq = null;
						}
						if (eq != null && chkSlaveRz.Checked != (eq as EQSlave).IsSlaved.Rz)
						{
							eq = null;
						}
					}
				}
				result = (eq != null);
			}
			return result;
		}

		/// <summary>
		/// Change is not implemented 
		/// </summary>
		/// <param name="radAbsolute"></param>
		/// <returns></returns>
		public override bool Change(bool radAbsolute)
		{
			// Nodes are never modified from this panel.
			return false;
		}

		/// <summary>
		/// On load form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SelectNodeSlaving_Load(object sender, System.EventArgs e)
		{
		}

		#endregion // methods
	}
}
