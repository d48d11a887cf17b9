/*
 * Dialog that takes a load case name and hands it to CanLoadGeneration. Save builds the generator
 * from the stored name and calls Process, while the Display Only button stores the name and calls
 * DisplayDataOnly instead. The name is kept in a static field, so the last value entered carries
 * over to later instances of the dialog and is put back into the text box on Load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Processing
{
    public class FrmCanLoadGeneration : FrmApplyCancel
    {
        private System.ComponentModel.Container components;
        private TextBox txtLcName;
        private Label label2;
        private Button btnDisplay;
        private Label label1;
        /// <summary>
        /// Static and shared by all instances of the form. It holds the last name read from the
        /// screen, with "CanWeight" as the starting value.
        /// </summary>
        private static string LcName = "CanWeight";

        public FrmCanLoadGeneration()
        {

            InitializeComponent(); 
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCanLoadGeneration));
            this.txtLcName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDisplay = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // btnCancel
            //
            this.btnCancel.Location = new System.Drawing.Point(255, 141);
            this.btnCancel.Size = new System.Drawing.Size(105, 26);
            //
            // btnApply
            //
            this.btnApply.Location = new System.Drawing.Point(22, 141);
            this.btnApply.Size = new System.Drawing.Size(101, 26);
            //
            // txtLcName
            //
            this.txtLcName.Location = new System.Drawing.Point(240, 18);
            this.txtLcName.Name = "txtLcName";
            this.txtLcName.Size = new System.Drawing.Size(120, 22);
            this.txtLcName.TabIndex = 18;
            this.txtLcName.Text = "CanWeight";
            this.txtLcName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label2
            //
            this.label2.Location = new System.Drawing.Point(19, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(154, 27);
            this.label2.TabIndex = 17;
            this.label2.Text = "New Load Case Name";
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(19, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(355, 73);
            this.label1.TabIndex = 19;
            this.label1.Text = resources.GetString("label1.Text");
            // btnDisplay
            // 
            this.btnDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnDisplay.Location = new System.Drawing.Point(129, 142);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(120, 26);
            this.btnDisplay.TabIndex = 29;
            this.btnDisplay.Text = "Display Only";
            this.btnDisplay.UseVisualStyleBackColor = true;
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            //
            // FrmCanLoadGeneration
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(393, 180);
            this.Controls.Add(this.btnDisplay);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtLcName);
            this.Controls.Add(this.label2);
            this.Name = "FrmCanLoadGeneration";
            this.Text = "Can Difference Weight Generation";
            this.Load += new System.EventHandler(this.FrmCanLoadGeneration_Load);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtLcName, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btnDisplay, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        protected override void Save()
        {
            // Reads the static LcName, so the text box value is only used after SetDataFromScreen
            // has copied it there.
            CanLoadGeneration s = new CanLoadGeneration( LcName );
            s.Process();
        }
    
        protected override bool SetDataFromScreen()
        {     
            try
            {
                // The text is stored without validation, so an empty or blank name is accepted
                // here.
                LcName = txtLcName.Text;                
            }
            catch (Exception e)
            {
                MessageUtil.NotSaveBadData(e);
                return false;
            }
           
            return true;
        }

        protected override bool IsDataModified()
        {
            // Always reports that nothing has been modified.
            return false;
        }

        private void FrmCanLoadGeneration_Load(object sender, EventArgs e)
        {
            // A blank stored name leaves the designer default "CanWeight" in the text box.
            if (LcName != null && LcName.Trim().Length > 0)
            {
                txtLcName.Text = LcName;
            }
        }

        private void btnDisplay_Click(object sender, EventArgs e)
        {
            try
            {
                // The display path also stores the name, so it is remembered even if Apply is
                // never pressed.
                if (this.SetDataFromScreen())
                {
                    CanLoadGeneration s = new CanLoadGeneration(LcName);
                    s.DisplayDataOnly();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Bad Data: " + ex.ToString(), "Bad Input Data");
            }
        }

    }
}
