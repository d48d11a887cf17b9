namespace com.solvetix.CapView.Select {
    partial class FrmMaterialStiffnessSelection {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.txtEIz41 = new System.Windows.Forms.TextBox();
            this.txtEIz31 = new System.Windows.Forms.TextBox();
            this.txtEIz21 = new System.Windows.Forms.TextBox();
            this.txtEIy41 = new System.Windows.Forms.TextBox();
            this.txtEIy31 = new System.Windows.Forms.TextBox();
            this.txtEIy21 = new System.Windows.Forms.TextBox();
            this.txtGIx41 = new System.Windows.Forms.TextBox();
            this.txtGIx31 = new System.Windows.Forms.TextBox();
            this.txtGIx21 = new System.Windows.Forms.TextBox();
            this.txtEAx41 = new System.Windows.Forms.TextBox();
            this.txtEAx31 = new System.Windows.Forms.TextBox();
            this.txtEAx21 = new System.Windows.Forms.TextBox();
            this.chkEAx2 = new System.Windows.Forms.CheckBox();
            this.chkGIx2 = new System.Windows.Forms.CheckBox();
            this.chkEIy2 = new System.Windows.Forms.CheckBox();
            this.chkEIz2 = new System.Windows.Forms.CheckBox();
            this.chkEIz3 = new System.Windows.Forms.CheckBox();
            this.chkEIy3 = new System.Windows.Forms.CheckBox();
            this.chkGIx3 = new System.Windows.Forms.CheckBox();
            this.chkEAx3 = new System.Windows.Forms.CheckBox();
            this.chkEIz4 = new System.Windows.Forms.CheckBox();
            this.chkEIy4 = new System.Windows.Forms.CheckBox();
            this.chkGIx4 = new System.Windows.Forms.CheckBox();
            this.chkEAx4 = new System.Windows.Forms.CheckBox();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnActionApply = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbManufacture = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCheckAll = new System.Windows.Forms.Button();
            this.btnUncheckAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtEIz41
            // 
            this.txtEIz41.Location = new System.Drawing.Point(409, 161);
            this.txtEIz41.Margin = new System.Windows.Forms.Padding(2);
            this.txtEIz41.Name = "txtEIz41";
            this.txtEIz41.Size = new System.Drawing.Size(70, 20);
            this.txtEIz41.TabIndex = 47;
            this.txtEIz41.Text = "0.002";
            this.txtEIz41.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtEIz31
            // 
            this.txtEIz31.Location = new System.Drawing.Point(250, 161);
            this.txtEIz31.Margin = new System.Windows.Forms.Padding(2);
            this.txtEIz31.Name = "txtEIz31";
            this.txtEIz31.Size = new System.Drawing.Size(71, 20);
            this.txtEIz31.TabIndex = 45;
            this.txtEIz31.Text = "0.01";
            this.txtEIz31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtEIz21
            // 
            this.txtEIz21.Location = new System.Drawing.Point(94, 161);
            this.txtEIz21.Margin = new System.Windows.Forms.Padding(2);
            this.txtEIz21.Name = "txtEIz21";
            this.txtEIz21.Size = new System.Drawing.Size(68, 20);
            this.txtEIz21.TabIndex = 43;
            this.txtEIz21.Text = "0.5";
            this.txtEIz21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtEIy41
            // 
            this.txtEIy41.Location = new System.Drawing.Point(409, 131);
            this.txtEIy41.Margin = new System.Windows.Forms.Padding(2);
            this.txtEIy41.Name = "txtEIy41";
            this.txtEIy41.Size = new System.Drawing.Size(70, 20);
            this.txtEIy41.TabIndex = 41;
            this.txtEIy41.Text = "0.002";
            this.txtEIy41.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtEIy31
            // 
            this.txtEIy31.Location = new System.Drawing.Point(250, 131);
            this.txtEIy31.Margin = new System.Windows.Forms.Padding(2);
            this.txtEIy31.Name = "txtEIy31";
            this.txtEIy31.Size = new System.Drawing.Size(71, 20);
            this.txtEIy31.TabIndex = 39;
            this.txtEIy31.Text = "0.01";
            this.txtEIy31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtEIy21
            // 
            this.txtEIy21.Location = new System.Drawing.Point(94, 131);
            this.txtEIy21.Margin = new System.Windows.Forms.Padding(2);
            this.txtEIy21.Name = "txtEIy21";
            this.txtEIy21.Size = new System.Drawing.Size(68, 20);
            this.txtEIy21.TabIndex = 37;
            this.txtEIy21.Text = "0.5";
            this.txtEIy21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtGIx41
            // 
            this.txtGIx41.Location = new System.Drawing.Point(409, 101);
            this.txtGIx41.Margin = new System.Windows.Forms.Padding(2);
            this.txtGIx41.Name = "txtGIx41";
            this.txtGIx41.Size = new System.Drawing.Size(70, 20);
            this.txtGIx41.TabIndex = 35;
            this.txtGIx41.Text = "0.002";
            this.txtGIx41.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtGIx31
            // 
            this.txtGIx31.Location = new System.Drawing.Point(250, 101);
            this.txtGIx31.Margin = new System.Windows.Forms.Padding(2);
            this.txtGIx31.Name = "txtGIx31";
            this.txtGIx31.Size = new System.Drawing.Size(71, 20);
            this.txtGIx31.TabIndex = 33;
            this.txtGIx31.Text = "0.01";
            this.txtGIx31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtGIx21
            // 
            this.txtGIx21.Location = new System.Drawing.Point(94, 101);
            this.txtGIx21.Margin = new System.Windows.Forms.Padding(2);
            this.txtGIx21.Name = "txtGIx21";
            this.txtGIx21.Size = new System.Drawing.Size(68, 20);
            this.txtGIx21.TabIndex = 31;
            this.txtGIx21.Text = "0.03";
            this.txtGIx21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtEAx41
            // 
            this.txtEAx41.Location = new System.Drawing.Point(409, 71);
            this.txtEAx41.Margin = new System.Windows.Forms.Padding(2);
            this.txtEAx41.Name = "txtEAx41";
            this.txtEAx41.Size = new System.Drawing.Size(70, 20);
            this.txtEAx41.TabIndex = 29;
            this.txtEAx41.Text = "0.002";
            this.txtEAx41.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtEAx31
            // 
            this.txtEAx31.Location = new System.Drawing.Point(250, 71);
            this.txtEAx31.Margin = new System.Windows.Forms.Padding(2);
            this.txtEAx31.Name = "txtEAx31";
            this.txtEAx31.Size = new System.Drawing.Size(71, 20);
            this.txtEAx31.TabIndex = 27;
            this.txtEAx31.Text = "0.01";
            this.txtEAx31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtEAx21
            // 
            this.txtEAx21.Location = new System.Drawing.Point(94, 71);
            this.txtEAx21.Margin = new System.Windows.Forms.Padding(2);
            this.txtEAx21.Name = "txtEAx21";
            this.txtEAx21.Size = new System.Drawing.Size(68, 20);
            this.txtEAx21.TabIndex = 25;
            this.txtEAx21.Text = "0.03";
            this.txtEAx21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkEAx2
            // 
            this.chkEAx2.AutoSize = true;
            this.chkEAx2.Location = new System.Drawing.Point(21, 71);
            this.chkEAx2.Margin = new System.Windows.Forms.Padding(2);
            this.chkEAx2.Name = "chkEAx2";
            this.chkEAx2.Size = new System.Drawing.Size(81, 17);
            this.chkEAx2.TabIndex = 48;
            this.chkEAx2.Text = "EAx2/EAx1";
            this.chkEAx2.UseVisualStyleBackColor = true;
            // 
            // chkGIx2
            // 
            this.chkGIx2.AutoSize = true;
            this.chkGIx2.Location = new System.Drawing.Point(21, 101);
            this.chkGIx2.Margin = new System.Windows.Forms.Padding(2);
            this.chkGIx2.Name = "chkGIx2";
            this.chkGIx2.Size = new System.Drawing.Size(75, 17);
            this.chkGIx2.TabIndex = 49;
            this.chkGIx2.Text = "GIx2/GIx1";
            this.chkGIx2.UseVisualStyleBackColor = true;
            // 
            // chkEIy2
            // 
            this.chkEIy2.AutoSize = true;
            this.chkEIy2.Location = new System.Drawing.Point(21, 131);
            this.chkEIy2.Margin = new System.Windows.Forms.Padding(2);
            this.chkEIy2.Name = "chkEIy2";
            this.chkEIy2.Size = new System.Drawing.Size(73, 17);
            this.chkEIy2.TabIndex = 50;
            this.chkEIy2.Text = "EIy2/EIy1";
            this.chkEIy2.UseVisualStyleBackColor = true;
            // 
            // chkEIz2
            // 
            this.chkEIz2.AutoSize = true;
            this.chkEIz2.Location = new System.Drawing.Point(21, 162);
            this.chkEIz2.Margin = new System.Windows.Forms.Padding(2);
            this.chkEIz2.Name = "chkEIz2";
            this.chkEIz2.Size = new System.Drawing.Size(73, 17);
            this.chkEIz2.TabIndex = 51;
            this.chkEIz2.Text = "EIz2/EIz1";
            this.chkEIz2.UseVisualStyleBackColor = true;
            // 
            // chkEIz3
            // 
            this.chkEIz3.AutoSize = true;
            this.chkEIz3.Location = new System.Drawing.Point(173, 162);
            this.chkEIz3.Margin = new System.Windows.Forms.Padding(2);
            this.chkEIz3.Name = "chkEIz3";
            this.chkEIz3.Size = new System.Drawing.Size(73, 17);
            this.chkEIz3.TabIndex = 55;
            this.chkEIz3.Text = "EIz3/EIz1";
            this.chkEIz3.UseVisualStyleBackColor = true;
            // 
            // chkEIy3
            // 
            this.chkEIy3.AutoSize = true;
            this.chkEIy3.Location = new System.Drawing.Point(173, 131);
            this.chkEIy3.Margin = new System.Windows.Forms.Padding(2);
            this.chkEIy3.Name = "chkEIy3";
            this.chkEIy3.Size = new System.Drawing.Size(73, 17);
            this.chkEIy3.TabIndex = 54;
            this.chkEIy3.Text = "EIy3/EIy1";
            this.chkEIy3.UseVisualStyleBackColor = true;
            // 
            // chkGIx3
            // 
            this.chkGIx3.AutoSize = true;
            this.chkGIx3.Location = new System.Drawing.Point(173, 101);
            this.chkGIx3.Margin = new System.Windows.Forms.Padding(2);
            this.chkGIx3.Name = "chkGIx3";
            this.chkGIx3.Size = new System.Drawing.Size(75, 17);
            this.chkGIx3.TabIndex = 53;
            this.chkGIx3.Text = "GIx3/GIx1";
            this.chkGIx3.UseVisualStyleBackColor = true;
            // 
            // chkEAx3
            // 
            this.chkEAx3.AutoSize = true;
            this.chkEAx3.Location = new System.Drawing.Point(173, 71);
            this.chkEAx3.Margin = new System.Windows.Forms.Padding(2);
            this.chkEAx3.Name = "chkEAx3";
            this.chkEAx3.Size = new System.Drawing.Size(81, 17);
            this.chkEAx3.TabIndex = 52;
            this.chkEAx3.Text = "EAx3/EAx1";
            this.chkEAx3.UseVisualStyleBackColor = true;
            // 
            // chkEIz4
            // 
            this.chkEIz4.AutoSize = true;
            this.chkEIz4.Location = new System.Drawing.Point(332, 162);
            this.chkEIz4.Margin = new System.Windows.Forms.Padding(2);
            this.chkEIz4.Name = "chkEIz4";
            this.chkEIz4.Size = new System.Drawing.Size(73, 17);
            this.chkEIz4.TabIndex = 59;
            this.chkEIz4.Text = "EIz4/EIz1";
            this.chkEIz4.UseVisualStyleBackColor = true;
            // 
            // chkEIy4
            // 
            this.chkEIy4.AutoSize = true;
            this.chkEIy4.Location = new System.Drawing.Point(332, 131);
            this.chkEIy4.Margin = new System.Windows.Forms.Padding(2);
            this.chkEIy4.Name = "chkEIy4";
            this.chkEIy4.Size = new System.Drawing.Size(73, 17);
            this.chkEIy4.TabIndex = 58;
            this.chkEIy4.Text = "EIy4/EIy1";
            this.chkEIy4.UseVisualStyleBackColor = true;
            // 
            // chkGIx4
            // 
            this.chkGIx4.AutoSize = true;
            this.chkGIx4.Location = new System.Drawing.Point(332, 101);
            this.chkGIx4.Margin = new System.Windows.Forms.Padding(2);
            this.chkGIx4.Name = "chkGIx4";
            this.chkGIx4.Size = new System.Drawing.Size(75, 17);
            this.chkGIx4.TabIndex = 57;
            this.chkGIx4.Text = "GIx4/GIx1";
            this.chkGIx4.UseVisualStyleBackColor = true;
            // 
            // chkEAx4
            // 
            this.chkEAx4.AutoSize = true;
            this.chkEAx4.Location = new System.Drawing.Point(332, 71);
            this.chkEAx4.Margin = new System.Windows.Forms.Padding(2);
            this.chkEAx4.Name = "chkEAx4";
            this.chkEAx4.Size = new System.Drawing.Size(81, 17);
            this.chkEAx4.TabIndex = 56;
            this.chkEAx4.Text = "EAx4/EAx1";
            this.chkEAx4.UseVisualStyleBackColor = true;
            // 
            // btnDone
            // 
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDone.Location = new System.Drawing.Point(173, 191);
            this.btnDone.Margin = new System.Windows.Forms.Padding(2);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(165, 20);
            this.btnDone.TabIndex = 60;
            this.btnDone.Text = "Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnActionApply
            // 
            this.btnActionApply.Location = new System.Drawing.Point(409, 11);
            this.btnActionApply.Margin = new System.Windows.Forms.Padding(2);
            this.btnActionApply.Name = "btnActionApply";
            this.btnActionApply.Size = new System.Drawing.Size(56, 20);
            this.btnActionApply.TabIndex = 61;
            this.btnActionApply.Text = "Apply";
            this.btnActionApply.UseVisualStyleBackColor = true;
            this.btnActionApply.Click += new System.EventHandler(this.btnActionApply_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 62;
            this.label1.Text = "Data Manufacture";
            // 
            // cmbManufacture
            // 
            this.cmbManufacture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbManufacture.FormattingEnabled = true;
            this.cmbManufacture.Items.AddRange(new object[] {
            "Set Data from the first Selected Member\'s Material"});
            this.cmbManufacture.Location = new System.Drawing.Point(121, 11);
            this.cmbManufacture.Margin = new System.Windows.Forms.Padding(2);
            this.cmbManufacture.Name = "cmbManufacture";
            this.cmbManufacture.Size = new System.Drawing.Size(278, 21);
            this.cmbManufacture.TabIndex = 63;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 44);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(201, 13);
            this.label2.TabIndex = 64;
            this.label2.Text = "Check each check boxes for applicability";
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.Location = new System.Drawing.Point(250, 41);
            this.btnCheckAll.Margin = new System.Windows.Forms.Padding(2);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(70, 20);
            this.btnCheckAll.TabIndex = 65;
            this.btnCheckAll.Text = "Check All";
            this.btnCheckAll.UseVisualStyleBackColor = true;
            this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
            // 
            // btnUncheckAll
            // 
            this.btnUncheckAll.Location = new System.Drawing.Point(329, 41);
            this.btnUncheckAll.Margin = new System.Windows.Forms.Padding(2);
            this.btnUncheckAll.Name = "btnUncheckAll";
            this.btnUncheckAll.Size = new System.Drawing.Size(70, 20);
            this.btnUncheckAll.TabIndex = 66;
            this.btnUncheckAll.Text = "Uncheck All";
            this.btnUncheckAll.UseVisualStyleBackColor = true;
            this.btnUncheckAll.Click += new System.EventHandler(this.btnUncheckAll_Click);
            // 
            // FrmMaterialStiffnessSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnDone;
            this.ClientSize = new System.Drawing.Size(513, 217);
            this.Controls.Add(this.btnUncheckAll);
            this.Controls.Add(this.btnCheckAll);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbManufacture);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnActionApply);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.chkEIz4);
            this.Controls.Add(this.chkEIy4);
            this.Controls.Add(this.chkGIx4);
            this.Controls.Add(this.chkEAx4);
            this.Controls.Add(this.chkEIz3);
            this.Controls.Add(this.chkEIy3);
            this.Controls.Add(this.chkGIx3);
            this.Controls.Add(this.chkEAx3);
            this.Controls.Add(this.chkEIz2);
            this.Controls.Add(this.chkEIy2);
            this.Controls.Add(this.chkGIx2);
            this.Controls.Add(this.chkEAx2);
            this.Controls.Add(this.txtEIz41);
            this.Controls.Add(this.txtEIz31);
            this.Controls.Add(this.txtEIz21);
            this.Controls.Add(this.txtEIy41);
            this.Controls.Add(this.txtEIy31);
            this.Controls.Add(this.txtEIy21);
            this.Controls.Add(this.txtGIx41);
            this.Controls.Add(this.txtGIx31);
            this.Controls.Add(this.txtGIx21);
            this.Controls.Add(this.txtEAx41);
            this.Controls.Add(this.txtEAx31);
            this.Controls.Add(this.txtEAx21);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmMaterialStiffnessSelection";
            this.Text = "Beam Column Material Stiffness Selection";
            this.Load += new System.EventHandler(this.FrmMaterialStiffnessSelection_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        private System.Windows.Forms.TextBox txtEIz41;
        private System.Windows.Forms.TextBox txtEIz31;
        private System.Windows.Forms.TextBox txtEIz21;
        private System.Windows.Forms.TextBox txtEIy41;
        private System.Windows.Forms.TextBox txtEIy31;
        private System.Windows.Forms.TextBox txtEIy21;
        private System.Windows.Forms.TextBox txtGIx41;
        private System.Windows.Forms.TextBox txtGIx31;
        private System.Windows.Forms.TextBox txtGIx21;
        private System.Windows.Forms.TextBox txtEAx41;
        private System.Windows.Forms.TextBox txtEAx31;
        private System.Windows.Forms.TextBox txtEAx21;
        private System.Windows.Forms.CheckBox chkEAx2;
        private System.Windows.Forms.CheckBox chkGIx2;
        private System.Windows.Forms.CheckBox chkEIy2;
        private System.Windows.Forms.CheckBox chkEIz2;
        private System.Windows.Forms.CheckBox chkEIz3;
        private System.Windows.Forms.CheckBox chkEIy3;
        private System.Windows.Forms.CheckBox chkGIx3;
        private System.Windows.Forms.CheckBox chkEAx3;
        private System.Windows.Forms.CheckBox chkEIz4;
        private System.Windows.Forms.CheckBox chkEIy4;
        private System.Windows.Forms.CheckBox chkGIx4;
        private System.Windows.Forms.CheckBox chkEAx4;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Button btnActionApply;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbManufacture;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCheckAll;
        private System.Windows.Forms.Button btnUncheckAll;
    }
}
