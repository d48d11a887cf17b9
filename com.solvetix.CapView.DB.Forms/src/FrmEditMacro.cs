/*
 * A dialog that edits the ordered list of analysis macros stored for one load case folder. On load
 * it reads a DfEditMacro from that folder, applies wave defaults, and keeps a copy so Cancel can
 * tell whether anything changed. The list is shown as one radio button per macro, and the checked
 * button's position is the selected index in MacroList. The add, delete, move and edit handlers
 * change MacroList and then rebuild the radio buttons, re-checking the affected row. Apply, or Yes
 * to the save prompt on Cancel, goes through UpdateFromLoadCaseData to write the data and refresh
 * the screen.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// Summary description for FrmEditMacro.
	/// </summary>
	public class FrmEditMacro : com.solvetix.UtilG.FrmCapBase
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnAddMacro;
		private System.Windows.Forms.Button btnEditMacro;
		private System.Windows.Forms.Button btnDeleteMacro;
		private System.Windows.Forms.GroupBox grpMacroList;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Folder passed to the constructor; Read loads from it, and part of its last path portion
		/// is added to the window title.
		/// </summary>
		private string LoadCaseFolderName;
		private DfEditMacro editMacro;
		/// <summary>
		/// Snapshot taken after reading and applying defaults; btnCancel_Click compares it with
		/// EqualD to detect unsaved edits.
		/// </summary>
		private DfEditMacro originalEditMacro;
	
		/// <summary>
		/// Parallel to editMacro.MacroList, so radio i shows macro i; null while the list is empty.
		/// </summary>
		private RadioButton[] macroListRads;


		//Parameters not saved directly
		private UnitSystem UnitSys = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		private System.Windows.Forms.ComboBox cmbMacroType;
		private System.Windows.Forms.ComboBox cmbMacroLocation;
		private System.Windows.Forms.Panel pnlMacroList;
		private System.Windows.Forms.Button btnPreconfigured;
		private System.Windows.Forms.Button btnEditOptions;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnResetMacro;
		

		public FrmEditMacro(string loadCaseFolderName) : base()
		{
			//
			// Required for Windows Form Designer support
			//
			LoadCaseFolderName = loadCaseFolderName;
			InitializeComponent();

			//Defaults
			editMacro = new DfEditMacro();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.btnApply = new System.Windows.Forms.Button();
			this.btnPreconfigured = new System.Windows.Forms.Button();
			this.cmbMacroType = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbMacroLocation = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnAddMacro = new System.Windows.Forms.Button();
			this.btnEditMacro = new System.Windows.Forms.Button();
			this.btnDeleteMacro = new System.Windows.Forms.Button();
			this.pnlMacroList = new System.Windows.Forms.Panel();
			this.grpMacroList = new System.Windows.Forms.GroupBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnEditOptions = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnDown = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnResetMacro = new System.Windows.Forms.Button();
			this.pnlMacroList.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.btnApply.Location = new System.Drawing.Point(40, 552);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(120, 23);
			this.btnApply.TabIndex = 0;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// btnPreconfigured
			// 
            this.btnPreconfigured.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
			this.btnPreconfigured.Location = new System.Drawing.Point(8, 24);
            this.btnPreconfigured.Name = "btnPreconfigured";
			this.btnPreconfigured.Size = new System.Drawing.Size(479, 23);
			this.btnPreconfigured.TabIndex = 1;
			this.btnPreconfigured.Text = "Preconfigured Macros (for the Macro List Recreation)";
			this.btnPreconfigured.Click += new System.EventHandler(this.btnPreconfigured_Click);
			// 
			// cmbMacroType
			// 
            this.cmbMacroType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
			this.cmbMacroType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMacroType.ItemHeight = 13;
			this.cmbMacroType.Items.AddRange(new object[] {
															  "Header",
															  "End Analysis (NONE)",
															  "Static Analysis (STAT)",
															  "Event-to-Event Dynamic Analysis (DYN1)",
															  "Iterative Dynamic Analysis (DYN2)",
															  "Frequency Analysis (EIGN)",
															  "Save Results for Restart (SAVE)",
															  "Duplication of Selected Macro"});
			this.cmbMacroType.Location = new System.Drawing.Point(128, 56);
            this.cmbMacroType.Name = "cmbMacroType";
			this.cmbMacroType.Size = new System.Drawing.Size(359, 21);
			this.cmbMacroType.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 56);
            this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 24);
			this.label2.TabIndex = 4;
			this.label2.Text = "Add Macro Type";
			// 
			// cmbMacroLocation
			// 
            this.cmbMacroLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
			this.cmbMacroLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMacroLocation.ItemHeight = 13;
			this.cmbMacroLocation.Items.AddRange(new object[] {
																  "Begining",
																  "End",
																  "Before Current",
																  "After Current"});
			this.cmbMacroLocation.Location = new System.Drawing.Point(128, 88);
            this.cmbMacroLocation.Name = "cmbMacroLocation";
			this.cmbMacroLocation.Size = new System.Drawing.Size(359, 21);
			this.cmbMacroLocation.TabIndex = 7;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 88);
            this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(108, 24);
			this.label3.TabIndex = 6;
			this.label3.Text = "Add Macro Location";
			// 
			// btnAddMacro
			// 
			this.btnAddMacro.Location = new System.Drawing.Point(32, 120);
            this.btnAddMacro.Name = "btnAddMacro";
			this.btnAddMacro.Size = new System.Drawing.Size(96, 23);
			this.btnAddMacro.TabIndex = 8;
			this.btnAddMacro.Text = "Add Macro";
			this.btnAddMacro.Click += new System.EventHandler(this.btnAddMacro_Click);
			// 
			// btnEditMacro
			// 
			this.btnEditMacro.Location = new System.Drawing.Point(152, 120);
            this.btnEditMacro.Name = "btnEditMacro";
			this.btnEditMacro.Size = new System.Drawing.Size(96, 23);
			this.btnEditMacro.TabIndex = 9;
			this.btnEditMacro.Text = "Edit Macro";
			this.btnEditMacro.Click += new System.EventHandler(this.btnEditMacro_Click);
			// 
			// btnDeleteMacro
			// 
			this.btnDeleteMacro.Location = new System.Drawing.Point(272, 120);
            this.btnDeleteMacro.Name = "btnDeleteMacro";
			this.btnDeleteMacro.Size = new System.Drawing.Size(96, 23);
			this.btnDeleteMacro.TabIndex = 10;
			this.btnDeleteMacro.Text = "Delete Macro";
			this.btnDeleteMacro.Click += new System.EventHandler(this.btnDeleteMacro_Click);
			// 
			// pnlMacroList
			// 
            this.pnlMacroList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlMacroList.AutoScroll = true;
			this.pnlMacroList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlMacroList.Controls.Add(this.grpMacroList);
			this.pnlMacroList.Location = new System.Drawing.Point(8, 152);
            this.pnlMacroList.Name = "pnlMacroList";
			this.pnlMacroList.Size = new System.Drawing.Size(479, 296);
			this.pnlMacroList.TabIndex = 13;
			// 
			// grpMacroList
			// 
			this.grpMacroList.Location = new System.Drawing.Point(3, 0);
            this.grpMacroList.Name = "grpMacroList";
			this.grpMacroList.Size = new System.Drawing.Size(450, 287);
			this.grpMacroList.TabIndex = 12;
			this.grpMacroList.TabStop = false;
			this.grpMacroList.Text = "Macro List:";
			this.grpMacroList.Enter += new System.EventHandler(this.grpMacroList_Enter);
			this.grpMacroList.Resize += new System.EventHandler(this.grpMacroList_Resize);
			// 
			// btnCancel
			// 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(351, 552);
            this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(120, 23);
			this.btnCancel.TabIndex = 24;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnEditOptions
			// 
            this.btnEditOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
			this.btnEditOptions.Location = new System.Drawing.Point(16, 8);
            this.btnEditOptions.Name = "btnEditOptions";
			this.btnEditOptions.Size = new System.Drawing.Size(487, 24);
			this.btnEditOptions.TabIndex = 25;
			this.btnEditOptions.Text = "Edit Analysis Options";
			this.btnEditOptions.Click += new System.EventHandler(this.btnEditOptions_Click);
			// 
			// btnUp
			// 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUp.Location = new System.Drawing.Point(271, 464);
            this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(96, 23);
			this.btnUp.TabIndex = 26;
			this.btnUp.Text = "Move Up";
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// btnDown
			// 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDown.Location = new System.Drawing.Point(383, 464);
            this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(96, 23);
			this.btnDown.TabIndex = 27;
			this.btnDown.Text = "Move Down";
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// label1
			// 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.Location = new System.Drawing.Point(16, 464);
            this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(144, 24);
			this.label1.TabIndex = 28;
			this.label1.Text = "For Selected Macro:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.btnResetMacro);
			this.groupBox1.Controls.Add(this.pnlMacroList);
			this.groupBox1.Controls.Add(this.btnPreconfigured);
			this.groupBox1.Controls.Add(this.cmbMacroType);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.cmbMacroLocation);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.btnAddMacro);
			this.groupBox1.Controls.Add(this.btnEditMacro);
			this.groupBox1.Controls.Add(this.btnDeleteMacro);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.btnUp);
			this.groupBox1.Controls.Add(this.btnDown);
			this.groupBox1.Location = new System.Drawing.Point(8, 40);
            this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(495, 504);
			this.groupBox1.TabIndex = 29;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Analysis Macro Control";
			// 
			// btnResetMacro
			// 
			this.btnResetMacro.Location = new System.Drawing.Point(387, 120);
            this.btnResetMacro.Name = "btnResetMacro";
			this.btnResetMacro.Size = new System.Drawing.Size(96, 23);
			this.btnResetMacro.TabIndex = 29;
			this.btnResetMacro.Text = "Reset Macro";
			this.btnResetMacro.Click += new System.EventHandler(this.btnResetMacro_Click);
			// 
			// FrmEditMacro
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(511, 582);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnEditOptions);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
            this.Name = "FrmEditMacro";
			this.Text = "Edit Analysis Macro (";
			this.Load += new System.EventHandler(this.FrmEditMacro_Load);
			this.pnlMacroList.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Linear search that returns true at the first element equal to loadCase and false for an
		/// empty array; each element is cast to String.
		/// </summary>
		private bool Exist(string loadCase, Object[] loadCases)
		{
			for(int i=0; i<loadCases.Length; i++)
				if(loadCase.Equals((String)loadCases[i]))
					return true;
			return false;
		}

		private void FrmEditMacro_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Any exception from Read is swallowed, so editMacro keeps the defaults set in the
				// constructor.
				editMacro.Read(LoadCaseFolderName); 
			}
			catch{} //New LoadCase

			//Needed when reading MacroStat without SelfWeight.
			if(DbWaveData.List.Count>0)
				editMacro.SetDefaults((WaveData)DbWaveData.List.GetValueList()[0]);
			if(DbWaveLoad.List.Count>0)
				editMacro.SetDefaults((WaveLoad)DbWaveLoad.List.GetValueList()[0]);


			// Taken after SetDefaults so the defaults alone do not count as a change when Cancel
			// compares.
			originalEditMacro = new DfEditMacro(editMacro);
			createMacroList();

			// Starts with "Header" as the type and "After Current" as the location.
			cmbMacroType.SelectedIndex = 0;
			cmbMacroLocation.SelectedIndex = 3;

			// The designer title ends with "(", which this closing text completes.
			this.Text = this.Text + FileUtil.GetFirstName(FileUtil.GetLastPortionName(LoadCaseFolderName)) + ")";

		}


		private void createMacroList()
		{
			int ml = editMacro.MacroList.Count;
			// Old radios are discarded before rebuilding, so the controls always match the current
			// MacroList.
			grpMacroList.Controls.Clear();
			if(ml==0)
			{
				macroListRads = null;
				return;
			}
			macroListRads = new RadioButton[ml];

			// Rows start at 20 and are 30 pixels apart; with 5 macros y ends at 170.
			int y=20;
			Size rSize=new Size(pnlMacroList.Size.Width-40, 30);

			for(int i=0; i<ml; i++)
			{
				macroListRads[i] = new RadioButton();
				macroListRads[i].Location = new Point(5,y);
				y+=30;
				macroListRads[i].Name = "checkBox"+i;
				macroListRads[i].TabIndex = i;
				macroListRads[i].Size = rSize;
				macroListRads[i].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				Macro macro = (Macro)editMacro.MacroList[i];
				macroListRads[i].Text = macro.GetDisplayTitle();

				grpMacroList.Controls.Add(macroListRads[i]);

			}
			// With the panel 296 high, the rows overflow once y+10 exceeds 288, i.e. from 9 macros
			// (y=290). The group box then grows to the rows' height and is made narrower than in
			// the other case, where it just fills the panel.
			if(y+10>pnlMacroList.Size.Height-8)
				grpMacroList.Size = new Size(pnlMacroList.Size.Width-28, y+10);
			else grpMacroList.Size = new Size(pnlMacroList.Size.Width-10, pnlMacroList.Size.Height-8);

			// The first row is always checked after a rebuild; callers that want another row check
			// it afterwards.
			macroListRads[0].Checked=true;
		}

		private int getSelectedIndex()
		{
			// Stays -1 when there are no radios or none is checked, and callers test for that.
			int selectedIndex = -1;
			int nR = macroListRads==null? 0 : macroListRads.Length;
			for(int i=0; i<nR; i++)
			{
				if(macroListRads[i].Checked==true)
				{
					selectedIndex = i;
					break;
				}
			}
			return selectedIndex;
		}

		private void btnDone_Click(object sender, System.EventArgs e)
		{
			try	
			{				
				// The form stays open if UpdateFromLoadCaseData returns false, which happens when
				// the results inquiry is declined.
				if(UpdateFromLoadCaseData()==true)
					this.Close();
			}
			catch(Exception ex)
			{  
				MessageBox.Show("Fail to write Macro data:"+ex.Message, "Error");
			}

		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The prompt appears only when Apply is enabled and the data differs from the
			// snapshot; the form closes whatever the answer.
			if(this.btnApply.Enabled && !editMacro.EqualD(originalEditMacro))
			{
				if(MessageUtil.SaveChangesBeforeExist().Equals(System.Windows.Forms.DialogResult.Yes))
				{
					this.UpdateFromLoadCaseData();
				}
			}
			this.Close();
		}

		private bool UpdateFromLoadCaseData()
		{
			// A negative answer from the inquiry aborts before anything is written; otherwise the
			// data is written, pushed to DbScreen, RSM files are handled and the screen is
			// redrawn, in that order.
			if(new RemoveResultsInquiry(DbScreen.RemoveResultsInquiryLc1).Process(this)<0)
				return false;

			editMacro.Write();
			DbScreen.UpdateFromLoadCaseData(editMacro);			

			editMacro.HandleRsmFiles();

			DbScreen.NewDraw();

			return true;
		}


		private void btnDeleteMacro_Click(object sender, System.EventArgs e)
		{
			int index = getSelectedIndex();
			if(index>-1)
			{
				// The rebuild checks row 0, so the selection is then moved to the macro that took
				// the deleted one's place; deleting the last row leaves the first one selected.
				editMacro.MacroList.RemoveAt(index);
				createMacroList();
				if(index<editMacro.MacroList.Count)
					macroListRads[index].Checked=true;
			}
		}

		private void btnEditMacro_Click(object sender, System.EventArgs e)
		{
			int index = getSelectedIndex();
			if(index>-1)
			{

				Macro macro = (Macro)editMacro.MacroList[index];

				// The dialogs edit the selected macro object in place; the first matching type
				// decides which dialog opens, and any other type gets the generic FrmMacro.
				if(macro is MacroStat)
				{
					new FrmMacroStat((MacroStat)macro, editMacro.SeaStarGravityWaterLoadGenerationCode).ShowDialogAt(this);
				}
				else if(macro is MacroEign)
				{	
					new FrmMacroEign((MacroEign)macro).ShowDialogAt(this);
				}
				else if(macro is MacroDyn2)
				{
					new FrmMacroDyn2((MacroDyn2)macro, index, editMacro, UnitSys).ShowDialogAt(this);
				} 
				else if(macro is MacroDyn1)
				{
					new FrmMacroDyn1((MacroDyn1)macro, index, editMacro, UnitSys).ShowDialogAt(this);
				}
				else
				{
					new FrmMacro(macro).ShowDialogAt(this);
				}
				
			}
            //Update the display after edit
            createMacroList();
            // Rebuilding resets the check to row 0, so the edited row is re-checked; the guard
            // covers the no-selection case.
            if (index > -1 && macroListRads.Length > index)
                macroListRads[index].Checked = true;
        }


		/// <summary>
		/// For STAT macros only, each segment's nodal force, displacement and temperature
		/// references are refreshed against the current name lists; other macro types are left
		/// unchanged.
		/// </summary>
		private void update(Macro macro)
		{
			if(macro is MacroStat)
			{
				IList nfNames = new DbNodalForceCase().GetNameList();
				IList ndNames = new DbNodalDispCase().GetNameList();
				IList tempNames = new DbLoadPatternTemperature().GetNameList();


				ArrayList segments = ((MacroStat)macro).segments;
				int segCount = segments.Count;
				for(int i=0; i<segCount; i++)
				{
					MacroStatSegment seg = (MacroStatSegment)segments[i];
					
					seg.UpdateNodalLoadForces(nfNames);
					seg.UpdateNodalLoadDisplacements(ndNames);
					seg.UpdateNodalLoadTemperatures(tempNames);
				}
			}

		}

		private void btnAddMacro_Click(object sender, System.EventArgs e)
		{
			int index = getSelectedIndex();
			int loc = cmbMacroLocation.SelectedIndex;

			Macro macro=null;

			// Indexes 0 to 6 are the seven macro types, and 7 duplicates the selected macro, which
			// needs a selection.
			if(cmbMacroType.SelectedIndex<7)
				macro = editMacro.NewMacro(cmbMacroType.SelectedIndex);
			else
			{
				if(index<0)
					return;
				macro = editMacro.NewMacro( (Macro)editMacro.MacroList[index] );
			}

			update(macro);

			ArrayList newMacroList = new ArrayList();
			int macroIndex = index;

			// Example: list [A,B,C] with B selected (index 1). Before Current gives [A,new,B,C]
			// and After Current gives [A,B,new,C]. With no selection both insert at position 0,
			// because index -1 becomes 0 in either case.
			switch(loc)
			{
				case 0:	//Begining
					newMacroList.Add(macro);
					foreach(Macro m in editMacro.MacroList)
						newMacroList.Add(m);
					editMacro.MacroList = newMacroList;
					macroIndex = 0;
					break;
				case 1:	//End
					editMacro.MacroList.Add(macro);
					macroIndex = editMacro.MacroList.Count-1;
					break;
				case 2:	//Before Current
					macroIndex = index<0 ? 0 : index;
					for(int i=0; i<macroIndex; i++)
						newMacroList.Add(editMacro.MacroList[i]);
					newMacroList.Add(macro);
					for(int i=macroIndex; i<editMacro.MacroList.Count; i++)
						newMacroList.Add(editMacro.MacroList[i]);
					editMacro.MacroList = newMacroList;
					break;
				case 3: //After Current
					macroIndex = index+1;
					for(int i=0; i<macroIndex; i++)
						newMacroList.Add(editMacro.MacroList[i]);
					newMacroList.Add(macro);
					for(int i=macroIndex; i<editMacro.MacroList.Count; i++)
						newMacroList.Add(editMacro.MacroList[i]);
					editMacro.MacroList = newMacroList;
					break;
			}

			createMacroList();
			// macroIndex holds the new macro's position, so the new row becomes the selected one.
			macroListRads[macroIndex].Checked=true;
		}

		private void btnPreconfigured_Click(object sender, System.EventArgs e)
		{
			// The preconfigured dialog works on a copy, so a cancel or an empty result leaves
			// editMacro untouched.
			DfEditMacro tmpEditMacro = new DfEditMacro(editMacro);
			if(new FrmPreMacros(tmpEditMacro).ShowDialogAt(this).Equals(System.Windows.Forms.DialogResult.OK))
			{
				if(tmpEditMacro.MacroList.Count>0)
				{
					// Settings other than the list are taken from the copy; the user then chooses
					// between replacing the existing macros and appending the new ones.
					editMacro.SetAllExceptMacroList(tmpEditMacro);
					if(editMacro.MacroList.Count>0)
					{
						if(MessageUtil.Confirmation("Do you want to remove the existing macros and recreate new ones (No to insert new macros at the end)?").Equals(System.Windows.Forms.DialogResult.Yes))
							editMacro.MacroList.Clear();
					}
					editMacro.MacroList.AddRange(tmpEditMacro.MacroList);
					createMacroList();
				}
			}
		}

		private void btnEditOptions_Click(object sender, System.EventArgs e)
		{
			// The options dialog edits editMacro directly, and the macro list is not rebuilt
			// afterwards.
			new FrmEditMacroOptions(editMacro, true).ShowDialogAt(this);
		}

		private void btnUp_Click(object sender, System.EventArgs e)
		{
			int index = getSelectedIndex();
			// Index 0 (already at the top) and -1 (no selection) are both excluded.
			if(index>0)
			{
				Macro m = (Macro)editMacro.MacroList[index];
				editMacro.MacroList.RemoveAt(index);
				editMacro.MacroList.Insert(index-1, m);
				createMacroList();
				macroListRads[index-1].Checked=true;
			}
		}

		private void btnDown_Click(object sender, System.EventArgs e)
		{
			int index = getSelectedIndex();
			// Skips the bottom row and the no-selection case.
			if(index>=0 && index<editMacro.MacroList.Count-1)
			{
				Macro m = (Macro)editMacro.MacroList[index];
				editMacro.MacroList.RemoveAt(index);
				editMacro.MacroList.Insert(index+1, m);
				createMacroList();
				macroListRads[index+1].Checked=true;
			}
		}

		private void grpMacroList_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void grpMacroList_Resize(object sender, System.EventArgs e)
		{
		
		}

		private void btnResetMacro_Click(object sender, System.EventArgs e)
		{
			FrmEditMacroReset dlg = new FrmEditMacroReset();
			DialogResult dr = dlg.ShowDialogAt(this);
			if(dr.Equals(System.Windows.Forms.DialogResult.OK))
			{
				// Only reset type 0 is handled; after confirmation it applies the lattice tower
				// defaults to every segment of each STAT macro, and the list display is not
				// rebuilt.
				if(dlg.cmbResetType.SelectedIndex==0)
				{
					if(System.Windows.Forms.DialogResult.Yes.Equals(
                       MessageUtil.Confirmation("Do you want to reset key parameters for all STAT macros more applicable for lattice tower analysis?")))
					{
						foreach(Macro macro in editMacro.MacroList)
						{
							if(macro is MacroStat)
							{
								ArrayList segments = ((MacroStat)macro).segments;
								int segCount = segments.Count;
								for(int i=0; i<segCount; i++)
									((MacroStatSegment)segments[i]).SetDefaultsForLatticeTower();
							}
						}
					}
				}
			}

		}



	}
}
