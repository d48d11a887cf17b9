/*
 * A Windows Forms front end for picking an input file, running the analysis engine on it, and
 * opening the input, output and status files in a text editor. Buttons and menu items that do the
 * same job call the same private method, so both paths behave the same. The combo box text is the
 * shared state. Run records it in the per-user recent list and passes it to
 * CapStarInput.RunCapStar, and the view methods build the output and status paths from it. The
 * recent list is loaded when the form loads and saved by Exit before the form closes, while Main
 * can skip the form and run the engine on a command-line argument.
 */
#region Using directives

using System;
using com.solvetix.UtilG;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using com.solvetix.CapStar.Util;
using com.solvetix.CapStar.Input;
using System.ComponentModel;

#endregion

namespace CapStar
{
    /// <summary>
    /// An user interface for CapStar.
    /// </summary>
    public class CapStar : System.Windows.Forms.Form
    {
        /// <summary>
        /// Browse dialog; btnBrowse_Click sets its filter and start folder again each time before
        /// showing it.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog ofdCapFem;
        /// <summary>
        /// Its Text is the input file used by every run and view, and its Items hold the recent
        /// list read from user properties.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbInputFile;
        private System.Windows.Forms.Label lblInputFile;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.MainMenu mnuCapFem;
        private System.Windows.Forms.MenuItem mniExit;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.MenuItem mniRun;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem mniViewInput;
        private System.Windows.Forms.MenuItem mniViewOutput;
        private System.Windows.Forms.Button btnOutput;
        private System.Windows.Forms.Button btnStatus;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuItem mniStatus;

        /// <summary>
        /// View starts this program with the quoted file name as its argument, so changing it
        /// changes the viewer for input, output and status files alike.
        /// </summary>
        string EditorName = "NotePad.exe";
        public CapStar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The designer container is disposed only on the explicit path, and the main menu goes
        /// with it because it was created with that container.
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
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ofdCapFem = new System.Windows.Forms.OpenFileDialog();
            this.cmbInputFile = new System.Windows.Forms.ComboBox();
            this.lblInputFile = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.mnuCapFem = new System.Windows.Forms.MainMenu(this.components);
            this.mniExit = new System.Windows.Forms.MenuItem();
            this.mniRun = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mniViewInput = new System.Windows.Forms.MenuItem();
            this.mniViewOutput = new System.Windows.Forms.MenuItem();
            this.mniStatus = new System.Windows.Forms.MenuItem();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.btnOutput = new System.Windows.Forms.Button();
            this.btnStatus = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmbInputFile
            // 
            this.cmbInputFile.Location = new System.Drawing.Point(20, 48);
            this.cmbInputFile.Name = "cmbInputFile";
            this.cmbInputFile.Size = new System.Drawing.Size(648, 21);
            this.cmbInputFile.TabIndex = 17;
            // 
            // lblInputFile
            // 
            this.lblInputFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblInputFile.Location = new System.Drawing.Point(24, 16);
            this.lblInputFile.Name = "lblInputFile";
            this.lblInputFile.Size = new System.Drawing.Size(184, 23);
            this.lblInputFile.TabIndex = 16;
            this.lblInputFile.Text = "Select CapFem Input File";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(232, 16);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(144, 23);
            this.btnBrowse.TabIndex = 15;
            this.btnBrowse.Text = "&Browse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // mnuCapFem
            // 
            this.mnuCapFem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                                                           this.mniExit,
                                                                                                                           this.mniRun,
                                                                                                                           this.menuItem1});
            // 
            // mniExit
            // 
            this.mniExit.Index = 0;
            this.mniExit.Text = "Exit";
            this.mniExit.Click += new System.EventHandler(this.mniExit_Click);
            // 
            // mniRun
            // 
            this.mniRun.Index = 1;
            this.mniRun.Text = "Run";
            this.mniRun.Click += new System.EventHandler(this.mniRun_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 2;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                                                     this.mniViewInput,
                                                                                                                     this.mniViewOutput,
                                                                                                                     this.mniStatus});
            this.menuItem1.Text = "View";
            // 
            // mniViewInput
            // 
            this.mniViewInput.Index = 0;
            this.mniViewInput.Text = "Input File";
            this.mniViewInput.Click += new System.EventHandler(this.mniViewInput_Click);
            // 
            // mniViewOutput
            // 
            this.mniViewOutput.Index = 1;
            this.mniViewOutput.Text = "Output File";
            this.mniViewOutput.Click += new System.EventHandler(this.mniViewOutput_Click);
            // 
            // mniStatus
            // 
            this.mniStatus.Index = 2;
            this.mniStatus.Text = "Status File";
            this.mniStatus.Click += new System.EventHandler(this.mniStatus_Click);
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(20, 86);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(188, 23);
            this.btnRun.TabIndex = 18;
            this.btnRun.Text = "&Run";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnExit.Location = new System.Drawing.Point(477, 86);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(191, 23);
            this.btnExit.TabIndex = 19;
            this.btnExit.Text = "&Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(408, 16);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(152, 23);
            this.btnView.TabIndex = 20;
            this.btnView.Text = "&View File";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnOutput
            // 
            this.btnOutput.Location = new System.Drawing.Point(224, 87);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(116, 23);
            this.btnOutput.TabIndex = 21;
            this.btnOutput.Text = "View Output";
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // btnStatus
            // 
            this.btnStatus.Location = new System.Drawing.Point(355, 86);
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Size = new System.Drawing.Size(112, 23);
            this.btnStatus.TabIndex = 22;
            this.btnStatus.Text = "View Status";
            this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click);
            // 
            // CapStar
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(688, 121);
            this.Controls.Add(this.btnStatus);
            this.Controls.Add(this.btnOutput);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.cmbInputFile);
            this.Controls.Add(this.lblInputFile);
            this.Controls.Add(this.btnBrowse);
            this.Menu = this.mnuCapFem;
            this.Name = "CapStar";
            this.Text = "CapStar V0.032 - Capacity Analysis Program w/ Finite Element Method";
            this.Load += new System.EventHandler(this.CapStar_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main( string[] args )
        {
            // With an argument the form is never shown, so Load never runs: the first argument
            // goes straight to the engine, the rest are ignored, and the combo box and recent list
            // are not touched.
            if (args.Length == 0)
            {
                Application.Run( new CapStar());
                return;
            }

            CapStar capStar = new CapStar();
            capStar.Run(args[0]);
            capStar.Exit();
        }

        /// <summary>
        /// Seeds the dialog from the current combo text: an existing file is preselected, and the
        /// start folder comes from FileUtil.GetValidFolder. Cancelling leaves the text unchanged.
        /// </summary>
        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            string curFile = cmbInputFile.Text;
            if (System.IO.File.Exists(curFile))
            {
                // if current file exists, make it default
                ofdCapFem.FileName = curFile;
            }
            // set valid directory
            ofdCapFem.InitialDirectory = FileUtil.GetValidFolder(curFile);
            // set file filter
            ofdCapFem.Filter = "CapFem Input File|*.inp";

            // browse input file
            if (ofdCapFem.ShowDialog() == DialogResult.OK)
            {
                cmbInputFile.Text = ofdCapFem.FileName;
            }
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            Exit();
        }

        /// <summary>
        /// Shared by the Exit button, the Exit menu item and the command-line path in Main.
        /// </summary>
        private void Exit()
        {
            // Properties are saved before Close so the recent list survives the exit.
            GS.UserProp.SaveProperties();
            Close();
        }

        private void btnRun_Click(object sender, System.EventArgs e)
        {
            Run();
        }

        /// <summary>
        /// Serves the Run button and Run menu item, taking the file from the combo text rather than
        /// from a parameter.
        /// </summary>
        private void Run()
        {
            // The file is recorded before the engine runs, so it stays in the list even if the run
            // fails.
            GS.UserProp.Append(CapStarProgList.RECENT_INPUT_FILES, cmbInputFile.Text);

            // Clearing first keeps files from being listed twice when the stored recents are added
            // back.
            cmbInputFile.Items.Clear();
            // The list is rebuilt from the stored recents so it shows the file just added.
            cmbInputFile.Items.AddRange(GS.UserProp.GetRecents(CapStarProgList.RECENT_INPUT_FILES).ToArray());

            Run(cmbInputFile.Text);
        }

        /// <summary>
        /// A thin wrapper, so Main and the form reach RunCapStar through one method.
        /// </summary>
        private int Run(string inputFile)
        {
            // Callers ignore the returned code.
            return CapStarInput.RunCapStar(inputFile);
        }

        /// <summary>
        /// Initialization must come before GetRecents, since it gives the properties their folder
        /// and file name.
        /// </summary>
        private void CapStar_Load(object sender, System.EventArgs e)
        {
            // Settings live in the per-user roaming folder, under "CapView".
            string propFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\CapView";
            GS.UserProp.Initialization(propFolder, "CapStarUser.cfg");

            // With an empty stored list, the combo box stays blank and nothing is selected.
            cmbInputFile.Items.AddRange(GS.UserProp.GetRecents(CapStarProgList.RECENT_INPUT_FILES).ToArray());

            if (cmbInputFile.Items.Count > 0)
            {
                // Selecting the first entry fills the text box with it at startup.
                cmbInputFile.SelectedIndex = 0;
            }
        }

        private void mniExit_Click(object sender, System.EventArgs e)
        {
            Exit();
        }

        private void mniRun_Click(object sender, System.EventArgs e)
        {
            Run();
        }

        private void btnView_Click(object sender, System.EventArgs e)
        {
            ViewInput();
        }

        private void ViewInput()
        {
            View(cmbInputFile.Text);
        }

        /// <summary>
        /// Any exception from starting the editor is caught and shown in a message box, which shows
        /// the name as passed in, before quotes were removed.
        /// </summary>
        private void View(string fileName)
        {
            try
            {
                // Quotes are stripped so the name cannot close the quoted argument and pass extra
                // arguments to the editor. A null name becomes an empty quoted argument.
                string safeName = (fileName ?? "").Replace("\"", "");
                Process.Start(EditorName, "\""+ safeName + "\"");
            }
            catch
            {
                MessageBox.Show("Cannot run>" + EditorName + " " + fileName, "Error!");
            }
        }

        private void mniViewInput_Click(object sender, System.EventArgs e)
        {
            ViewInput();
        }

        /// <summary>
        /// Only the presence of ".inp" is checked, not its position, so "a.inp.bak" (index 1) also
        /// goes on to open the output file.
        /// </summary>
        private void ViewOutput()
        {
            // The match is case-sensitive: "BEAM.INP" returns without opening anything. A run
            // writes CapStar.out beside its input: "C:\run\beam.inp" gives "C:\run\CapStar.out".
            int pos = cmbInputFile.Text.IndexOf(".inp");
            if( pos < 0)  
            {
                return;
            }

            // The name is fixed, so every input file in one folder maps to the same CapStar.out.
            string outfile = FileUtil.GetValidFolder(cmbInputFile.Text) + "\\CapStar.out";
            View(outfile);
        }

        private void ViewStatus()
        {
            // Same rule as ViewOutput: "C:\run\beam.inp" gives "C:\run\CapStar.sts".
            int pos = cmbInputFile.Text.IndexOf(".inp");
            if( pos < 0)  
            {
                return;
            }

            // As with the output file, the status file is named per folder, not per input file.
            string stsfile = FileUtil.GetValidFolder(cmbInputFile.Text) + "\\CapStar.sts";
            View(stsfile);
        }

        private void mniViewOutput_Click(object sender, System.EventArgs e)
        {
            ViewOutput();
        }

        private void btnOutput_Click(object sender, System.EventArgs e)
        {
            ViewOutput();
        }

        private void btnStatus_Click(object sender, System.EventArgs e)
        {
            ViewStatus();
        }

        private void mniStatus_Click(object sender, System.EventArgs e)
        {
            ViewStatus();
        }
    }
}
