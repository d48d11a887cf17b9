/*
 * Drives a two-level picker that imports and exports model data as text. A group combo decides
 * which reader arrays fill the data-type combo. The selected label is looked up in the static
 * impList to get its ICapImport reader. Import passes the chosen unit and file to that reader,
 * then processes the text box or the file inside an undo record. Export picks a report for the
 * reader type and writes it to the text box or a table. Static fields keep the group, data type
 * and reader list between form instances, and the Load handler rebuilds or reuses them before any
 * combo is touched.
 */
#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Import;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
#endregion

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// Shares the base import form's controls (file box, data box, instruction box, unit label) and
	/// overrides its Import, Check, Help and data-type hooks.
	/// </summary>
	public class FrmImportComponent : FrmImportText
	{
		private System.Windows.Forms.ComboBox cmbGroup;

        /// <summary>
        /// Remembered across instances: CloseImportDialogue and Import save the group and data-type
        /// indices here, and FrmImportComponent_Load restores them.
        /// </summary>
        private static int SelectedDataType=0, SelectedDataFormat=0;
        /// <summary>
        /// Maps each reader's label to its reader, sorted by label; every lookup from the combos
        /// goes through this list, so a label missing here is treated as a special case or skipped.
        /// </summary>
        private static SortedList impList = new SortedList();
        /// <summary>
        /// Compared with the project location in ReconstructImpList; the list is reused only when
        /// it is non-empty and this value matches.
        /// </summary>
        private static string ImpListProjectName = "";

		/// <summary>
		/// Each array is one selectable group; the readers are built with a null argument and get
		/// their unit and data file just before Import or Check runs.
		/// </summary>
		private ICapImport[] ImportSpecial = { new ReadSmart(null)};
		/// <summary>
		/// ReadGroupSlipSlides is also in ImportSlipSlides; ReconstructImpList registers this array
		/// first, so the label maps to this instance.
		/// </summary>
		private ICapImport[] ImportGroups = { new ReadGroup(null), new ReadGroupSlipSlides(null), new ReadGroupDPBC(null), 
										new ReadGroupFiberE18(null), new ReadGroupFiberE19(null) };
		private ICapImport[] ImportNodes = { new ReadNodeCoordinates(null), new ReadNodeMass(null), 
										 new ReadNodeFixity(null), new ReadEQSlaveNode(null),
										 new ReadNodeCodeCheck(null)};
		private ICapImport[] ImportMembers = { new ReadMemberConnectivity(null), new ReadMemberStructural(null), 
												 new ReadMemberAnalysis(null), 
                                                 new ReadMemberParameters(null), new ReadMemberForces(null), 
                                                 new ReadMemberInitialMoments(null),
                                                 new ReadMemberCanEach(null), new ReadMemberCanSub(null),
												 new ReadMemberEndEccentricities(null), new ReadMemberEndRelease(null),
                                                 new ReadMemberCcUnbracedLength(null), new ReadMemberCcKValue(null),												
												 new ReadMemberCcCm(null), new ReadMemberCcFy(null), 
                                                 new ReadMemberCcGapSizes(null),
                                                 new ReadMemberCcCanLc(null),
                                                 new ReadMemberCcOtherProperties(null),
                                                 new ReadMemberInitialDeformations(null)
												};
		private ICapImport[] ImportSections = {new ReadSecGeneral(null), new ReadAiscAll(null), 
												 new ReadAiscBasic(null), new ReadAiscInch(null), new ReadAiscInchFull(null) };
		private ICapImport[] ImportMaterials = {new ReadMaterialBasic(null), new ReadMaterialBcStiffness(null),
												new ReadMaterialBcStrength(null)};
		private ICapImport[] ImportLoads = {new ReadNodalForces(null), new ReadNodalForcesFromMembers(null), 
                                       new ReadMemLoadsSimple(null), new ReadMemLoadsBasic(null), new ReadNodalDisplacements(null), 
                                       new ReadNodalTemperature(null), new ReadNodalForceNames(null) };
		private ICapImport[] ImportPsas = {new ReadSoilGeneral(null), new ReadSoilPyCurves(null), new ReadSoilTzCurves(null),
											new ReadPsasGeneral(null), new ReadPsasForceDisp(null), new ReadPsasForceDispTip(null),
											new UpdateSoilProfilePyCurves(null), new UpdateSoilProfileTzCurves(null), new UpdateSoilProfileQzCurves(null),
											new UpdateSoilProfilePyDegradedCurves(null), new UpdateSoilProfileTzDegradedCurves(null),
											new UpdateSoilProfileQzDegradedCurves(null)
	    };
		private ICapImport[] ImportGaps = { new ReadGapGeneral(null), new ReadGapMaterial(null), new ReadGapContactPlane(null) };
		private ICapImport[] ImportSlipSlides = { new ReadGroupSlipSlides(null), new ReadSlipSlideBasic(null) };
		private ICapImport[] ImportPlates = { new ReadPlateGeneral(null), new ReadPlateConnectivity(null), new ReadPlateEccentricities(null), new ReadPlateMaterial(null)};
		private ICapImport[] ImportSolid3DElems = { new ReadHexahedralBasic(null), new ReadTetrahedralBasic(null)};
		private ICapImport[] ImportCables = { new ReadCableGeneral(null)};
		private ICapImport[] ImportWindLes = { new ReadWindLeSurface(null), new ReadWindLeNodes(null), 
											 new ReadWindLeLocation(null)
											 };
		private ICapImport[] ImportMemberOverrides = { new ReadMemberOverrideAll(null), new ReadMemberOverrideNonDefault(null) };
		private ICapImport[] ImportIrrSeas = {new ReadIrrSeaBasic(null) };

		private ICapImport[] ImportJointOverrides = {new ReadJointOverrideAll(null), new ReadJointOverrideNonDefault(null) };

		private Button btnExport2TB;
		private Button btnExport2Table;
		private ComboBox cmbUnit;
		private Label label3;
		private Label label2;
		/// <summary>
		/// Object, label and group index from the three-argument constructor; SetForInitialObject
		/// uses them to preselect a data type and export that object when the form loads.
		/// </summary>
		private object ObjOfInterest;
		private string EntryLabel;
		private int IdxGroup;

		/// <summary>
		/// The cmbUnit items set here are replaced by UnitSystem.Names in FrmImportComponent_Load,
		/// so only its position and event wiring stay in effect.
		/// </summary>
		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this.cmbGroup = new System.Windows.Forms.ComboBox();
			this.btnExport2TB = new System.Windows.Forms.Button();
			this.btnExport2Table = new System.Windows.Forms.Button();
			this.cmbUnit = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(300, 533);
			this.btnClose.Size = new System.Drawing.Size(64, 23);
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(96, 89);
			// 
			// lblFileLocation
			// 
			this.lblFileLocation.Location = new System.Drawing.Point(16, 89);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 49);
			// 
			// btnCheck
			// 
			this.btnCheck.Location = new System.Drawing.Point(320, 89);
			// 
			// cmbDataType
			// 
			this.cmbDataType.Location = new System.Drawing.Point(96, 49);
			this.cmbDataType.Size = new System.Drawing.Size(268, 21);
			this.cmbDataType.SelectedIndexChanged += new System.EventHandler(this.cmbDataType_SelectedIndexChanged);
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(216, 89);
			// 
			// btnImport
			// 
			this.btnImport.Location = new System.Drawing.Point(440, 89);
			// 
			// txtDataFile
			// 
			this.txtDataFile.Location = new System.Drawing.Point(12, 128);
			this.txtDataFile.Size = new System.Drawing.Size(758, 20);
			// 
			// txtInstruction
			// 
			this.txtInstruction.Location = new System.Drawing.Point(12, 323);
			this.txtInstruction.Size = new System.Drawing.Size(751, 199);
			// 
			// lblUnitSystem
			// 
			this.lblUnitSystem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)))); 
			this.lblUnitSystem.Location = new System.Drawing.Point(10, 534);
			this.lblUnitSystem.Size = new System.Drawing.Size(250, 21);
			// 
			// txtData
			// 
			this.txtData.Location = new System.Drawing.Point(10, 180);
			this.txtData.Size = new System.Drawing.Size(763, 138);
			// 
			// lblData
			// 
			this.lblData.Location = new System.Drawing.Point(10, 157);
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(722, 152);
			this.btnClear.Size = new System.Drawing.Size(48, 22);
			// 
			// btnPaste
			// 
			this.btnPaste.Location = new System.Drawing.Point(671, 152);
			// 
			// btnCopy
			// 
			this.btnCopy.Location = new System.Drawing.Point(619, 152);
			this.btnCopy.Size = new System.Drawing.Size(47, 22);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(62, 13);
			this.label2.TabIndex = 18;
			this.label2.Text = "Data Group";
			// 
			// cmbGroup
			// 
			this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGroup.FormattingEnabled = true;
			this.cmbGroup.Items.AddRange(new object[] {
            "All",
            "Node (Joint)",
            "Generic Member (2D)",
            "Member Section",
            "Member Material",
            "Load and Force",
            "PSAS Element",
            "Gap Element",
            "Plate Element",
            "Cable Element",
            "Wind Load Element",
            "Slip-Slide Element",
            "Member Override",
            "Joint Override",
            "Irregular Wave (All)",
            "Member Group"});
			this.cmbGroup.Location = new System.Drawing.Point(96, 10);
			this.cmbGroup.MaxDropDownItems = 20;
			this.cmbGroup.Name = "cmbGroup";
			this.cmbGroup.Size = new System.Drawing.Size(268, 21);
			this.cmbGroup.TabIndex = 20;
			this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
			// 
			// btnExport2TB
			// 
			this.btnExport2TB.Location = new System.Drawing.Point(382, 47);
			this.btnExport2TB.Name = "btnExport2TB";
			this.btnExport2TB.Size = new System.Drawing.Size(133, 22);
			this.btnExport2TB.TabIndex = 21;
			this.btnExport2TB.Text = "Export to Text Box";
			this.btnExport2TB.UseVisualStyleBackColor = true;
			this.btnExport2TB.Click += new System.EventHandler(this.btnExport2TB_Click);
			// 
			// btnExport2Table
			// 
			this.btnExport2Table.Location = new System.Drawing.Point(523, 47);
			this.btnExport2Table.Name = "btnExport2Table";
			this.btnExport2Table.Size = new System.Drawing.Size(119, 22);
			this.btnExport2Table.TabIndex = 22;
			this.btnExport2Table.Text = "Export to Table";
			this.btnExport2Table.UseVisualStyleBackColor = true;
			this.btnExport2Table.Click += new System.EventHandler(this.btnExport2Table_Click);
			// 
			// cmbUnit
			// 
			this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUnit.FormattingEnabled = true;
			this.cmbUnit.Items.AddRange(new object[] {
            "All",
            "Node (Joint)",
            "Generic Member (2D)",
            "Member Section",
            "Member Material",
            "Load and Force",
            "PSAS Element",
            "Gap Element",
            "Plate Element",
            "Cable Element",
            "Wind Load Element",
            "Slip-Slide Element",
            "Member Override",
            "Joint Override"});
			this.cmbUnit.Location = new System.Drawing.Point(417, 11);
			this.cmbUnit.MaxDropDownItems = 20;
			this.cmbUnit.Name = "cmbUnit";
			this.cmbUnit.Size = new System.Drawing.Size(225, 21);
			this.cmbUnit.TabIndex = 23;
			this.cmbUnit.SelectedIndexChanged += new System.EventHandler(this.cmbUnit_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(379, 14);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(29, 13);
			this.label3.TabIndex = 24;
			this.label3.Text = "Unit:";
			// 
			// FrmImportComponent
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(778, 559);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbUnit);
			this.Controls.Add(this.btnExport2Table);
			this.Controls.Add(this.btnExport2TB);
			this.Controls.Add(this.cmbGroup);
			this.Controls.Add(this.label2);
			this.Name = "FrmImportComponent";
			this.Text = "Export/Import (Model Data)";
			this.Load += new System.EventHandler(this.FrmImportComponent_Load);
			this.Controls.SetChildIndex(this.btnPaste, 0);
			this.Controls.SetChildIndex(this.btnCopy, 0);
			this.Controls.SetChildIndex(this.lblUnitSystem, 0);
			this.Controls.SetChildIndex(this.txtDataFile, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.lblData, 0);
			this.Controls.SetChildIndex(this.btnClear, 0);
			this.Controls.SetChildIndex(this.txtData, 0);
			this.Controls.SetChildIndex(this.btnBrowse, 0);
			this.Controls.SetChildIndex(this.lblFileLocation, 0);
			this.Controls.SetChildIndex(this.btnCheck, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.cmbDataType, 0);
			this.Controls.SetChildIndex(this.btnEdit, 0);
			this.Controls.SetChildIndex(this.btnImport, 0);
			this.Controls.SetChildIndex(this.txtInstruction, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.cmbGroup, 0);
			this.Controls.SetChildIndex(this.btnExport2TB, 0);
			this.Controls.SetChildIndex(this.btnExport2Table, 0);
			this.Controls.SetChildIndex(this.cmbUnit, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		public FrmImportComponent()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Only stores the values; the selection and export they drive wait until Load, when the
		/// combos and impList exist.
		/// </summary>
		public FrmImportComponent(int idxGroup, string label, object objectOfInterest) 
		{
			InitializeComponent();
			this.ObjOfInterest = objectOfInterest;
			this.EntryLabel = label;
			this.IdxGroup = idxGroup;
		}
		/// <summary>
		/// If either value is missing, both are cleared so nothing is preselected. Otherwise an
		/// out-of-range group falls back to "All". Example: IdxGroup 1 (nodes) with a member label
		/// gives i = -1, so the group goes to 0 and the label is found in the full list.
		/// </summary>
		public void SetForInitialObject()
		{
			if (EntryLabel == null || ObjOfInterest == null)
			{
				EntryLabel = null;
				ObjOfInterest = null;
				return;
			} 
			// Index 0 is excluded on purpose, because 0 already means "All" in the else branch.
			if (IdxGroup > 0 && IdxGroup < cmbGroup.Items.Count)
			{
				// Setting the group fires cmbGroup_SelectedIndexChanged, which refills cmbDataType
				// before the IndexOf below.
				cmbGroup.SelectedIndex = IdxGroup;
			} else
			{
				cmbGroup.SelectedIndex = 0;
			}
			int i = cmbDataType.Items.IndexOf(EntryLabel);
			if (i < 0 && cmbGroup.SelectedIndex > 0)
			{
				cmbGroup.SelectedIndex = 0;
				i = cmbDataType.Items.IndexOf(EntryLabel);
			}
			if (i >= 0) 
			{
				cmbDataType.SelectedIndex = i;
				// Type 0 writes the export into the text box, limited to the object passed in.
				Export(0, ObjOfInterest);
			}
		}

		/// <summary>
		/// Saves the file path to user properties and the combo indices to the statics, so the next
		/// form reopens on the same selection.
		/// </summary>
		protected override void CloseImportDialogue()
		{
			GS.UserProp.Put(CapPropList.IMPORT_FILE, GetDataFileName());
			SelectedDataFormat = cmbGroup.SelectedIndex;
			SelectedDataType = cmbDataType.SelectedIndex;
		}
		
		/// <summary>
		/// Left empty; setup happens in FrmImportComponent_Load.
		/// </summary>
		protected override void InitialLoad()
		{
		}

		/// <summary>
		/// Refills cmbDataType from the reader arrays that match groupType. Group 0 adds every
		/// array in the order below, starting with ImportSpecial. Any other index adds one array.
		/// Example: groupType 1 lists the five node reader labels.
		/// </summary>
		private void SetDataTypes(int groupType)
		{
            cmbDataType.Items.Clear ();
            // ImportSpecial is listed only under "All".
            if (groupType == 0)
            {
                foreach (ICapImport imp in ImportSpecial)
                {
                    cmbDataType.Items.Add (imp.GetLabel ());
                }
            }
            if (groupType == 0 || groupType == 1)
            {
                foreach (ICapImport imp in ImportNodes)
                {
                    cmbDataType.Items.Add (imp.GetLabel ());
                }
            }
            if (groupType == 0 || groupType == 2)
            {
                foreach (ICapImport imp in ImportMembers)
                {
                    cmbDataType.Items.Add (imp.GetLabel ());
                }
            }
            if (groupType == 0 || groupType == 3)
            {
                foreach (ICapImport imp in ImportSections)
                {
                    cmbDataType.Items.Add (imp.GetLabel ());
                }
            }
            if (groupType == 0 || groupType == 4)
            {
                foreach (ICapImport imp in ImportMaterials)
                {
                    cmbDataType.Items.Add (imp.GetLabel ());
                }
            }
            if (groupType == 0 || groupType == 5)
            {
                foreach (ICapImport imp in ImportLoads)
                {
                    cmbDataType.Items.Add (imp.GetLabel ());
                }
            }
            if (groupType == 0 || groupType == 6)
            {
                foreach (ICapImport imp in ImportPsas)
                {
                    cmbDataType.Items.Add (imp.GetLabel ());
                }
            }
            if (groupType == 0 || groupType == 7)
            {
                foreach (ICapImport imp in ImportGaps)
                {
                    cmbDataType.Items.Add (imp.GetLabel ());
                }
            }
            if (groupType == 0 || groupType == 8)
            {
                foreach (ICapImport imp in ImportPlates)
                {
                    cmbDataType.Items.Add (imp.GetLabel ());
                }
            }
            if (groupType == 0 || groupType == 9)
            {
                foreach (ICapImport imp in ImportCables)
                {
                    cmbDataType.Items.Add (imp.GetLabel ());
                }
            }
            if (groupType == 0 || groupType == 10)
            {
                foreach (ICapImport imp in ImportWindLes)
                {
                    cmbDataType.Items.Add (imp.GetLabel ());
                }
            }
            if (groupType == 0 || groupType == 11)
            {
                foreach (ICapImport imp in ImportSlipSlides)
                {
                    cmbDataType.Items.Add (imp.GetLabel ());
                }
            }
            if (groupType == 0 || groupType == 12)
            {
                foreach (ICapImport imp in ImportMemberOverrides)
                {
                    cmbDataType.Items.Add (imp.GetLabel ());
                }
            }
            if (groupType == 0 || groupType == 13)
            {
                foreach (ICapImport imp in ImportJointOverrides)
                {
                    cmbDataType.Items.Add (imp.GetLabel ());
                }
            }
            if (groupType == 0 || groupType == 14)
            {
                foreach (ICapImport imp in ImportIrrSeas)
                {
                    cmbDataType.Items.Add (imp.GetLabel ());
                }
            }
            // Index 15 matches "Member Group", the last cmbGroup item; group arrays come after the
            // others here but are registered before them in ReconstructImpList.
            if (groupType == 0 || groupType == 15)
            {
                foreach (ICapImport imp in ImportGroups)
                {
                    cmbDataType.Items.Add (imp.GetLabel ());
                }
            }
            // The group combo has no item at index 16, so through that combo these solid-element
            // labels appear only under "All".
            if (groupType == 0 || groupType == 16)
            {
                foreach (ICapImport imp in ImportSolid3DElems)
                {
                    cmbDataType.Items.Add(imp.GetLabel());
                }
            }
            // Selecting the first entry fires cmbDataType_SelectedIndexChanged, so the unit and
            // data labels follow the new list.
            if (cmbDataType.Items.Count > 0)
            {
                cmbDataType.SelectedIndex = 0;
            }
		}

		/// <summary>
		/// Shows the reader's instructions and refreshes the unit labels; a label with no reader is
		/// ignored, and the text is left as it was.
		/// </summary>
		protected override void DataTypeSelected(int indx)
		{
			ICapImport imp = (ICapImport) impList[cmbDataType.SelectedItem];
			if (imp == null)
			{
				return;
			} 
			txtInstruction.Text = imp.GetInstruction ();
			SetAttributes ((string)cmbDataType.SelectedItem);
		}

		/// <summary>
		/// Applies the reader's default unit to cmbUnit. That can fire cmbUnit_SelectedIndexChanged
		/// and UnitUpdate, which may push the unit back into the reader.
		/// </summary>
		private void SetAttributes (string selected)
		{
			ICapImport imp = (ICapImport) impList[selected];
			if (imp == null) //Special case
			{
				lblUnitSystem.Text = "Assumed Unit: Special Case";
				lblData.Text = "Use the text data below or empty the text data to use the file above for import.";
			}else
            {
                lblUnitSystem.Text=imp.GetUnitLabel ();
				// The reader's unit ID is used as an index into cmbUnit, which
				// FrmImportComponent_Load fills from UnitSystem.Names.
				cmbUnit.SelectedIndex = imp.GetUnitID ();
                lblData.Text = "Use the text data below in " + UnitSystem.Names[cmbUnit.SelectedIndex] + " or empty the text data to use the file above for import." ;
            }

		}

		/// <summary>
		/// The undo list is opened with the reader's label before processing and closed after it,
		/// so the changes sit between those two calls.
		/// </summary>
		protected override void Import(int selectedIndex)
		{
			ICapImport imp = (ICapImport) impList[cmbDataType.SelectedItem];
			if (imp != null)
			{
				DbScreen.UndoProj.InitializeCurrentList(imp.GetLabel());

				// Unit and file are set on every run because the reader instances are shared
				// through the static impList.
				imp.SetNewUnit (cmbUnit.SelectedIndex);
				imp.SetDataFile (GetDataFileName ());

				// Non-blank text in the data box takes priority over the file; clearing the box
				// makes the reader process the file instead.
				string s = txtData.Text.Trim ();
				if (s.Length > 0) 
				{
					// Smart import only works from a file, so pasted text is refused and nothing
					// is processed.
					if (imp is ReadSmart)
					{
						MessageBox.Show ("Smart import does not accept data from the text box and it can be made only through a data file.");
					}else
					{
						imp.Process (s);
					}
				} else 
				{
					imp.Process ();
				}

				DbScreen.UndoProj.AddToUndoList();

				SelectedDataFormat = cmbGroup.SelectedIndex;
				SelectedDataType = cmbDataType.SelectedIndex;
				
			}
		}
		/// <summary>
		/// Only the data file is given to the reader here, so the check looks at the file and not
		/// at the text in the data box. A message is shown only when a bad line is found.
		/// </summary>
		protected override void Check(int selectededIndex)
		{
			ICapImport imp = (ICapImport) impList[cmbDataType.SelectedItem];
			imp.SetDataFile (GetDataFileName ());
			string s = imp.GetFirstBadDataLine ();
			if (s != null)
			{
				MessageBox.Show (s, "Bad Data Line");
			}

		}
		
		protected override void Help()
		{	
			ProjectUtil.CapHelp ("CapRefer/model3.htm");
		}

		/// <summary>
		/// Order matters here. cmbUnit is filled first; its change event reaches UnitUpdate, which
		/// returns early because no data type is selected yet. impList is then built before the
		/// group selection, because that selection fires handlers that look up impList.
		/// SetForInitialObject runs last so it can override the restored selection.
		/// </summary>
		private void FrmImportComponent_Load(object sender, System.EventArgs e)
		{
            cmbUnit.Items.Clear();
            cmbUnit.Items.AddRange(UnitSystem.Names);
            cmbUnit.SelectedIndex = new UnitSystem (GS.GetString (CapPropList.UNIT_SYSTEM)).Current;

            ReconstructImpList();
            // Changing the group from its initial -1 fires cmbGroup_SelectedIndexChanged, which
            // fills cmbDataType for the saved group.
            cmbGroup.SelectedIndex = SelectedDataFormat;
            if (cmbDataType.Items.Count > 0)
            {
                // The saved index refers to the list of the saved group, so it picks the same
                // entry as last time.
                cmbDataType.SelectedIndex = SelectedDataType;
                SetAttributes ((string)cmbDataType.SelectedItem);
            }
            txtDataFile.Text = GS.UserProp.GetString (CapPropList.IMPORT_FILE);


            EditorName = GS.GetString(UtilG.PropList.EDITOR);

            UnitUpdate();
			SetForInitialObject();
		}
        /// <summary>
        /// Rebuilds the static label-to-reader map from this form's reader arrays unless the list
        /// is non-empty and ImpListProjectName equals the current project location.
        /// </summary>
        private void ReconstructImpList()
        {
            string psLocation = GS.GetString(CapPropList.PROJECT_LOCATION);
            if (impList.Count > 0)
            {
                if (ImpListProjectName.Equals (psLocation))
                {
                    return;
                }
            }
            // Cleared before refilling, so readers from an earlier form instance are dropped
            // whenever a rebuild happens.
            impList.Clear();

            foreach (ICapImport imp in ImportSpecial)
            {
                AddOnlyNotExist(imp.GetLabel(), imp);
            }
            foreach (ICapImport imp in ImportGroups)
            {
                AddOnlyNotExist(imp.GetLabel(), imp);
            }
            foreach (ICapImport imp in ImportNodes)
            {
                AddOnlyNotExist(imp.GetLabel(), imp);
            }
            foreach (ICapImport imp in ImportMembers)
            {
                AddOnlyNotExist(imp.GetLabel(), imp);
            }
            foreach (ICapImport imp in ImportSections)
            {
                AddOnlyNotExist(imp.GetLabel(), imp);
            }
            foreach (ICapImport imp in ImportMaterials)
            {
                AddOnlyNotExist(imp.GetLabel(), imp);
            }
            foreach (ICapImport imp in ImportLoads)
            {
                AddOnlyNotExist(imp.GetLabel(), imp);
            }
            foreach (ICapImport imp in ImportPsas)
            {
                AddOnlyNotExist(imp.GetLabel(), imp);
            }
            foreach (ICapImport imp in ImportGaps)
            {
                AddOnlyNotExist(imp.GetLabel(), imp);
            }
            foreach (ICapImport imp in ImportPlates)
            {
                AddOnlyNotExist(imp.GetLabel(), imp);
            }
            foreach (ICapImport imp in ImportCables)
            {
                AddOnlyNotExist(imp.GetLabel(), imp);
            }
            foreach (ICapImport imp in ImportWindLes)
            {
                AddOnlyNotExist(imp.GetLabel(), imp);
            }
            foreach (ICapImport imp in ImportSlipSlides)
            {
                AddOnlyNotExist(imp.GetLabel(), imp);
            }
            foreach (ICapImport imp in ImportMemberOverrides)
            {
                AddOnlyNotExist(imp.GetLabel(), imp);
            }
            foreach (ICapImport imp in ImportJointOverrides)
            {
                AddOnlyNotExist(imp.GetLabel(), imp);
            }
            foreach (ICapImport imp in ImportIrrSeas)
            {
                AddOnlyNotExist(imp.GetLabel(), imp);
            }
            foreach (ICapImport imp in ImportSolid3DElems)
            {
                AddOnlyNotExist(imp.GetLabel(), imp);
            }
        }
        /// <summary>
        /// SortedList.Add throws on a duplicate key, so a label already present is skipped and the
        /// first reader registered under it is kept.
        /// </summary>
        private void AddOnlyNotExist(string label, ICapImport imp)
        {
            if (impList.Contains(label))
            {
                return;
            }
            impList.Add(imp.GetLabel(), imp);
        }
		
		/// <summary>
		/// Refills the data types for the new group and then refreshes the unit and data labels for
		/// the entry selected by SetDataTypes.
		/// </summary>
		private void cmbGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetDataTypes (cmbGroup.SelectedIndex);
			SetAttributes ((string)cmbDataType.SelectedItem);
		}

		private void cmbDataType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetAttributes ((string)cmbDataType.SelectedItem);
		}

		/// <summary>
		/// Type 0 sends the export to the text box; a null object means no single object is passed
		/// to the report.
		/// </summary>
		private void btnExport2TB_Click(object sender, System.EventArgs e)
		{
			Export (0, null);
		}

		/// <summary>
		/// Finds the reader for the selected label and uses its type to choose a report. The report
		/// writes into txtData for type 0, or the table view for type 1, in the unit picked in
		/// cmbUnit. Readers with no matching branch, and a missing reader (`is` is false for null),
		/// reach the final message.
		/// </summary>
		protected void Export (int type, object objOfInterest)
		{
			ICapImport imp = (ICapImport) impList[cmbDataType.SelectedItem];
			if (imp is ReadNodeCoordinates)
			{
				(new RptNodesCoordinatesOnly()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadNodeMass)
			{
				(new RptNodesInertia()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadNodeFixity)
			{
				(new RptNodesFixityOnly()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadEQSlaveNode)
			{
				(new RptNodesSlave()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadNodeCodeCheck)
			{
				(new RptNodesCodeCheck()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadMemberConnectivity)
			{
				(new RptMembersConnectivityOnly()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadMemberStructural)
			{
				(new RptMembersStructureProp()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadMemberAnalysis)
			{
				(new RptMembersAnalysis()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadMemberParameters)
			{
				(new RptMembersLocalParameters()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
            }else if (imp is ReadMemberForces)
            {
                // Initial forces, initial moments and initial deformations export only when
                // members are selected; otherwise nothing happens and no message is shown. These
                // branches ignore objOfInterest.
                if (DbScreen.GenericMember.HasSelectedMembers ())
                {
                    RptMembersInitialForces rpt = new RptMembersInitialForces();
                    // The boolean picks between forces (true) and initial moments (false) in the
                    // same report class.
                    rpt.Export (txtData, type, this, cmbUnit.SelectedIndex, true);
                }
            }else if (imp is ReadMemberInitialMoments)
            {
                if (DbScreen.GenericMember.HasSelectedMembers ())
                {
                    RptMembersInitialForces rpt = new RptMembersInitialForces ();
                    rpt.Export (txtData, type, this, cmbUnit.SelectedIndex, false);
                }
            }else if (imp is ReadMemberInitialDeformations)
            {
                if (DbScreen.GenericMember.HasSelectedMembers ())
                {
                    (new RptMembersInitialDeformations()).Export (txtData, type, this, cmbUnit.SelectedIndex, false);
                }
			}else if (imp is ReadMemberCanSub)
			{
				(new RptMembersCanStub()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadMemberCcGapSizes)
			{
				(new RptMembersCcGapSizes()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadMemberCcCanLc)
			{
				(new RptMembersCcCanLc()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadMemberEndEccentricities)
			{
				(new RptMembersEccentricity()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadMemberEndRelease)
			{
				(new RptMembersRelease()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadMemberCcUnbracedLength)
			{
				(new RptMembersCcUnbracedLength()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadMemberCcKValue)
			{
				(new RptMembersCcKValues()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadMemberCcCm)
			{
				(new RptMembersCcCm()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadMemberCcOtherProperties)
			{
				(new RptMembersCcOtherProperties()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadSecGeneral)
			{
				(new RptSecGeneral()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadAiscAll)
			{
				(new RptSecAiscAll()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadAiscBasic)
			{
				(new RptSecAiscBasic(false)).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadMaterialBasic)
			{
				(new RptMaterialSelectedOnly()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadMaterialBcStiffness)
			{
                (new RptMaterialBcStiffness()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadMaterialBcStrength)
			{
                (new RptMaterialBcStrength()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
            }else if (imp is ReadNodalForces)
            {
                (new RptNodalForces (0)).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
            }else if (imp is ReadMemLoadsBasic)
			{
				(new RptMemLoadsBasic()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadNodalDisplacements)
			{
				(new RptNodalLoadDisp()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadNodalTemperature)
			{
				(new RptNodalTemperatureLoads()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadSoilGeneral)
			{
				(new RptSoilGeneral(false)).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadSoilPyCurves)
			{
				(new RptSoilPyCurves(false)).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadSoilTzCurves)
			{
                (new RptSoilTzCurves(false)).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadPsasGeneral)
			{
				(new RptPsasGeneral()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadPsasForceDisp)
			{
				(new RptPsasForceDisp()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadPsasForceDispTip)
			{
				(new RptPsasForceDispTip()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadGapGeneral)
			{
				(new RptGapGeneral()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadGapMaterial)
			{
				(new RptGapMaterial()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadGapContactPlane)
			{
				(new RptGapContactPlane()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadGroupSlipSlides)
			{
				(new RptGroupSlipSlides()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadGroupDPBC)
			{
                (new RptGroupDPBC()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadGroupFiberE18)
			{
				(new RptGroupFiberE18()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadGroupFiberE19)
			{
				(new RptGroupFiberE19()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadSlipSlideBasic)
			{
				(new RptSlipSlideBasic()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadPlateGeneral)
			{
				(new RptQuadGeneral()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadPlateConnectivity)
			{
                (new RptQuadConnectivity()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadPlateEccentricities)
			{
				(new RptQuadEccentricities()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadPlateMaterial)
			{
				(new RptQuadMaterial()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadCableGeneral)
			{
                (new RptCableGeneral()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadWindLeSurface)
			{
				(new RptWindLeSurface()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadWindLeNodes)
			{
                (new RptWindLeNodes()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadWindLeLocation)
			{
				(new RptWindLeLocation()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadMemberOverrideAll)
			{
				(new RptMemberOverrideAll()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadMemberOverrideNonDefault)
			{
				(new RptMemberOverrideNonDefault()).Export (txtData, type, cmbUnit.SelectedIndex);
			}else if (imp is ReadGroup)
			{
				(new RptGroup()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadIrrSeaBasic)
			{
				(new RptLcIrrSeaBasic()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
			}else if (imp is ReadNodalForceNames)
			{
				(new RptNodalForceNames()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
                
			}else if (imp is ReadHexahedralBasic)
            {
                (new RptHexahedralBasic()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
            }else if (imp is ReadTetrahedralBasic)
            {
                (new RptTetrahedralBasic()).Export (txtData, type, this, cmbUnit.SelectedIndex, objOfInterest);
            }else 
			{
				// Reached by readers with no report branch above, for example ReadSmart and the
				// soil-profile update readers.
				MessageBox.Show ("Data export for this selection is not available.");
			}

		}

		/// <summary>
		/// Type 1 sends the export to a table rather than the text box.
		/// </summary>
		private void btnExport2Table_Click(object sender, System.EventArgs e)
		{
			Export (1, null);
		}

		private void cmbUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UnitUpdate();
		}

		/// <summary>
		/// Returns when nothing is selected, which keeps the load-time unit change away from
		/// impList before it is built. A reader that allows unit changes takes the new unit; one
		/// that doesn't puts the combo back to its fixed unit. Setting the combo back fires this
		/// handler again, but the index then matches, so the loop stops.
		/// </summary>
		private void UnitUpdate()
		{
			if (cmbDataType == null || cmbDataType.SelectedIndex < 0)
			{
				return;
			}
			ICapImport imp = (ICapImport) impList[cmbDataType.SelectedItem];
			if (imp == null) //Special case
			{
				lblUnitSystem.Text = "Assumed Unit: Special Case";
				lblData.Text = "Use the text data below or empty the text data to use the file above for import.";
			}else
			{
				if (imp.IsUnitChangedAllow ())
				{
					imp.SetNewUnit (cmbUnit.SelectedIndex);
				}
				else
				{
					cmbUnit.SelectedIndex = imp.GetUnitID ();
				}
				lblUnitSystem.Text=imp.GetUnitLabel ();
				lblData.Text = "Use the text data below in " + UnitSystem.Names[cmbUnit.SelectedIndex] + " or empty the text data to use the file above for import." ;
			}

		}

		/// <summary>
		/// An empty file box falls back to the project folder, so Import and Check always give the
		/// reader a path.
		/// </summary>
		protected override string GetDataFileName()
		{
			string s = base.GetDataFileName ();
			if (s == null || s.Length == 0) //set to project folder
			{
				s = ProjectUtil.GetFolderFullName();
			}
			return s;
		}

        /// <summary>
        /// The group is set first, because that change refills cmbDataType; the data-type index is
        /// then applied to the new list.
        /// </summary>
        public void Show(int cmbGroupIdx, int cmbDataTypeIdx)
        {
            this.Show();
            cmbGroup.SelectedIndex = cmbGroupIdx;
            cmbDataType.SelectedIndex = cmbDataTypeIdx;
        }
	}
}
