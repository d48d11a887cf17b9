/*
 * Edits one element group record in a form whose combo indexes double as the stored codes. Get
 * loads the record into the shared DbGroup held in DB and then calls SetAndShow. If the record is
 * missing and the form was built with a preset element type, Get fills in a record in memory
 * instead. ConvertFromDB copies the record onto the controls, while ConvertToDB and IsDataChanged
 * read the controls back through SetFromScreen, the first into the loaded record and the second
 * into a copy. Changing the element type confirms incompatible switches, enables only the inputs
 * that apply and rebuilds the special-code list; Replace refuses an incompatible type outright.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Group editor. Every combo index on this form is the code stored in MemberGroup, except the
    /// wave-induced one, which is offset by one.
    /// </summary>
    public class FrmDbGroup : FrmDbGroupBase
	{
        /// <summary>
        /// Holds the tooltips; in this form only txtSeaStarId gets one.
        /// </summary>
        private System.Windows.Forms.ToolTip ttpNode;
        /// <summary>
        /// Filled from SequenceNumber by ConvertFromDB; SetFromScreen never reads it back, so edits
        /// typed here are not stored.
        /// </summary>
        private System.Windows.Forms.TextBox txtSeaStarId;
        private System.Windows.Forms.Label lblSeaStarId;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// The designer sets only the start value 2 and no Minimum or Maximum, so the NumericUpDown
        /// default range of 0 to 100 limits both typed and loaded counts.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudGaussPoints;
        private System.Windows.Forms.TextBox txtTangential;
        private System.Windows.Forms.TextBox txtInitial;
        /// <summary>
        /// Its SelectedIndex is the element type code itself; no selection, index -1, is stored as
        /// -1.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbElementType;
        private System.Windows.Forms.GroupBox grpDamping;
        private System.Windows.Forms.Label lblGauss;
        private System.Windows.Forms.Button btnSpecific;
        private System.Windows.Forms.ComboBox cmbSaveResults;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbSpecial;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnReset;
        /// <summary>
        /// Holds four items, so stored WaveMomentCode values that display run from -1 to 2.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbWaveInduced;
        private System.Windows.Forms.GroupBox grpEndMoments;
        private System.Windows.Forms.Label lblElementType;
        /// <summary>
        /// The index of each entry is the special code. This list is used for the element types
        /// handled in SetElementTypeAttributes.
        /// </summary>
        private string[] SpecialCodeMessageBC = new string[2]{
          "Automatical Option",
          "Generation of Backbone Curve"
        };
        /// <summary>
        /// Five placeholders, so stored special codes 0 to 4 can still be selected while the combo
        /// is disabled.
        /// </summary>
        private string[] SpecialCodeMessageNONE = new string[5]{
          "None",
          "None",
          "None",
          "None",
          "None"
        };
        /// <summary>
        /// Preset element type, used only when Get finds no record. -1 means none was given.
        /// </summary>
        private int ElementType0 = -1;
		/// <summary>
		/// Constructor
		/// </summary>
		public FrmDbGroup()
		{Initialization(null);}
        /// <summary>
        /// The name goes into the name combo in its dashed form and into the new DbGroup unchanged.
        /// </summary>
        public FrmDbGroup(string name)
        {Initialization(name);}
        /// <summary>
        /// ElementType0 is set after Initialization, so the DbGroup is built without it; Get reads
        /// it later, and only when the named record cannot be found.
        /// </summary>
        public FrmDbGroup(string name, int elemType)
        {
            Initialization(name);
            ElementType0 = elemType;
        }
        private void Initialization(string name)
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();

            // Clear and AddRange leave no item selected, so SelectedIndexChanged does not fire and
            // cmbSpecial keeps the designer's two items until a type is chosen.
            this.cmbElementType.Items.Clear();
            // The position of each entry in ElementTypes is the element type code written by
            // SetFromScreen, so the order of that array must not change.
            this.cmbElementType.Items.AddRange(MemberUtil.ElementTypes);
            this.cmbElementType.MaxDropDownItems = 20;

            // New groups default to "Save".
            this.cmbSaveResults.SelectedIndex = 1;

            // Set before DB is created; the setter writes the dashed form of name into the combo,
            // while the DbGroup below receives name as passed.
            EntityName = name;
            DB = new DbGroup(name);
        }

        protected override void Dispose( bool disposing )
        {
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
        /// Besides building this form's controls, it moves and resizes the inherited pnlDbButtons,
        /// cmbNames and btnQuery, and wires the Load, element type, specific, colour and reset
        /// handlers. Each SetChildIndex call with 0 brings a control to the front, so the inherited
        /// controls, handled last, end up on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ttpNode = new System.Windows.Forms.ToolTip(this.components);
            this.txtSeaStarId = new System.Windows.Forms.TextBox();
            this.lblSeaStarId = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nudGaussPoints = new System.Windows.Forms.NumericUpDown();
            this.lblGauss = new System.Windows.Forms.Label();
            this.txtTangential = new System.Windows.Forms.TextBox();
            this.txtInitial = new System.Windows.Forms.TextBox();
            this.cmbElementType = new System.Windows.Forms.ComboBox();
            this.lblElementType = new System.Windows.Forms.Label();
            this.grpDamping = new System.Windows.Forms.GroupBox();
            this.btnSpecific = new System.Windows.Forms.Button();
            this.cmbSaveResults = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSpecial = new System.Windows.Forms.ComboBox();
            this.btnColor = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.cmbWaveInduced = new System.Windows.Forms.ComboBox();
            this.grpEndMoments = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudGaussPoints)).BeginInit();
            this.grpDamping.SuspendLayout();
            this.grpEndMoments.SuspendLayout();
            base.SuspendLayout();
            pnlDbButtons.Location = new System.Drawing.Point(0, 438);
            pnlDbButtons.Size = new System.Drawing.Size(419, 64);
            cmbNames.Size = new System.Drawing.Size(204, 21);
            btnQuery.Location = new System.Drawing.Point(272, 13);
            txtSeaStarId.BackColor = System.Drawing.SystemColors.Control;
            txtSeaStarId.Location = new System.Drawing.Point(96, 48);
            txtSeaStarId.Name = "txtSeaStarId";
            txtSeaStarId.Size = new System.Drawing.Size(96, 20);
            txtSeaStarId.TabIndex = 15;
            txtSeaStarId.Text = "1";
            txtSeaStarId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            ttpNode.SetToolTip(txtSeaStarId, "A generated number");
            lblSeaStarId.Location = new System.Drawing.Point(8, 48);
            lblSeaStarId.Name = "lblSeaStarId";
            lblSeaStarId.Size = new System.Drawing.Size(64, 23);
            lblSeaStarId.TabIndex = 14;
            lblSeaStarId.Text = "SeaStar Id";
            lblSeaStarId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label4.Location = new System.Drawing.Point(200, 24);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(64, 23);
            label4.TabIndex = 52;
            label4.Text = "Tangential";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label3.Location = new System.Drawing.Point(16, 24);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(32, 23);
            label3.TabIndex = 51;
            label3.Text = "Initial";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            nudGaussPoints.Location = new System.Drawing.Point(296, 128);
            nudGaussPoints.Name = "nudGaussPoints";
            nudGaussPoints.Size = new System.Drawing.Size(112, 20);
            nudGaussPoints.TabIndex = 50;
            nudGaussPoints.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nudGaussPoints.Value = new decimal(new int[] {
                                                             2,
                                                             0,
                                                             0,
                                                             0});
            lblGauss.Location = new System.Drawing.Point(8, 128);
            lblGauss.Name = "lblGauss";
            lblGauss.Size = new System.Drawing.Size(272, 23);
            lblGauss.TabIndex = 48;
            lblGauss.Text = "Number of Gauss Integration Points for Wave Forces";
            lblGauss.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            txtTangential.Location = new System.Drawing.Point(272, 24);
            txtTangential.Name = "txtTangential";
            txtTangential.Size = new System.Drawing.Size(112, 20);
            txtTangential.TabIndex = 47;
            txtTangential.Text = "0.0";
            txtTangential.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtInitial.Location = new System.Drawing.Point(64, 24);
            txtInitial.Name = "txtInitial";
            txtInitial.Size = new System.Drawing.Size(112, 20);
            txtInitial.TabIndex = 46;
            txtInitial.Text = "0.0";
            txtInitial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            cmbElementType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbElementType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbElementType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbElementType.Location = new System.Drawing.Point(96, 88);
            cmbElementType.Name = "cmbElementType";
            cmbElementType.Size = new System.Drawing.Size(312, 21);
            cmbElementType.TabIndex = 56;
            cmbElementType.SelectedIndexChanged += new EventHandler(cmbElementType_SelectedIndexChanged);
            lblElementType.Location = new System.Drawing.Point(8, 88);
            lblElementType.Name = "lblElementType";
            lblElementType.Size = new System.Drawing.Size(80, 23);
            lblElementType.TabIndex = 55;
            lblElementType.Text = "Element Type";
            lblElementType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            grpDamping.Controls.Add(txtTangential);
            grpDamping.Controls.Add(txtInitial);
            grpDamping.Controls.Add(label3);
            grpDamping.Controls.Add(label4);
            grpDamping.Location = new System.Drawing.Point(8, 168);
            grpDamping.Name = "grpDamping";
            grpDamping.Size = new System.Drawing.Size(400, 56);
            grpDamping.TabIndex = 57;
            grpDamping.TabStop = false;
            grpDamping.Text = "Stiffness Damping Factors";
            btnSpecific.Location = new System.Drawing.Point(8, 392);
            btnSpecific.Name = "btnSpecific";
            btnSpecific.Size = new System.Drawing.Size(400, 23);
            btnSpecific.TabIndex = 58;
            btnSpecific.Text = "Group Specific Parameters";
            btnSpecific.Click += new EventHandler(btnSpecific_Click);
            cmbSaveResults.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSaveResults.Items.AddRange(new object[] {
                                                           "None",
                                                           "Save",
                                                           "Special Save for LDB only"});
            cmbSaveResults.Location = new System.Drawing.Point(200, 240);
            cmbSaveResults.Name = "cmbSaveResults";
            cmbSaveResults.Size = new System.Drawing.Size(208, 21);
            cmbSaveResults.TabIndex = 59;
            label1.Location = new System.Drawing.Point(8, 240);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(176, 23);
            label1.TabIndex = 60;
            label1.Text = "Save Results for Postprocessing";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label2.Location = new System.Drawing.Point(16, 352);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(136, 23);
            label2.TabIndex = 61;
            label2.Text = "Special Code";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cmbSpecial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSpecial.Items.AddRange(new object[] {
                                                       "Automatical Option",
                                                       "Generation of Backbone Curve"});
            cmbSpecial.Location = new System.Drawing.Point(200, 352);
            cmbSpecial.Name = "cmbSpecial";
            cmbSpecial.Size = new System.Drawing.Size(208, 21);
            cmbSpecial.TabIndex = 62;
            btnColor.BackColor = System.Drawing.Color.Black;
            btnColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnColor.Location = new System.Drawing.Point(272, 47);
            btnColor.Name = "btnColor";
            btnColor.Size = new System.Drawing.Size(40, 20);
            btnColor.TabIndex = 64;
            btnColor.UseVisualStyleBackColor = false;
            btnColor.Click += new EventHandler(btnColor_Click);
            label5.Location = new System.Drawing.Point(224, 49);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(32, 16);
            label5.TabIndex = 63;
            label5.Text = "Color";
            label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            btnReset.Location = new System.Drawing.Point(328, 45);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(56, 23);
            btnReset.TabIndex = 65;
            btnReset.Text = "Reset";
            btnReset.Click += new EventHandler(btnReset_Click);
            cmbWaveInduced.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbWaveInduced.Items.AddRange(new object[] {
                                                           "No Wave Induced Fixed End Forces",
                                                           "Wave Induced Fixed End Forces with Moments",
                                                           "Wave Induce Fixed End Forces without Moments",
                                                           "All Member Forces Lumped to Higher Node"});
            cmbWaveInduced.Location = new System.Drawing.Point(11, 23);
            cmbWaveInduced.Name = "cmbWaveInduced";
            cmbWaveInduced.Size = new System.Drawing.Size(377, 21);
            cmbWaveInduced.TabIndex = 85;
            grpEndMoments.Controls.Add(cmbWaveInduced);
            grpEndMoments.Location = new System.Drawing.Point(8, 277);
            grpEndMoments.Name = "grpEndMoments";
            grpEndMoments.Size = new System.Drawing.Size(400, 60);
            grpEndMoments.TabIndex = 54;
            grpEndMoments.TabStop = false;
            grpEndMoments.Text = "Wave Induced Fixed End Moments";
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(419, 502);
            Controls.Add(btnReset);
            Controls.Add(btnColor);
            Controls.Add(label5);
            Controls.Add(cmbSpecial);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(cmbSaveResults);
            Controls.Add(btnSpecific);
            Controls.Add(grpDamping);
            Controls.Add(cmbElementType);
            Controls.Add(lblElementType);
            Controls.Add(grpEndMoments);
            Controls.Add(nudGaussPoints);
            Controls.Add(lblGauss);
            Controls.Add(txtSeaStarId);
            Controls.Add(lblSeaStarId);
            Name = "FrmDbGroup";
            Text = "Element Group Information";
            Load += new EventHandler(FrmDbGroup_Load);
            base.Controls.SetChildIndex(this.lblSeaStarId, 0);
            base.Controls.SetChildIndex(this.txtSeaStarId, 0);
            base.Controls.SetChildIndex(this.lblGauss, 0);
            base.Controls.SetChildIndex(this.nudGaussPoints, 0);
            base.Controls.SetChildIndex(this.grpEndMoments, 0);
            base.Controls.SetChildIndex(this.lblElementType, 0);
            base.Controls.SetChildIndex(this.cmbElementType, 0);
            base.Controls.SetChildIndex(this.grpDamping, 0);
            base.Controls.SetChildIndex(this.btnSpecific, 0);
            base.Controls.SetChildIndex(this.cmbSaveResults, 0);
            base.Controls.SetChildIndex(this.label1, 0);
            base.Controls.SetChildIndex(this.label2, 0);
            base.Controls.SetChildIndex(this.cmbSpecial, 0);
            base.Controls.SetChildIndex(this.label5, 0);
            base.Controls.SetChildIndex(this.btnColor, 0);
            base.Controls.SetChildIndex(this.btnReset, 0);
            base.Controls.SetChildIndex(this.lblName, 0);
            base.Controls.SetChildIndex(this.cmbNames, 0);
            base.Controls.SetChildIndex(this.btnQuery, 0);
            base.Controls.SetChildIndex(this.pnlDbButtons, 0);
            ((System.ComponentModel.ISupportInitialize)(this.nudGaussPoints)).EndInit();
            this.grpDamping.ResumeLayout(false);
            this.grpDamping.PerformLayout();
            this.grpEndMoments.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();

        }
		#endregion
 
    #region Override
        /// <summary>
        /// A plain cast: it returns null when DB is null and throws InvalidCastException if DB
        /// holds another type.
        /// </summary>
        public DbGroup GroupDB
        {get{return (DbGroup)DB;}}

        /// <summary>
        /// Reads and writes the name combo's text rather than a field, so typing in the combo
        /// changes EntityName at once.
        /// </summary>
        public override string EntityName
        {
            // The name is normalised to its dashed form both ways, so lookups and display agree.
            get {return GroupBase.GetGroupNameWithDash(this.cmbNames.Text);}
            set {this.cmbNames.Text = GroupBase.GetGroupNameWithDash(value);}
        }  // Overrided member
    
        /// Get a group record and show it into the GUI
        protected override void Get(string recordName)
        {
            // If the record is missing and a preset type was given, a group with that name and
            // type is built in memory instead of failing. It is not stored until the user adds it.
            if(!DB.Get(recordName))
            {
                // The parameterless and name-only constructors leave this at -1, which makes a
                // missing record a plain error.
                if ((ElementType0 > -1))
                {
                    // Only the name and element type are set; every other field keeps what
                    // MemberGroup already holds.
                    DrGroup dr = GroupDB.MemberGroup;
                    dr.Name = recordName;
                    // GetOriginalElementType reads this value, so the preset becomes the baseline
                    // that later element type changes are checked against.
                    dr.ElementType = ElementType0;
                    // DB.Name is set too, because ConvertFromDB shows DB.Name rather than the
                    // record's own name.
                    DB.Name = recordName;
                    MessageBox.Show("You may want to change the name of this generated group, "
                        + recordName
                        + ", and then add it before you exit the following Group Information dialogue.", "Suggestion");

                }
                else
                {
                    // The record name serves as the caption of the message box.
                    MessageBox.Show("Record Not Found", recordName);
                    // Leaves the screen unchanged.
                    return;
                }
            }
            
            SetAndShow();
        }

         /// Convert data in the GUI to DB
        public override bool ConvertToDB()
        {
            // Fails only when there is no DB; otherwise the outcome is that of SetFromScreen,
            // which changes the loaded record in place.
            DbGroup newDB = (DbGroup)DB;
            if(newDB == null)
                return false;

            // The dashed form from the combo becomes the stored name.
            newDB.Name = this.EntityName;
            return SetFromScreen(newDB.MemberGroup);
        }

        /// <summary>
        /// Reads every control, including disabled ones. A parse or cast failure returns false, and
        /// fields assigned before the failing one keep their new values.
        /// </summary>
        protected override bool SetFromScreen(object obj)
        {
            try
            {
                // An argument that is not a MemberGroup throws here and is reported as bad data,
                // just like a parse failure.
                MemberGroup dr = (MemberGroup)obj;

                dr.ElementType = this.cmbElementType.SelectedIndex;

                dr.SaveResults        = this.cmbSaveResults.SelectedIndex;
                // Converts the spinner's decimal value to the stored integer count.
                dr.NumOfGaussPoints   = ToInt(this.nudGaussPoints.Value);
                // The combo index is shifted down by one. For example, index 0 ("No Wave
                // Induced...") becomes code -1 and index 3 becomes code 2. ConvertFromDB adds the
                // one back.
                dr.WaveMomentCode     = cmbWaveInduced.SelectedIndex-1;
                dr.Dk0                = ToDouble(this.txtInitial.Text);
                dr.Dkt                = ToDouble(this.txtTangential.Text);
                dr.SpecialCode        = this.cmbSpecial.SelectedIndex;
                
                // The colour is whatever the button shows, as set by ConvertFromDB, SetColor or
                // the reset options.
                dr.ColorRep = btnColor.BackColor;

                return true;
            }
            catch(Exception e)
            {
                // The message shows the full exception text, stack trace included.
                MessageBox.Show("Skip bad input data: " + e.ToString(), "Bad Data");
                return false;
            }
        }

        /// Convert data in the DB to GUI
        public override void ConvertFromDB()
        {
            // Does nothing without a DB. The combo and spinner assignments below throw on
            // out-of-range values, and the exception then leaves every later control unfilled.
            DbGroup newDB = (DbGroup)DB;
            if(newDB == null)
                return;

            // Normalised to the dashed form by the EntityName setter.
            EntityName  = newDB.Name;
            MemberGroup dr = newDB.MemberGroup;

            // Setting this raises cmbElementType_SelectedIndexChanged, which rebuilds the
            // cmbSpecial items. The special code is therefore applied further down, after the
            // rebuild.
            this.cmbElementType.SelectedIndex = dr.ElementType;

            // SaveResults must be -1 to 2: -1 clears the selection and any other value outside
            // that range throws ArgumentOutOfRangeException.
            this.cmbSaveResults.SelectedIndex = dr.SaveResults;

            // NumericUpDown throws ArgumentOutOfRangeException if the stored count is outside its
            // Minimum–Maximum range.
            this.nudGaussPoints.Value = dr.NumOfGaussPoints;
            
            // For example, code -1 selects index 0 and code 2 selects index 3; code -2 clears the
            // selection, and code 3 throws ArgumentOutOfRangeException.
            this.cmbWaveInduced.SelectedIndex = dr.WaveMomentCode+1;
            
            this.txtInitial.Text      = ToDisplayString(dr.Dk0);
            
            this.txtTangential.Text   = ToDisplayString(dr.Dkt);

            this.txtSeaStarId.Text   = ToDisplayString(dr.SequenceNumber);

            // The rebuilt list holds 2 or 5 items. A negative code clears the selection; a code
            // above that range leaves the current selection in place.
            if (dr.SpecialCode >= 0 && cmbSpecial.Items.Count > dr.SpecialCode)
                cmbSpecial.SelectedIndex = dr.SpecialCode;
            else if (dr.SpecialCode < 0)
                cmbSpecial.SelectedIndex = -1;

            this.btnColor.BackColor = dr.ColorRep;
        }

        /// <summary>
        /// Returns the type held in the loaded record, not the one on screen, or -1 if there is no
        /// DB.
        /// </summary>
        public int GetOriginalElementType()
        {
            // Called on every element type change. Before any Get, it reads the record the DbGroup
            // built in Initialization holds; after a missing record with a preset, it returns that
            // preset.
            DbGroup newDB = (DbGroup)DB;
            if (newDB == null)
                return -1;

            return newDB.MemberGroup.ElementType;
        }

        /// Compare if the data on this GUI has changed after the "Get" method was performed.
        /// 
        public override bool IsDataChanged(bool showDifference)
        {
            // Without a DB, nothing counts as changed.
            DbGroup newDB = (DbGroup)DB;
            if (newDB == null)
                return false;

            MemberGroup m0 = newDB.MemberGroup;
            // Screen values are laid over a copy, so the comparison never alters the loaded
            // record.
            MemberGroup m1 = new MemberGroup(m0);
            
            // If reading fails, a message is shown, and m1 holds screen values only up to the
            // failing field, with the rest still equal to m0.
            SetFromScreen(m1);

            // The result depends on MemberGroup.EqualD, so only the fields it compares can make
            // the form count as changed.
            return !m1.EqualD(m0);
        }


    #endregion override

        private void FrmDbGroup_Load(object sender, System.EventArgs e)
        {
		}

        private void btnNodeQuery_Click(object sender, System.EventArgs e)
        {
            NameQuery_Click(sender, e);
        }

        private void cmbElementType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 when there is no DB, which skips the consistency check below.
            int elemTypeOri = GetOriginalElementType();
            int elemType = cmbElementType.SelectedIndex;

            // Only checked when a record with a type is loaded. New groups switch freely.
            if (elemTypeOri > -1
                && !DrGroup.AreElementTyesConsistent(elemTypeOri, elemType))
            {
                // Both codes index MemberUtil.ElementTypes to build the message, so each must be a
                // valid entry there.
                DialogResult rsult =
                    MessageUtil.Confirmation("Warning! Switch into an incompatible element type. Do you really want to switch element type from "
                    + MemberUtil.ElementTypes[elemTypeOri]
                    + " to "
                    + MemberUtil.ElementTypes[elemType]
                    + "?");
                // Yes keeps the new selection; any other answer puts the stored type back.
                if (DialogResult.Yes.Equals(rsult))
                {
                    elemTypeOri = -1; //okay
                }
                else
                {
                    // Restoring the index raises this event again with the stored type.
                    cmbElementType.SelectedIndex = elemTypeOri; //no, restore to original, ignore
                }
            }

            // Reads SelectedIndex again instead of elemType, so after a refused switch the
            // restored type, not the rejected one, decides the inputs.
            SetElementTypeAttributes(cmbElementType.SelectedIndex);
        }

        /// <summary>
        /// Enables only the inputs that apply to the given type. SetFromScreen still saves the
        /// values of the disabled ones.
        /// </summary>
        private void SetElementTypeAttributes(int elementType)
        {
            // The three switches are independent. For example, type 8 appears in all three, so end
            // moments, damping and Gauss points are all disabled, while type 6 loses only damping.
            switch (elementType)
            {
                case 0:
                case 4:
                case 7:
                case 8:
                case 9:
                case 10:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                    this.grpEndMoments.Enabled = false;
                    break;
                default:
                    this.grpEndMoments.Enabled = true;
                    break;
            }

            switch (elementType)
            {
                case 6:
                case 8:
                case 18:
                case 19:
                case 20:
                    this.grpDamping.Enabled = false;
                    break;
                default:
                    this.grpDamping.Enabled = true;
                    break;
            }

            switch (elementType)
            {
                case 4:
                case 8:
                case 9:
                case 10:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                    this.nudGaussPoints.Enabled = false;
                    break;
                default:
                    this.nudGaussPoints.Enabled = true;
                    break;
            }


            // Must list exactly the types handled in btnSpecific_Click. Otherwise the button
            // either opens nothing or cannot be reached.
            if (elementType == 12
                || elementType == 13
                || elementType == 14
                || elementType == 21
                || elementType == 0
                || elementType == 15
                || elementType == 22
                || elementType == 23
                || elementType == 24
                )
                btnSpecific.Enabled = true;
            else
                btnSpecific.Enabled = false;


            // Items.Clear resets the selection, so the old index is kept here. For example, index
            // 3 under the five-item list has no match in the two-item list, so it stays unselected
            // and SetFromScreen stores -1.
            int sc0 = cmbSpecial.SelectedIndex;
            // Enabled first, so only the default branch below has to disable it again.
            cmbSpecial.Enabled = true;
            cmbSpecial.Items.Clear();
            switch (elementType)
            {
                // Only these five types get the two selectable special codes; every other type,
                // including -1, gets the five disabled placeholders.
                case 3:
                case 5:
                case 7:
                case 11:
                case 15:
                    cmbSpecial.Items.AddRange(this.SpecialCodeMessageBC);
                    break;
                default:
                    cmbSpecial.Items.AddRange(this.SpecialCodeMessageNONE);
                    cmbSpecial.Enabled = false;
                    break;
            }

            // For example, switching to type 3 with index 1 chosen in the five-item list keeps
            // index 1, since the two-item list also has one.
            if (sc0 >= 0 && cmbSpecial.Items.Count > sc0)
                cmbSpecial.SelectedIndex = sc0;
        }

        /// <summary>
        /// Types not listed, such as 1 or -1, fall through every branch, so the click opens
        /// nothing.
        /// </summary>
        private void btnSpecific_Click(object sender, System.EventArgs e)
        {
            // Only the slip-slide dialog gets the name through GetGroupName. The others get the
            // combo text.
            string name = GroupBase.GetGroupName(cmbNames.Text);
            int elemType = cmbElementType.SelectedIndex;
            if (elemType == 12)
            {
                // Each subform opens over this form through ShowDialogAt, and its result is not
                // used here.
                FrmDbGroupVIV f = new FrmDbGroupVIV(cmbNames.Text);
                f.ShowDialogAt(this);
            }
            else if (elemType == 13)
            {
                FrmDbGroupQuad f = new FrmDbGroupQuad(cmbNames.Text);
                f.ShowDialogAt(this);
            }
            else if (elemType == 14)
            {
                FrmDbGroupPlate f = new FrmDbGroupPlate(cmbNames.Text);
                f.ShowDialogAt(this);
            }
            else if (elemType == 0)
            {
                FrmDbGroupTruss f = new FrmDbGroupTruss(cmbNames.Text);
                f.ShowDialogAt(this);
            }
            else if (elemType == 21)
            {
                FrmDbGroupSlipSlide f = new FrmDbGroupSlipSlide(name);
                f.ShowDialogAt(this);
            }
            else if (elemType == 15)
            {
                FrmDbGroupDPBC f = new FrmDbGroupDPBC(cmbNames.Text);
                f.ShowDialogAt(this);
            }
            else if (elemType == 22)
            {
                FrmDbGroupFiber f = new FrmDbGroupFiber(cmbNames.Text);
                f.ShowDialogAt(this);
            }
            else if (elemType == 23)
            {
                FrmDbGroupFiber19 f = new FrmDbGroupFiber19(cmbNames.Text);
                f.ShowDialogAt(this);
            }
            else if (elemType == 24)
            {
                FrmDbGroupSolid3D f = new FrmDbGroupSolid3D(cmbNames.Text);
                f.ShowDialogAt(this);
            }
       }

        private void btnColor_Click(object sender, EventArgs e)
        {
            // SetColor receives the button itself; SetFromScreen later stores whatever BackColor
            // the button has afterwards.
            SetColor(btnColor);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            FrmGetComboBoxIndex frm = new FrmGetComboBoxIndex(
                new object[] { "Color Reset per Element Type", "Color Randomly Reset per Group" },
                "Color Reset",
                "Select a color reset option");
            // Any result other than OK from the picker leaves every colour unchanged.
            if (DialogResult.OK.Equals(frm.ShowDialogAt(this)))
            {
                // Option 1 recolours this group only. Option 0 recolours every group in
                // DbGroup.List by element type, then reads this group's colour back.
                if (frm.cmbData.SelectedIndex == 1)
                {
                    // Receives the whole group list, the name and the button, so the new colour is
                    // placed on the button directly.
                    ResetColor(DbGroup.List.GetValueList(), EntityName, btnColor);
                }
                else
                {
                    DbGroup.ResetColorPerElementType();
                    // Looked up by the dashed EntityName; the cast assumes the list holds DrGroup
                    // entries.
                    DrGroup dr = (DrGroup)(DbGroup.List[EntityName]);
                    // Absent when the group has not been added yet. The button then keeps its
                    // colour.
                    if (dr != null)
                        btnColor.BackColor = dr.ColorRep;
                }
            }
        }

        /// <summary>
        /// Returns false without a DB or on an incompatible type; otherwise the base Replace
        /// decides.
        /// </summary>
        protected override bool Replace()
        {
            DbGroup newDB = (DbGroup)DB;
            if (newDB == null)
                return false;

            MemberGroup m0 = newDB.MemberGroup;
            MemberGroup m1 = new MemberGroup(m0);
            // Checked against the stored record, so an incompatible type is refused here even
            // after the user confirmed it in the combo.
            if (!DrGroup.AreElementTyesConsistent(m0.ElementType, cmbElementType.SelectedIndex))
            {
                // Only a message: the screen keeps the new type, so a later Replace fails again
                // until the user changes it back.
                MessageBox.Show("Cannot change group "
                   + GroupBase.GetGroupName(newDB.Name)
                   + " from element type "
                   + MemberUtil.ElementTypes[m0.ElementType]
                   + " to "
                   + MemberUtil.ElementTypes[cmbElementType.SelectedIndex]
                   + "\r\nSkip the change for this group. Click OK to continue.");

                return false;
            }

            return base.Replace();
            
        }
	}
}
