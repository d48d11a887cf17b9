/*
 * A Windows Forms editor for one named plate group record, holding three scaling factors: bending,
 * stretching and twisting. ConvertFromDB copies the DbGroupPlate in DB into the screenGroupPlate
 * working copy and writes its factors as text into three boxes. ConvertToDB parses the boxes back
 * into that copy and passes it to the record's GroupPlate through Set. IsDataChanged parses the
 * boxes into the same copy and compares it with the stored values.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Forms {
    public class FrmDbGroupPlate : FrmDb {
        #region Designer Fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblThSlip;
        private System.Windows.Forms.TextBox txtBending;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtStretch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTwisting;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabSF;
        private System.Windows.Forms.Button btnSetDef;

        #endregion

        #region Dependent and static Properties

        #endregion

        #region non-public Properties

        /// <summary>
        /// Working copy between the text boxes and the record in DB; ConvertFromDB replaces it,
        /// while SetFromScreen and IsDataChanged overwrite its three factors.
        /// </summary>
        DrGroupPlate screenGroupPlate = new DrGroupPlate();
        DbGroupPlate dbGroupPlate = new DbGroupPlate();
        #endregion

        #region Constructors

        #region Ctors
        public FrmDbGroupPlate() {
            Initialization( null );
        }

        public FrmDbGroupPlate( string gpName ) {
            Initialization( gpName );
        }
        #endregion

        /// <summary>
        /// InitializeComponent runs before anything touches the text boxes. DB is assigned before
        /// FindDB, so later conversions find a DbGroupPlate there.
        /// </summary>
        private void Initialization( string gpName ) {
            this.InitializeComponent();
            this.EntityName = gpName;
            this.DB = new DbGroupPlate( gpName );
            this.FindDB( gpName );
        }
        #endregion

        #region non-public Methods

        #endregion

        #region Dependent and Static Properties
        public DbGroupPlate GroupPlateDB { get => DB as DbGroupPlate; }
        #endregion


        #region Public functions

        /// <summary>
        /// Returns false only when DB is not a DbGroupPlate. Otherwise the result is that of
        /// SetFromScreen, which is true in every case.
        /// </summary>
        public override bool ConvertToDB() {
            var group = DB as DbGroupPlate;
            if (group == null) {
                return false;
            }
            group.Name = this.EntityName;
            var rt =SetFromScreen( screenGroupPlate );

            group.GroupPlate.Set( screenGroupPlate );
            return rt;
        }

        protected override bool SetFromScreen(object obj) {
            var gp = obj as CapView.Objects.GroupPlate;
            gp.BendingSF = ObjectUtil.ToDouble( txtBending.Text );
            gp.StretchSF = ObjectUtil.ToDouble(txtStretch.Text); ;
            gp.TwistSF = ObjectUtil.ToDouble(txtTwisting.Text); ;
            return true;
        }

        public override void ConvertFromDB()  {
            var group = DB as DbGroupPlate;
            if( group == null ) {
                return;
            }
            this.EntityName = group.Name;
            var gp = group.GroupPlate;
            this.screenGroupPlate = new DrGroupPlate( gp );
            this.SetToScreen( this.screenGroupPlate );
        }

        protected override void SetToScreen(object obj) {
            var gp = obj as CapView.Objects.GroupPlate;
            this.txtBending.Text = gp.BendingSF.ToString();
            this.txtStretch.Text = gp.StretchSF.ToString();
            this.txtTwisting.Text = gp.TwistSF.ToString();
        }

        /// <summary>
        /// Returns false when DB is not a DbGroupPlate. Otherwise it reparses the boxes into the
        /// working copy and reports a change whenever EqualD finds a difference.
        /// </summary>
        public override bool IsDataChanged(bool showDifference) {
            var dbp = DB as DbGroupPlate;
            if( dbp == null ) {
                return false;
            }

            SetFromScreen( this.screenGroupPlate );

            return !screenGroupPlate.EqualD( dbp.GroupPlate );
        }

        #endregion




        private void FrmDbGroupPlate_Load( object sender, EventArgs e ) {

        }

        /// <summary>
        /// Resets all three factors to "1" only after the user confirms. The designer's starting
        /// text is "1.0", a different string with the same value.
        /// </summary>
        private void btnSetDef_Click(object sender, EventArgs e) {
            if (DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you really want to reset all the scaling factors to their default values?")))
            {
                txtBending.Text = "1";
                txtStretch.Text = "1";
                txtTwisting.Text = "1";
            }
        }

        #region Designer

        protected override void Dispose( bool disposing ) {
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            this.lblThSlip = new System.Windows.Forms.Label();
            this.txtBending = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtStretch = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTwisting = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabSF = new System.Windows.Forms.TabPage();
            this.btnSetDef = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabSF.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDbButtons
            // 
            this.pnlDbButtons.Location = new System.Drawing.Point(4, 269);
            this.pnlDbButtons.Size = new System.Drawing.Size(518, 74);
            // 
            // cmbNames
            // 
            this.cmbNames.Size = new System.Drawing.Size(171, 24);
            // 
            // lblThSlip
            // 
            this.lblThSlip.Location = new System.Drawing.Point(29, 16);
            this.lblThSlip.Name = "lblThSlip";
            this.lblThSlip.Size = new System.Drawing.Size(208, 26);
            this.lblThSlip.TabIndex = 44;
            this.lblThSlip.Text = "Bending Effect";
            // 
            // txtBending
            // 
            this.txtBending.Location = new System.Drawing.Point(275, 16);
            this.txtBending.Name = "txtBending";
            this.txtBending.Size = new System.Drawing.Size(148, 22);
            this.txtBending.TabIndex = 45;
            this.txtBending.Text = "1.0";
            this.txtBending.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(28, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(208, 26);
            this.label1.TabIndex = 46;
            this.label1.Text = "Stretching Effect";
            // 
            // txtStretch
            // 
            this.txtStretch.Location = new System.Drawing.Point(274, 53);
            this.txtStretch.Name = "txtStretch";
            this.txtStretch.Size = new System.Drawing.Size(148, 22);
            this.txtStretch.TabIndex = 47;
            this.txtStretch.Text = "1.0";
            this.txtStretch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(27, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(208, 26);
            this.label2.TabIndex = 48;
            this.label2.Text = "Twisting Effect";
            // 
            // txtTwisting
            // 
            this.txtTwisting.Location = new System.Drawing.Point(273, 92);
            this.txtTwisting.Name = "txtTwisting";
            this.txtTwisting.Size = new System.Drawing.Size(148, 22);
            this.txtTwisting.TabIndex = 49;
            this.txtTwisting.Text = "1.0";
            this.txtTwisting.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabSF);
            this.tabControl1.Location = new System.Drawing.Point(14, 54);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(476, 202);
            this.tabControl1.TabIndex = 86;
            // 
            // tabSF
            // 
            this.tabSF.Controls.Add(this.btnSetDef);
            this.tabSF.Controls.Add(this.label2);
            this.tabSF.Controls.Add(this.txtTwisting);
            this.tabSF.Controls.Add(this.label1);
            this.tabSF.Controls.Add(this.txtBending);
            this.tabSF.Controls.Add(this.txtStretch);
            this.tabSF.Controls.Add(this.lblThSlip);
            this.tabSF.Location = new System.Drawing.Point(4, 25);
            this.tabSF.Name = "tabSF";
            this.tabSF.Padding = new System.Windows.Forms.Padding(3);
            this.tabSF.Size = new System.Drawing.Size(468, 173);
            this.tabSF.TabIndex = 0;
            this.tabSF.Text = "Scaling Factors";
            this.tabSF.UseVisualStyleBackColor = true;
            // 
            // btnSetDef
            // 
            this.btnSetDef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetDef.Location = new System.Drawing.Point(273, 129);
            this.btnSetDef.Name = "btnSetDef";
            this.btnSetDef.Size = new System.Drawing.Size(149, 27);
            this.btnSetDef.TabIndex = 50;
            this.btnSetDef.Text = "Set Defaults";
            this.btnSetDef.Click += new System.EventHandler(this.btnSetDef_Click);
            // 
            // FrmDbGroupPlate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 344);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmDbGroupPlate";
            this.Text = "FrmDbGroupPlate";
            this.Load += new System.EventHandler(this.FrmDbGroupPlate_Load);
            this.Controls.SetChildIndex(this.pnlDbButtons, 0);
            this.Controls.SetChildIndex(this.cmbNames, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.btnQuery, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabSF.ResumeLayout(false);
            this.tabSF.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
