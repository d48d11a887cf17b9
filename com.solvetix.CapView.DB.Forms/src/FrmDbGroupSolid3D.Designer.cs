namespace com.solvetix.CapView.DB.Forms
{
    partial class FrmDbGroupSolid3D
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.Control = new System.Windows.Forms.TabPage();
            this.nudRInteg = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.Control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRInteg)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDbButtons
            // 
            this.pnlDbButtons.Location = new System.Drawing.Point(0, 276);
            this.pnlDbButtons.Size = new System.Drawing.Size(522, 64);
            // 
            // cmbNames
            // 
            this.cmbNames.Location = new System.Drawing.Point(43, 11);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(6, 10);
            this.lblName.Size = new System.Drawing.Size(33, 19);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(200, 12);
            this.btnQuery.Size = new System.Drawing.Size(24, 24);
            this.btnQuery.TabIndex = 30;
            //
            // tabControl
            //
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.Control);
            this.tabControl.Location = new System.Drawing.Point(8, 40);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(506, 229);
            this.tabControl.TabIndex = 31;
            // 
            // Control
            // 
            this.Control.Controls.Add(this.label1);
            this.Control.Controls.Add(this.nudRInteg);
            this.Control.Controls.Add(this.label16);
            this.Control.Location = new System.Drawing.Point(4, 22);
            this.Control.Name = "Control";
            this.Control.Size = new System.Drawing.Size(498, 203);
            this.Control.TabIndex = 1;
            this.Control.Text = "Control";
            // 
            // nudRInteg
            // 
            this.nudRInteg.Location = new System.Drawing.Point(143, 41);
            this.nudRInteg.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRInteg.Name = "nudRInteg";
            this.nudRInteg.Size = new System.Drawing.Size(104, 20);
            this.nudRInteg.TabIndex = 39;
            this.nudRInteg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudRInteg.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(16, 37);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(121, 24);
            this.label16.TabIndex = 38;
            this.label16.Text = "Integration Order";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(270, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(207, 24);
            this.label1.TabIndex = 40;
            this.label1.Text = "=0 for 1 GP; =1 for 8 GPs Integration";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmDbGroupSolid3D
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(522, 340);
            this.Controls.Add(this.tabControl);
            this.Name = "FrmDbGroupSolid3D";
            this.Text = "Quad Specific Group Parameters";
            this.Load += new System.EventHandler(this.FrmDbGroupSolid3D_Load);
            this.Controls.SetChildIndex(this.cmbNames, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.pnlDbButtons, 0);
            this.Controls.SetChildIndex(this.btnQuery, 0);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.tabControl.ResumeLayout(false);
            this.Control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudRInteg)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage Control;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudRInteg;
        private System.Windows.Forms.Label label16;
    }
}
