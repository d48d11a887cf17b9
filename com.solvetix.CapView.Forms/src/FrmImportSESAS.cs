/*
 * A Windows Forms dialog, built on FrmImportText, that checks or imports one of four kinds of
 * SESAS text data from a file: joints, members, section properties or loads. The selected combo
 * box index picks both the instruction text shown and the reader class used. Check and Import both
 * ask for the optional name prefix first and stop if the user cancels. When the dialog closes, the
 * file name is saved to the user properties and the data type is kept in a static field.
 * InitialLoad restores both the next time the dialog opens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Import;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Dialog for importing SESAS data files.
	/// </summary>
	public class FrmImportSESAS : FrmImportText
	{
        /// <summary>
        /// These values are combo box indexes, so they must stay in the same order as DATA_TYPES
        /// and INSTRUCTION_MESSAGES.
        /// </summary>
        public const int JOINT = 0 ;
        public const int MEMBER = 1 ;
        public const int AISC = 2 ;
        public const int LOAD = 3 ;

        private const string JOINT_MSG = "See SESAS Joint data input specification.\n\nIn addition, you can use 'Name Prefix =' text field to specify a string of letters \nthat you want to prefix to each of the nodal name or number.\n" ;
        private const string MEMBER_MSG = "See SESAS Member data input specification.\n\nIn addition, you can use 'Name Prefix =' text field to specify a string of letters \nthat you want to prefix to each of the member name and the nodal names or numbers that are \nassociated with the member.\n\nThe following input control lines can be inserted into the member data file:\n\n'Group Name =' is used to specify the member group name that will be used by the members that follow \nthis line input until the next Group Name entry is specified. The default Group Name is 'SESAS'. \nThis\n\n'Section Number Prefix =' is used to prefix the section property number with this given name \nwhen the section number is not zero. The section number is readed from column 19 to column 22 \nfor the data line that starts with a character of '5'. \n\n" ;
        private const string AISC_MSG = "See SESAS Member section propertion data input specification.\n\nIn addition, you can use 'Name Prefix =' text field to specify a string of letters \nthat you want to prefix to each of the section numbers at the location of column 2 to column 5. \nThis name prefix shall be consistent to what you will specify through 'Section Number Prefix ='\ninside the member data file to be used for importation later.\n" ;
        private const string LOAD_MSG = "See SESAS Load data input specification.\n\nIn addition, you can use 'Name Prefix =' text field to specify a string of letters \nthat you want to prefix to each of the member and node names or numbers.\n\nThe following input control lines can be inserted into the member data file:\n\n'Load Case Name =' is used to specify the load case name that will be used by the data that follow \nthis line input until the next load case name entry is specified. The default load case Name is 'LC#'. \nThis\n\n'Scale Factor to Kip =' is used to specify the scaling factor to force values.\n\n'Scale Factor to Kip-Ft =' is used to specify the scaling factor to moment values.\n\n" ;

        /// <summary>
        /// Indexed directly by the selected data type, so its order must match the JOINT to LOAD
        /// constants.
        /// </summary>
        private static string[] INSTRUCTION_MESSAGES = 
            new string[]{ JOINT_MSG, MEMBER_MSG, AISC_MSG, LOAD_MSG  } ;

        private static string[] DATA_TYPES =
			new string[] { "Joint Data","Member Data", "AISC (Plate Girder) Data", "Load Data" } ;

        /// <summary>
        /// Static, so the last chosen type carries over to the next instance of this dialog within
        /// the same process; it starts at 0 (Joint Data).
        /// </summary>
        private static int SelectedDataType = 0 ;

        /// <summary>
        /// Built from the global unit system setting each time the form is constructed.
        /// </summary>
        public UnitSystem Unit = new UnitSystem( GS.GetString(CapPropList.UNIT_SYSTEM)) ;
		public FrmImportSESAS()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        protected override void  CloseImportDialogue()
        {
            // save selected import file to properties
            GS.UserProp.Put(CapPropList.IMPORT_FILE, GetDataFileName());
            // Stored here so the next InitialLoad can select the same data type again.
            SelectedDataType = this.cmbDataType.SelectedIndex ;
        }

		/// <summary>
		///  Perform any initialization required after components are initialized
		///  call from constructor;
		/// </summary>
		protected override void  InitialLoad()
		{
            // The items must be added before SelectedIndex is set below; on an empty list that
            // index would be out of range.
            this.cmbDataType.Items.AddRange(DATA_TYPES);
            txtDataFile.Text = GS.UserProp.GetString(CapPropList.IMPORT_FILE);
            cmbDataType.SelectedIndex = SelectedDataType ;
            EditorName = GS.GetString(PropList.EDITOR);
       }

        protected override void DataTypeSelected(int indx)
        {
            // indx must be 0 to 3; any other value throws IndexOutOfRangeException.
            txtInstruction.Text = INSTRUCTION_MESSAGES[indx] ;
        }

        /// <summary>
        /// Each case builds a reader for the current file name with the confirmed prefix and runs
        /// its Process method. The default message looks up the name through the combo box index
        /// rather than through selectedIndex.
        /// </summary>
        protected override void Import(int selectedIndex)
        {
            string prefix = GetPrefix() ;
            // A null prefix means the user cancelled the confirmation, so nothing is read.
            if( prefix == null)
                return;

            switch( selectedIndex)
            {
                case JOINT:
                    new ReadSesasNodes( GetDataFileName(), prefix).Process() ;
                    return;
                case MEMBER:
                    new ReadSesasMembers(GetDataFileName(), prefix).Process() ;
                    return;
                case AISC:
                    new ReadSesasSections(GetDataFileName(), prefix).Process() ;
                    return;
                case LOAD:
                    new ReadSesasNodalForces(GetDataFileName(), prefix).Process() ;
                    return ;
                default :
                    MessageBox.Show("Import of " + DATA_TYPES[cmbDataType.SelectedIndex] + " is yet to be implemented.");
                    break ;     
            }
        }

        /// <summary>
        /// Returns the trimmed prefix text. An empty box returns "" without asking the user.
        /// Otherwise Yes keeps the text, No returns "" and any other answer returns null. For
        /// example, "  P1 " becomes "P1" and the user is asked; answering No gives "".
        /// </summary>
        private string GetPrefix( )
        {
            string prefix = "" ;
            if( prefix != null)
            {
                prefix =  txtPreFix.Text.Trim();
                if( prefix.Length > 0)
                {
                    DialogResult dr = MessageUtil.ConfirmationCancel("Do you want to prefix names for all members and nodes (or section property number) with a text of " + prefix + "?");
                    if( DialogResult.Yes.Equals(dr) )
                    {
                    }
                    else if( DialogResult.No.Equals(dr) )
                    {
                        prefix = "" ;
                    }
                    else
                        return null ;
                }

            }
            return prefix ;
        }

        /// <summary>
        /// Builds the same reader as Import but asks only for the first bad data line, so nothing
        /// is imported. A null result, which also covers an index outside the four cases, shows no
        /// message.
        /// </summary>
        protected override void Check(int selectedIndex)
        {
            string prefix = GetPrefix() ;
            if( prefix == null)
                return;

            string errmsg = null ;
            switch( selectedIndex)
            {
                case JOINT:
                    errmsg =
                     new ReadSesasNodes(GetDataFileName(), prefix).GetFirstBadDataLine();
                    break ;
                case MEMBER:
                    errmsg =
                        new ReadSesasMembers(GetDataFileName(), prefix).GetFirstBadDataLine();
                    break ;
                case AISC:
                    errmsg =
                        new ReadSesasSections(GetDataFileName(), prefix).GetFirstBadDataLine();
                    break ;
                case LOAD:
                    errmsg =
                        new ReadSesasNodalForces(GetDataFileName(), prefix).GetFirstBadDataLine();
                    break ;
            }
            if( errmsg != null)
                MessageBox.Show(errmsg,"Bad Data Line");     
       }

        /// <summary>
        /// Opens the help page for this import.
        /// </summary>
        protected override void  Help()
        {
              ProjectUtil.CapHelp("CapRefer/model3.htm");
        }

        private System.Windows.Forms.TextBox txtPreFix;

        /// <summary>
        /// Moves and resizes the controls inherited from the base dialog and reuses lblUnitSystem
        /// as the "Name Prefix =" caption. It then adds txtPreFix beside that caption. Each
        /// SetChildIndex(…, 0) brings a control to the front, so the last call leaves txtPreFix on
        /// top.
        /// </summary>
        private void InitializeComponent()
		{
            this.txtPreFix = new System.Windows.Forms.TextBox();
            this.SuspendLayout();

            this.btnClose.Location = new System.Drawing.Point(316,543);
            this.btnClose.Size = new System.Drawing.Size(53, 19);
            this.btnBrowse.Location = new System.Drawing.Point(80, 49);
            this.btnBrowse.Size = new System.Drawing.Size(73, 19);
            this.lblFileLocation.Size = new System.Drawing.Size(67, 14);
            this.lblFileLocation.Location = new System.Drawing.Point(8, 51);
            this.label1.Location = new System.Drawing.Point(8, 14);
            this.label1.Size = new System.Drawing.Size(65, 18);
            this.btnCheck.Location = new System.Drawing.Point(267, 49);
            this.btnCheck.Size = new System.Drawing.Size(73, 19);
            this.cmbDataType.Location = new System.Drawing.Point(80, 14);
            this.btnEdit.Location = new System.Drawing.Point(180,49);
            this.btnEdit.Size = new System.Drawing.Size(60, 19);
            this.btnImport.Location = new System.Drawing.Point(367, 49);
            this.btnImport.Size = new System.Drawing.Size(73, 19);
            this.txtDataFile.Location = new System.Drawing.Point(8, 83);
            this.txtDataFile.Size = new System.Drawing.Size(727, 20);
            this.txtInstruction.Location = new System.Drawing.Point(7, 277);
            this.txtInstruction.Size = new System.Drawing.Size(728, 260);
            this.lblUnitSystem.Location = new System.Drawing.Point(382, 14);
            this.lblUnitSystem.Size = new System.Drawing.Size(345, 28);
            this.lblUnitSystem.Text = "Name Prefix =" ;
            this.txtData.Location = new System.Drawing.Point(7, 138);
            this.txtData.Size = new System.Drawing.Size(728, 120);
            this.lblData.Location = new System.Drawing.Point(11, 110);
            this.btnClear.Location = new System.Drawing.Point(551, 114);
            this.btnClear.Size = new System.Drawing.Size(42, 19);
            this.btnPaste.Location = new System.Drawing.Point(508, 114);
            this.btnPaste.Size = new System.Drawing.Size(39, 19);
            this.btnCopy.Location = new System.Drawing.Point(459, 114);
            this.btnCopy.Size = new System.Drawing.Size(45, 19);

            this.txtPreFix.Location = new System.Drawing.Point(481, 20);
            this.txtPreFix.Name = "txtPreFix";
            this.txtPreFix.Size = new System.Drawing.Size(64, 20);
            this. txtPreFix.TabIndex = 16;

            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(747, 574);
            this.Controls.Add(this.txtPreFix);

            this.Name = "FrmImportSESAS";

            this.Load += new System.EventHandler(this.FrmImportSESAS_Load);

            this.Controls.SetChildIndex(this.btnPaste, 0);
            this.Controls.SetChildIndex(this.btnCopy, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnBrowse, 0);
            this.Controls.SetChildIndex(this.lblFileLocation, 0);
            this.Controls.SetChildIndex(this.btnCheck, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnImport, 0);
            this.Controls.SetChildIndex(this.txtData, 0);
            this.Controls.SetChildIndex(this.lblData, 0);
            this.Controls.SetChildIndex(this.btnClear, 0);
            this.Controls.SetChildIndex(this.lblUnitSystem, 0);
            this.Controls.SetChildIndex(this.cmbDataType, 0);
            this.Controls.SetChildIndex(this.txtDataFile, 0);
            this.Controls.SetChildIndex(this.txtInstruction, 0);
            this.Controls.SetChildIndex(this.txtPreFix, 0);

            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The title is set when the form loads, not in InitializeComponent.
        /// </summary>
        private void FrmImportSESAS_Load(object sender, System.EventArgs e)
        {
            this.Text = "Import from SESAS Data Files";

        }
	}
}
