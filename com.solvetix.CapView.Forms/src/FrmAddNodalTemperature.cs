/*
 * Dialog that attaches a temperature to the most recently selected node under a temperature load
 * pattern chosen or typed in a combo box. On load it fills the pattern list. Add builds the key
 * "pattern-node", refuses a key that already exists, creates a missing pattern, converts the typed
 * temperature to °F and stores it, then pushes the key as one undo entry. Undo pops the newest
 * entry and deletes each load named in it. The unit combo redisplays the typed value in the newly
 * chosen unit, and the two database fields are reused by every Add and Undo call.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;


namespace com.solvetix.CapView.Forms
{
    /// <summary>
    /// Dialog that adds a temperature load to the node selected last, under a named temperature
    /// load pattern.
    /// </summary>
    public class FrmAddNodalTemperature : FrmAdd
    {
        /// <summary>
        /// Temperatures are stored in °F. Current selects the unit used for display and input.
        /// </summary>
        UnitSystemTemperature TemperatureUnit = new UnitSystemTemperature(1);

        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.Button btnDone;

        /// <summary>
        /// Reused for every lookup, store and delete. Add sets Name before storing, and undo calls
        /// Get before Delete, so it always refers to the record handled last.
        /// </summary>
        DbNodalTemperature force = new DbNodalTemperature();
        /// <summary>
        /// Reused to look up the typed pattern name and, when no pattern has that name, to create
        /// it.
        /// </summary>
        DbLoadPatternTemperature forceCase = new DbLoadPatternTemperature();
        private System.Windows.Forms.TextBox txtTemperature;
        private System.Windows.Forms.Label lblTemperature;
        private System.Windows.Forms.Button btnLoadCase;
        private System.Windows.Forms.ComboBox cmbLoadCase;
        private System.Windows.Forms.Button btnUndo;
        private Button btnAdd;
        private ComboBox cmbTempUnit;
        private System.ComponentModel.Container components = null;


        public FrmAddNodalTemperature(IAddAction parent)
            : base(parent)
        {
            InitializeComponent();

            // Clearing first makes the list hold only the unit labels, so the index set below
            // counts from the first label.
            cmbTempUnit.Items.Clear();
            object[] tempUnit = (object[])(UnitSystemTemperature.Labels);
            cmbTempUnit.Items.AddRange(tempUnit);
            // This fires cmbTempUnit_SelectedIndexChanged, which parses the text in the unit given
            // to the constructor. The index must therefore match that unit.
            cmbTempUnit.SelectedIndex = 1;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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


        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblInstruction = new System.Windows.Forms.Label();
            this.btnDone = new System.Windows.Forms.Button();
            this.txtTemperature = new System.Windows.Forms.TextBox();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.cmbLoadCase = new System.Windows.Forms.ComboBox();
            this.btnLoadCase = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.cmbTempUnit = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblInstruction
            // 
            this.lblInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInstruction.Location = new System.Drawing.Point(8, 91);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(369, 41);
            this.lblInstruction.TabIndex = 2;
            this.lblInstruction.Text = "Instructions: <Cntrl> click Left Mouse Button to select the node to be" +
    " restrained, then click Add Button to add.  To review selected objects,  press" +
    " <f11> key when the main screen is active.";
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDone.Location = new System.Drawing.Point(157, 146);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(75, 22);
            this.btnDone.TabIndex = 3;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // txtTemperature
            // 
            this.txtTemperature.Location = new System.Drawing.Point(148, 53);
            this.txtTemperature.Name = "txtTemperature";
            this.txtTemperature.Size = new System.Drawing.Size(134, 20);
            this.txtTemperature.TabIndex = 103;
            this.txtTemperature.Text = "0.0";
            this.txtTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTemperature
            // 
            this.lblTemperature.AutoSize = true;
            this.lblTemperature.Location = new System.Drawing.Point(20, 56);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(67, 13);
            this.lblTemperature.TabIndex = 101;
            this.lblTemperature.Text = "Temperature";
            // 
            // cmbLoadCase
            // 
            this.cmbLoadCase.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbLoadCase.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbLoadCase.Location = new System.Drawing.Point(234, 18);
            this.cmbLoadCase.Name = "cmbLoadCase";
            this.cmbLoadCase.Size = new System.Drawing.Size(134, 21);
            this.cmbLoadCase.Sorted = true;
            this.cmbLoadCase.TabIndex = 0;
            this.cmbLoadCase.SelectedIndexChanged += new System.EventHandler(this.cmbLoadCase_SelectedIndexChanged);
            // 
            // btnLoadCase
            // 
            this.btnLoadCase.Location = new System.Drawing.Point(22, 15);
            this.btnLoadCase.Name = "btnLoadCase";
            this.btnLoadCase.Size = new System.Drawing.Size(194, 24);
            this.btnLoadCase.TabIndex = 112;
            this.btnLoadCase.Text = "Nodal Temperature Load Pattern";
            this.btnLoadCase.Click += new System.EventHandler(this.btnLoadCase_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUndo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnUndo.Location = new System.Drawing.Point(284, 146);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(75, 22);
            this.btnUndo.TabIndex = 113;
            this.btnUndo.Text = "Undo";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAdd.Location = new System.Drawing.Point(23, 146);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 22);
            this.btnAdd.TabIndex = 114;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // cmbTempUnit
            // 
            this.cmbTempUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTempUnit.FormattingEnabled = true;
            this.cmbTempUnit.Location = new System.Drawing.Point(308, 52);
            this.cmbTempUnit.Name = "cmbTempUnit";
            this.cmbTempUnit.Size = new System.Drawing.Size(60, 21);
            this.cmbTempUnit.TabIndex = 115;
            this.cmbTempUnit.SelectedIndexChanged += new System.EventHandler(this.cmbTempUnit_SelectedIndexChanged);
            // 
            // FrmAddNodalTemperature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(385, 175);
            this.ControlBox = false;
            this.Controls.Add(this.cmbTempUnit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.cmbLoadCase);
            this.Controls.Add(this.btnLoadCase);
            this.Controls.Add(this.txtTemperature);
            this.Controls.Add(this.lblTemperature);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.lblInstruction);
            this.Name = "FrmAddNodalTemperature";
            this.Text = "Add Nodal Temperature Load";
            this.Load += new System.EventHandler(this.FrmAddNodalTemperature_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void FrmAddNodalTemperature_Load(object sender, EventArgs e)
        {
            PopulateLoadPattern();
            // This only limits the drop-down height; it does not change which pattern is selected.
            cmbLoadCase.MaxDropDownItems = 20;
        }

        /// <summary>
        /// The list is sorted, so index 0 selects the first pattern alphabetically. An empty list
        /// leaves nothing selected.
        /// </summary>
        private void PopulateLoadPattern()
        {
            cmbLoadCase.Items.Clear();
            Array a = forceCase.GetNameArray();
            // Casting a null Array yields null, so the check below also covers a call that returns
            // no array.
            object[] o = (object[])a;

            if (o != null && o.Length != 0)
            {
                cmbLoadCase.Items.AddRange(o);
                cmbLoadCase.SelectedIndex = 0;
            }
        }

        private void SetFromScreen(NodalTemperature load)
        {
            try
            {
                // If parsing fails, the message is shown and the exception is passed on, so Add
                // stores no load.
                load.Temperature = TemperatureUnit.ToDbTemperatureInF(txtTemperature.Text);
            }
            catch (Exception e)
            {
                MessageBox.Show("Skip bad input data: " + e.ToString(), "Bad Data");
                throw;
            }
        }


        public override void Add()
        {
            // Text is read rather than SelectedItem, so a name typed but not in the list is
            // accepted and created as a pattern below.
            string loadName = cmbLoadCase.Text;
            // A blank pattern name returns without any message.
            if (loadName == null || loadName.Trim().Length == 0)
                return;

            Object ob = DbScreen.LatestSelected.Get(0);
            if (ob == null || !(ob is DrNode))
            {
                MessageBox.Show("Last selected is not a node object!", "Selection Error");
                return;
            }

            string nodeName = ((DrNode)ob).Name;
            // For example, pattern "T1" at node "N5" gives the key "T1-N5", which is both the
            // stored load name and the undo entry.
            string name = loadName + "-" + nodeName;


            // Returns early if this pattern is already applied at the node, since names are
            // pattern-node.
            bool ok = force.Get(name);
            if (ok)
            {
                MessageBox.Show("Load Pattern '" + loadName + "' has been applied at Node, " + nodeName + ". Update the existing nodal load or apply the load to other nodes.", "Error");

                return;
            }

            // A missing pattern is created with default settings before the load is added.
            ok = forceCase.Get(loadName);
            if (!ok)
            {
                // The pattern object, its defaults and its Name are all set before Add, so the new
                // record is stored under the typed name.
                forceCase.LoadPatternT = new DrLoadPatternTemperature();
                forceCase.LoadPatternT.SetDefaults();
                forceCase.Name = loadName;
                forceCase.Add();
            }

            DrNodalTemperature newLoad = new DrNodalTemperature();
            newLoad.Name = name;
            newLoad.Node = nodeName;

            // SetFromScreen has already shown the message, so this catch only stops Add before
            // anything is stored for the load.
            try
            {
                SetFromScreen(newLoad);
            }
            catch (Exception)
            {
                return;
            }

            // Name and NodalTemp are set together just before Add, so the stored record's key
            // matches its content.
            force.Name = name;
            force.NodalTemp = newLoad;
            force.Add();

            // record change list for undone
            ArrayList alist = new ArrayList();
            // Each successful Add pushes a list with one name, so one Undo removes exactly one
            // added load.
            alist.Add(name);
            undoList.Add(alist);

            DbScreen.NewDraw();
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            // undo
            int i = undoList.Count - 1;
            // i is the index of the newest entry and is -1 when the list is empty, which shows the
            // message instead.
            if (i > -1)
            {
                ArrayList alist = (ArrayList)undoList[i];
                foreach (string name in alist)
                {
                    // Get is called first so that Delete acts on the named record and not on
                    // whatever force held before.
                    force.Get(name);
                    force.Delete();

                }
                // The entry is removed only after all of its names are deleted, and the view is
                // then redrawn.
                undoList.RemoveAt(i);
                DbScreen.NewDraw();
            }
            else
            {
                MessageBox.Show("No change list is left for an undo.", "Information");
            }
        }
        private void btnDone_Click(object sender, EventArgs e)
        {
            // The form closes only when the parameterless btnDone_Click returns true, so a false
            // result keeps the dialog open.
            if (btnDone_Click())
                Close();
        }



        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Add returns early on a blank pattern, a non-node selection, a duplicate or bad
            // input, leaving the dialog open for another try.
            Add();
        }

        private void btnLoadCase_Click(object sender, EventArgs e)
        {
            // Repopulating after the pattern dialog shows new patterns, but it resets the
            // selection to the first one.
            new FrmDbLoadPatternTemperature(cmbLoadCase.Text).ShowDialogAt(this);
            PopulateLoadPattern();
        }

        private void cmbLoadCase_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cmbTempUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The value is parsed in the old unit before Current changes, so the same temperature
            // is redisplayed in the new unit. For example, 212 °F is shown as 100 °C.
            double T;
            try
            {
                T = TemperatureUnit.ToDbTemperatureInF(txtTemperature.Text);
            }
            catch (Exception)
            {
                // When the text cannot be parsed, only the unit changes and the text is left as it
                // is, so it will later be read in the new unit.
                TemperatureUnit.Current = cmbTempUnit.SelectedIndex;
                return;
            }

            TemperatureUnit.Current = cmbTempUnit.SelectedIndex;

            // T is always in °F here and is converted to the unit just chosen for display.
            txtTemperature.Text = TemperatureUnit.FromDbTemperatureToDisplayString(T);
        }
    }
}
