/*
 * Holds one end-connection template, shared by all instances of this dialog, and applies it to
 * members picked in the drawing through the base class's apply, select and highlight hooks.
 * ProcessApply leads to Add, which reads the controls into the template and opens an undo entry.
 * Add then writes the chosen ends of the template onto the member's stored record. ProcessSelected
 * works the other way: it loads a member's stored settings into the template and shows them on the
 * controls. SetFromScreenCC and SetToScreenCC are the two directions between controls and
 * template, and the radio buttons and mirror box decide which groups can be edited and which ends
 * Add copies.
 */
namespace com.solvetix.CapView.Forms{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;
	using System.Linq;
	using com.solvetix.CapView.Objects;
	using com.solvetix.CapView.DB.Objects;
	using com.solvetix.CapView.DB.Forms;

    /// <summary>
    /// Dialog that keeps one end-connection template and copies it onto members clicked in the
    /// drawing, or loads a clicked member's settings back into it.
    /// </summary>
    public class FrmAssignEndConnection : FrmDrawAction, IDrawNodeToNode
    {

        /// <summary>
        /// These explicit interface members forward to the base class, so callers using
        /// IDrawNodeToNode get the same behaviour as callers using the form.
        /// </summary>
        void IDrawNodeToNode.ActiveDialogActivated()
        {
            base.ActiveDialogActivated();
        }

        void IDrawNodeToNode.ActiveDialogInactivated()
        {
            base.ActiveDialogInactivated();
        }

        void IDrawNodeToNode.ActiveDialogOnResize()
        {
            base.ActiveDialogOnResize();
        }

        void IDrawNodeToNode.ClearRubberBandData()
        {
            base.ClearRubberBandData();
        }

        /// <summary>
        /// DialogueID
        /// </summary> 
        public static new int DialogueID = 8;

        /// <summary>
        /// Static fields cannot be overridden, so this virtual getter is what returns this dialog's
        /// value instead of the base one.
        /// </summary>
        public override int GetDialogueID() { return DialogueID; }


        public FrmAssignEndConnection()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Hands refresh to the base constructor; btnUndo_Click later casts iRefesh to Form and
        /// refreshes it after a successful undo.
        /// </summary>
        public FrmAssignEndConnection(Form refresh) : base(refresh)
        {
            InitializeComponent();
        }


        #region Private Data


        /// <summary>
        /// btnUndo_Click matches undo titles by this prefix, and Add appends the member name to it.
        /// Changing the text changes which undo entries this dialog accepts.
        /// </summary>
        string UndoTitle = "Assign End Connections to Member ";

        /// <summary>
        /// Static, so the template is shared by every instance of this dialog and keeps its values
        /// after the window closes.
        /// </summary>
        static xGenericMemberASCE10 MemAsce10 = new xGenericMemberASCE10();

        #endregion


       
        /// <summary>
        /// Runs when the form loads. Because the template is static, reopening the dialog shows
        /// whatever template the previous session left behind.
        /// </summary>
        private void FrnAssignEndConnectionDGV_Load(object sender, EventArgs e)
        {
            // The labels show the current area unit, which is the unit LocalUnit converts from in
            // SetFromScreenCC and to in the report methods.
            lblAvI.Text = "Av(" + LocalUnit.GetAreaUnit() + ")";
            lblAtI.Text = "At(" + LocalUnit.GetAreaUnit() + ")";
            lblAvJ.Text = lblAvI.Text;
            lblAtJ.Text = lblAtI.Text;

            SetToScreenCC();
        }
       
        /// <summary>
        /// Add calls this before every assignment, so the values on screen at click time are the
        /// ones copied. An empty combo selection is stored as connection side -1.
        /// </summary>
        private void SetFromScreenCC()
        {
            MemAsce10.JMirrorToI = (chkMirrorJ.Checked) ? 1 : 0;
            MemAsce10.ConnectionI.ConnectionSide = cmbConnSideI.SelectedIndex;
            MemAsce10.ConnectionJ.ConnectionSide = cmbConnSideJ.SelectedIndex;
            MemAsce10.ConnectionI.AutoComputeCode = (chkAutoI.Checked) ? 1 : 0;
            MemAsce10.ConnectionJ.AutoComputeCode = (chkAutoJ.Checked) ? 1 : 0;

            // With Auto Compute on, the typed An/Ag, Av and At are not read, and the template
            // keeps its previous values.
            if (MemAsce10.ConnectionI.AutoComputeCode != 1)
            {
                // double.Parse uses the current culture and throws on empty or non-numeric text.
                MemAsce10.ConnectionI.An2Ag = double.Parse(txtAn2AgI.Text);
                // ToDbArea converts typed display-unit text to database units, the reverse of the
                // FromDbArea calls in the report methods.
                MemAsce10.ConnectionI.Av = LocalUnit.ToDbArea(txtAvI.Text);
                MemAsce10.ConnectionI.At = LocalUnit.ToDbArea(txtAtI.Text);
            }
            if (MemAsce10.ConnectionJ.AutoComputeCode != 1)
            {
                MemAsce10.ConnectionJ.An2Ag = double.Parse(txtAn2AgJ.Text);
                MemAsce10.ConnectionJ.Av = LocalUnit.ToDbArea(txtAvJ.Text);
                MemAsce10.ConnectionJ.At = LocalUnit.ToDbArea(txtAtJ.Text);
            }
        }//SetCC


        /// <summary>
        /// Called from Load and ProcessSelected to show the whole template. Setting
        /// chkMirrorJ.Checked may raise its CheckedChanged, which updates grpJ through
        /// SetchkMirrorJ.
        /// </summary>
        private void SetToScreenCC()
        {

            chkMirrorJ.Checked = (MemAsce10.JMirrorToI != 0);
            // Must be -1 or 0..4, because each combo box has five items. Any other value throws
            // ArgumentOutOfRangeException.
            cmbConnSideI.SelectedIndex = MemAsce10.ConnectionI.ConnectionSide;
            cmbConnSideJ.SelectedIndex = MemAsce10.ConnectionJ.ConnectionSide;
            // Setting Checked raises CheckedChanged only when the value changes. Because of that,
            // the two report calls below are needed to refresh the panels every time.
            chkAutoI.Checked = (MemAsce10.ConnectionI.AutoComputeCode != 0);
            btnEditConnectionI.Visible = chkAutoI.Checked;
            chkAutoJ.Checked = (MemAsce10.ConnectionJ.AutoComputeCode != 0);
            btnEditConnectionJ.Visible = chkAutoJ.Checked;
            // This second assignment decides the box's final state: for example JMirrorToI = 2
            // checks the box above, then clears it here.
            chkMirrorJ.Checked = (MemAsce10.JMirrorToI == 1);

            SetToScreenIEndReport();
            SetToScreenJEndReport();
        }

        /// <summary>
        /// Only AutoComputeCode 1 selects the computed view here, while SetToScreenCC checks the
        /// Auto box for any nonzero value. Any other value shows the override text boxes filled
        /// from the template.
        /// </summary>
        void SetToScreenIEndReport()
        {
            if (MemAsce10.ConnectionI.AutoComputeCode == 1)
            {
                btnEditConnectionI.Visible = true;
                pnlIEndProperties.Visible = true;
                pnlOverrideI.Visible = false;
                // The summary depends on MemberType, which is why ProcessHighlighted refreshes
                // this label after changing the type.
                lblIProperties.Text = MemAsce10.ConnectionI.ToStringShortReport(MemAsce10.MemberType);
            }
            else
            {
                btnEditConnectionI.Visible = false;
                pnlIEndProperties.Visible = false;
                pnlOverrideI.Visible = true;
                txtAn2AgI.Text = ToDisplayString(MemAsce10.ConnectionI.An2Ag);
                // Areas are stored in database units and converted to the display unit for
                // editing.
                txtAvI.Text = ToDisplayString(LocalUnit.FromDbArea(MemAsce10.ConnectionI.Av));
                txtAtI.Text = ToDisplayString(LocalUnit.FromDbArea(MemAsce10.ConnectionI.At));
            }
        }//SetCC

        void SetToScreenJEndReport()
        {
            if (MemAsce10.ConnectionJ.AutoComputeCode == 1)
            {
                btnEditConnectionJ.Visible = true;
                pnlJProperites.Visible = true;
                pnlOverrideJ.Visible = false;
                lblJProperties.Text = MemAsce10.ConnectionJ.ToStringShortReport(MemAsce10.MemberType);
            }
            else
            {
                btnEditConnectionJ.Visible = false;
                pnlJProperites.Visible = false;
                pnlOverrideJ.Visible = true;
                txtAn2AgJ.Text = ToDisplayString(MemAsce10.ConnectionJ.An2Ag);
                txtAvJ.Text = ToDisplayString(LocalUnit.FromDbArea(MemAsce10.ConnectionJ.Av));
                txtAtJ.Text = ToDisplayString(LocalUnit.FromDbArea(MemAsce10.ConnectionJ.At));
            }
        }//SetCC

        private void pnlConnectJ_Paint(object sender, PaintEventArgs e)
        {

        }

        private void txtAvJ_TextChanged(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Applies the template to one member. Objects that are not DrGenericMember are ignored
        /// before anything is read or recorded.
        /// </summary>
        void Add(object ent)
        {
            if (!(ent is DrGenericMember)) return;

            var beamFirst = (DrGenericMember)ent;

            // The controls are read before the undo entry is opened, so non-numeric override text
            // throws here with no undo entry started.
            SetFromScreenCC();
            var strFirstName = beamFirst.Name;

            // Opens one undo entry per assigned member, titled with UndoTitle plus the member
            // name.
            DbScreen.UndoProj.InitializeCurrentList(UndoTitle + strFirstName);
            DbScreen.UndoProj.AddOriginalName(strFirstName);

            //Copy the first selected beam.
            var beamSelected = DbScreen.DxMemberASCE10.GetxGenericMemberASCE10(strFirstName);
            // The unchanged record is written back first, inside the open undo entry, before the
            // edited copy replaces it.
            DbScreen.DxMemberASCE10.Replace(beamSelected);

            // Edits go on beamOperated, built from beamSelected, and reach the store only through
            // the Replace below.
            var beamOperated = new xGenericMemberASCE10(beamSelected);
            // A member type of 0 takes the template's type.
            if (beamOperated.MemberType == 0) beamOperated.MemberType = MemAsce10.MemberType;

            // Both Ends uses SetTemplateProperties with the whole template. I End Only sets
            // ConnectionI and leaves the member's JMirrorToI alone. J End Only sets ConnectionJ
            // and also takes the mirror flag.
            if (radBoth.Checked)
            {
                beamOperated.SetTemplateProperties(MemAsce10);
            }
            else
            if (radI.Checked)
            {
                beamOperated.ConnectionI.SetBasic(MemAsce10.ConnectionI);
            }
            else
            if (radJ.Checked)
            {
                beamOperated.JMirrorToI = MemAsce10.JMirrorToI;
                beamOperated.ConnectionJ.SetBasic(MemAsce10.ConnectionJ);
            }

            DbScreen.DxMemberASCE10.Replace(beamOperated);

            // Closes the undo entry after the Replace, so each assignment is undone as one step.
            DbScreen.UndoProj.AddToUndoList();
            DbScreen.NewDraw_Default();
        }



        /// <summary>
        /// Undoes the latest entry only if this dialog opened it, then redraws and refreshes the
        /// form that was passed to the constructor.
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            var strClosed = DbScreen.UndoProj.GetUndoTitleWithoutQueryOnes();
            // Only entries opened by this dialog are undone here. A null title goes on to Apply.
            if (strClosed != null && !strClosed.StartsWith(UndoTitle))
            {
                MessageBox.Show("Cannot undo a '" + strClosed + "' action here from the '"
                    + UndoTitle.Trim() + "' window.\r\n"
                    + "Use <Cntl> z to undo the '" + strClosed + "' action.");
                return;
            }

            var bUndo = DbScreen.UndoProj.Apply(true);
            // Redraw only when something was actually undone.
            if (bUndo)
            {
                DbScreen.NewDraw();
                ((Form)iRefesh).Refresh();
            }
        }

        /// <summary>
        /// Shows a fixed help text and changes nothing.
        /// </summary>
        private void btnInstruction_Click(object sender, EventArgs e)
        {
            MessageBox.Show("To Assign Member End Connenction:\r\n"
               + "1) Make sure the data are all properly provided.\r\n"
               + "2) Hold down the <Cntrl> key continuously until Step 4.\r\n"
               + "3) Move the Mouse cursor to a member and click the Right Mouse button to assign the template of End Connections to this member.\r\n"
               + "4) You can repeat Steps 3 for assigning for additional members.\r\n"
               + "5) Release the <Contrl> key to stop the assigning action of End Connections.\r\n\r\n"
               + "Notes:\r\n"
               + "* Move the Mouse cursor to a member and click the <Cntrl> Left Mouse button to set the template properties from the selected member.\r\n"
               + "* When the event action of focus are set on the graphic window, you can use the 'Esc' Key repeatedly to clear the node selection one by one and then exit this feature.",
               "Instruction to Add New Beam Members");
        }

        /// <summary>
        /// In WinForms, CheckedChanged fires on the radio losing its check as well as the one
        /// gaining it, so SetRadios runs twice for each switch.
        /// </summary>
        private void radBoth_CheckedChanged(object sender, EventArgs e)
        {
            SetRadios();
        }

        private void radI_CheckedChanged(object sender, EventArgs e)
        {
            SetRadios();
        }

        private void radJ_CheckedChanged(object sender, EventArgs e)
        {
            SetRadios();
        }

        /// <summary>
        /// Resulting states: Both Ends enables grpI and the mirror box, and grpJ is enabled only if
        /// the mirror box is clear. I End Only disables the mirror box and so grpJ. J End Only
        /// disables grpI and leaves the mirror box enabled.
        /// </summary>
        void SetRadios()
        {
            grpI.Enabled = true;
            chkMirrorJ.Enabled = true;

            if (radI.Checked)
            {
                chkMirrorJ.Enabled = false;
            }
            else if (radJ.Checked)
            {
                grpI.Enabled = false;
            }

            // Overwritten at once by SetchkMirrorJ, which gives grpJ its actual state.
            grpJ.Enabled = true;
            SetchkMirrorJ();
        }

        /// <summary>
        /// Runs from SetRadios and from the mirror box's CheckedChanged, including when
        /// SetToScreenCC sets the box.
        /// </summary>
        void SetchkMirrorJ()
        {
            // The J group is editable only when mirroring is both available and off. For example,
            // with I End Only the mirror box is disabled, so the J group is disabled as well.
            grpJ.Enabled = (chkMirrorJ.Enabled && !chkMirrorJ.Checked);
        }

        private void chkMirrorJ_CheckedChanged(object sender, EventArgs e)
        {
            SetchkMirrorJ();
        }

        private void btnEditConnectionI_Click(object sender, EventArgs e)
        {
            Form dlg = new FrmDxGenericMemberASCE10Connection(LocalUnit, MemAsce10, true);
            dlg.ShowDialog();
        }

        private void btnEditConnectionJ_Click(object sender, EventArgs e)
        {
            Form dlg = new FrmDxGenericMemberASCE10Connection(LocalUnit, MemAsce10, false);
            dlg.ShowDialog();
        }

        private void chkAutoI_CheckedChanged(object sender, EventArgs e)
        {
            // Writes to the template at once, unlike the other fields, so that the report method
            // shows the panel for the new mode.
            MemAsce10.ConnectionI.AutoComputeCode = (chkAutoI.Checked) ? 1 : 0;
            SetToScreenIEndReport();
        }

        private void chkAutoJ_CheckedChanged(object sender, EventArgs e)
        {
            MemAsce10.ConnectionJ.AutoComputeCode = (chkAutoJ.Checked) ? 1 : 0;
            SetToScreenJEndReport();
        }


        #region Override
        /// <summary>
        /// Fixed answers to the base class that do not depend on any state of this dialog.
        /// </summary>
        public override bool IsFirstNodeSet()
        {
            return true;
        }

        public override bool IsBothNodesSet()
        {
            return false;
        }

       
        /// <summary>
        /// Returning false for other objects tells the caller nothing was applied. True follows
        /// only after Add has run.
        /// </summary>
        public override bool ProcessApply(HasName mem)
        {
            if (!(mem is DrGenericMember)) return false;

            Add(mem);
            return true;
        }

        /// <summary>
        /// Copies the clicked member's settings into the template and shows them, so later
        /// assignments use that member's settings.
        /// </summary>
        public override bool ProcessSelected(HasName mem)
        {
            if (!(mem is DrGenericMember)) return false;
            
            //Remember the current active member can be changed by the selection action.
            var memAsce10 = DbScreen.DxMemberASCE10.GetxGenericMemberASCE10(mem.Name);
            MemAsce10.SetBasic(memAsce10);

            // Refreshes every control from the new template, including the override boxes and the
            // enabled groups.
            SetToScreenCC();
            return true;
        }

        /// <summary>
        /// Takes only the hovered member's name and, if it is not 0, its type, then refreshes both
        /// end report labels; typed override values stay. It always returns false.
        /// </summary>
        public override bool ProcessHighlighted(HasName mem)
        {
            if (!(mem is DrGenericMember)) return false;

            // Only the lookup by name is used here; none of the member's connection values reach
            // the template.
            var memAsce10 = DbScreen.DxMemberASCE10.GetxGenericMemberASCE10(mem.Name);
            
            if (memAsce10.MemberType != 0)
                MemAsce10.MemberType = memAsce10.MemberType;

            // Add does not read the template's Name, so this only affects the template itself.
            MemAsce10.Name = memAsce10.Name;

            lblIProperties.Text = MemAsce10.ConnectionI.ToStringShortReport(MemAsce10.MemberType);
            lblJProperties.Text = MemAsce10.ConnectionJ.ToStringShortReport(MemAsce10.MemberType);
            return false;
        }
        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container only on explicit disposal, then always passes on to the base
        /// class so the controls are released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpI = new System.Windows.Forms.GroupBox();
            this.pnlI = new System.Windows.Forms.Panel();
            this.pnlIEndProperties = new System.Windows.Forms.Panel();
            this.lblIProperties = new System.Windows.Forms.Label();
            this.pnlOverrideI = new System.Windows.Forms.Panel();
            this.lblAtI = new System.Windows.Forms.Label();
            this.txtAtI = new System.Windows.Forms.TextBox();
            this.lblAvI = new System.Windows.Forms.Label();
            this.txtAvI = new System.Windows.Forms.TextBox();
            this.txtAn2AgI = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnEditConnectionI = new System.Windows.Forms.Button();
            this.chkAutoI = new System.Windows.Forms.CheckBox();
            this.cmbConnSideI = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.radBoth = new System.Windows.Forms.RadioButton();
            this.radI = new System.Windows.Forms.RadioButton();
            this.radJ = new System.Windows.Forms.RadioButton();
            this.chkMirrorJ = new System.Windows.Forms.CheckBox();
            this.pnlConnectJ = new System.Windows.Forms.Panel();
            this.btnEditConnectionJ = new System.Windows.Forms.Button();
            this.chkAutoJ = new System.Windows.Forms.CheckBox();
            this.pnlOverrideJ = new System.Windows.Forms.Panel();
            this.pnlJProperites = new System.Windows.Forms.Panel();
            this.lblJProperties = new System.Windows.Forms.Label();
            this.lblAtJ = new System.Windows.Forms.Label();
            this.txtAtJ = new System.Windows.Forms.TextBox();
            this.lblAvJ = new System.Windows.Forms.Label();
            this.txtAvJ = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtAn2AgJ = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbConnSideJ = new System.Windows.Forms.ComboBox();
            this.grpJ = new System.Windows.Forms.GroupBox();
            this.btnInstruction = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.grpI.SuspendLayout();
            this.pnlI.SuspendLayout();
            this.pnlIEndProperties.SuspendLayout();
            this.pnlOverrideI.SuspendLayout();
            this.pnlConnectJ.SuspendLayout();
            this.pnlOverrideJ.SuspendLayout();
            this.pnlJProperites.SuspendLayout();
            this.grpJ.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpI
            // 
            this.grpI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpI.Controls.Add(this.pnlI);
            this.grpI.Controls.Add(this.cmbConnSideI);
            this.grpI.Controls.Add(this.label4);
            this.grpI.Location = new System.Drawing.Point(5, 66);
            this.grpI.Name = "grpI";
            this.grpI.Size = new System.Drawing.Size(279, 212);
            this.grpI.TabIndex = 0;
            this.grpI.TabStop = false;
            this.grpI.Text = "I End Connection Properties";
            // 
            // pnlI
            // 
            this.pnlI.Controls.Add(this.pnlIEndProperties);
            this.pnlI.Controls.Add(this.pnlOverrideI);
            this.pnlI.Controls.Add(this.btnEditConnectionI);
            this.pnlI.Controls.Add(this.chkAutoI);
            this.pnlI.Location = new System.Drawing.Point(6, 53);
            this.pnlI.Name = "pnlI";
            this.pnlI.Size = new System.Drawing.Size(265, 153);
            this.pnlI.TabIndex = 110;
            // 
            // pnlIEndProperties
            // 
            this.pnlIEndProperties.Controls.Add(this.lblIProperties);
            this.pnlIEndProperties.Location = new System.Drawing.Point(4, 51);
            this.pnlIEndProperties.Name = "pnlIEndProperties";
            this.pnlIEndProperties.Size = new System.Drawing.Size(241, 99);
            this.pnlIEndProperties.TabIndex = 107;
            // 
            // lblIProperties
            // 
            this.lblIProperties.Location = new System.Drawing.Point(4, 9);
            this.lblIProperties.Name = "lblIProperties";
            this.lblIProperties.Size = new System.Drawing.Size(233, 78);
            this.lblIProperties.TabIndex = 1;
            this.lblIProperties.Text = "label2";
            // 
            // pnlOverrideI
            // 
            this.pnlOverrideI.Controls.Add(this.lblAtI);
            this.pnlOverrideI.Controls.Add(this.txtAtI);
            this.pnlOverrideI.Controls.Add(this.lblAvI);
            this.pnlOverrideI.Controls.Add(this.txtAvI);
            this.pnlOverrideI.Controls.Add(this.txtAn2AgI);
            this.pnlOverrideI.Controls.Add(this.label1);
            this.pnlOverrideI.Location = new System.Drawing.Point(8, 44);
            this.pnlOverrideI.Name = "pnlOverrideI";
            this.pnlOverrideI.Size = new System.Drawing.Size(247, 94);
            this.pnlOverrideI.TabIndex = 106;
            // 
            // lblAtI
            // 
            this.lblAtI.AutoSize = true;
            this.lblAtI.Location = new System.Drawing.Point(10, 69);
            this.lblAtI.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAtI.Name = "lblAtI";
            this.lblAtI.Size = new System.Drawing.Size(17, 13);
            this.lblAtI.TabIndex = 101;
            this.lblAtI.Text = "At";
            // 
            // txtAtI
            // 
            this.txtAtI.Location = new System.Drawing.Point(99, 66);
            this.txtAtI.Margin = new System.Windows.Forms.Padding(2);
            this.txtAtI.Name = "txtAtI";
            this.txtAtI.Size = new System.Drawing.Size(126, 20);
            this.txtAtI.TabIndex = 100;
            this.txtAtI.Text = "0.0";
            this.txtAtI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblAvI
            // 
            this.lblAvI.AutoSize = true;
            this.lblAvI.Location = new System.Drawing.Point(9, 40);
            this.lblAvI.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAvI.Name = "lblAvI";
            this.lblAvI.Size = new System.Drawing.Size(20, 13);
            this.lblAvI.TabIndex = 99;
            this.lblAvI.Text = "Av";
            // 
            // txtAvI
            // 
            this.txtAvI.Location = new System.Drawing.Point(100, 37);
            this.txtAvI.Margin = new System.Windows.Forms.Padding(2);
            this.txtAvI.Name = "txtAvI";
            this.txtAvI.Size = new System.Drawing.Size(125, 20);
            this.txtAvI.TabIndex = 98;
            this.txtAvI.Text = "0.0";
            this.txtAvI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtAn2AgI
            // 
            this.txtAn2AgI.Location = new System.Drawing.Point(99, 9);
            this.txtAn2AgI.Margin = new System.Windows.Forms.Padding(2);
            this.txtAn2AgI.Name = "txtAn2AgI";
            this.txtAn2AgI.Size = new System.Drawing.Size(126, 20);
            this.txtAn2AgI.TabIndex = 80;
            this.txtAn2AgI.Text = "1.0";
            this.txtAn2AgI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 16);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 81;
            this.label1.Text = "An/Ag";
            // 
            // btnEditConnectionI
            // 
            this.btnEditConnectionI.Location = new System.Drawing.Point(117, 12);
            this.btnEditConnectionI.Name = "btnEditConnectionI";
            this.btnEditConnectionI.Size = new System.Drawing.Size(126, 23);
            this.btnEditConnectionI.TabIndex = 105;
            this.btnEditConnectionI.Text = "Connection Data";
            this.btnEditConnectionI.UseVisualStyleBackColor = true;
            this.btnEditConnectionI.Click += new System.EventHandler(this.btnEditConnectionI_Click);
            // 
            // chkAutoI
            // 
            this.chkAutoI.AutoSize = true;
            this.chkAutoI.Location = new System.Drawing.Point(10, 16);
            this.chkAutoI.Name = "chkAutoI";
            this.chkAutoI.Size = new System.Drawing.Size(93, 17);
            this.chkAutoI.TabIndex = 104;
            this.chkAutoI.Text = "Auto Compute";
            this.chkAutoI.UseVisualStyleBackColor = true;
            this.chkAutoI.CheckedChanged += new System.EventHandler(this.chkAutoI_CheckedChanged);
            // 
            // cmbConnSideI
            // 
            this.cmbConnSideI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnSideI.FormattingEnabled = true;
            this.cmbConnSideI.Items.AddRange(new object[] {
            "Default",
            "Short Face",
            "Long Face",
            "Both Faces",
            "Continuing"});
            this.cmbConnSideI.Location = new System.Drawing.Point(124, 23);
            this.cmbConnSideI.Name = "cmbConnSideI";
            this.cmbConnSideI.Size = new System.Drawing.Size(126, 21);
            this.cmbConnSideI.TabIndex = 109;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 26);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 108;
            this.label4.Text = "Connection Side";
            // 
            // radBoth
            // 
            this.radBoth.AutoSize = true;
            this.radBoth.Checked = true;
            this.radBoth.Location = new System.Drawing.Point(10, 38);
            this.radBoth.Name = "radBoth";
            this.radBoth.Size = new System.Drawing.Size(74, 17);
            this.radBoth.TabIndex = 1;
            this.radBoth.TabStop = true;
            this.radBoth.Text = "Both Ends";
            this.radBoth.UseVisualStyleBackColor = true;
            this.radBoth.CheckedChanged += new System.EventHandler(this.radBoth_CheckedChanged);
            // 
            // radI
            // 
            this.radI.AutoSize = true;
            this.radI.Location = new System.Drawing.Point(101, 38);
            this.radI.Name = "radI";
            this.radI.Size = new System.Drawing.Size(74, 17);
            this.radI.TabIndex = 2;
            this.radI.Text = "I End Only";
            this.radI.UseVisualStyleBackColor = true;
            this.radI.CheckedChanged += new System.EventHandler(this.radI_CheckedChanged);
            // 
            // radJ
            // 
            this.radJ.AutoSize = true;
            this.radJ.Location = new System.Drawing.Point(193, 38);
            this.radJ.Name = "radJ";
            this.radJ.Size = new System.Drawing.Size(76, 17);
            this.radJ.TabIndex = 3;
            this.radJ.Text = "J End Only";
            this.radJ.UseVisualStyleBackColor = true;
            this.radJ.CheckedChanged += new System.EventHandler(this.radJ_CheckedChanged);
            // 
            // chkMirrorJ
            // 
            this.chkMirrorJ.AutoSize = true;
            this.chkMirrorJ.Location = new System.Drawing.Point(11, 286);
            this.chkMirrorJ.Name = "chkMirrorJ";
            this.chkMirrorJ.Size = new System.Drawing.Size(149, 17);
            this.chkMirrorJ.TabIndex = 103;
            this.chkMirrorJ.Text = "Mirror to I End Connection";
            this.chkMirrorJ.UseVisualStyleBackColor = true;
            this.chkMirrorJ.CheckedChanged += new System.EventHandler(this.chkMirrorJ_CheckedChanged);
            // 
            // pnlConnectJ
            // 
            this.pnlConnectJ.Controls.Add(this.btnEditConnectionJ);
            this.pnlConnectJ.Controls.Add(this.chkAutoJ);
            this.pnlConnectJ.Controls.Add(this.pnlOverrideJ);
            this.pnlConnectJ.Location = new System.Drawing.Point(6, 59);
            this.pnlConnectJ.Name = "pnlConnectJ";
            this.pnlConnectJ.Size = new System.Drawing.Size(264, 162);
            this.pnlConnectJ.TabIndex = 102;
            this.pnlConnectJ.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlConnectJ_Paint);
            // 
            // btnEditConnectionJ
            // 
            this.btnEditConnectionJ.Location = new System.Drawing.Point(112, 8);
            this.btnEditConnectionJ.Name = "btnEditConnectionJ";
            this.btnEditConnectionJ.Size = new System.Drawing.Size(133, 23);
            this.btnEditConnectionJ.TabIndex = 102;
            this.btnEditConnectionJ.Text = "Connection Data";
            this.btnEditConnectionJ.UseVisualStyleBackColor = true;
            this.btnEditConnectionJ.Click += new System.EventHandler(this.btnEditConnectionJ_Click);
            // 
            // chkAutoJ
            // 
            this.chkAutoJ.AutoSize = true;
            this.chkAutoJ.Location = new System.Drawing.Point(7, 11);
            this.chkAutoJ.Name = "chkAutoJ";
            this.chkAutoJ.Size = new System.Drawing.Size(93, 17);
            this.chkAutoJ.TabIndex = 100;
            this.chkAutoJ.Text = "Auto Compute";
            this.chkAutoJ.UseVisualStyleBackColor = true;
            this.chkAutoJ.CheckedChanged += new System.EventHandler(this.chkAutoJ_CheckedChanged);
            // 
            // pnlOverrideJ
            // 
            this.pnlOverrideJ.Controls.Add(this.pnlJProperites);
            this.pnlOverrideJ.Controls.Add(this.lblAtJ);
            this.pnlOverrideJ.Controls.Add(this.txtAtJ);
            this.pnlOverrideJ.Controls.Add(this.lblAvJ);
            this.pnlOverrideJ.Controls.Add(this.txtAvJ);
            this.pnlOverrideJ.Controls.Add(this.label13);
            this.pnlOverrideJ.Controls.Add(this.txtAn2AgJ);
            this.pnlOverrideJ.Location = new System.Drawing.Point(3, 40);
            this.pnlOverrideJ.Name = "pnlOverrideJ";
            this.pnlOverrideJ.Size = new System.Drawing.Size(251, 109);
            this.pnlOverrideJ.TabIndex = 103;
            // 
            // pnlJProperites
            // 
            this.pnlJProperites.Controls.Add(this.lblJProperties);
            this.pnlJProperites.Location = new System.Drawing.Point(0, 12);
            this.pnlJProperites.Name = "pnlJProperites";
            this.pnlJProperites.Size = new System.Drawing.Size(241, 104);
            this.pnlJProperites.TabIndex = 108;
            // 
            // lblJProperties
            // 
            this.lblJProperties.Location = new System.Drawing.Point(4, 7);
            this.lblJProperties.Name = "lblJProperties";
            this.lblJProperties.Size = new System.Drawing.Size(222, 80);
            this.lblJProperties.TabIndex = 1;
            this.lblJProperties.Text = "label3";
            // 
            // lblAtJ
            // 
            this.lblAtJ.AutoSize = true;
            this.lblAtJ.Location = new System.Drawing.Point(13, 75);
            this.lblAtJ.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAtJ.Name = "lblAtJ";
            this.lblAtJ.Size = new System.Drawing.Size(17, 13);
            this.lblAtJ.TabIndex = 101;
            this.lblAtJ.Text = "At";
            // 
            // txtAtJ
            // 
            this.txtAtJ.Location = new System.Drawing.Point(103, 75);
            this.txtAtJ.Margin = new System.Windows.Forms.Padding(2);
            this.txtAtJ.Name = "txtAtJ";
            this.txtAtJ.Size = new System.Drawing.Size(134, 20);
            this.txtAtJ.TabIndex = 100;
            this.txtAtJ.Text = "0.0";
            this.txtAtJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblAvJ
            // 
            this.lblAvJ.AutoSize = true;
            this.lblAvJ.Location = new System.Drawing.Point(14, 47);
            this.lblAvJ.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAvJ.Name = "lblAvJ";
            this.lblAvJ.Size = new System.Drawing.Size(20, 13);
            this.lblAvJ.TabIndex = 99;
            this.lblAvJ.Text = "Av";
            // 
            // txtAvJ
            // 
            this.txtAvJ.Location = new System.Drawing.Point(103, 44);
            this.txtAvJ.Margin = new System.Windows.Forms.Padding(2);
            this.txtAvJ.Name = "txtAvJ";
            this.txtAvJ.Size = new System.Drawing.Size(132, 20);
            this.txtAvJ.TabIndex = 98;
            this.txtAvJ.Text = "0.0";
            this.txtAvJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAvJ.TextChanged += new System.EventHandler(this.txtAvJ_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(13, 15);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(38, 13);
            this.label13.TabIndex = 97;
            this.label13.Text = "An/Ag";
            // 
            // txtAn2AgJ
            // 
            this.txtAn2AgJ.Location = new System.Drawing.Point(103, 12);
            this.txtAn2AgJ.Margin = new System.Windows.Forms.Padding(2);
            this.txtAn2AgJ.Name = "txtAn2AgJ";
            this.txtAn2AgJ.Size = new System.Drawing.Size(132, 20);
            this.txtAn2AgJ.TabIndex = 96;
            this.txtAn2AgJ.Text = "1.0";
            this.txtAn2AgJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 30);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 13);
            this.label5.TabIndex = 98;
            this.label5.Text = "Connection Side";
            // 
            // cmbConnSideJ
            // 
            this.cmbConnSideJ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnSideJ.FormattingEnabled = true;
            this.cmbConnSideJ.Items.AddRange(new object[] {
            "Default",
            "Short Face",
            "Long Face",
            "Both Faces",
            "Continuing"});
            this.cmbConnSideJ.Location = new System.Drawing.Point(120, 27);
            this.cmbConnSideJ.Name = "cmbConnSideJ";
            this.cmbConnSideJ.Size = new System.Drawing.Size(130, 21);
            this.cmbConnSideJ.TabIndex = 99;
            // 
            // grpJ
            // 
            this.grpJ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpJ.Controls.Add(this.pnlConnectJ);
            this.grpJ.Controls.Add(this.label5);
            this.grpJ.Controls.Add(this.cmbConnSideJ);
            this.grpJ.Location = new System.Drawing.Point(6, 313);
            this.grpJ.Name = "grpJ";
            this.grpJ.Size = new System.Drawing.Size(278, 221);
            this.grpJ.TabIndex = 4;
            this.grpJ.TabStop = false;
            this.grpJ.Text = "J End Connection Properties";
            // 
            // btnInstruction
            // 
            this.btnInstruction.Location = new System.Drawing.Point(145, 9);
            this.btnInstruction.Name = "btnInstruction";
            this.btnInstruction.Size = new System.Drawing.Size(83, 23);
            this.btnInstruction.TabIndex = 106;
            this.btnInstruction.Text = "Instruction";
            this.btnInstruction.UseVisualStyleBackColor = true;
            this.btnInstruction.Click += new System.EventHandler(this.btnInstruction_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Location = new System.Drawing.Point(53, 9);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(83, 23);
            this.btnUndo.TabIndex = 105;
            this.btnUndo.Text = "Undo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // FrmAssignEndConnection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 538);
            this.Controls.Add(this.btnInstruction);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.chkMirrorJ);
            this.Controls.Add(this.grpJ);
            this.Controls.Add(this.radJ);
            this.Controls.Add(this.radI);
            this.Controls.Add(this.radBoth);
            this.Controls.Add(this.grpI);
            this.Name = "FrmAssignEndConnection";
            this.Text = "Assign End Connection";
            this.Load += new System.EventHandler(this.FrnAssignEndConnectionDGV_Load);
            this.grpI.ResumeLayout(false);
            this.grpI.PerformLayout();
            this.pnlI.ResumeLayout(false);
            this.pnlI.PerformLayout();
            this.pnlIEndProperties.ResumeLayout(false);
            this.pnlOverrideI.ResumeLayout(false);
            this.pnlOverrideI.PerformLayout();
            this.pnlConnectJ.ResumeLayout(false);
            this.pnlConnectJ.PerformLayout();
            this.pnlOverrideJ.ResumeLayout(false);
            this.pnlOverrideJ.PerformLayout();
            this.pnlJProperites.ResumeLayout(false);
            this.grpJ.ResumeLayout(false);
            this.grpJ.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Created in InitializeComponent. SetRadios and SetchkMirrorJ decide the enabled state of
        /// grpI and grpJ, and the report methods decide which panels are visible.
        /// </summary>
        private System.Windows.Forms.GroupBox grpI;
        private System.Windows.Forms.RadioButton radBoth;
        private System.Windows.Forms.RadioButton radI;
        private System.Windows.Forms.RadioButton radJ;
        private System.Windows.Forms.Panel pnlI;
        private System.Windows.Forms.Panel pnlOverrideI;
        private System.Windows.Forms.Label lblAtI;
        private System.Windows.Forms.TextBox txtAtI;
        private System.Windows.Forms.Label lblAvI;
        private System.Windows.Forms.TextBox txtAvI;
        private System.Windows.Forms.TextBox txtAn2AgI;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnEditConnectionI;
        private System.Windows.Forms.CheckBox chkAutoI;
        private System.Windows.Forms.ComboBox cmbConnSideI;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The mirror box sits on the form itself, outside grpJ, so disabling grpJ never disables
        /// the box that can enable it again.
        /// </summary>
        private System.Windows.Forms.CheckBox chkMirrorJ;
        private System.Windows.Forms.Panel pnlConnectJ;
        private System.Windows.Forms.Button btnEditConnectionJ;
        private System.Windows.Forms.CheckBox chkAutoJ;
        private System.Windows.Forms.Panel pnlOverrideJ;
        private System.Windows.Forms.Label lblAtJ;
        private System.Windows.Forms.TextBox txtAtJ;
        private System.Windows.Forms.Label lblAvJ;
        private System.Windows.Forms.TextBox txtAvJ;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtAn2AgJ;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbConnSideJ;
        private System.Windows.Forms.GroupBox grpJ;
        private System.Windows.Forms.Button btnInstruction;
        private System.Windows.Forms.Button btnUndo;
        /// <summary>
        /// These panels hold the auto-compute summary labels that the report methods show in place
        /// of the override panels.
        /// </summary>
        private System.Windows.Forms.Panel pnlIEndProperties;
        private System.Windows.Forms.Panel pnlJProperites;
        private System.Windows.Forms.Label lblIProperties;
        private System.Windows.Forms.Label lblJProperties;

        #endregion
    }
}
