/*
 * Provides a dialog that applies a nodal force and moment, read from six text fields, to nodes
 * under a load pattern chosen in a combo box. Add targets the first item of the latest selection,
 * and AddAllSelectedNodes targets every selected node. Both check the input, skip nodes that
 * already carry the pattern, create the pattern if needed, then store each load through the shared
 * force object. Each add pushes one list of created load names onto undoList, which the Undo
 * button pops and deletes in last-in, first-out order.
 */
namespace com.solvetix.CapView.Forms
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using com.solvetix.CapView.DB.Forms;
	using com.solvetix.CapView.DB.Objects;
	using com.solvetix.CapView.Objects;
	using com.solvetix.CapView.Util;
	using com.solvetix.Objects;
	using com.solvetix.UtilG;

	/// <summary> This class constructs a dialog window used to view or edit a load force.
	/// </summary>
	public class FrmAddNodalForce : FrmAdd
	{
		private System.Windows.Forms.Label lblInstruction;
		private System.Windows.Forms.Button btnDone;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox txtZF;
		private System.Windows.Forms.TextBox txtZM;
		private System.Windows.Forms.TextBox txtYM;
		private System.Windows.Forms.TextBox txtXM;
		private System.Windows.Forms.TextBox txtYF;
		private System.Windows.Forms.TextBox txtXF;
		private System.Windows.Forms.Label lblMoment;
		private System.Windows.Forms.Label lblForce;
		private System.Windows.Forms.Button btnLoadCase;
		private System.Windows.Forms.ComboBox cmbLoadCase;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnAddAll;
		/// <summary> Required designer variable.</summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Built from the stored unit-system setting; it supplies both the unit captions and the
		/// conversion of typed values into database units.
		/// </summary>
		private UnitSystem unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		/// <summary>
		/// One database object is reused for every lookup, insert and delete, so its Name and
		/// NodalForce are overwritten before each Add.
		/// </summary>
		private DbNodalForce force = new DbNodalForce();
		private DbNodalForceCase forceCase = new DbNodalForceCase();
		private DbForceLoadCase NLC = new DbForceLoadCase(0, DbStatic.NFC);

		/// <param name="parent">IAddAction for this class
		///</param>
		public FrmAddNodalForce(IAddAction parent) : base(parent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary> Clean up any resources being used.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary> Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddNodalForce));
			this.lblInstruction = new System.Windows.Forms.Label();
			this.btnDone = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.txtZF = new System.Windows.Forms.TextBox();
			this.txtZM = new System.Windows.Forms.TextBox();
			this.txtYM = new System.Windows.Forms.TextBox();
			this.txtXM = new System.Windows.Forms.TextBox();
			this.txtYF = new System.Windows.Forms.TextBox();
			this.txtXF = new System.Windows.Forms.TextBox();
			this.lblMoment = new System.Windows.Forms.Label();
			this.lblForce = new System.Windows.Forms.Label();
			this.cmbLoadCase = new System.Windows.Forms.ComboBox();
			this.btnLoadCase = new System.Windows.Forms.Button();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnAddAll = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblInstruction
			// 
			this.lblInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblInstruction.Location = new System.Drawing.Point(8, 155);
			this.lblInstruction.Name = "lblInstruction";
			this.lblInstruction.Size = new System.Drawing.Size(489, 41);
			this.lblInstruction.TabIndex = 2;
			this.lblInstruction.Text = resources.GetString("lblInstruction.Text");
			// 
			// btnDone
			// 
			this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDone.Location = new System.Drawing.Point(29, 234);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(200, 23);
			this.btnDone.TabIndex = 3;
			this.btnDone.Text = "Done";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(304, 48);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(32, 23);
			this.label10.TabIndex = 111;
			this.label10.Text = "Y";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(424, 48);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(32, 23);
			this.label11.TabIndex = 110;
			this.label11.Text = "Z";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(184, 48);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(32, 23);
			this.label13.TabIndex = 109;
			this.label13.Text = "X";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtZF
			// 
			this.txtZF.Location = new System.Drawing.Point(384, 80);
			this.txtZF.Name = "txtZF";
			this.txtZF.Size = new System.Drawing.Size(104, 20);
			this.txtZF.TabIndex = 108;
			this.txtZF.Text = "0.0";
			this.txtZF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtZM
			// 
			this.txtZM.Location = new System.Drawing.Point(384, 112);
			this.txtZM.Name = "txtZM";
			this.txtZM.Size = new System.Drawing.Size(104, 20);
			this.txtZM.TabIndex = 107;
			this.txtZM.Text = "0.0";
			this.txtZM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtYM
			// 
			this.txtYM.Location = new System.Drawing.Point(264, 112);
			this.txtYM.Name = "txtYM";
			this.txtYM.Size = new System.Drawing.Size(104, 20);
			this.txtYM.TabIndex = 106;
			this.txtYM.Text = "0.0";
			this.txtYM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtXM
			// 
			this.txtXM.Location = new System.Drawing.Point(144, 112);
			this.txtXM.Name = "txtXM";
			this.txtXM.Size = new System.Drawing.Size(104, 20);
			this.txtXM.TabIndex = 105;
			this.txtXM.Text = "0.0";
			this.txtXM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtYF
			// 
			this.txtYF.Location = new System.Drawing.Point(264, 80);
			this.txtYF.Name = "txtYF";
			this.txtYF.Size = new System.Drawing.Size(104, 20);
			this.txtYF.TabIndex = 104;
			this.txtYF.Text = "0.0";
			this.txtYF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtXF
			// 
			this.txtXF.Location = new System.Drawing.Point(144, 80);
			this.txtXF.Name = "txtXF";
			this.txtXF.Size = new System.Drawing.Size(104, 20);
			this.txtXF.TabIndex = 103;
			this.txtXF.Text = "0.0";
			this.txtXF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMoment
			// 
			this.lblMoment.Location = new System.Drawing.Point(16, 120);
			this.lblMoment.Name = "lblMoment";
			this.lblMoment.Size = new System.Drawing.Size(112, 16);
			this.lblMoment.TabIndex = 102;
			this.lblMoment.Text = "Moment (";
			this.lblMoment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblForce
			// 
			this.lblForce.Location = new System.Drawing.Point(16, 88);
			this.lblForce.Name = "lblForce";
			this.lblForce.Size = new System.Drawing.Size(112, 16);
			this.lblForce.TabIndex = 101;
			this.lblForce.Text = "Force (";
			// 
			// cmbLoadCase
			// 
			this.cmbLoadCase.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbLoadCase.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbLoadCase.Location = new System.Drawing.Point(152, 16);
			this.cmbLoadCase.Name = "cmbLoadCase";
			this.cmbLoadCase.Size = new System.Drawing.Size(121, 21);
			this.cmbLoadCase.Sorted = true;
			this.cmbLoadCase.TabIndex = 0;
			this.cmbLoadCase.SelectedIndexChanged += new System.EventHandler(this.cmbLoadCase_SelectedIndexChanged);
			// 
			// btnLoadCase
			// 
			this.btnLoadCase.Location = new System.Drawing.Point(16, 16);
			this.btnLoadCase.Name = "btnLoadCase";
			this.btnLoadCase.Size = new System.Drawing.Size(112, 24);
			this.btnLoadCase.TabIndex = 112;
			this.btnLoadCase.Text = "Load Pattern";
			this.btnLoadCase.Click += new System.EventHandler(this.btnLoadCase_Click);
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUndo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnUndo.Location = new System.Drawing.Point(278, 234);
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.Size = new System.Drawing.Size(195, 23);
			this.btnUndo.TabIndex = 113;
			this.btnUndo.Text = "Undo";
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAdd.Location = new System.Drawing.Point(29, 199);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(200, 23);
			this.btnAdd.TabIndex = 114;
			this.btnAdd.Text = "Add to Last Selected Node";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnAddAll
			// 
			this.btnAddAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddAll.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAddAll.Location = new System.Drawing.Point(278, 199);
			this.btnAddAll.Name = "btnAddAll";
			this.btnAddAll.Size = new System.Drawing.Size(195, 23);
			this.btnAddAll.TabIndex = 115;
			this.btnAddAll.Text = "Add to All Selected Nodes";
			this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
			// 
			// FrmAddNodalForce
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnDone;
			this.ClientSize = new System.Drawing.Size(506, 264);
			this.ControlBox = false;
			this.Controls.Add(this.btnAddAll);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.cmbLoadCase);
			this.Controls.Add(this.btnLoadCase);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.txtZF);
			this.Controls.Add(this.txtZM);
			this.Controls.Add(this.txtYM);
			this.Controls.Add(this.txtXM);
			this.Controls.Add(this.txtYF);
			this.Controls.Add(this.txtXF);
			this.Controls.Add(this.lblMoment);
			this.Controls.Add(this.lblForce);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.lblInstruction);
			this.Name = "FrmAddNodalForce";
			this.Text = "Add Nodal Force";
			this.Load += new System.EventHandler(this.FrmAddNodalForce_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void FrmAddNodalForce_Load(object sender, System.EventArgs e)
		{
			cmbLoadCase.MaxDropDownItems = 20;

			NLC.PopulateComboBox(cmbLoadCase);

			// Appends the unit and closing parenthesis to the designer captions "Force (" and
			// "Moment (".
			lblForce.Text += unit.GetForceUnit() + ")";
			lblMoment.Text += unit.GetMomentUnit() + ")";
		}

		private void SetLoadCaseCmb()
		{
		}

		/// <summary> Get all info from text fields into the load.</summary>
		/// <param name="load">a load
		///</param>
		private void SetFromScreen(NodalForce load)
		{
			try
			{
				// Values are converted from the user's units to database units here; if any field
				// fails to parse, the message is shown and the exception is passed on so that no
				// load is added.
				load.Force = new Double3D(unit.ToDbForce(txtXF.Text), unit.ToDbForce(txtYF.Text), unit.ToDbForce(txtZF.Text));

				load.Moment = new Double3D(unit.ToDbMoment(txtXM.Text), unit.ToDbMoment(txtYM.Text), unit.ToDbMoment(txtZM.Text));
			}
			catch (System.Exception e)
			{
				// The full exception text, including its stack trace, goes into the message box.
				var msg = string.Concat("Skip bad input data: ", e.ToString());
				MessageBox.Show(msg, "Bad Data");
				throw;
			}
		}

		public override void Add()
		{
			// GroupBase.GetGroupName derives the pattern name from the combo text; a null or blank
			// result silently aborts the add.
			string forceName = GroupBase.GetGroupName(cmbLoadCase.Text);
			if (forceName == null || forceName.Trim().Length == 0)
				return;
			try
			{
				// A throwaway load is filled only to validate the six fields, so a parse error
				// stops the add before any pattern or load is created.
				SetFromScreen(new DrNodalForce());
			}
			catch (System.Exception)
			{
				return;
			}

			/* Set joint */
			object str = null;
			bool isBadSelection = false;
			// Only the first entry of the latest selection is used, and it must be a DrNode.
			if (DbScreen.LatestSelected.Size() < 1)
				isBadSelection = true;
			else
			{
				str = DbScreen.LatestSelected.Get(0);
				if (!(str is DrNode))
					isBadSelection = true;
			}
			if (isBadSelection)
			{
				MessageBox.Show("No node selected!", "Error");
				return;
			}
			string jointName = ((DrNode)str).Name;
			// For pattern "A" on node "12", the load name is "A-12", so each pattern can appear at
			// most once per node.
			string lf = forceName + "-" + jointName; //load force = load case name(forceName) + "-" + node name(jointName)

			/* check existance of load force */
			if (force.Get(lf))
			{
				string msg = "Load pattern, " + forceName + ", has been applied at Node, " + jointName + ". No load is added.";
				MessageBox.Show(msg, "Error");
				return;
			}

			/* Create load pattern, if not exists */
			if (!forceCase.CreateNewNodalForceCaseIfNotExist(forceName, 0, true))
				return;

			// add new load force
			AddNodalForceLoad(lf, jointName);

			//put new load force name into change history list. 
			ArrayList ha = new ArrayList();
			ha.Add(lf);
			// A one-element list is pushed, so one Undo removes exactly this load.
			undoList.Add(ha);
			DbScreen.NewDraw();
		}

		/// <summary> Add the selected load as a joint applied load</summary>
		public void AddAllSelectedNodes()
		{
			string forceName = GroupBase.GetGroupName(cmbLoadCase.Text);

			if (forceName == null || forceName.Trim().Length == 0)
				return;

			try
			{
				SetFromScreen(new DrNodalForce());
			}
			catch (System.Exception)
			{
				return;
			}

			// The user must answer Yes; any other reply adds nothing.
			DialogResult diagRslt = MessageUtil.Confirmation("Do you really want to add this nodal force load to each of the following nodes:" + DbScreen.Node.GetSelectedListName());
			//If Yes = true
			if (!DialogResult.Yes.Equals(diagRslt))
				return;

			// We will register load force names in this vector to provide undo
			ArrayList ha = new ArrayList();

			// Each selected entry is cast to DrNode, so the selected list must hold only nodes.
			object[] drNodeList = DbScreen.Node.GetSelectedList().ToArray();
			foreach (var node in drNodeList)
			{
				string jointName = ((DrNode)node).Name;
				string lf = forceName + "-" + jointName; //load force = load case name(forceName) + "-" + node name(jointName)

				/* check existance of load force */
				if (force.Get(lf))
				{
					// A duplicate only skips this node; the loop goes on with the rest.
					var msg = "Load pattern, " + forceName + ", has been applied at Node, " + jointName + ". No load is added to this node. Continue to add load the remaining selected nodes.";
					MessageBox.Show(msg, "Warning!");
					continue;
				}

				/* Create load pattern, if not exists */
				if (!forceCase.CreateNewNodalForceCaseIfNotExist(forceName, 0, true))
					return;

				// add new load force
				AddNodalForceLoad(lf, jointName);
				// All names added in this run share one undo entry. If every node was skipped, an
				// empty list is still pushed, and an undo of it deletes nothing.
				ha.Add(lf);
			}
			//put new load force names into change history list.
			undoList.Add(ha);
			DbScreen.NewDraw();
		}

		private void AddNodalForceLoad(string loadForceName, string nodeName)
		{
			DrNodalForce load = new DrNodalForce();
			load.Name = loadForceName;
			load.Node = nodeName;
			load.QuerySelected = true;
			// Reads and converts the text fields again, so the stored values are whatever the
			// fields hold at this moment.
			SetFromScreen(load);

			force.Name = loadForceName;
			force.NodalForce = load;
			force.Add();
		}


		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			// The index of the newest undo entry; -1 means the list is empty.
			int size = undoList.Count - 1;
			if (size > -1)
			{
				var strList = (ArrayList)undoList[size];
				foreach (string loadName in strList)
				{
					// Loads the named record into the shared force object so that Delete removes
					// that record.
					force.Get(loadName);
					force.Delete();
				}
				undoList.RemoveAt(size);
				DbScreen.NewDraw();
			}
			else
			{
				MessageBox.Show("No change list is left for an undo.", "Information");
			}
		}

		private void btnDone_Click(object sender, System.EventArgs e)
		{
			// The base-class check decides whether the dialog may close.
			if (btnDone_Click())
				Close();
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			Add();
		}

		private void btnLoadCase_Click(object sender, System.EventArgs e)
		{
			new FrmDbNodalForceCase(cmbLoadCase.Text).ShowDialogAt(this);
			// Refilled after the pattern dialog closes so that patterns added or renamed there
			// show up.
			NLC.PopulateComboBox(cmbLoadCase);
		}

		private void cmbLoadCase_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		private void btnAddAll_Click(object sender, System.EventArgs e)
		{
			AddAllSelectedNodes();
		}
	}

}
