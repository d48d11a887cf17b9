/*
 * Five panels, each derived from SelectMember, each supply one criterion for selecting members or
 * for changing them in bulk: material name, member name, orientation, and two kinds of per-member
 * override record. Init fills the pickers. SetParametersIn reads the user's input into a target
 * object or into fields. CompareParametersIn tests each member against that input, and
 * SetParameters writes the target's values into a member during Change. The fields searchType, dir
 * and mag are set in SetParametersIn and read by later comparisons, so SetParametersIn must run
 * first. The two override panels pair each listed entity with its stored override record from
 * DbScreen, or with a new blank one, and store a record there only after it is changed.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Select
{
	#region SelectMemberMaterialName
	/// <summary>
	/// SelectMember capplication can be accessed using this object
	/// </summary>
    public class SelectMemberMaterialName : SelectMember
    {
		/// <summary>
		/// Holds the material name typed or picked. Both SetParametersIn and Change read its Text,
		/// so the value tested and the value validated are the same.
		/// </summary>
		private ComboBox cmbMatName;
		private Button btnMaterialNames;
		/// <summary>
		/// Kept for the life of the panel. Init uses it to fill the combo and Change uses it for
		/// the existence check; the button handlers create their own instances instead.
		/// </summary>
		private DbGenericMaterial dbMat = new DbGenericMaterial();
        private Button btnMaterial;

		private System.ComponentModel.Container components;
		/// <summary>
		/// Comparison mode worked out from the entered name in SetParametersIn. Every later
		/// CompareParametersIn call reads it, so it is stale until SetParametersIn has run for the
		/// current input.
		/// </summary>
		private int searchType;
		#region protected or public methods
		public SelectMemberMaterialName()
		{
			InitializeComponent();
		}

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
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cmbMatName = new System.Windows.Forms.ComboBox();
            this.btnMaterialNames = new System.Windows.Forms.Button();
            this.btnMaterial = new System.Windows.Forms.Button();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.btnMaterial);
            this.grp.Controls.Add(this.cmbMatName);
            this.grp.Controls.Add(this.btnMaterialNames);
            this.grp.Size = new System.Drawing.Size(309, 141);
            this.grp.Text = "Material Name";
            // 
            // cmbMatName
            // 
            this.cmbMatName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMatName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbMatName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbMatName.Location = new System.Drawing.Point(119, 24);
            this.cmbMatName.MaxDropDownItems = 20;
            this.cmbMatName.Name = "cmbMatName";
            this.cmbMatName.Size = new System.Drawing.Size(157, 21);
            this.cmbMatName.Sorted = true;
            this.cmbMatName.TabIndex = 90;
            this.cmbMatName.SelectedIndexChanged += new System.EventHandler(this.cmbMatName_SelectedIndexChanged);
            // 
            // btnMaterialNames
            // 
            this.btnMaterialNames.Location = new System.Drawing.Point(24, 80);
            this.btnMaterialNames.Name = "btnMaterialNames";
            this.btnMaterialNames.Size = new System.Drawing.Size(248, 23);
            this.btnMaterialNames.TabIndex = 89;
            this.btnMaterialNames.Text = "Show All Material Names";
            this.btnMaterialNames.Click += new System.EventHandler(this.btnMaterialNames_Click);
            // 
            // btnMaterial
            // 
            this.btnMaterial.Location = new System.Drawing.Point(24, 24);
            this.btnMaterial.Name = "btnMaterial";
            this.btnMaterial.Size = new System.Drawing.Size(75, 23);
            this.btnMaterial.TabIndex = 91;
            this.btnMaterial.Text = "Material";
            this.btnMaterial.Click += new System.EventHandler(this.btnMaterial_Click);
            // 
            // SelectMemberMaterialName
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(309, 141);
            this.Name = "SelectMemberMaterialName";
            this.grp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#region public override methods
		public override string GrpName()
        {
			return grp.Text;
        }

		public override bool CanChange()
        {
			return true;
        }

		public override void Init()
        {
			// Fills the combo from the material table before base.Init runs.
			dbMat.PopulateComboEndWildcard(cmbMatName);
			base.Init();
        }

		/// <summary>
		/// Get user input parameters;
		/// </summary>
		/// <returns></returns>
		public override bool SetParametersIn(DrGenericMember target)
        {
			// The text is stored on the target first because GetSearchType takes
			// target.MaterialName by ref. It may therefore rewrite the stored name while it
			// returns the mode used for comparison.
			target.MaterialName = cmbMatName.Text;
			// determine comparison method
			searchType = GetSearchType(ref target.MaterialName);
			return true;
        }

		/// <summary>
		/// Apply user input parameters to qualify object of interest
		/// Called by IsChangeNeeded
		/// </summary>
		/// <returns></returns>
		public override bool CompareParametersIn(DrGenericMember target, DrGenericMember e)
        {
			// Matches member e's name against the target's name, using the mode saved by the last
			// SetParametersIn.
			return IsMatched(e.MaterialName, target.MaterialName, searchType);
        }

		/// <summary>
		/// Called by Change() after ValidateParametersIn has been successfully executed
		/// Use user parameters to change eHas property(ies)
		/// </summary>
		public override bool SetParameters(DrGenericMember from, DrGenericMember member, bool radAbsolute)
        {
			// radAbsolute plays no part here. updateData receives the member's field by ref, so
			// the member's MaterialName is changed in place, and its return value decides whether
			// the member counts as changed.
			return updateData(ref member.MaterialName, from.MaterialName);
        }

		public override bool Change(bool radAbsolute)
		{
			// The typed name must exist in the material table before anything is changed. If Get
			// fails, a message is shown, false is returned and no member is touched.
			string targetName = cmbMatName.Text;
			if (!dbMat.Get(targetName))
			{
				MessageBox.Show("New material name, '" + targetName + "' doesn't exist.", "No Update");
				return false;
			}

			return base.Change(radAbsolute);
		}

		#endregion
		#region private methods
		private void btnMaterialNames_Click(object sender, System.EventArgs e)
		{
			// Uses a fresh instance only to show every material record; the combo is left as it
			// is.
			DbGenericMaterial db = new DbGenericMaterial();
			db.ShowAllRecords();
		}

        private void btnMaterial_Click(object sender, EventArgs e)
        {
            // The material editor is modal, so the combo is rebuilt only after it closes, which
            // picks up names added or edited there. The typed text is saved before Items are
            // cleared and then put back, so the user's entry survives the refresh.
            FrmDbGenericMaterial frmMat = new FrmDbGenericMaterial(cmbMatName.Text);
            frmMat.ShowDialog(this);
			DbGenericMaterial db = new DbGenericMaterial();
			object[] vArray = db.GetNameArray();
            string memName = cmbMatName.Text;
            cmbMatName.Items.Clear();
            cmbMatName.Items.AddRange(vArray);
            cmbMatName.Text = memName;
        }
		#endregion

        private void cmbMatName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any pick from the list re-runs HighlightAction.
            HighlightAction();
        }
    }
    #endregion

    #region SelectMemberName
		/// <summary>
		/// SelectMember capplication can be accessed using this object
		/// </summary>
    public class SelectMemberName : SelectMember
    {
		#region private variables
		/// <summary>
		/// Holds a name or name pattern; label3 tells the user how "*" wildcards work.
		/// </summary>
		private ComboBox cmbMemberName;
		private Label label3;
		private Button btnDeleteEmpty;
		private Button btnShowEmpty;
        private Button btnName;

		private System.ComponentModel.Container components;
		#endregion
		#region protected or public methods
		public SelectMemberName()
		{
			InitializeComponent();
		}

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
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cmbMemberName = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnDeleteEmpty = new System.Windows.Forms.Button();
            this.btnShowEmpty = new System.Windows.Forms.Button();
            this.btnName = new System.Windows.Forms.Button();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.btnName);
            this.grp.Controls.Add(this.btnDeleteEmpty);
            this.grp.Controls.Add(this.btnShowEmpty);
            this.grp.Controls.Add(this.cmbMemberName);
            this.grp.Controls.Add(this.label3);
            this.grp.Size = new System.Drawing.Size(296, 196);
            this.grp.Text = "Member Full Name";
            // 
            // cmbMemberName
            // 
            this.cmbMemberName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMemberName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbMemberName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbMemberName.Location = new System.Drawing.Point(136, 32);
            this.cmbMemberName.MaxDropDownItems = 20;
            this.cmbMemberName.Name = "cmbMemberName";
            this.cmbMemberName.Size = new System.Drawing.Size(144, 21);
            this.cmbMemberName.Sorted = true;
            this.cmbMemberName.TabIndex = 90;
            this.cmbMemberName.SelectedIndexChanged += new System.EventHandler(this.cmbMemberName_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(12, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(276, 48);
            this.label3.TabIndex = 89;
            this.label3.Text = "Note: Use * key for wild card. For example, \"*101\" is to match members ending wit" +
    "h \"101\", \"Leg-*\" is to select members in group (or starting with) \"Leg-\". ";
            // 
            // btnDeleteEmpty
            // 
            this.btnDeleteEmpty.Location = new System.Drawing.Point(28, 160);
            this.btnDeleteEmpty.Name = "btnDeleteEmpty";
            this.btnDeleteEmpty.Size = new System.Drawing.Size(240, 23);
            this.btnDeleteEmpty.TabIndex = 95;
            this.btnDeleteEmpty.Text = "Delete All Empty Groups";
            this.btnDeleteEmpty.Click += new System.EventHandler(this.btnDeleteEmpty_Click);
            // 
            // btnShowEmpty
            // 
            this.btnShowEmpty.Location = new System.Drawing.Point(28, 128);
            this.btnShowEmpty.Name = "btnShowEmpty";
            this.btnShowEmpty.Size = new System.Drawing.Size(240, 23);
            this.btnShowEmpty.TabIndex = 94;
            this.btnShowEmpty.Text = "Show All Empty Groups";
            this.btnShowEmpty.Click += new System.EventHandler(this.btnShowEmpty_Click);
            // 
            // btnName
            // 
            this.btnName.Location = new System.Drawing.Point(8, 32);
            this.btnName.Name = "btnName";
            this.btnName.Size = new System.Drawing.Size(120, 23);
            this.btnName.TabIndex = 96;
            this.btnName.Text = "Member Full Name";
            this.btnName.Click += new System.EventHandler(this.btnName_Click);
            // 
            // SelectMemberName
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(296, 196);
            this.Name = "SelectMemberName";
            this.grp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#region public overrides
		public override string GrpName()
        {
			return grp.Text;
        }

		public override void Init()
		{
			// The combo is filled first and then set to member.Name, so the panel opens showing
			// the current member's name rather than the first list entry.
			dbMember.PopulateComboEndWildcard(cmbMemberName);
			cmbMemberName.Text = member.Name;
			base.Init();
		}

		public override void SaveData()
        {
			// Writes the combo text back to member.Name; nothing is validated here.
			member.Name = cmbMemberName.Text;
		}

		public override int SelectAction(int type)
        {
			// Selection goes straight to selectCapId with the raw combo text and does not use the
			// SetParametersIn/CompareParametersIn pipeline.
			return selectCapId(type, cmbMemberName.Text);
        }
		#endregion
		#region private methods
		private void btnDeleteEmpty_Click(object sender, System.EventArgs e)
        {
			// Deletes empty groups and then refills the combo, so the list matches the table after
			// the deletion.
			DbStatic.Group.DeleteEmptyGroups(true);
			dbMember.PopulateComboEndWildcard(cmbMemberName);
        }

		private void btnShowEmpty_Click(object sender, System.EventArgs e)
        {
			DbStatic.Group.ShowEmptyGroups();
         }

        private void btnName_Click(object sender, EventArgs e)
        {
            // Opens the member editor, modal and seeded with the current text; the combo is not
            // rebuilt afterward.
            FrmDbGenericMember frmDbgm = new FrmDbGenericMember(cmbMemberName.Text);
            frmDbgm.ShowDialog(this);
		}

		#endregion
		#region protected overrides
		protected override ArrayList GetTargets()
		{
			// Targets are found by matching the combo text as a name pattern.
			return GetTargetsFromNameToMatch(cmbMemberName.Text);
		}
		#endregion

        private void cmbMemberName_SelectedIndexChanged(object sender, EventArgs e)
        {
            HighlightAction();
        }
    }
    #endregion

    #region SelectMemberOrientation
    public class SelectMemberOrientation : SelectMember
    {
        #region private variables
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label20;
        private Label label1;
        private TextBox txtValue;
        private TextBox txtZ;
        private TextBox txtY;
        private TextBox txtX;

        private RadioButton radLt;
        private RadioButton radEq;
        private RadioButton radGt;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
        /// <summary>
        /// dir is the direction as a unit vector and mag the threshold it is compared with; both
        /// are set in SetParametersIn.
        /// </summary>
        private Double3D dir;
        private double mag;

        #endregion
        #region protected or public methods
        public SelectMemberOrientation()
        {
            InitializeComponent();
        }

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
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.txtZ = new System.Windows.Forms.TextBox();
            this.txtY = new System.Windows.Forms.TextBox();
            this.txtX = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.radLt = new System.Windows.Forms.RadioButton();
            this.radEq = new System.Windows.Forms.RadioButton();
            this.radGt = new System.Windows.Forms.RadioButton();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.radGt);
            this.grp.Controls.Add(this.radEq);
            this.grp.Controls.Add(this.txtValue);
            this.grp.Controls.Add(this.txtZ);
            this.grp.Controls.Add(this.txtY);
            this.grp.Controls.Add(this.txtX);
            this.grp.Controls.Add(this.radLt);
            this.grp.Controls.Add(this.label1);
            this.grp.Controls.Add(this.label16);
            this.grp.Controls.Add(this.label17);
            this.grp.Controls.Add(this.label18);
            this.grp.Controls.Add(this.label20);
            this.grp.Size = new System.Drawing.Size(311, 174);
            this.grp.Text = "Member Orientation";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(176, 24);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(32, 23);
            this.label16.TabIndex = 84;
            this.label16.Text = "Y";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(240, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(40, 23);
            this.label17.TabIndex = 83;
            this.label17.Text = "Z";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(96, 24);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(40, 23);
            this.label18.TabIndex = 82;
            this.label18.Text = "X";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(224, 112);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(72, 20);
            this.txtValue.TabIndex = 3;
            this.txtValue.Text = "0.0";
            this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtZ
            // 
            this.txtZ.Location = new System.Drawing.Point(232, 56);
            this.txtZ.Name = "txtZ";
            this.txtZ.Size = new System.Drawing.Size(56, 20);
            this.txtZ.TabIndex = 2;
            this.txtZ.Text = "1.0";
            this.txtZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtY
            // 
            this.txtY.Location = new System.Drawing.Point(160, 56);
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(56, 20);
            this.txtY.TabIndex = 1;
            this.txtY.Text = "0.0";
            this.txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtX
            // 
            this.txtX.Location = new System.Drawing.Point(88, 56);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(56, 20);
            this.txtX.TabIndex = 0;
            this.txtX.Text = "0.0";
            this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(16, 48);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(72, 40);
            this.label20.TabIndex = 74;
            this.label20.Text = "Projected  Direction";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 64);
            this.label1.TabIndex = 85;
            this.label1.Text = "Normailzed Projected Magnitude [0,1]";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radLt
            // 
            this.radLt.AutoSize = true;
            this.radLt.Location = new System.Drawing.Point(104, 112);
            this.radLt.Name = "radLt";
            this.radLt.Size = new System.Drawing.Size(31, 17);
            this.radLt.TabIndex = 89;
            this.radLt.Text = "<";
            // 
            // radEq
            // 
            this.radEq.AutoSize = true;
            this.radEq.Checked = true;
            this.radEq.Location = new System.Drawing.Point(144, 112);
            this.radEq.Name = "radEq";
            this.radEq.Size = new System.Drawing.Size(31, 17);
            this.radEq.TabIndex = 90;
            this.radEq.TabStop = true;
            this.radEq.Text = "=";
            // 
            // radGt
            // 
            this.radGt.AutoSize = true;
            this.radGt.Location = new System.Drawing.Point(184, 112);
            this.radGt.Name = "radGt";
            this.radGt.Size = new System.Drawing.Size(31, 17);
            this.radGt.TabIndex = 91;
            this.radGt.Text = ">";
            // 
            // SelectMemberOrientation
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(311, 174);
            this.Name = "SelectMemberOrientation";
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#region public overrides of SelectMemberFull
		public override string GrpName()
        {
			return grp.Text;
        }

		/// <summary>
		/// Nothing is stored back for this panel.
		/// </summary>
		public override void SaveData()
        {
        }
		/// <summary>
		/// Use radio button rule to get operating method;
		/// Get user input parameters;
		/// </summary>
		/// <returns></returns>
		public override bool SetParametersIn(DrGenericMember target)
        {
            // The three text boxes form the direction, which is then normalized in place; the
            // defaults give (0,0,1) with threshold 0.0. double.Parse throws on non-numeric text
            // instead of returning false.
            dir = new Double3D(txtX.Text, txtY.Text, txtZ.Text);
            mag = (double)double.Parse(txtValue.Text);
            dir.NormalizeItSelf();

            return true;
        }

        /// <summary>
        /// Apply user input parameters to qualify object of interest
        /// Called by IsChangeNeeded
        /// </summary>
        /// <returns></returns>
        public override bool CompareParametersIn(DrGenericMember target, DrGenericMember member)
        {
            // Takes the absolute dot product of the member's normalized local axis with dir. For
            // example, an axis of (3,0,4) becomes (0.6,0,0.8), and with dir (0,0,1) the result is
            // 0.8. An axis pointing the opposite way also gives 0.8. With ">" and a threshold of
            // 0.5 the member matches. "=" uses the display tolerance of EqualUnderDisplay rather
            // than exact equality.
            Double3D mbDir = member.GetLocal1Dir();
            mbDir.NormalizeItSelf();
            double mbMag = Math.Abs(mbDir.DotProduct(dir));
            bool result = false;
            if (this.radEq.Checked)
            {
                result = ObjectUtil.EqualUnderDisplay(mag, mbMag);
            }
            else if (this.radGt.Checked)
            {
                result = mbMag > mag;
            }
            else
            {
                // Reached only when "<" is checked, because "=" and ">" are tested first.
                result = mbMag < mag;
            }

            return result;
        }
        #endregion
    }
    #endregion

    #region SelectMemberOverride
    /// <summary>
    /// SelectMember capplication can be accessed using this object
    /// </summary>
    public class SelectMemberOverride : SelectMember
    {
        #region protected or public methods
        protected override ArrayList GetTargets()
        {
            // Passes the static shared prototype record to the base GetTargets.
            return GetTargets(xMemberCC);
        }

        public override int SelectAction(int type)
        {
            return SelectAction(type, new xGenericMemberCC());
        }

        public override int SelectAction(int type, HasName target)
        {
            // If the target cannot be filled, 0 is returned and the selection is left untouched.
            if ( !SetParametersIn(target))
            {
                return 0;
            }
            int result = 0;
            IList list = GetList();
            foreach (Entity e in list)
            {
                // Looks up the stored override record by entity name. When none exists, a blank
                // record is used for the test but is not stored.
                xGenericMemberCC elem = DbScreen.DxMemberCC.GetxGenericMemberCC(e.Name);							
                if (elem == null)
                {
                    elem = new xGenericMemberCC(e.Name);
                }
                if (IsQualified(elem))
                {
                    // A type of 1 or less tests every listed entity. Higher types test only
                    // entities already QuerySelected, which narrows the current selection. The
                    // result counts entities for which select returned true.
                    if (type <= 1 || e.QuerySelected)
                    {
                        bool matched = CompareParametersIn(target, elem);

                        if (select(e, matched, type))
                        {
                            result++;
                        }
                    }
                }
            }
            return result;
        }

		public override void ResetListToChange(bool chkExcludeChecked)
        {
			// ListToChange is rebuilt to hold override records rather than entities, while
			// IsChangeNeeded is judged on the entity. Blank records for members with no stored
			// entry are included, so Change can store them.
			ListToChange = new ArrayList();
            IList list = GetList();
            foreach (Entity e in list)
            {
                xGenericMemberCC elem = DbScreen.DxMemberCC.GetxGenericMemberCC(e.Name);									
                if (elem == null)
                {
                    elem = new xGenericMemberCC(e.Name);
                }
                    if(IsChangeNeeded(e, chkExcludeChecked))
                        ListToChange.Add(elem);
            }
        }

		public override bool Change(bool radAbsolute)
        {
			xGenericMemberCC target1 = new xGenericMemberCC();
			// Fills a fresh target; if this fails, Change returns false before any record is
			// touched. A progress form appears only when DirectUpdateDB is set.
			if(!SetParametersIn(target1))
				return false;
			FrmStatusReport frm = null;
			if(CapPropList.DirectUpdateDB)
				frm = new FrmStatusReport("Replacing data... ", ListToChange.Count);
            bool result = false;
			foreach (HasName e2 in ListToChange)
			{
				if(frm!=null)
					frm.Next();
				// more precisely, it's result of GetList
				if (IsQualified(e2))
				{
					int sresult = UpdateThisRecord(e2.Name);
					// NO_UPDATE_ALL stops the whole loop, while NO_UPDATE_THIS skips just this
					// record.
					if(sresult == NO_UPDATE_ALL)
						break;
					if(sresult == NO_UPDATE_THIS)
						continue;

					if (SetParameters(target1, e2, radAbsolute))
					{					
						// A changed record is added to the shared list under its name only if that
						// name is absent, so a blank record becomes stored the first time it is
						// changed. The method returns true if any record changed.
						if(!DbScreen.DxMemberCC.List.Contains(e2.Name))
							DbScreen.DxMemberCC.List.Add(e2.Name, e2);
						result = true;            
					}
				}
			}
			if(frm!=null)
				frm.Exit();
            return result;
        }

        public override bool SetParametersIn(HasName target)
        {
            // Each HasName overload casts with "as" to the typed overload, so an object of another
            // type arrives there as null.
            return SetParametersIn(target as xGenericMemberCC);          
        }

        public override bool CompareParametersIn(HasName target, HasName elem)
        {
            return CompareParametersIn(target as xGenericMemberCC, elem as xGenericMemberCC);
        }

        public override bool SetParameters(HasName from, HasName to, bool radAbsolute)
        {
            return SetParameters(from as xGenericMemberCC, to as xGenericMemberCC, radAbsolute);
        }

		public override bool IsQualified(HasName elem)
        {
            return IsQualified(elem as xGenericMemberCC);
        }

        public virtual bool SetParametersIn(xGenericMemberCC target)
        {
            // Base behaviour: the message is shown and false returned, so SelectAction returns 0
            // and Change returns false unless a subclass overrides this. In this class
            // CompareParametersIn and SetParameters also return false, and IsQualified returns
            // true.
            MessageBox.Show("To be implemented");
            return false;
        }

        /// <summary>
        /// Apply user input parameters to qualify object selected
        /// Called by SelectObject
        /// </summary>
        /// <returns></returns>
        public virtual bool CompareParametersIn(xGenericMemberCC target, xGenericMemberCC elem)
        {
            return false;
        }
        #endregion
		public virtual bool SetParameters(xGenericMemberCC from, xGenericMemberCC to, bool radAbsolute)
        {
            return false;
        }

        public virtual bool IsQualified(xGenericMemberCC elem)
        {
            return true;
        }
		/// <summary>
		/// Static, so one prototype is shared by every instance of this class and its subclasses.
		/// </summary>
		protected static xGenericMemberCC xMemberCC = new xGenericMemberCC();
    }
    #endregion

    #region SelectMemberOverrideAsce
    /// <summary>
    /// SelectMember capplication can be accessed using this object
    /// </summary>
    public class SelectMemberOverrideAsce : SelectMember
    {
        #region protected or public methods
        protected override ArrayList GetTargets()
        {
            // Same pattern as SelectMemberOverride, but with ASCE10 records kept in
            // DbScreen.DxMemberASCE10.
            return GetTargets(xMemberCC);
        }

        public override int SelectAction(int type)
        {
            return SelectAction(type, new xGenericMemberASCE10());
        }

        public override int SelectAction(int type, HasName target)
        {
            if (!SetParametersIn(target))
            {
                return 0;
            }
            int result = 0;
            IList list = GetList();
            foreach (Entity e in list)
            {
                // A missing stored record is replaced by a blank one for the test only; it is not
                // stored.
                xGenericMemberASCE10 elem = DbScreen.DxMemberASCE10.GetxGenericMemberASCE10(e.Name);
                if (elem == null)
                {
                    elem = new xGenericMemberASCE10(e.Name);
                }
                if (IsQualified(elem))
                {
                    // A type of 1 or less tests all entities; higher types test only those already
                    // QuerySelected.
                    if (type <= 1 || e.QuerySelected)
                    {
                        bool matched = CompareParametersIn(target, elem);

                        if (select(e, matched, type))
                        {
                            result++;
                        }
                    }
                }
            }
            return result;
        }

        public override void ResetListToChange(bool chkExcludeChecked)
        {
            // Rebuilt from ASCE10 records, including blank ones for members with no stored entry,
            // with IsChangeNeeded judged on the entity.
            ListToChange = new ArrayList();
            IList list = GetList();
            foreach (Entity e in list)
            {
                xGenericMemberASCE10 elem = DbScreen.DxMemberASCE10.GetxGenericMemberASCE10(e.Name);
                if (elem == null)
                {
                    elem = new xGenericMemberASCE10(e.Name);
                }
                if (IsChangeNeeded(e, chkExcludeChecked))
                    ListToChange.Add(elem);
            }
        }

        public override bool Change(bool radAbsolute)
        {
            xGenericMemberASCE10 target1 = new xGenericMemberASCE10();
            if (!SetParametersIn(target1))
                return false;
            FrmStatusReport frm = null;
            if (CapPropList.DirectUpdateDB)
                frm = new FrmStatusReport("Replacing data... ", ListToChange.Count);
            bool result = false;
            foreach (HasName e2 in ListToChange)
            {
                if (frm != null)
                    frm.Next();
                // more precisely, it's result of GetList
                if (IsQualified(e2))
                {
                    // NO_UPDATE_ALL ends the loop and NO_UPDATE_THIS skips this record.
                    int sresult = UpdateThisRecord(e2.Name);
                    if (sresult == NO_UPDATE_ALL)
                        break;
                    if (sresult == NO_UPDATE_THIS)
                        continue;

                    if (SetParameters(target1, e2, radAbsolute))
                    {
                        // A record is stored under its name only after it actually changes, and
                        // only when that name is not already present.
                        if (!DbScreen.DxMemberASCE10.List.Contains(e2.Name))
                            DbScreen.DxMemberASCE10.List.Add(e2.Name, e2);
                        result = true;
                    }
                }
            }
            if (frm != null)
                frm.Exit();
            return result;
        }

        public override bool SetParametersIn(HasName target)
        {
            // The "as" cast gives null for objects that are not ASCE10 records.
            return SetParametersIn(target as xGenericMemberASCE10);
        }

        public override bool CompareParametersIn(HasName target, HasName elem)
        {
            return CompareParametersIn(target as xGenericMemberASCE10, elem as xGenericMemberASCE10);
        }

        public override bool SetParameters(HasName from, HasName to, bool radAbsolute)
        {
            return SetParameters(from as xGenericMemberASCE10, to as xGenericMemberASCE10, radAbsolute);
        }

        public override bool IsQualified(HasName elem)
        {
            return IsQualified(elem as xGenericMemberASCE10);
        }

        public virtual bool SetParametersIn(xGenericMemberASCE10 target)
        {
            // Until a subclass overrides this, the false returned here makes SelectAction return 0
            // and Change return false.
            MessageBox.Show("To be implemented");
            return false;
        }

        /// <summary>
        /// Apply user input parameters to qualify object selected
        /// Called by SelectObject
        /// </summary>
        /// <returns></returns>
        public virtual bool CompareParametersIn(xGenericMemberASCE10 target, xGenericMemberASCE10 elem)
        {
            return false;
        }
        #endregion
        public virtual bool SetParameters(xGenericMemberASCE10 from, xGenericMemberASCE10 to, bool radAbsolute)
        {
            return false;
        }

        public virtual bool IsQualified(xGenericMemberASCE10 elem)
        {
            return true;
        }
        /// <summary>
        /// Static ASCE10 prototype passed to GetTargets and shared by all instances of this class.
        /// </summary>
        protected static xGenericMemberASCE10 xMemberCC = new xGenericMemberASCE10();
    }
    #endregion
}
