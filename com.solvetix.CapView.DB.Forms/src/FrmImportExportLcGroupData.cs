/*
 * Lets the user pick a load case or LC group, a data type and a unit system, then import text or
 * file data through a reader object or export existing data through a matching report object.
 * Readers live in a static SortedList keyed by their label, and the data type combo shows those
 * same labels, so the selected item text is the lookup key. Static fields carry the last data
 * type, group type, load case and group from one opening of the form to the next. The Load handler
 * sets the group type, units, group names, reader list and data types in that order, and then
 * refreshes the unit labels.
 */
using com.solvetix.CapView.Import;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Forms;

public class FrmImportExportLcGroupData : FrmImportText
{
	/// <summary>
	/// Picks the report class from the reader's runtime type, and the first matching branch wins;
	/// type is 0 from the text box button and 1 from the table button.
	/// </summary>
	protected void Export(int type)
	{
		ICapImport capImport = (ICapImport)impList[cmbDataType.SelectedItem];
		RptLcGroup rptLcGroup = null;
		if (capImport is ReadLcAnalysisMode)
		{
			rptLcGroup = new RptLcGroupAnalysisMode();
		}
		else if (capImport is ReadLcWaveControl)
		{
			rptLcGroup = new RptLcGroupWaveControl();
		}
		else if (capImport is ReadLcRegularWave)
		{
			rptLcGroup = new RptLcGroupRegularWave();
		}
		else if (capImport is ReadLcIrregWave)
		{
			rptLcGroup = new RptLcGroupIrregWave();
		}
		else if (capImport is ReadLcMacroTitle)
		{
			rptLcGroup = new RptLcGroupMacroTitle();
		}
		else if (capImport is ReadLcDyn2AnalysisControl)
		{
			rptLcGroup = new RptLcGroupDyn2AnalysisControl();
		}
		else if (capImport is ReadLcDyn2OutputControl)
		{
			rptLcGroup = new RptLcGroupDyn2OutputControl();
		}
		else if (capImport is ReadLcDyn2LoadCondition)
		{
			rptLcGroup = new RptLcGroupDyn2LoadCondition();
		}
		else if (capImport is ReadLcStaticAnalysis)
		{
			rptLcGroup = new RptLcGroupStatAnalysis();
		}
		else if (capImport is ReadLcStaticAnalysisCommon)
		{
			rptLcGroup = new RptLcGroupStatAnalysisCommon();
		}
		else if (capImport is ReadLcStaticLoadCondition)
		{
			rptLcGroup = new RptLcGroupStatLoadCondition();
		}
		else if (capImport is ReadLcStaticConvergence)
		{
			rptLcGroup = new RptLcGroupStatConvergence();
		}
		else if (capImport is ReadLcStaticOutputControl)
		{
			rptLcGroup = new RptLcGroupStaticOutputControl();
		}
		else if (capImport is ReadLcStatNodalLoadPatterns)
		{
			rptLcGroup = new RptLcGroupStatNodalLoadPatterns();
		}
		else if (capImport is ReadLcStatNodalLoadPatternsAll)
		{
			rptLcGroup = new RptLcGroupStatNodalLoadPatternsAll();
		}
		else if (capImport is ReadLcStatNodalDisplacement)
		{
			rptLcGroup = new RptLcGroupStatNodalDisplacement();
		}
		else if (capImport is ReadLcStatNodalDisplacementAll)
		{
			rptLcGroup = new RptLcGroupStatNodalDisplacementAll();
		}
		else if (capImport is ReadIrrSeaBasic)
		{
			rptLcGroup = new RptLcIrrSeaBasic();
		}
		else if (capImport is ReadLcMassFactors)
		{
			rptLcGroup = new RptLcGroupMassFactors();
		}
		else if (capImport is ReadLcCurrentProfiles)
		{
			rptLcGroup = new RptLcGroupCurrentProfiles();
		}
		else
		{
			// The report stays null here, so the check below exports nothing.
			System.Windows.Forms.MessageBox.Show("Data export is not available for the option of '" + capImport.GetLabel() + "'.");
		}
		// Export runs only when both a report and a selected load case or group name exist.
		if (rptLcGroup != null && cmbGroupName.SelectedItem != null)
		{
			rptLcGroup.GroupName = cmbGroupName.SelectedItem.ToString();
			rptLcGroup.Export(txtData, type, this, cmbUnit.SelectedIndex, null);
		}
	}

	/// <summary>
	/// Lays out the inherited controls and adds the group, unit and export controls; the unit items
	/// listed here are replaced by UnitSystem.Names in the Load handler.
	/// </summary>
	private void InitializeComponent()
	{
		this.cmbGroupName = new System.Windows.Forms.ComboBox();
		this.btnExport2TB = new System.Windows.Forms.Button();
		this.btnExport2Table = new System.Windows.Forms.Button();
		this.cmbUnit = new System.Windows.Forms.ComboBox();
		this.label3 = new System.Windows.Forms.Label();
		this.btnGroup = new System.Windows.Forms.Button();
		this.cmbGroupType = new System.Windows.Forms.ComboBox();
		base.SuspendLayout();
		this.btnClose.Location = new System.Drawing.Point(300, 497);
		this.btnClose.Size = new System.Drawing.Size(53, 20);
		this.btnBrowse.Location = new System.Drawing.Point(96, 89);
		this.btnBrowse.Size = new System.Drawing.Size(73, 20);
		this.lblFileLocation.Location = new System.Drawing.Point(16, 89);
		this.lblFileLocation.Size = new System.Drawing.Size(65, 14);
		this.label1.Location = new System.Drawing.Point(16, 49);
		this.label1.Size = new System.Drawing.Size(78, 19);
		this.btnCheck.Location = new System.Drawing.Point(320, 89);
		this.btnCheck.Size = new System.Drawing.Size(73, 20);
		this.cmbDataType.Location = new System.Drawing.Point(99, 49);
		this.cmbDataType.Size = new System.Drawing.Size(268, 21);
		this.cmbDataType.SelectedIndexChanged += new System.EventHandler(cmbDataType_SelectedIndexChanged);
		this.btnEdit.Location = new System.Drawing.Point(216, 89);
		this.btnEdit.Size = new System.Drawing.Size(60, 20);
		this.btnImport.Location = new System.Drawing.Point(440, 89);
		this.btnImport.Size = new System.Drawing.Size(73, 20);
		this.txtDataFile.Location = new System.Drawing.Point(12, 128);
		this.txtInstruction.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.txtInstruction.Location = new System.Drawing.Point(10, 350);
		this.txtInstruction.Size = new System.Drawing.Size(761, 136);
		this.lblUnitSystem.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.lblUnitSystem.Location = new System.Drawing.Point(10, 498);
		this.lblUnitSystem.Size = new System.Drawing.Size(250, 21);
		this.txtData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.txtData.Location = new System.Drawing.Point(10, 180);
		this.txtData.MinimumSize = new System.Drawing.Size(500, 138);
		this.txtData.Size = new System.Drawing.Size(763, 164);
		this.lblData.Location = new System.Drawing.Point(10, 157);
		this.btnClear.Location = new System.Drawing.Point(731, 154);
		this.btnClear.Size = new System.Drawing.Size(42, 22);
		this.btnPaste.Location = new System.Drawing.Point(676, 155);
		this.btnPaste.Size = new System.Drawing.Size(51, 22);
		this.btnCopy.Location = new System.Drawing.Point(627, 155);
		this.btnCopy.Size = new System.Drawing.Size(45, 22);
		this.cmbGroupName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbGroupName.FormattingEnabled = true;
		this.cmbGroupName.Location = new System.Drawing.Point(158, 11);
		this.cmbGroupName.MaxDropDownItems = 20;
		this.cmbGroupName.Name = "cmbGroupName";
		this.cmbGroupName.Size = new System.Drawing.Size(292, 21);
		this.cmbGroupName.TabIndex = 20;
		this.cmbGroupName.SelectedIndexChanged += new System.EventHandler(cmbGroup_SelectedIndexChanged);
		this.btnExport2TB.Location = new System.Drawing.Point(382, 47);
		this.btnExport2TB.Name = "btnExport2TB";
		this.btnExport2TB.Size = new System.Drawing.Size(133, 22);
		this.btnExport2TB.TabIndex = 21;
		this.btnExport2TB.Text = "Export to Text Box";
		this.btnExport2TB.UseVisualStyleBackColor = true;
		this.btnExport2TB.Click += new System.EventHandler(btnExport2TB_Click);
		this.btnExport2Table.Location = new System.Drawing.Point(523, 47);
		this.btnExport2Table.Name = "btnExport2Table";
		this.btnExport2Table.Size = new System.Drawing.Size(119, 22);
		this.btnExport2Table.TabIndex = 22;
		this.btnExport2Table.Text = "Export to Table";
		this.btnExport2Table.UseVisualStyleBackColor = true;
		this.btnExport2Table.Click += new System.EventHandler(btnExport2Table_Click);
		this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbUnit.FormattingEnabled = true;
		this.cmbUnit.Items.AddRange(new object[14]
		{
			"All", "Node (Joint)", "Generic Member (2D)", "Member Section", "Member Material", "Load and Force", "PSAS Element", "Gap Element", "Plate Element", "Cable Element",
			"Wind Load Element", "Slip-Slide Element", "Member Override", "Joint Override"
		});
		this.cmbUnit.Location = new System.Drawing.Point(504, 11);
		this.cmbUnit.MaxDropDownItems = 20;
		this.cmbUnit.Name = "cmbUnit";
		this.cmbUnit.Size = new System.Drawing.Size(138, 21);
		this.cmbUnit.TabIndex = 23;
		this.cmbUnit.SelectedIndexChanged += new System.EventHandler(cmbUnit_SelectedIndexChanged);
		this.label3.AutoSize = true;
		this.label3.Location = new System.Drawing.Point(466, 14);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(29, 13);
		this.label3.TabIndex = 24;
		this.label3.Text = "Unit:";
		this.btnGroup.Location = new System.Drawing.Point(99, 10);
		this.btnGroup.Name = "btnGroup";
		this.btnGroup.Size = new System.Drawing.Size(54, 22);
		this.btnGroup.TabIndex = 25;
		this.btnGroup.Text = "View";
		this.btnGroup.UseVisualStyleBackColor = true;
		this.btnGroup.Click += new System.EventHandler(btnCreateGroup_Click);
		this.cmbGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbGroupType.FormattingEnabled = true;
		this.cmbGroupType.Items.AddRange(new object[2] { "Load Case", "LC Group" });
		this.cmbGroupType.Location = new System.Drawing.Point(10, 11);
		this.cmbGroupType.MaxDropDownItems = 20;
		this.cmbGroupType.Name = "cmbGroupType";
		this.cmbGroupType.Size = new System.Drawing.Size(84, 21);
		this.cmbGroupType.TabIndex = 26;
		this.cmbGroupType.SelectedIndexChanged += new System.EventHandler(cmbGroupType_SelectedIndexChanged);
		base.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		base.ClientSize = new System.Drawing.Size(778, 523);
		base.Controls.Add(this.cmbGroupType);
		base.Controls.Add(this.btnGroup);
		base.Controls.Add(this.label3);
		base.Controls.Add(this.cmbUnit);
		base.Controls.Add(this.btnExport2Table);
		base.Controls.Add(this.btnExport2TB);
		base.Controls.Add(this.cmbGroupName);
		base.Name = "FrmImportExportLcGroupData";
		this.Text = "Export/Import (Load Case Data)";
		base.Load += new System.EventHandler(FrmImportExportLcGroupData_Load);
		base.Controls.SetChildIndex(this.btnPaste, 0);
		base.Controls.SetChildIndex(this.btnCopy, 0);
		base.Controls.SetChildIndex(this.lblUnitSystem, 0);
		base.Controls.SetChildIndex(this.txtDataFile, 0);
		base.Controls.SetChildIndex(this.btnClose, 0);
		base.Controls.SetChildIndex(this.lblData, 0);
		base.Controls.SetChildIndex(this.btnClear, 0);
		base.Controls.SetChildIndex(this.txtData, 0);
		base.Controls.SetChildIndex(this.btnBrowse, 0);
		base.Controls.SetChildIndex(this.lblFileLocation, 0);
		base.Controls.SetChildIndex(this.btnCheck, 0);
		base.Controls.SetChildIndex(this.label1, 0);
		base.Controls.SetChildIndex(this.cmbDataType, 0);
		base.Controls.SetChildIndex(this.btnEdit, 0);
		base.Controls.SetChildIndex(this.btnImport, 0);
		base.Controls.SetChildIndex(this.txtInstruction, 0);
		base.Controls.SetChildIndex(this.cmbGroupName, 0);
		base.Controls.SetChildIndex(this.btnExport2TB, 0);
		base.Controls.SetChildIndex(this.btnExport2Table, 0);
		base.Controls.SetChildIndex(this.cmbUnit, 0);
		base.Controls.SetChildIndex(this.label3, 0);
		base.Controls.SetChildIndex(this.btnGroup, 0);
		base.Controls.SetChildIndex(this.cmbGroupType, 0);
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	private System.Windows.Forms.ComboBox cmbGroupName;

	private System.Windows.Forms.ComboBox cmbGroupType;

	/// <summary>
	/// Holds 18 readers built with a null argument; this order sets the data type combo order, and
	/// the labels must differ because SortedList.Add throws on a duplicate key.
	/// </summary>
	private ICapImport[] ImportCases = new ICapImport[18]
	{
		new ReadLcDyn2AnalysisControl(null), new ReadLcWaveControl(null), new ReadLcRegularWave(null), new ReadLcIrregWave(null), new ReadLcAnalysisMode(null), new ReadLcMacroTitle(null), new ReadLcDyn2OutputControl(null), new ReadLcStaticAnalysisCommon(null), new ReadLcStaticAnalysis(null), new ReadLcStatNodalLoadPatterns(null),
		new ReadLcStatNodalLoadPatternsAll(null), new ReadLcStatNodalDisplacement(null), new ReadLcStatNodalDisplacementAll(null), new ReadLcStaticConvergence(null), new ReadLcStaticOutputControl(null), new ReadIrrSeaBasic(null), new ReadLcMassFactors(null), new ReadLcCurrentProfiles(null)
	};

	/// <summary>
	/// This and the static fields below outlive the form instance, so the next opening restores
	/// these choices.
	/// </summary>
	private static int SelectedDataType = 0;

	private static string SelectedGroup = null;

	private static string SelectedLC = null;

	private static int GroupType = 0;

	/// <summary>
	/// Maps each reader's label to the reader, and every lookup uses the selected combo text as the
	/// key.
	/// </summary>
	private static System.Collections.SortedList impList = new System.Collections.SortedList();

	private static string ImpListProjectName = "";

	private System.Windows.Forms.Button btnExport2TB;

	private System.Windows.Forms.Button btnExport2Table;

	private System.Windows.Forms.ComboBox cmbUnit;

	private System.Windows.Forms.Label label3;

	private System.Windows.Forms.Button btnGroup;

	public FrmImportExportLcGroupData()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Stores the names before Load runs, so SetFromGroupName selects them when they appear in the
	/// list.
	/// </summary>
	public FrmImportExportLcGroupData(string lcName, string gName)
	{
		InitializeComponent();
		SelectedLC = lcName;
		SelectedGroup = gName;
	}

	/// <summary>
	/// Saves the file name to user properties and records the current selections for the next
	/// opening.
	/// </summary>
	protected override void CloseImportDialogue()
	{
		GS.UserProp.Put(CapPropList.IMPORT_FILE, GetDataFileName());
		SelectedDataType = cmbDataType.SelectedIndex;
		GroupType = cmbGroupType.SelectedIndex;
		SetToStaticGroupName();
	}

	/// <summary>
	/// Sorts the name by its extension: "a.lcd" goes to SelectedLC, "a.grp" to SelectedGroup, and a
	/// name with neither extension is not stored.
	/// </summary>
	private void SetToStaticGroupName()
	{
		string text = cmbGroupName.Text;
		if (text == null)
		{
			return;
		}
		if (text.EndsWith(".lcd"))
		{
			SelectedLC = text;
		}
		else if (text.EndsWith(".grp"))
		{
			SelectedGroup = text;
		}
	}

	/// <summary>
	/// Group type index 0 is "Load Case"; if the stored name is null or not in the list, the first
	/// item is selected instead.
	/// </summary>
	private void SetFromGroupName()
	{
		if (cmbGroupName.Items.Count <= 0)
		{
			return;
		}
		if (cmbGroupType.SelectedIndex == 0)
		{
			if (SelectedLC != null && cmbGroupName.Items.Contains(SelectedLC))
			{
				cmbGroupName.Text = SelectedLC;
			}
			else
			{
				cmbGroupName.SelectedIndex = 0;
			}
		}
		else if (SelectedGroup != null && cmbGroupName.Items.Contains(SelectedGroup))
		{
			cmbGroupName.Text = SelectedGroup;
		}
		else
		{
			cmbGroupName.SelectedIndex = 0;
		}
	}

	protected override void InitialLoad()
	{
	}

	/// <summary>
	/// Fills the combo with the labels in ImportCases order and selects the first; the Load handler
	/// then overrides this with the stored index.
	/// </summary>
	private void SetDataTypes()
	{
		cmbDataType.Items.Clear();
		ICapImport[] importCases = ImportCases;
		foreach (ICapImport capImport in importCases)
		{
			cmbDataType.Items.Add(capImport.GetLabel());
		}
		if (cmbDataType.Items.Count > 0)
		{
			cmbDataType.SelectedIndex = 0;
		}
	}

	protected override void DataTypeSelected(int indx)
	{
		ICapImport capImport = (ICapImport)impList[cmbDataType.SelectedItem];
		if (capImport != null)
		{
			txtInstruction.Text = capImport.GetInstruction();
			SetAttributes((string)cmbDataType.SelectedItem);
		}
	}

	/// <summary>
	/// Setting cmbUnit.SelectedIndex raises cmbUnit_SelectedIndexChanged, which runs UnitUpdate.
	/// </summary>
	private void SetAttributes(string selected)
	{
		ICapImport capImport = (ICapImport)impList[selected];
		if (capImport == null)
		{
			lblUnitSystem.Text = "Assumed Unit: Special Case";
			return;
		}
		lblUnitSystem.Text = capImport.GetUnitLabel();
		cmbUnit.SelectedIndex = capImport.GetUnitID();
	}

	/// <summary>
	/// Non-empty trimmed text box content is processed instead of the file; empty text makes
	/// Process() read the file given to SetDataFile.
	/// </summary>
	protected override void Import(int selectedIndex)
	{
		ICapImport capImport = (ICapImport)impList[cmbDataType.SelectedItem];
		if (capImport != null)
		{
			capImport.SetNewUnit(cmbUnit.SelectedIndex);
			capImport.SetDataFile(GetDataFileName());
			string text = txtData.Text.Trim();
			if (text.Length > 0)
			{
				// ReadSmart accepts only file input, so text in the box only produces this
				// message.
				if (capImport is ReadSmart)
				{
					System.Windows.Forms.MessageBox.Show("Smart import does not accept data from the text box and it can be made only through a data file.");
				}
				else
				{
					capImport.Process(text);
				}
			}
			else
			{
				capImport.Process();
			}
			// Stores the current name and data type so that reopening the form shows the same
			// selection.
			SetToStaticGroupName();
			SelectedDataType = cmbDataType.SelectedIndex;
		}
	}

	/// <summary>
	/// Validates the data file only, not the text box; a null result means no bad line was
	/// reported.
	/// </summary>
	protected override void Check(int selectededIndex)
	{
		ICapImport capImport = (ICapImport)impList[cmbDataType.SelectedItem];
		capImport.SetDataFile(GetDataFileName());
		string firstBadDataLine = capImport.GetFirstBadDataLine();
		if (firstBadDataLine != null)
		{
			System.Windows.Forms.MessageBox.Show(firstBadDataLine, "Bad Data Line");
		}
	}

	protected override void Help()
	{
		ProjectUtil.CapHelp("CapRefer/model3.htm");
	}

	/// <summary>
	/// Clears and refills the names for the chosen group type, then restores the stored selection.
	/// </summary>
	private void PopulateGroupNames()
	{
		cmbGroupName.Items.Clear();
		if (cmbGroupType.SelectedIndex == 0)
		{
			cmbGroupName.Items.AddRange(ProjectUtil.GetLoadCaseShortNames().ToArray());
		}
		else
		{
			cmbGroupName.Items.AddRange(ProjectUtil.GetLoadCaseGroupNamesOnly());
		}
		SetFromGroupName();
	}

	private void FrmImportExportLcGroupData_Load(object sender, System.EventArgs e)
	{
		// The index changes from -1 here, so this raises cmbGroupType_SelectedIndexChanged, which
		// also fills the group names.
		cmbGroupType.SelectedIndex = GroupType;
		cmbUnit.Items.Clear();
		cmbUnit.Items.AddRange(UnitSystem.Names);
		cmbUnit.SelectedIndex = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM)).Current;
		PopulateGroupNames();
		SetFromGroupName();
		ReconstructImpList();
		SetDataTypes();
		if (cmbDataType.Items.Count > 0)
		{
			// Uses the stored index only if it is still in range; for example, 20 with 18 items
			// falls back to 0.
			if (cmbDataType.Items.Count > SelectedDataType)
			{
				cmbDataType.SelectedIndex = SelectedDataType;
			}
			else
			{
				cmbDataType.SelectedIndex = 0;
			}
			SetAttributes((string)cmbDataType.SelectedItem);
		}
		txtDataFile.Text = GS.UserProp.GetString(CapPropList.IMPORT_FILE);
		EditorName = GS.GetString(PropList.EDITOR);
		UnitUpdate();
	}

	/// <summary>
	/// Rebuilds only when the list is empty or the stored project name differs from the current
	/// project location.
	/// </summary>
	private void ReconstructImpList()
	{
		string @string = GS.GetString(CapPropList.PROJECT_LOCATION);
		if (impList.Count > 0 && ImpListProjectName.Equals(@string))
		{
			return;
		}
		impList.Clear();
		ICapImport[] importCases = ImportCases;
		foreach (ICapImport capImport in importCases)
		{
			impList.Add(capImport.GetLabel(), capImport);
		}
	}

	private void cmbGroup_SelectedIndexChanged(object sender, System.EventArgs e)
	{
	}

	private void cmbDataType_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		SetAttributes((string)cmbDataType.SelectedItem);
	}

	private void btnExport2TB_Click(object sender, System.EventArgs e)
	{
		Export(0);
	}

	private void btnExport2Table_Click(object sender, System.EventArgs e)
	{
		Export(1);
	}

	private void cmbUnit_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		UnitUpdate();
	}

	/// <summary>
	/// Skips work before a data type is selected, since there is no key to look up.
	/// </summary>
	private void UnitUpdate()
	{
		if (cmbDataType != null && cmbDataType.SelectedIndex >= 0)
		{
			ICapImport capImport = (ICapImport)impList[cmbDataType.SelectedItem];
			if (capImport == null)
			{
				lblUnitSystem.Text = "Assumed Unit: Special Case";
				lblData.Text = "Use the text data below or empty the text data to use the file above for import.";
				return;
			}
			// If the reader does not allow a unit change, the combo is reset to the reader's unit;
			// this raises the event again with the same index.
			if (capImport.IsUnitChangedAllow())
			{
				capImport.SetNewUnit(cmbUnit.SelectedIndex);
			}
			else
			{
				cmbUnit.SelectedIndex = capImport.GetUnitID();
			}
			lblUnitSystem.Text = capImport.GetUnitLabel();
			// Shows the unit name at the combo's current index, which is the reader's fixed unit
			// when changes are not allowed.
			lblData.Text = "Use the text data below in " + UnitSystem.Names[cmbUnit.SelectedIndex] + " or empty the text data to use the file above for import.";
		}
	}

	/// <summary>
	/// Opens the load case macro editor or the group editor for the selected name; a missing load
	/// case folder does nothing, while a missing group file shows a message.
	/// </summary>
	private void btnCreateGroup_Click(object sender, System.EventArgs e)
	{
		string text = cmbGroupName.Text;
		if (cmbGroupType.SelectedIndex == 0)
		{
			string fullName = ProjectUtil.GetFullName(text);
			if (LoadCaseUtil.doesLoadCaseFolderExist(fullName))
			{
				new FrmEditMacro(fullName).ShowAt(this);
			}
		}
		else
		{
			string fullName2 = FileUtil.GetFullName(ProjectUtil.GetAnalysisGroupFolderName(), text);
			if (System.IO.File.Exists(fullName2))
			{
				new FrmAnalysisGroupEdit(fullName2).ShowAt(this);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Group " + text + " does not exist.");
			}
		}
	}

	private void cmbGroupType_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		// Stores the current name under its extension before PopulateGroupNames clears the list.
		SetToStaticGroupName();
		PopulateGroupNames();
	}
}
