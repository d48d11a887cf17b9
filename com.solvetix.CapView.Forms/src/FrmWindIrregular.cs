/*
 * Collects irregular wind settings in a fixed-size dialog. It takes a wind elevation, a spectrum
 * type chosen from a drop-down, and values in one of three overlapping parameter groups for API,
 * von Karman or user-defined spectra. The drop-down's SelectedIndexChanged handler decides which
 * group is visible, and it first runs inside InitializeComponent, so the form opens on the API
 * group. Every entry starts at its designer default, and nothing in the class parses the entered
 * values: Apply and Cancel both just close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// The form has no control box. Cancel is also the CancelButton, so Escape closes the form as
	/// well.
	/// </summary>
	public class FrmWindIrregular : com.solvetix.UtilG.FrmCapBase
    {
        /// <summary>
        /// These are the designer's controls. Entered values stay as strings in text boxes or as
        /// decimals in spinners, because the class converts none of them.
        /// </summary>
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDepth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox grpVonKarman;
        private System.Windows.Forms.GroupBox grpAPI;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Starts at 2, within the spinner's default range of 0 to 100. Its label asks for the
        /// number of points defining coherence.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudIterations;
        private System.Windows.Forms.GroupBox grpUser;
        /// <summary>
        /// Uses the same default of 2 as nudIterations, here labelled as the number of points
        /// defining the user-defined wind speed spectrum.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Button btnSpectra;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox cmbSpectra;

		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmWindIrregular()
		{
			InitializeComponent();
		}

		/// <summary>
		/// disposing is true for an explicit Dispose call and false when called from the finalizer.
		/// Only the true case touches managed objects.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call is what disposes the child controls added in InitializeComponent.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The SelectedIndexChanged handler is attached before Text is set to "API", so it runs here
		/// and only grpAPI stays visible. Controls.Add order puts grpUser on top.
		/// </summary>
		private void InitializeComponent()
        {
            label2 = new Label();
            txtDepth = new TextBox();
            label1 = new Label();
            cmbSpectra = new ComboBox();
            label19 = new Label();
            btnCancel = new Button();
            btnApply = new Button();
            btnGenerate = new Button();
            grpVonKarman = new GroupBox();
            nudIterations = new NumericUpDown();
            button1 = new Button();
            label10 = new Label();
            label8 = new Label();
            label7 = new Label();
            label6 = new Label();
            label5 = new Label();
            textBox2 = new TextBox();
            label4 = new Label();
            textBox1 = new TextBox();
            label3 = new Label();
            textBox10 = new TextBox();
            label22 = new Label();
            textBox9 = new TextBox();
            label21 = new Label();
            textBox8 = new TextBox();
            label20 = new Label();
            grpAPI = new GroupBox();
            label11 = new Label();
            label12 = new Label();
            label13 = new Label();
            label14 = new Label();
            label15 = new Label();
            textBox4 = new TextBox();
            label16 = new Label();
            textBox5 = new TextBox();
            label17 = new Label();
            textBox6 = new TextBox();
            label18 = new Label();
            textBox7 = new TextBox();
            label23 = new Label();
            textBox11 = new TextBox();
            label24 = new Label();
            textBox12 = new TextBox();
            label25 = new Label();
            grpUser = new GroupBox();
            numericUpDown1 = new NumericUpDown();
            btnSpectra = new Button();
            label26 = new Label();
            label28 = new Label();
            label29 = new Label();
            textBox15 = new TextBox();
            label33 = new Label();
            textBox16 = new TextBox();
            label34 = new Label();
            grpVonKarman.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudIterations).BeginInit();
            grpAPI.SuspendLayout();
            grpUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).BeginInit();
            SuspendLayout();
            // 
            // label2
            // 
            label2.Location = new Point(336, 16);
            label2.Name = "label2";
            label2.Size = new Size(32, 23);
            label2.TabIndex = 25;
            label2.Text = "Ft";
            // 
            // txtDepth
            // 
            txtDepth.Location = new Point(240, 16);
            txtDepth.Name = "txtDepth";
            txtDepth.Size = new Size(80, 20);
            txtDepth.TabIndex = 24;
            txtDepth.Text = "131.230";
            txtDepth.TextAlign = HorizontalAlignment.Center;
            // 
            // label1
            // 
            label1.Location = new Point(16, 16);
            label1.Name = "label1";
            label1.Size = new Size(216, 23);
            label1.TabIndex = 23;
            label1.Text = "Wind Elevation";
            // 
            // cmbSpectra
            // 
            cmbSpectra.Items.AddRange(new object[] { "API", "von Karman", "User - Defined" });
            cmbSpectra.Location = new Point(240, 48);
            cmbSpectra.Name = "cmbSpectra";
            cmbSpectra.Size = new Size(140, 21);
            cmbSpectra.TabIndex = 35;
            cmbSpectra.SelectedIndexChanged += cmbSpectra_SelectedIndexChanged;
            cmbSpectra.Text = "API";
            // 
            // label19
            // 
            label19.Location = new Point(16, 48);
            label19.Name = "label19";
            label19.Size = new Size(200, 16);
            label19.TabIndex = 34;
            label19.Text = "Wind Speed Spectrum Definition:";
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(224, 376);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(144, 23);
            btnCancel.TabIndex = 44;
            btnCancel.Text = "Cancel";
            btnCancel.Click += btnCancel_Click;
            // 
            // btnApply
            // 
            btnApply.Location = new Point(32, 376);
            btnApply.Name = "btnApply";
            btnApply.Size = new Size(152, 23);
            btnApply.TabIndex = 43;
            btnApply.Text = "Apply";
            btnApply.Click += btnApply_Click;
            // 
            // btnGenerate
            // 
            btnGenerate.Location = new Point(56, 344);
            btnGenerate.Name = "btnGenerate";
            btnGenerate.Size = new Size(288, 23);
            btnGenerate.TabIndex = 45;
            btnGenerate.Text = "Generate Components";
            // 
            // grpVonKarman
            // 
            grpVonKarman.Controls.Add(nudIterations);
            grpVonKarman.Controls.Add(button1);
            grpVonKarman.Controls.Add(label10);
            grpVonKarman.Controls.Add(label8);
            grpVonKarman.Controls.Add(label7);
            grpVonKarman.Controls.Add(label6);
            grpVonKarman.Controls.Add(label5);
            grpVonKarman.Controls.Add(textBox2);
            grpVonKarman.Controls.Add(label4);
            grpVonKarman.Controls.Add(textBox1);
            grpVonKarman.Controls.Add(label3);
            grpVonKarman.Controls.Add(textBox10);
            grpVonKarman.Controls.Add(label22);
            grpVonKarman.Controls.Add(textBox9);
            grpVonKarman.Controls.Add(label21);
            grpVonKarman.Controls.Add(textBox8);
            grpVonKarman.Controls.Add(label20);
            grpVonKarman.Location = new Point(8, 80);
            grpVonKarman.Name = "grpVonKarman";
            grpVonKarman.Size = new Size(400, 248);
            grpVonKarman.TabIndex = 46;
            grpVonKarman.TabStop = false;
            grpVonKarman.Text = "Wind Spectra Definition (von Karman)";
            // 
            // nudIterations
            // 
            nudIterations.Location = new Point(232, 184);
            nudIterations.Name = "nudIterations";
            nudIterations.Size = new Size(96, 20);
            nudIterations.TabIndex = 47;
            nudIterations.TextAlign = HorizontalAlignment.Center;
            nudIterations.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // button1
            // 
            button1.Location = new Point(56, 216);
            button1.Name = "button1";
            button1.Size = new Size(288, 23);
            button1.TabIndex = 46;
            button1.Text = "Edit Coherence";
            // 
            // label10
            // 
            label10.Location = new Point(336, 152);
            label10.Name = "label10";
            label10.Size = new Size(56, 23);
            label10.TabIndex = 30;
            label10.Text = "Kip/Ft^3";
            // 
            // label8
            // 
            label8.Location = new Point(344, 16);
            label8.Name = "label8";
            label8.Size = new Size(40, 23);
            label8.TabIndex = 28;
            label8.Text = "Ft/sec";
            // 
            // label7
            // 
            label7.Location = new Point(352, 96);
            label7.Name = "label7";
            label7.Size = new Size(32, 23);
            label7.TabIndex = 27;
            label7.Text = "Ft";
            // 
            // label6
            // 
            label6.Location = new Point(352, 64);
            label6.Name = "label6";
            label6.Size = new Size(32, 23);
            label6.TabIndex = 26;
            label6.Text = "Ft";
            // 
            // label5
            // 
            label5.Location = new Point(16, 184);
            label5.Name = "label5";
            label5.Size = new Size(208, 23);
            label5.TabIndex = 12;
            label5.Text = "Number of Points Defining Coherence";
            // 
            // textBox2
            // 
            textBox2.Location = new Point(232, 152);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(96, 20);
            textBox2.TabIndex = 11;
            textBox2.Text = "0.0000756";
            textBox2.TextAlign = HorizontalAlignment.Center;
            // 
            // label4
            // 
            label4.Location = new Point(16, 152);
            label4.Name = "label4";
            label4.Size = new Size(208, 23);
            label4.TabIndex = 10;
            label4.Text = "Air Weight Density";
            // 
            // textBox1
            // 
            textBox1.Location = new Point(232, 120);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(96, 20);
            textBox1.TabIndex = 9;
            textBox1.Text = "0.000";
            textBox1.TextAlign = HorizontalAlignment.Center;
            // 
            // label3
            // 
            label3.Location = new Point(16, 120);
            label3.Name = "label3";
            label3.Size = new Size(200, 23);
            label3.TabIndex = 8;
            label3.Text = "Turbulence Intensity Factor, i";
            // 
            // textBox10
            // 
            textBox10.Location = new Point(232, 88);
            textBox10.Name = "textBox10";
            textBox10.Size = new Size(96, 20);
            textBox10.TabIndex = 7;
            textBox10.Text = "400.000";
            textBox10.TextAlign = HorizontalAlignment.Center;
            // 
            // label22
            // 
            label22.Location = new Point(16, 88);
            label22.Name = "label22";
            label22.Size = new Size(152, 23);
            label22.TabIndex = 6;
            label22.Text = "Length Scale, Lu";
            // 
            // textBox9
            // 
            textBox9.Location = new Point(232, 56);
            textBox9.Name = "textBox9";
            textBox9.Size = new Size(96, 20);
            textBox9.TabIndex = 5;
            textBox9.Text = "131.230";
            textBox9.TextAlign = HorizontalAlignment.Center;
            // 
            // label21
            // 
            label21.Location = new Point(16, 56);
            label21.Name = "label21";
            label21.Size = new Size(200, 23);
            label21.TabIndex = 4;
            label21.Text = "Reference Elevation, Zr";
            // 
            // textBox8
            // 
            textBox8.Location = new Point(232, 24);
            textBox8.Name = "textBox8";
            textBox8.Size = new Size(96, 20);
            textBox8.TabIndex = 3;
            textBox8.Text = "0.0";
            textBox8.TextAlign = HorizontalAlignment.Center;
            // 
            // label20
            // 
            label20.Location = new Point(16, 24);
            label20.Name = "label20";
            label20.Size = new Size(208, 23);
            label20.TabIndex = 2;
            label20.Text = "Reference Mean Wind Speed, Vmean";
            // 
            // grpAPI
            // 
            grpAPI.Controls.Add(label11);
            grpAPI.Controls.Add(label12);
            grpAPI.Controls.Add(label13);
            grpAPI.Controls.Add(label14);
            grpAPI.Controls.Add(label15);
            grpAPI.Controls.Add(textBox4);
            grpAPI.Controls.Add(label16);
            grpAPI.Controls.Add(textBox5);
            grpAPI.Controls.Add(label17);
            grpAPI.Controls.Add(textBox6);
            grpAPI.Controls.Add(label18);
            grpAPI.Controls.Add(textBox7);
            grpAPI.Controls.Add(label23);
            grpAPI.Controls.Add(textBox11);
            grpAPI.Controls.Add(label24);
            grpAPI.Controls.Add(textBox12);
            grpAPI.Controls.Add(label25);
            grpAPI.Location = new Point(8, 83);
            grpAPI.Name = "grpAPI";
            grpAPI.Size = new Size(400, 248);
            grpAPI.TabIndex = 47;
            grpAPI.TabStop = false;
            grpAPI.Text = "Wind Spectra Definition (API)";
            // 
            // label11
            // 
            label11.Location = new Point(336, 200);
            label11.Name = "label11";
            label11.Size = new Size(56, 23);
            label11.TabIndex = 30;
            label11.Text = "Kip/Ft^3";
            // 
            // label12
            // 
            label12.Location = new Point(352, 128);
            label12.Name = "label12";
            label12.Size = new Size(32, 23);
            label12.TabIndex = 29;
            label12.Text = "sec";
            // 
            // label13
            // 
            label13.Location = new Point(344, 32);
            label13.Name = "label13";
            label13.Size = new Size(40, 23);
            label13.TabIndex = 28;
            label13.Text = "Ft/sec";
            // 
            // label14
            // 
            label14.Location = new Point(352, 96);
            label14.Name = "label14";
            label14.Size = new Size(32, 23);
            label14.TabIndex = 27;
            label14.Text = "Ft";
            // 
            // label15
            // 
            label15.Location = new Point(352, 64);
            label15.Name = "label15";
            label15.Size = new Size(32, 23);
            label15.TabIndex = 26;
            label15.Text = "Ft";
            // 
            // textBox4
            // 
            textBox4.Location = new Point(232, 200);
            textBox4.Name = "textBox4";
            textBox4.Size = new Size(96, 20);
            textBox4.TabIndex = 13;
            textBox4.Text = "0.0000756";
            textBox4.TextAlign = HorizontalAlignment.Center;
            // 
            // label16
            // 
            label16.Location = new Point(16, 200);
            label16.Name = "label16";
            label16.Size = new Size(152, 23);
            label16.TabIndex = 12;
            label16.Text = "Air Weight Density";
            // 
            // textBox5
            // 
            textBox5.Location = new Point(232, 168);
            textBox5.Name = "textBox5";
            textBox5.Size = new Size(96, 20);
            textBox5.TabIndex = 11;
            textBox5.Text = "0.025";
            textBox5.TextAlign = HorizontalAlignment.Center;
            // 
            // label17
            // 
            label17.Location = new Point(16, 168);
            label17.Name = "label17";
            label17.Size = new Size(208, 23);
            label17.TabIndex = 10;
            label17.Text = "Peak Frequency Reference, fpz/V(1h/z)";
            // 
            // textBox6
            // 
            textBox6.Location = new Point(232, 136);
            textBox6.Name = "textBox6";
            textBox6.Size = new Size(96, 20);
            textBox6.TabIndex = 9;
            textBox6.Text = "60.000";
            textBox6.TextAlign = HorizontalAlignment.Center;
            // 
            // label18
            // 
            label18.Location = new Point(16, 136);
            label18.Name = "label18";
            label18.Size = new Size(152, 23);
            label18.TabIndex = 8;
            label18.Text = "Gust Duration, Tgust";
            // 
            // textBox7
            // 
            textBox7.Location = new Point(232, 104);
            textBox7.Name = "textBox7";
            textBox7.Size = new Size(96, 20);
            textBox7.TabIndex = 7;
            textBox7.Text = "66.000";
            textBox7.TextAlign = HorizontalAlignment.Center;
            // 
            // label23
            // 
            label23.Location = new Point(16, 104);
            label23.Name = "label23";
            label23.Size = new Size(152, 23);
            label23.TabIndex = 6;
            label23.Text = "Surface Layer Thickness, Zs";
            // 
            // textBox11
            // 
            textBox11.Location = new Point(232, 72);
            textBox11.Name = "textBox11";
            textBox11.Size = new Size(96, 20);
            textBox11.TabIndex = 5;
            textBox11.Text = "33.000";
            textBox11.TextAlign = HorizontalAlignment.Center;
            // 
            // label24
            // 
            label24.Location = new Point(16, 72);
            label24.Name = "label24";
            label24.Size = new Size(152, 23);
            label24.TabIndex = 4;
            label24.Text = "Reference Elevation, Zr";
            // 
            // textBox12
            // 
            textBox12.Location = new Point(232, 40);
            textBox12.Name = "textBox12";
            textBox12.Size = new Size(96, 20);
            textBox12.TabIndex = 3;
            textBox12.Text = "0.0";
            textBox12.TextAlign = HorizontalAlignment.Center;
            // 
            // label25
            // 
            label25.Location = new Point(16, 40);
            label25.Name = "label25";
            label25.Size = new Size(152, 23);
            label25.TabIndex = 2;
            label25.Text = "Reference Wind Speed, Vr";
            // 
            // grpUser
            // 
            grpUser.Controls.Add(numericUpDown1);
            grpUser.Controls.Add(btnSpectra);
            grpUser.Controls.Add(label26);
            grpUser.Controls.Add(label28);
            grpUser.Controls.Add(label29);
            grpUser.Controls.Add(textBox15);
            grpUser.Controls.Add(label33);
            grpUser.Controls.Add(textBox16);
            grpUser.Controls.Add(label34);
            grpUser.Location = new Point(8, 80);
            grpUser.Name = "grpUser";
            grpUser.Size = new Size(400, 248);
            grpUser.TabIndex = 48;
            grpUser.TabStop = false;
            grpUser.Text = "Wind Spectra Definition (User - Defined)";
            // 
            // numericUpDown1
            // 
            numericUpDown1.Location = new Point(280, 160);
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new Size(96, 20);
            numericUpDown1.TabIndex = 47;
            numericUpDown1.TextAlign = HorizontalAlignment.Center;
            numericUpDown1.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // btnSpectra
            // 
            btnSpectra.Location = new Point(56, 200);
            btnSpectra.Name = "btnSpectra";
            btnSpectra.Size = new Size(288, 23);
            btnSpectra.TabIndex = 46;
            btnSpectra.Text = "Edit Spectra";
            // 
            // label26
            // 
            label26.Location = new Point(344, 48);
            label26.Name = "label26";
            label26.Size = new Size(40, 23);
            label26.TabIndex = 28;
            label26.Text = "Ft/sec";
            // 
            // label28
            // 
            label28.Location = new Point(352, 104);
            label28.Name = "label28";
            label28.Size = new Size(32, 23);
            label28.TabIndex = 26;
            label28.Text = "Ft";
            // 
            // label29
            // 
            label29.Location = new Point(16, 160);
            label29.Name = "label29";
            label29.Size = new Size(248, 23);
            label29.TabIndex = 12;
            label29.Text = "Number of Points Defining Wind Speed Spectra";
            // 
            // textBox15
            // 
            textBox15.Location = new Point(232, 104);
            textBox15.Name = "textBox15";
            textBox15.Size = new Size(96, 20);
            textBox15.TabIndex = 5;
            textBox15.Text = "131.230";
            textBox15.TextAlign = HorizontalAlignment.Center;
            // 
            // label33
            // 
            label33.Location = new Point(16, 104);
            label33.Name = "label33";
            label33.Size = new Size(200, 23);
            label33.TabIndex = 4;
            label33.Text = "Reference Elevation, Zr";
            // 
            // textBox16
            // 
            textBox16.Location = new Point(232, 48);
            textBox16.Name = "textBox16";
            textBox16.Size = new Size(96, 20);
            textBox16.TabIndex = 3;
            textBox16.Text = "0.0";
            textBox16.TextAlign = HorizontalAlignment.Center;
            // 
            // label34
            // 
            label34.Location = new Point(16, 48);
            label34.Name = "label34";
            label34.Size = new Size(208, 23);
            label34.TabIndex = 2;
            label34.Text = "Reference Mean Wind Speed, Vmean";
            // 
            // FrmWindIrregular
            // 
            AutoScaleBaseSize = new Size(5, 13);
            CancelButton = btnCancel;
            ClientSize = new Size(416, 414);
            ControlBox = false;
            Controls.Add(grpUser);
            Controls.Add(btnGenerate);
            Controls.Add(btnCancel);
            Controls.Add(btnApply);
            Controls.Add(cmbSpectra);
            Controls.Add(label19);
            Controls.Add(label2);
            Controls.Add(txtDepth);
            Controls.Add(label1);
            Controls.Add(grpVonKarman);
            Controls.Add(grpAPI);
            Name = "FrmWindIrregular";
            Text = "Irregular Wind Data";
            grpVonKarman.ResumeLayout(false);
            grpVonKarman.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudIterations).EndInit();
            grpAPI.ResumeLayout(false);
            grpAPI.PerformLayout();
            grpUser.ResumeLayout(false);
            grpUser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }


        #endregion
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            // Apply only closes the form. No field is read or stored here.
            Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel's DialogResult already closes a modal dialog. Close also covers the form
            // being shown modeless.
            Close();
        }

        private void cmbSpectra_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The three groups sit at nearly the same bounds, so all are hidden first and only the
            // chosen one is shown. Otherwise a group left visible would cover the chosen one.
            grpAPI.Visible = false;
            grpVonKarman.Visible = false;
            grpUser.Visible = false;

            // The cases follow the order of cmbSpectra.Items (API, von Karman, User - Defined).
            // Reordering or inserting items means renumbering these cases to match.
            switch (cmbSpectra.SelectedIndex)
            {
                case 0: //API
                    grpAPI.Visible = true;
                    break;
                case 1: //von Karman
                    grpVonKarman.Visible = true;
                    break;
                // This also catches SelectedIndex -1, when no item is selected, so the
                // user-defined group shows then too.
                default: //User - Defined
                    grpUser.Visible = true;
                    break;
            }
        }
    }
}
