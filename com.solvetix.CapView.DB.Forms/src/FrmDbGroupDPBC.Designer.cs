namespace com.solvetix.CapView.DB.Forms
{
    partial class FrmDbGroupDPBC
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtA1 = new System.Windows.Forms.TextBox();
            this.txtA2 = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabIS = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.txtA4 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtA3 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudISP = new System.Windows.Forms.NumericUpDown();
            this.btnSetDef = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabIS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudISP)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDbButtons
            // 
            this.pnlDbButtons.Location = new System.Drawing.Point( 3, 270);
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
            this.lblThSlip.Location = new System.Drawing.Point( 13, 13);
            this.lblThSlip.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0);
            this.lblThSlip.Name = "lblThSlip";
            this.lblThSlip.Size = new System.Drawing.Size( 156, 21);
            this.lblThSlip.TabIndex = 44;
            this.lblThSlip.Text = "Interaction Surface(IS) Type";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point( 13, 43);
            this.label1.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 181, 21);
            this.label1.TabIndex = 46;
            this.label1.Text = "IS Parameter A1 for Types 3, 4 && 5";
            // 
            // txtA1
            // 
            this.txtA1.Location = new System.Drawing.Point( 205, 43);
            this.txtA1.Margin = new System.Windows.Forms.Padding( 2);
            this.txtA1.Name = "txtA1";
            this.txtA1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtA1.Size = new System.Drawing.Size( 111, 20);
            this.txtA1.TabIndex = 47;
            this.txtA1.Text = "2";
            // 
            // txtA2
            // 
            this.txtA2.Location = new System.Drawing.Point( 205, 75);
            this.txtA2.Margin = new System.Windows.Forms.Padding( 2);
            this.txtA2.Name = "txtA2";
            this.txtA2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtA2.Size = new System.Drawing.Size( 112, 20);
            this.txtA2.TabIndex = 49;
            this.txtA2.Text = "2";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add( this.tabIS);
            this.tabControl1.Location = new System.Drawing.Point( 10, 44);
            this.tabControl1.Margin = new System.Windows.Forms.Padding( 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size( 357, 223);
            this.tabControl1.TabIndex = 86;
            // 
            // tabIS
            // 
            this.tabIS.Controls.Add( this.label4);
            this.tabIS.Controls.Add( this.txtA4);
            this.tabIS.Controls.Add( this.label3);
            this.tabIS.Controls.Add( this.txtA3);
            this.tabIS.Controls.Add( this.label2);
            this.tabIS.Controls.Add( this.nudISP);
            this.tabIS.Controls.Add( this.btnSetDef);
            this.tabIS.Controls.Add( this.txtA2);
            this.tabIS.Controls.Add( this.label1);
            this.tabIS.Controls.Add( this.txtA1);
            this.tabIS.Controls.Add( this.lblThSlip);
            this.tabIS.Location = new System.Drawing.Point( 4, 22);
            this.tabIS.Margin = new System.Windows.Forms.Padding( 2);
            this.tabIS.Name = "tabIS";
            this.tabIS.Padding = new System.Windows.Forms.Padding( 2);
            this.tabIS.Size = new System.Drawing.Size( 349, 197);
            this.tabIS.TabIndex = 0;
            this.tabIS.Text = "Interaction Surface Parameters";
            this.tabIS.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point( 13, 136);
            this.label4.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 156, 21);
            this.label4.TabIndex = 56;
            this.label4.Text = "IS Parameter A4 for Type 5";
            // 
            // txtA4
            // 
            this.txtA4.Location = new System.Drawing.Point( 205, 136);
            this.txtA4.Margin = new System.Windows.Forms.Padding( 2);
            this.txtA4.Name = "txtA4";
            this.txtA4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtA4.Size = new System.Drawing.Size( 112, 20);
            this.txtA4.TabIndex = 55;
            this.txtA4.Text = "2";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point( 13, 105);
            this.label3.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 156, 21);
            this.label3.TabIndex = 54;
            this.label3.Text = "IS Parameter A3 for Type 5";
            // 
            // txtA3
            // 
            this.txtA3.Location = new System.Drawing.Point( 205, 105);
            this.txtA3.Margin = new System.Windows.Forms.Padding( 2);
            this.txtA3.Name = "txtA3";
            this.txtA3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtA3.Size = new System.Drawing.Size( 112, 20);
            this.txtA3.TabIndex = 53;
            this.txtA3.Text = "2";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point( 13, 75);
            this.label2.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 179, 21);
            this.label2.TabIndex = 52;
            this.label2.Text = "IS Parameter A2 for Types 4 && 5";
            // 
            // nudISP
            // 
            this.nudISP.Location = new System.Drawing.Point( 205, 13);
            this.nudISP.Maximum = new decimal( new int[] {
            5,
            0,
            0,
            0});
            this.nudISP.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0});
            this.nudISP.Name = "nudISP";
            this.nudISP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudISP.Size = new System.Drawing.Size( 127, 20);
            this.nudISP.TabIndex = 51;
            this.nudISP.Value = new decimal( new int[] {
            2,
            0,
            0,
            0});
            this.nudISP.ValueChanged += new System.EventHandler( this.nudISP_ValueChanged);
            // 
            // btnSetDef
            // 
            this.btnSetDef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetDef.Location = new System.Drawing.Point( 205, 166);
            this.btnSetDef.Margin = new System.Windows.Forms.Padding( 2);
            this.btnSetDef.Name = "btnSetDef";
            this.btnSetDef.Size = new System.Drawing.Size( 112, 22);
            this.btnSetDef.TabIndex = 50;
            this.btnSetDef.Text = "Set Defaults";
            this.btnSetDef.Click += new System.EventHandler( this.btnSetDef_Click);
            // 
            // FrmDbGroupDPBC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 391, 331);
            this.Controls.Add( this.tabControl1);
            this.Margin = new System.Windows.Forms.Padding( 2);
            this.Name = "FrmDbGroupDPBC";
            this.Text = "Group DPBC Parameters";
            this.Load += new System.EventHandler( this.FrmDbGroupDPBC_Load);
            this.Controls.SetChildIndex( this.pnlDbButtons, 0);
            this.Controls.SetChildIndex( this.cmbNames, 0);
            this.Controls.SetChildIndex( this.lblName, 0);
            this.Controls.SetChildIndex( this.btnQuery, 0);
            this.Controls.SetChildIndex( this.tabControl1, 0);
            this.tabControl1.ResumeLayout( false);
            this.tabIS.ResumeLayout( false);
            this.tabIS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudISP)).EndInit();
            this.ResumeLayout( false);

        }

        #endregion

        private com.solvetix.CapView.DB.Objects.DrGroupDPBC screenGroupDPBC = new com.solvetix.CapView.DB.Objects.DrGroupDPBC();
        private com.solvetix.CapView.DB.Objects.DbGroupDPBC dbGroupDPBC = new com.solvetix.CapView.DB.Objects.DbGroupDPBC();
        private System.Windows.Forms.Label lblThSlip;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtA1;
        private System.Windows.Forms.TextBox txtA2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabIS;
        private System.Windows.Forms.Button btnSetDef;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudISP;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtA4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtA3;
    }
}
