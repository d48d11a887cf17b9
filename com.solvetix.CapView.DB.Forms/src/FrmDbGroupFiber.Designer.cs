namespace com.solvetix.CapView.DB.Forms
{
    partial class FrmDbGroupFiber
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.lblThSlip = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabSF = new System.Windows.Forms.TabPage();
            this.nudSegments = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbConnHinges = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudNoOfFibers = new System.Windows.Forms.NumericUpDown();
            this.btnSetDef = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabSF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSegments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoOfFibers)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDbButtons
            // 
            this.pnlDbButtons.Location = new System.Drawing.Point( 3, 219);
            this.pnlDbButtons.Margin = new System.Windows.Forms.Padding( 2);
            this.pnlDbButtons.Size = new System.Drawing.Size( 388, 60);
            // 
            // cmbNames
            // 
            this.cmbNames.Location = new System.Drawing.Point( 47, 12);
            this.cmbNames.Margin = new System.Windows.Forms.Padding( 2);
            this.cmbNames.Size = new System.Drawing.Size( 129, 21);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point( 7, 11);
            this.lblName.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0);
            this.lblName.Size = new System.Drawing.Size( 36, 20);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point( 183, 12);
            this.btnQuery.Margin = new System.Windows.Forms.Padding( 2);
            this.btnQuery.Size = new System.Drawing.Size( 18, 20);
            // 
            // lblThSlip
            // 
            this.lblThSlip.Location = new System.Drawing.Point( 19, 13);
            this.lblThSlip.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0);
            this.lblThSlip.Name = "lblThSlip";
            this.lblThSlip.Size = new System.Drawing.Size( 191, 21);
            this.lblThSlip.TabIndex = 44;
            this.lblThSlip.Text = "Number of Fibers (0 for default)";
            this.lblThSlip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add( this.tabSF);
            this.tabControl1.Location = new System.Drawing.Point( 10, 44);
            this.tabControl1.Margin = new System.Windows.Forms.Padding( 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size( 370, 164);
            this.tabControl1.TabIndex = 86;
            // 
            // tabSF
            // 
            this.tabSF.Controls.Add( this.nudSegments);
            this.tabSF.Controls.Add( this.label1);
            this.tabSF.Controls.Add( this.cmbConnHinges);
            this.tabSF.Controls.Add( this.label2);
            this.tabSF.Controls.Add( this.nudNoOfFibers);
            this.tabSF.Controls.Add( this.btnSetDef);
            this.tabSF.Controls.Add( this.lblThSlip);
            this.tabSF.Location = new System.Drawing.Point( 4, 22);
            this.tabSF.Margin = new System.Windows.Forms.Padding( 2);
            this.tabSF.Name = "tabSF";
            this.tabSF.Padding = new System.Windows.Forms.Padding( 2);
            this.tabSF.Size = new System.Drawing.Size( 362, 138);
            this.tabSF.TabIndex = 0;
            this.tabSF.Text = "Scaling Factors";
            this.tabSF.UseVisualStyleBackColor = true;
            // 
            // nudSegments
            // 
            this.nudSegments.Location = new System.Drawing.Point( 222, 78);
            this.nudSegments.Name = "nudSegments";
            this.nudSegments.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudSegments.Size = new System.Drawing.Size( 120, 20);
            this.nudSegments.TabIndex = 59;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point( 19, 78);
            this.label1.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 191, 21);
            this.label1.TabIndex = 58;
            this.label1.Text = "Num. of Segments (0 for default)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbConnHinges
            // 
            this.cmbConnHinges.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnHinges.FormattingEnabled = true;
            this.cmbConnHinges.Items.AddRange( new object[] {
            "None",
            "I End Only",
            "J End Only",
            "Both Ends"});
            this.cmbConnHinges.Location = new System.Drawing.Point( 222, 46);
            this.cmbConnHinges.Name = "cmbConnHinges";
            this.cmbConnHinges.Size = new System.Drawing.Size( 117, 21);
            this.cmbConnHinges.TabIndex = 57;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point( 19, 47);
            this.label2.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 193, 21);
            this.label2.TabIndex = 56;
            this.label2.Text = "End Connection Hinges";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudNoOfFibers
            // 
            this.nudNoOfFibers.Location = new System.Drawing.Point( 222, 13);
            this.nudNoOfFibers.Maximum = new decimal( new int[] {
            36,
            0,
            0,
            0});
            this.nudNoOfFibers.Name = "nudNoOfFibers";
            this.nudNoOfFibers.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudNoOfFibers.Size = new System.Drawing.Size( 120, 20);
            this.nudNoOfFibers.TabIndex = 51;
            // 
            // btnSetDef
            // 
            this.btnSetDef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetDef.Location = new System.Drawing.Point( 222, 107);
            this.btnSetDef.Margin = new System.Windows.Forms.Padding( 2);
            this.btnSetDef.Name = "btnSetDef";
            this.btnSetDef.Size = new System.Drawing.Size( 112, 22);
            this.btnSetDef.TabIndex = 50;
            this.btnSetDef.Text = "Set Defaults";
            this.btnSetDef.Click += new System.EventHandler( this.btnSetDef_Click);
            // 
            // FrmDbGroupFiber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 391, 280);
            this.Controls.Add( this.tabControl1);
            this.Margin = new System.Windows.Forms.Padding( 2);
            this.Name = "FrmDbGroupFiber";
            this.Text = "Group Fiber Element";
            this.Load += new System.EventHandler( this.FrmDbGroupFiber_Load);
            this.Controls.SetChildIndex( this.tabControl1, 0);
            this.Controls.SetChildIndex( this.pnlDbButtons, 0);
            this.Controls.SetChildIndex( this.cmbNames, 0);
            this.Controls.SetChildIndex( this.lblName, 0);
            this.Controls.SetChildIndex( this.btnQuery, 0);
            this.tabControl1.ResumeLayout( false);
            this.tabSF.ResumeLayout( false);
            ((System.ComponentModel.ISupportInitialize)(this.nudSegments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoOfFibers)).EndInit();
            this.ResumeLayout( false);

        }

        #endregion

        private com.solvetix.CapView.DB.Objects.DrGroupFiber screenGroupFiber = new com.solvetix.CapView.DB.Objects.DrGroupFiber();
        private com.solvetix.CapView.DB.Objects.DbGroupFiber dbGroupFiber = new com.solvetix.CapView.DB.Objects.DbGroupFiber();
        private System.Windows.Forms.Label lblThSlip;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabSF;
        private System.Windows.Forms.Button btnSetDef;
        private System.Windows.Forms.NumericUpDown nudNoOfFibers;
        private System.Windows.Forms.ComboBox cmbConnHinges;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudSegments;
        private System.Windows.Forms.Label label1;
    }
}
