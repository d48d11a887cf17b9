/*
 * Records a prescribed displacement on the node picked first in the current selection, under a
 * chosen pattern name: translation typed in the current length unit, rotation in radians. Load
 * fills the pattern list and labels the translation unit. Add checks the pattern and the
 * selection, builds a pattern-plus-node key, creates the pattern if needed, reads the text boxes
 * and stores the record through the shared force object, then pushes the key for undo. Undo
 * deletes the newest pushed records, and both Add and Undo redraw the screen.
 */
using System ;
using System.Drawing ;
using System.Collections ;
using System.ComponentModel ;
using System.Windows.Forms ;

using com.solvetix.UtilG ;
using com.solvetix.Objects ;

namespace com.solvetix.CapView.Forms
{

	/// <summary>
	/// Dialog that applies a prescribed translation and rotation to the last selected node under a
	/// named displacement pattern, with per-add undo.
	/// </summary>
	public class FrmAddNodalDispl : FrmAdd
	{
		private System.Windows.Forms.Label lblInstruction;
		/// <summary>
		/// Built once per dialog from the unit-system setting; every translation conversion and the
		/// label suffix go through this one object.
		/// </summary>
		private UnitSystem unit = new UnitSystem(GS.GetString(Util.CapPropList.UNIT_SYSTEM));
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
		private Button btnUndo;
		private Button btnAdd;
		/// <summary>
		/// Shared holder for displacement records: Add fills and stores it, and Undo loads a record
		/// into it by name before deleting.
		/// </summary>
		private CapView.DB.Objects.DbNodalDisp force = new CapView.DB.Objects.DbNodalDisp();
		/// <summary>
		/// Holder for patterns, used to fill the combo and to look up or create the pattern named
		/// in it.
		/// </summary>
		private CapView.DB.Objects.DbNodalDispCase forceCase = new CapView.DB.Objects.DbNodalDispCase();
		private System.ComponentModel.Container components = null;

		public FrmAddNodalDispl(IAddAction parent) : base(parent)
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
			// The designer container is released only on an explicit Dispose, not from the
			// finalizer path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddNodalDispl));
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
            this.SuspendLayout();
            // 
            // lblInstruction
            // 
            this.lblInstruction.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)) ;
            this.lblInstruction.Location = new System.Drawing.Point(8, 152);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(484, 41);
            this.lblInstruction.TabIndex = 2;
            this.lblInstruction.Text = resources.GetString("lblInstruction.Text");
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDone.Location = new System.Drawing.Point(216, 200);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(75, 23);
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
            this.lblMoment.Text = "Rotation (radian)";
            this.lblMoment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblForce
            // 
            this.lblForce.Location = new System.Drawing.Point(16, 88);
            this.lblForce.Name = "lblForce";
            this.lblForce.Size = new System.Drawing.Size(112, 16);
            this.lblForce.TabIndex = 101;
            this.lblForce.Text = "Translation(";
            // 
            // cmbLoadCase
            // 
            this.cmbLoadCase.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbLoadCase.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbLoadCase.Location = new System.Drawing.Point(152, 16);
            this.cmbLoadCase.Name = "cmbLoadCase";
            this.cmbLoadCase.Size = new System.Drawing.Size(121, 21);
            this.cmbLoadCase.Sorted = true;
            this.cmbLoadCase.TabIndex = 0;
            // 
            // btnLoadCase
            // 
            this.btnLoadCase.Location = new System.Drawing.Point(16, 16);
            this.btnLoadCase.Name = "btnLoadCase";
            this.btnLoadCase.Size = new System.Drawing.Size(112, 24);
            this.btnLoadCase.TabIndex = 112;
            this.btnLoadCase.Text = "Displ. Pattern";
            this.btnLoadCase.Click += new System.EventHandler(this.btnLoadCase_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnUndo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnUndo.Location = new System.Drawing.Point(352, 200);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(75, 23);
            this.btnUndo.TabIndex = 113;
            this.btnUndo.Text = "Undo";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAdd.Location = new System.Drawing.Point(72, 200);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 114;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // FrmAddNodalDispl
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnDone;
            this.ClientSize = new System.Drawing.Size(500, 230);
            this.ControlBox = false;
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
            this.Name = "FrmAddNodalDispl";
            this.Text = "Add Nodal Displacement";
            this.Load += new EventHandler(this.FrmAddNodalDispl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void FrmAddNodalDispl_Load(object sender, System.EventArgs e)
		{
			// Lets the drop-down show up to 20 patterns before it scrolls.
			cmbLoadCase.MaxDropDownItems = 20;
			forceCase.PopulateCombo(cmbLoadCase);
			// The designer text ends in an open bracket, so with a unit string of "m" the label
			// reads "Translation(m)".
			lblForce.Text += unit.GetLengthUnit() + ")";
		}

		private void SetFromScreen(CapView.Objects.NodalDisp load)
		{
			try
			{
				load.Translation = new Double3D(unit.ToDbLength(txtXF.Text), unit.ToDbLength(txtYF.Text), 
					unit.ToDbLength(txtZF.Text));
				// Only translation goes through the unit system into database length units;
				// rotation text is passed as entered, in radians.
				load.Rotation = new Double3D((object) txtXM.Text, (object) txtYM.Text, (object) txtZM.Text);
			}
			catch(System.Exception e)
			{
				// The exception is passed on, so Add stores no displacement.
				MessageBox.Show("Skip bad input data: " + e.ToString(), "Bad Data");
				throw;
			}
		}

		public override void Add()
		{
			string loadCase = cmbLoadCase.Text;
			// A blank pattern name adds nothing and shows no message.
			if(loadCase == null || loadCase.Trim().Length == 0) return;
			// Only entry 0 of the selection is checked; any other selected objects are ignored.
			object obj = CapView.DB.Objects.DbScreen.LatestSelected.Get(0);

			if(!(obj is CapView.DB.Objects.DrNode))
			{
				MessageBox.Show("Last selected is not a node object!", "Selection Error");
				return;
			}
			// The node's name, not the node object, is what the record and its key refer to.
			string nodeName = ((CapView.Objects.HasName) ((CapView.DB.Objects.DrNode) obj)).Name;
			// Record key is pattern plus node, e.g. pattern "P1" on node "N5" gives "P1-N5", so
			// the lookup below refuses a second entry of one pattern on the same node.
			string loadName = loadCase + "-" + nodeName;

			// force is a GLOBAL db. Get(name) will put the selected object into it
			if(force.Get(loadName))
			{
				MessageBox.Show("Load case, " + loadCase + ", has been applied at Node, " +
					nodeName + ". Update the existing nodal load or apply the load to other nodes.", "Error");
				return;
			}

			// add load case if it is new
			if(!forceCase.Get(loadCase))
			{
				// The pattern is created before the displacement is stored, so the new record
				// never refers to a missing pattern.
				forceCase.NodalDispCase = new CapView.DB.Objects.DrNodalDispCase();
				// Defaults are set before the name so that the name typed in the combo is the one
				// stored.
				forceCase.NodalDispCase.SetDefaults();
				forceCase.Name = loadCase;
				forceCase.Add();
			}

			// set new load.
			CapView.DB.Objects.DrNodalDisp displ 
				= new CapView.DB.Objects.DrNodalDisp();
			displ.Name = loadName;
			displ.Node = nodeName;
			
			// If the input cannot be read, the pattern created above stays stored, but no
			// displacement and no undo entry are added.
			try {
				SetFromScreen(displ);
			} catch (System.Exception) {
				return;
			}

			// set load to global db
			force.Name = loadName;
			// The holder's name matches displ.Name, so Undo can reload this record by the key it
			// pushes.
			force.NodalDisp = displ;
			force.Add();

			ArrayList names = new ArrayList();
			names.Add(loadName);
			// Each undo entry is a list of names, so one Undo removes every record that one Add
			// created.
			undoList.Add(names);
		   // Redraw so the new displacement appears at once.
		   CapView.DB.Objects.DbScreen.NewDraw();
		} // add()

		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			int numUndos = undoList.Count;
			if(numUndos > 0)
			{
				ArrayList names = (ArrayList) undoList[numUndos -1];
				foreach (string name in names)
				{
					// Get loads the named record into force first, because Delete acts on whatever
					// force currently holds.
					force.Get(name); // put load in global db
					force.Delete(); // delete load
				}
				// The entry is dropped only after its records are deleted, so Undo steps back
				// through adds newest first.
				undoList.RemoveAt(numUndos -1); // remove last change 
				CapView.DB.Objects.DbScreen.NewDraw();
			}
			else
			{
				MessageBox.Show("No change list is left for an undo.", "Information");
			}
		}

		private void btnDone_Click(object sender, System.EventArgs e)
		{
			// The base class check decides whether the dialog may close; a false result keeps it
			// open.
			if (btnDone_Click()) Close();
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// The Add button runs the same override that FrmAdd exposes.
			Add();
		}

		private void btnLoadCase_Click(object sender, System.EventArgs e)
		{
		   CapView.DB.Forms.FrmDbNodalDispCase f 
			  = new CapView.DB.Forms.FrmDbNodalDispCase(cmbLoadCase.Text);
		   // The combo is refilled once this call returns, so patterns added in that dialog appear
		   // here.
		   f.ShowDialogAt(this);
		   // Reload the list because the pattern dialog can add or change patterns.
		   forceCase.PopulateCombo(cmbLoadCase);     
		}

	}
}
