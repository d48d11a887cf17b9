/*
 * Writes the initial mass vector of a SeaStar dynamic analysis to a text file the user picks. Each
 * line holds a node name, a DOF from 1 to 6, a 1-based equation number and a mass converted to
 * display units. Apply stores the check box and combo choices in static fields, then Process reads
 * the mass vector from the load case's SSModel.acc through ToFortranFile. If that file is missing
 * or cannot be opened, Process falls back to ProcessFromSSModelOut, which takes six-component
 * masses per node from SeaStarNodalMasses. Both paths map node DOFs to equations through
 * ToSeaStar.Equations and write each equation's mass once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

using com.solvetix.UtilG;

using com.solvetix.SpecialFiles;

using com.solvetix.CapView.Results;
using DrNode = com.solvetix.CapView.DB.Objects.DrNode;

namespace com.solvetix.CapView.Results.Forms
{
    public class FrmCreateMassVectorSeaStar : FrmResultsBase
    {
        /// <summary>
        /// Static, so the choice outlives the form instance: Load restores it into the check box
        /// and Apply saves it.
        /// </summary>
        private static bool IsFileToOpen = false;

        /// <summary>
        /// Combo index: values 0 and 2 drop zero masses, and values above 1 restrict output to the
        /// selected nodes.
        /// </summary>
        private static int OptionType = 0; //0  All excluding zero, 1 All,  2 Selected excluding zero,  3 Selected

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblLcName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbOption;
        private CheckBox chkOpen;

        public FrmCreateMassVectorSeaStar(Form parent)
            : base(parent)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Refreshes the load case label, then puts the settings of the last Apply back into the
        /// controls.
        /// </summary>
        private void FrmCreateMassVectorSeaStar_Load(object sender, EventArgs e)
        {
            RefreshData(true);
            chkOpen.Checked = IsFileToOpen;
            cmbOption.SelectedIndex = OptionType;
            return;
        }

        /// <summary>
        /// Renews unit and load case names through the base class; when the load case changed or
        /// always is true, shows the load case name and calls NeedToReprocess.
        /// </summary>
        public override void RefreshData(bool always)
        {
            bool DoIt = always;

            if (IsUnitChanged())
            {
                RenewUnit();
                DoIt = true;
            }

            DoIt = always;
            if (IsLoadCaseChanged())
            {
                RenewLoadCaseName();
                DoIt = true;
            }
            if (DoIt)
            {
                lblLcName.Text = CurrentLoadCaseName;

                NeedToReprocess();
            }
            return;
        }

        /// <summary>
        /// The settings go into the static fields first, because Process and ProcessFromSSModelOut
        /// read OptionType and IsFileToOpen, not the controls.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            IsFileToOpen = chkOpen.Checked;
            OptionType = cmbOption.SelectedIndex;

            Process();
            return;
        }

        /// <summary>
        /// Fallback used by Process, with the same output format. Masses come per node as a
        /// Double6D keyed by the node's ObjectNumber, and nodes are walked from DbScreen.Node's
        /// list rather than by SeaStar ID.
        /// </summary>
        private void ProcessFromSSModelOut()
        {
            int[] equations = ToSeaStar.Equations;
            int neq = ToSeaStar.NuOfEquations;

            if (neq <= 0)
            {
                MessageBox.Show("No analysis data is available for data processing.");
                return;
            }

            // A node with no entry in this list is skipped entirely, even under the including-zero
            // options.
            SortedList massVec = new SeaStarNodalMasses(LoadCaseUtil.GetLoadCaseFullName()).Get();
            if (massVec == null)
            {
                MessageBox.Show("No analysis data is available for data processing.");
                return;
            }
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = ProjectUtil.GetDefaultFolderNameForOutput();

            if (saveFileDialog1.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            ProjectUtil.SaveDefaultFolderNameForOutput(FileUtil.GetValidFolder(saveFileDialog1.FileName));

            // One flag per equation, set to 1 for the first neq entries. Once an equation's mass
            // is written the flag is cleared, so a later DOF mapped to the same equation gets 0
            // (omitted when zeros are excluded) instead of a repeated mass.
            int[] applied = new int[neq + 1];
            int eqNo = 0;

            WriteToTextFile writer = new WriteData(saveFileDialog1.FileName,false);
            writer.OpenFileToWriteAlways();
            writer.WriteLine("//1 = version Number");
            writer.WriteLine("//Initial Mass Vector used in SeaStar Dynamic Analysis");
            writer.WriteLine("//Node_Name DOF Eq_No Mass(" + Unit.GetMassUnit() + " or " + Unit.GetRotMassUnit() + ")");

            ArrayList alNodeName = null;
            if (OptionType > 1)
            {
                alNodeName = DbScreen.Node.GetSelectedNameList();
            }
            // Factors from database units: translational mass for DOF 1 to 3, rotational mass for
            // DOF 4 to 6.
            double ForceFact = (double)Unit.FromDbMass(1);
            double MomentFact = (double)Unit.FromDbRotMass(1);

            for (int i = 0; i < neq; ++i)
            {
                applied[i] = 1;
            }

            IList list = DbScreen.Node.GetList().GetValueList();

            int numnp = list.Count;

            // Equations holds all translational DOFs first, three per node, then the rotational
            // block starting at ntrans.
            int ntrans = numnp * 3;


            foreach (DrNode nd in list)
            {
                if (alNodeName == null || alNodeName.Contains(nd.Name ))
                {
                    int nodeSsID = nd.ObjectNumber;
                    Double6D m6D = null;

                    if (massVec != null)
                    {
                        m6D = (Double6D)massVec[nodeSsID];
                        
                        if (m6D == null)
                            continue;

                    }

                    // Example: with 10 nodes ntrans is 30, and node 4 gives nodeIndexOf 9. DOF 2
                    // (i=1) reads equations[10] and DOF 5 (i=4) reads equations[9+30+1], that is
                    // equations[40]. Stored equation numbers are 1-based, hence the minus one.
                    int nodeIndexOf = (nodeSsID - 1) * 3;

                    for (int i = 0; i < 6; ++i)
                    {
                        if (i < 3)
                        {
                            eqNo = equations[nodeIndexOf + i] - 1;  //0-based 
                        }
                        else
                        {
                            eqNo = equations[nodeIndexOf + ntrans + i - 3] - 1;  //0-based 
                        }

                        double val = 0.0;
                        if (applied[eqNo] != 0)
                        {
                            applied[eqNo] = 0;
                            val = m6D.Data[i];
                        }

                        // Options 1 and 3 write every DOF; options 0 and 2 write only nonzero
                        // values, which also drops repeats of an already written equation.
                        if ((OptionType != 0 && OptionType != 2) || val != 0.0)
                        {
                            writer.Write(nd.Name + " " + (i + 1).ToString() + " " + (eqNo + 1).ToString() + " ");
                            if (i < 3)
                            {
                                writer.WriteLine((val * ForceFact).ToString());
                            }
                            else
                            {
                                writer.WriteLine((val * MomentFact).ToString());
                            }

                        }

                    }

                }   //end of if selected node                
            }   //end of for nodes

            // The output is closed before the optional editor opens it.
            writer.CloseFileToWrite();

            if (IsFileToOpen)
            {
                ProjectUtil.EditFile(saveFileDialog1.FileName);
            }

        }

        /// <summary>
        /// Main path: it needs valid data after reinitialising and at least one equation, then
        /// reads neq+1 doubles from the load case's SSModel.acc.
        /// </summary>
        private void Process()
        {
            if (!IsDataGoodAfterReinitialize())
            {
                return;
            }

            int[] equations = ToSeaStar.Equations;
            int neq = ToSeaStar.NuOfEquations;

            if (neq <= 0)
            {
                MessageBox.Show("No analysis data is available for data processing.");
                return;
            }

            int jStep = LoadCaseUtil.GetMaxLoadStep();

            String openFileName = LoadCaseUtil.GetValidFileFullName("SSModel.acc");
            if (!File.Exists(openFileName))
            {
                ProcessFromSSModelOut();
                return;
            }

            // Unit number passed by reference to the Fortran file routines; the same id must reach
            // CloseFile.
            int openFileID = 2;

            int rc = ToFortranFile.OpenReadFile(ref openFileID, openFileName);
            if (rc < 0)
            {
                ProcessFromSSModelOut();
                return;
            }

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = ProjectUtil.GetDefaultFolderNameForOutput();

            if (saveFileDialog1.ShowDialog(this) != DialogResult.OK)
            {
                // The input file is already open at this point, so a cancelled save dialog must
                // close it.
                ToFortranFile.CloseFile(ref openFileID);
                return;
            }

            ProjectUtil.SaveDefaultFolderNameForOutput(FileUtil.GetValidFolder(saveFileDialog1.FileName));

            int n = neq + 1;
            int[] applied = new int[n];
            int eqNo = 0;
            double[] massVec = new double[n];
            // Fills massVec indexed by 0-based equation number; n goes in by reference as the
            // vector length.
            ToFortranFile.ReadDoubleVec(ref openFileID, massVec, ref n);


            WriteToTextFile writer = new WriteData(saveFileDialog1.FileName, false);

            writer.OpenFileToWriteAlways();
            writer.WriteLine("//1 = version Number");
            writer.WriteLine("//Initial Mass Vector used in SeaStar Dynamic Analysis");
            writer.WriteLine("//Node_Name DOF Eq_No Mass(" + Unit.GetMassUnit() + " or " + Unit.GetRotMassUnit() + ")");

            ArrayList alNodeName = null;
            if (OptionType > 1)
            {
                alNodeName = DbScreen.Node.GetSelectedNameList();
            }
            float ForceFact = (float)Unit.FromDbMass(1);
            float MomentFact = (float)Unit.FromDbRotMass(1);

            for (int i = 0; i < neq; ++i)
            {
                applied[i] = 1;
            }

            // Nodes are walked by SeaStar ID from 1 to numnp, with the count taken from
            // DbNode.List and names looked up in DbScreen.Node.
            int numnp = DbNode.List.Count;

            int ntrans = numnp * 3;
            
            for (int kk = 0; kk < numnp; ++kk)
            {
                string nodeName = DbScreen.Node.GetName(kk + 1);
                int nodeSsID = kk + 1;      //Ss node number

                // A SeaStar ID without a CapView node: Yes stops the loop and still closes and
                // keeps the partial file, while No skips only that node.
                if (nodeName == null)
                {
                    nodeName = "-1";
                    DialogResult r1 = MessageUtil.Confirmation("The node with SeaStar ID " + (kk + 1).ToString() + " is missing. You need to at least recreate a SeaStar input file (if not to run the analysis) to establish a new link between CapView and SeaStar. Do you want to abort the process?");
                    if (r1.Equals(DialogResult.Yes))
                    {
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }

                // A null list means the "all nodes" options; otherwise only names in the selection
                // are written.
                if (alNodeName == null || alNodeName.Contains(nodeName))
                {
                    int nodeIndexOf = nodeSsID-1;       //0-based 

                    nodeIndexOf *= 3;

                    for (int i = 0; i < 6; ++i)
                    {
                        if (i < 3)
                        {
                            eqNo = equations[nodeIndexOf + i] - 1;  //0-based 
                        }
                        else
                        {
                            eqNo = equations[nodeIndexOf + ntrans + i - 3] - 1;  //0-based 
                        }

                        double val = 0.0;
                        if (applied[eqNo] != 0)
                        {
                            applied[eqNo] = 0;
                            // Unlike the fallback, the mass is read by equation number, not by
                            // node and DOF.
                            val = massVec[eqNo];
                        }

                        if ((OptionType != 0 && OptionType != 2) || val != 0.0)
                        {
                            writer.Write(nodeName.ToString() + " " + (i + 1).ToString() + " " + (eqNo + 1).ToString() + " ");
                            if (i < 3)
                            {
                                writer.WriteLine((val * ForceFact).ToString());
                            }
                            else
                            {
                                writer.WriteLine((val * MomentFact).ToString());
                            }

                        }

                    }

                }   //end of if selected node                
            }   //end of for nodes

            // Both files are closed after the loop, including when the user aborted on a missing
            // node.
            ToFortranFile.CloseFile(ref openFileID);
            writer.CloseFileToWrite();

            if (IsFileToOpen)
            {
                ProjectUtil.EditFile(saveFileDialog1.FileName);
            }

            return;
        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshData(true);
        }

        /// <summary>
        /// Releases designer components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Apply, Done, Refresh and Load handlers are wired here, and Done is
        /// also the form's CancelButton, so Esc closes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.label5 = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblLcName = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbOption = new System.Windows.Forms.ComboBox();
            this.chkOpen = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(14, 133);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(314, 52);
            this.label5.TabIndex = 40;
            this.label5.Text = "Note: To use this option, make sure to turn on 'Save Nodal Wave and Inertia Loads' in the output control window of a dynamic analysis macro, such as DYN1 or DYN2 macro.";
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.Location = new System.Drawing.Point(26, 187);
            this.btnApply.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(130, 24);
            this.btnApply.TabIndex = 35;
            this.btnApply.Text = "&Write to File";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(178, 187);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(123, 24);
            this.btnClose.TabIndex = 34;
            this.btnClose.Text = "&Done";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(10, 6);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(114, 22);
            this.btnRefresh.TabIndex = 47;
            this.btnRefresh.Text = "Refresh LC Name:";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblLcName
            // 
            this.lblLcName.Location = new System.Drawing.Point(148, 6);
            this.lblLcName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLcName.Name = "lblLcName";
            this.lblLcName.Size = new System.Drawing.Size(227, 22);
            this.lblLcName.TabIndex = 46;
            this.lblLcName.Text = "LC Name";
            this.lblLcName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbOption);
            this.groupBox1.Location = new System.Drawing.Point(9, 40);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(319, 53);
            this.groupBox1.TabIndex = 63;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Special Output Option";
            // 
            // cmbOption
            // 
            this.cmbOption.FormattingEnabled = true;
            this.cmbOption.Items.AddRange(new object[] {
            "All Node excluding Zero Forces",
            "All Nodes including Zero Forces",
            "Selected Nodes excluding Zero Forces",
            "Selected Nodes including Zero Forces"});
            this.cmbOption.Location = new System.Drawing.Point(10, 21);
            this.cmbOption.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cmbOption.Name = "cmbOption";
            this.cmbOption.Size = new System.Drawing.Size(302, 21);
            this.cmbOption.TabIndex = 54;
            // 
            // chkOpen
            // 
            this.chkOpen.AutoSize = true;
            this.chkOpen.Location = new System.Drawing.Point(22, 105);
            this.chkOpen.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.chkOpen.Name = "chkOpen";
            this.chkOpen.Size = new System.Drawing.Size(127, 17);
            this.chkOpen.TabIndex = 61;
            this.chkOpen.Text = "File open after written";
            this.chkOpen.UseVisualStyleBackColor = true;
            // 
            // FrmCreateMassVectorSeaStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(333, 220);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkOpen);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblLcName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "FrmCreateMassVectorSeaStar";
            this.Text = "SeaStar Initial Mass Vector to File";
            this.Load += new System.EventHandler(this.FrmCreateMassVectorSeaStar_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
