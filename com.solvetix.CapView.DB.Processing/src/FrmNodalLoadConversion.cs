/*
 * Dialog that collects a name for a new load case, six load factors and, for each of six
 * directions, the direction its load is converted from. All values live in static fields: the Load
 * handler copies them into the controls, and SetDataFromScreen copies the controls back. Save then
 * builds a NodalLoadConversion from the statics and runs Process, while Display Only reads the
 * screen and calls DisplayDataOnly instead.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Processing
{
    /// <summary>
    /// Each row pairs a factor text box with a combo box that lists the six directions in the same
    /// order as the rows.
    /// </summary>
    public class FrmNodalLoadConversion : FrmApplyCancel
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtLoadCase;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbXF;
        private System.Windows.Forms.TextBox txtXF;
        private System.Windows.Forms.TextBox txtYF;
        private System.Windows.Forms.ComboBox cmbYF;
        private System.Windows.Forms.TextBox txtZF;
        private System.Windows.Forms.ComboBox cmbZF;
        private System.Windows.Forms.TextBox txtXM;
        private System.Windows.Forms.ComboBox cmbXM;
        private System.Windows.Forms.TextBox txtYM;
        private System.Windows.Forms.ComboBox cmbYM;
        private System.Windows.Forms.TextBox txtZM;
        private System.Windows.Forms.ComboBox cmbZM;
        private Button btnDisplay;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Held in statics so the factors, source directions and case name survive closing the
        /// dialog and are shown again when it next opens.
        /// </summary>
        static Double6D ScaleFactors = new Double6D();
        /// <summary>
        /// Starts as the identity mapping: each of the six directions takes its value from itself,
        /// index 0 to 5 in combo box order.
        /// </summary>
        static Int6D Dofs = new Int6D(0, 1, 2, 3, 4, 5);
        static string LcName;

		public FrmNodalLoadConversion()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Lays out six rows 32 pixels apart from y 64 and hooks up the Load and Display Only
		/// handlers; every combo box must keep its six items in this order for the Dofs indexes to
		/// mean the same direction.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.txtLoadCase = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbXF = new System.Windows.Forms.ComboBox();
            this.txtXF = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtYF = new System.Windows.Forms.TextBox();
            this.cmbYF = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtZF = new System.Windows.Forms.TextBox();
            this.cmbZF = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtXM = new System.Windows.Forms.TextBox();
            this.cmbXM = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtYM = new System.Windows.Forms.TextBox();
            this.cmbYM = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtZM = new System.Windows.Forms.TextBox();
            this.cmbZM = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDisplay = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(234, 310);
            this.btnCancel.Size = new System.Drawing.Size(96, 24);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(16, 310);
            this.btnApply.Size = new System.Drawing.Size(104, 24);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "New Load Case Name";
            // 
            // txtLoadCase
            // 
            this.txtLoadCase.Location = new System.Drawing.Point(192, 8);
            this.txtLoadCase.Name = "txtLoadCase";
            this.txtLoadCase.Size = new System.Drawing.Size(100, 20);
            this.txtLoadCase.TabIndex = 16;
            this.txtLoadCase.Text = "NewLoad";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "DOF";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(88, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 16);
            this.label5.TabIndex = 19;
            this.label5.Text = "Load Factor";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(208, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 16);
            this.label6.TabIndex = 20;
            this.label6.Text = "Converted From DOF";
            // 
            // cmbXF
            // 
            this.cmbXF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXF.Items.AddRange(new object[] {
            "X Forces",
            "Y Forces",
            "Z Forces",
            "X Moments",
            "Y Moments",
            "Z Moments"});
            this.cmbXF.Location = new System.Drawing.Point(208, 64);
            this.cmbXF.Name = "cmbXF";
            this.cmbXF.Size = new System.Drawing.Size(121, 21);
            this.cmbXF.TabIndex = 21;
            // 
            // txtXF
            // 
            this.txtXF.Location = new System.Drawing.Point(88, 64);
            this.txtXF.Name = "txtXF";
            this.txtXF.Size = new System.Drawing.Size(100, 20);
            this.txtXF.TabIndex = 22;
            this.txtXF.Text = "0.0";
            this.txtXF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "X Forces";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 99);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 13);
            this.label8.TabIndex = 26;
            this.label8.Text = "Y Forces";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtYF
            // 
            this.txtYF.Location = new System.Drawing.Point(88, 96);
            this.txtYF.Name = "txtYF";
            this.txtYF.Size = new System.Drawing.Size(100, 20);
            this.txtYF.TabIndex = 25;
            this.txtYF.Text = "0.0";
            this.txtYF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbYF
            // 
            this.cmbYF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYF.Items.AddRange(new object[] {
            "X Forces",
            "Y Forces",
            "Z Forces",
            "X Moments",
            "Y Moments",
            "Z Moments"});
            this.cmbYF.Location = new System.Drawing.Point(208, 96);
            this.cmbYF.Name = "cmbYF";
            this.cmbYF.Size = new System.Drawing.Size(121, 21);
            this.cmbYF.TabIndex = 24;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 131);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 13);
            this.label9.TabIndex = 29;
            this.label9.Text = "Z Forces";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtZF
            // 
            this.txtZF.Location = new System.Drawing.Point(88, 128);
            this.txtZF.Name = "txtZF";
            this.txtZF.Size = new System.Drawing.Size(100, 20);
            this.txtZF.TabIndex = 28;
            this.txtZF.Text = "0.0";
            this.txtZF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbZF
            // 
            this.cmbZF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZF.Items.AddRange(new object[] {
            "X Forces",
            "Y Forces",
            "Z Forces",
            "X Moments",
            "Y Moments",
            "Z Moments"});
            this.cmbZF.Location = new System.Drawing.Point(208, 128);
            this.cmbZF.Name = "cmbZF";
            this.cmbZF.Size = new System.Drawing.Size(121, 21);
            this.cmbZF.TabIndex = 27;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 163);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 13);
            this.label10.TabIndex = 32;
            this.label10.Text = "X Moments";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtXM
            // 
            this.txtXM.Location = new System.Drawing.Point(88, 160);
            this.txtXM.Name = "txtXM";
            this.txtXM.Size = new System.Drawing.Size(100, 20);
            this.txtXM.TabIndex = 31;
            this.txtXM.Text = "0.0";
            this.txtXM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbXM
            // 
            this.cmbXM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXM.Items.AddRange(new object[] {
            "X Forces",
            "Y Forces",
            "Z Forces",
            "X Moments",
            "Y Moments",
            "Z Moments"});
            this.cmbXM.Location = new System.Drawing.Point(208, 160);
            this.cmbXM.Name = "cmbXM";
            this.cmbXM.Size = new System.Drawing.Size(121, 21);
            this.cmbXM.TabIndex = 30;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(16, 195);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 13);
            this.label11.TabIndex = 35;
            this.label11.Text = "Y Moments";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtYM
            // 
            this.txtYM.Location = new System.Drawing.Point(88, 192);
            this.txtYM.Name = "txtYM";
            this.txtYM.Size = new System.Drawing.Size(100, 20);
            this.txtYM.TabIndex = 34;
            this.txtYM.Text = "0.0";
            this.txtYM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbYM
            // 
            this.cmbYM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYM.Items.AddRange(new object[] {
            "X Forces",
            "Y Forces",
            "Z Forces",
            "X Moments",
            "Y Moments",
            "Z Moments"});
            this.cmbYM.Location = new System.Drawing.Point(208, 192);
            this.cmbYM.Name = "cmbYM";
            this.cmbYM.Size = new System.Drawing.Size(121, 21);
            this.cmbYM.TabIndex = 33;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(16, 227);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 13);
            this.label12.TabIndex = 38;
            this.label12.Text = "Z Moments";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtZM
            // 
            this.txtZM.Location = new System.Drawing.Point(88, 224);
            this.txtZM.Name = "txtZM";
            this.txtZM.Size = new System.Drawing.Size(100, 20);
            this.txtZM.TabIndex = 37;
            this.txtZM.Text = "0.0";
            this.txtZM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbZM
            // 
            this.cmbZM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZM.Items.AddRange(new object[] {
            "X Forces",
            "Y Forces",
            "Z Forces",
            "X Moments",
            "Y Moments",
            "Z Moments"});
            this.cmbZM.Location = new System.Drawing.Point(208, 224);
            this.cmbZM.Name = "cmbZM";
            this.cmbZM.Size = new System.Drawing.Size(121, 21);
            this.cmbZM.TabIndex = 36;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 264);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(312, 32);
            this.label2.TabIndex = 39;
            this.label2.Text = "This will generate a load case from all selected nodal forces based on the conver" +
    "sion parameters specified above.";
            // 
            // btnDisplay
            // 
            this.btnDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDisplay.Location = new System.Drawing.Point(126, 310);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(100, 24);
            this.btnDisplay.TabIndex = 40;
            this.btnDisplay.Text = "Display Only";
            this.btnDisplay.UseVisualStyleBackColor = true;
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            // 
            // FrmNodalLoadCoversion
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(349, 344);
            this.Controls.Add(this.btnDisplay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtZM);
            this.Controls.Add(this.cmbZM);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtYM);
            this.Controls.Add(this.cmbYM);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtXM);
            this.Controls.Add(this.cmbXM);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtZF);
            this.Controls.Add(this.cmbZF);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtYF);
            this.Controls.Add(this.cmbYF);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtXF);
            this.Controls.Add(this.cmbXF);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtLoadCase);
            this.Controls.Add(this.label1);
            this.Name = "FrmNodalLoadCoversion";
            this.Text = "Nodal Load Coversion";
            this.Load += new System.EventHandler(this.FrmNodalLoadConversion_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.txtLoadCase, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.cmbXF, 0);
            this.Controls.SetChildIndex(this.txtXF, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.cmbYF, 0);
            this.Controls.SetChildIndex(this.txtYF, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.cmbZF, 0);
            this.Controls.SetChildIndex(this.txtZF, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.cmbXM, 0);
            this.Controls.SetChildIndex(this.txtXM, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.cmbYM, 0);
            this.Controls.SetChildIndex(this.txtYM, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.cmbZM, 0);
            this.Controls.SetChildIndex(this.txtZM, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.btnDisplay, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void Save()
        {
            // Converts using the values last read by SetDataFromScreen.
            NodalLoadConversion convert = new NodalLoadConversion(LcName, ScaleFactors, Dofs); 
            convert.Process();
        }

        /// <summary>
        /// The name is stored before any parsing, so it changes even when a factor fails to parse.
        /// In that case the error is shown and the method returns false.
        /// </summary>
        protected override bool SetDataFromScreen ()
        {
            LcName = txtLoadCase.Text;
            try
            {
                // Any unparsable factor leaves the earlier entries already overwritten in the
                // shared statics, then aborts the whole read.
                ScaleFactors.Data[0] = double.Parse(txtXF.Text);
                ScaleFactors.Data[1] = double.Parse(txtYF.Text);
                ScaleFactors.Data[2] = double.Parse(txtZF.Text);
                ScaleFactors.Data[3] = double.Parse(txtXM.Text);
                ScaleFactors.Data[4] = double.Parse(txtYM.Text);
                ScaleFactors.Data[5] = double.Parse(txtZM.Text);
                // SelectedIndex is the position in the combo box list, so 0 to 2 are forces and 3
                // to 5 are moments.
                Dofs.Data[0] = cmbXF.SelectedIndex;
                Dofs.Data[1] = cmbYF.SelectedIndex;
                Dofs.Data[2] = cmbZF.SelectedIndex;
                Dofs.Data[3] = cmbXM.SelectedIndex;
                Dofs.Data[4] = cmbYM.SelectedIndex;
                Dofs.Data[5] = cmbZM.SelectedIndex;
            }
            catch (Exception e)
            {
                MessageUtil.NotSaveBadData (e) ;
                return false ;
            }
            return true ;
        }

        /// <summary>
        /// Always reports no changes, whatever the user typed.
        /// </summary>
        protected override bool IsDataModified()
        {
            return false;
        }

        /// <summary>
        /// Runs each time the dialog opens. Factors are shown with the current culture's number
        /// format, which double.Parse in SetDataFromScreen reads back under the same culture.
        /// </summary>
        private void FrmNodalLoadConversion_Load(object sender, System.EventArgs e)
        {
            // An empty or never-set name keeps the designer default in the text box.
            if (LcName != null && LcName.Length > 0)
            {
                txtLoadCase.Text = LcName;
            }

            txtXF.Text = ScaleFactors.Data[0].ToString();
            txtYF.Text = ScaleFactors.Data[1].ToString();
            txtZF.Text = ScaleFactors.Data[2].ToString();
            txtXM.Text = ScaleFactors.Data[3].ToString();
            txtYM.Text = ScaleFactors.Data[4].ToString();
            txtZM.Text = ScaleFactors.Data[5].ToString();
            // Each index picks the combo box item in the same order as Dofs, so the item lists and
            // Dofs.Data must stay aligned.
            cmbXF.SelectedIndex = Dofs.Data[0];
            cmbYF.SelectedIndex = Dofs.Data[1];
            cmbZF.SelectedIndex = Dofs.Data[2];
            cmbXM.SelectedIndex = Dofs.Data[3];
            cmbYM.SelectedIndex = Dofs.Data[4];
            cmbZM.SelectedIndex = Dofs.Data[5];
        }

        /// <summary>
        /// Parse errors never reach this catch, because SetDataFromScreen handles them itself and
        /// returns false; it catches failures from building or running the display.
        /// </summary>
        private void btnDisplay_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the screen into the same statics Save uses, so Display Only also changes
                // what the dialog shows next time it opens.
                if(SetDataFromScreen ())
                {
                    NodalLoadConversion convert = new NodalLoadConversion(LcName, ScaleFactors, Dofs);
                    convert.DisplayDataOnly();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Bad Data: " + ex.ToString(), "Bad Input Data");
            }
        }
    }
}
