/*
 * Handles tool-window menu items, catalog and group items dropped onto the model, and files
 * dropped onto the form. Dropped catalog sections, materials, groups and nodal force cases can
 * rename, select or hide entities in the DbScreen tables. Groups and force cases match entities by
 * name prefix; sections and materials match generic members by SecType 1 with SecName, or by
 * MaterialName. Edits usually first pass RemoveResultsInquiry1.Process, record undo through
 * DbScreen.UndoProj, and finish with NewDraw or NewDraw_Default. A dropped DXF or RISA-3D file
 * becomes a new project through ProcessAfterImportCheck, the importer's Process, then
 * ProcessAfterImportProcess.
 */
using System;
using System.Windows.Forms;

using System.IO;
using System.IO.Compression;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;

using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Forms;

using com.solvetix.CapView.DB.Objects;

using com.solvetix.Objects;

namespace com.solvetix.CapView.Forms
{
	public partial class FrmCapView : System.Windows.Forms.Form, IAddAction, IRefresh
	{
		#region

		// Related mode shape separate form

		private void mniMassxMS_Click(object sender, System.EventArgs e)
		{
			// A new window is built only when none exists or the last one was closed and disposed;
			// otherwise Reshow brings back the open instance, so its state is kept.
			if (frmToolMassXModeShapes == null || frmToolMassXModeShapes.IsDisposed)
			{
				frmToolMassXModeShapes = new com.solvetix.CapView.Util.FrmToolMassXModeShapes();
				frmToolMassXModeShapes.ShowAt(MainParent);
			}
			else
			{
				frmToolMassXModeShapes.Reshow();
			}
			return;
		}


		private void mniMS2Loads_Click(object sender, System.EventArgs e)
		{
			// A fresh form is created on every click, but only when HasValidModeShapeData returns
			// true; otherwise nothing is shown.
			if (HasValidModeShapeData())
			{
				new com.solvetix.CapView.Results.Forms.FrmModeShape2Loads().ShowAt(MainParent);
			}
		}

		private void mniMSTxMS_Click(object sender, System.EventArgs e)
		{
			// Same single-instance rule as the mass tool: create when null or disposed, else
			// Reshow.
			if (frmToolModeShapesXModeShapes == null || frmToolModeShapesXModeShapes.IsDisposed)
			{
				frmToolModeShapesXModeShapes = new com.solvetix.CapView.Util.FrmToolModeShapesXModeShapes();
				frmToolModeShapesXModeShapes.ShowAt(MainParent);
			}
			else
			{
				frmToolModeShapesXModeShapes.Reshow();
			}
		}
		#endregion

		/// <summary>
		/// Only an explicit Yes returns true; No, Cancel or closing the box returns false. The
		/// prompt reads like "Replace Member Material Name to M1 for the following members: ...?".
		/// </summary>
		private bool IsGoodToReplace(string targetName, string newName, string listObjectNames)
		{
			string question = "Replace "
					  + targetName + " to " + newName
					  + " for the following members: "
					  + listObjectNames
					  + "?";
			DialogResult dr = MessageUtil.Confirmation(question);
			return dr.Equals(DialogResult.Yes);
		}

		private void ReplaceNodalForceCaseName(DrNodalForceCase nfc)
		{
			// A negative result from the results inquiry means cancel, so the method stops before
			// touching data.
			if (DbScreen.RemoveResultsInquiry1.Process(this) < 0)
			{
				MessageBox.Show("The operation has been cancelled. No data replacement occur. ");
				return;
			}

			Undo undoProj = DbScreen.UndoProj;
			// Selected nodal forces take the case's NameDashAdded as their group name, and undo is
			// recorded through undoProj.
			bool updated = DbScreen.NodalForce.ReplaceGroupNameTo(nfc.NameDashAdded, DbScreen.NodalForce.GetSelectedList(), undoProj);

			// The redraw runs only when the replace reports a change, so a no-op drop skips the
			// refresh.
			if (updated)
			{
				DbScreen.NewDraw();  // for show updated color plots
			}
		}

		private void ReplaceMemberGroupName(DrGroup grp)
		{
			// Only generic-beam element types are renamed; any other type gets a message and no
			// change.
			if (DrGroup.IsGenericBeam(grp.ElementType))
			{
				if (DbScreen.RemoveResultsInquiry1.Process(this) < 0)
				{
					MessageBox.Show("The operation has been cancelled. No data replacement occur. ");
					return;
				}

				bool updated = DbScreen.GenericMember.ReplaceGroupNameTo(grp.NameDashAdded, DbScreen.GenericMember.GetSelectedList(), DbScreen.UndoProj);

				if (updated)
				{
					DbScreen.NewDraw();  // for show updated color plots
				}
			}
			
			else
			{
				MessageBox.Show("The feature for this element type has not yet implemented.");
			}
		}

		private void DragDropReplace(HasName hn)
		{
			// This inquiry runs before the confirmation below.
			if (DbScreen.RemoveResultsInquiry1.Process(this) < 0)
			{
				MessageBox.Show("The operation has been cancelled. No data replacement occur. ");
				return;
			}

			// Only SecAISC and GenericMaterial are handled; any other HasName does nothing after
			// the inquiry.
			if (hn is SecAISC)
			{
				SecAISC aisc = (SecAISC)hn;
				string secName = aisc.Name;
				// This selectedList could be the list from DbScreen.GenericMember 
				ArrayList selectedList = DbScreen.GenericMember.GetSelectedList();
				if (!IsGoodToReplace("Member Section Name", secName, DbScreen.GenericMember.GetSelectedListName()))
				{
					return;
				}
				// Undo is built as one batch: open a named list, add a snapshot of each member,
				// then commit once after the loop, so one undo reverts the whole drop.
				DbScreen.UndoProj.InitializeCurrentList("Catalog: Section Change To AISC Section " + secName);
				foreach (DrGenericMember gm in selectedList)
				{
					// The snapshot is copied before SecType and SecName change, so the undo entry
					// holds the old values.
					DbScreen.UndoProj.Replace(new DrGenericMember(gm));
					// SecType 1 is the value the select and hide methods here test for when
					// matching a section name.
					gm.SecType = 1;
					gm.SecName = secName;
					DbScreen.GenericMember.Replace(gm); // update to mem table (undo will disregard)
				}
				DbScreen.UndoProj.AddToUndoList();
			}
			else if (hn is GenericMaterial)
			{
				GenericMaterial mat = (GenericMaterial)hn;
				string matName = mat.Name;
				// This selectedList could be the list from DbScreen.GenericMember 
				ArrayList selectedList = DbScreen.GenericMember.GetSelectedList();
				if (!IsGoodToReplace("Member Material Name", matName, DbScreen.GenericMember.GetSelectedListName()))
				{
					return;
				}
				DbScreen.UndoProj.InitializeCurrentList("Catalog: Material Change to " + matName);
				foreach (DrGenericMember gm in selectedList)
				{
					DbScreen.UndoProj.Replace(new DrGenericMember(gm));
					gm.MaterialName = matName;
					DbScreen.GenericMember.Replace(gm);  // update to mem table (undo will disregard)
				}
				DbScreen.UndoProj.AddToUndoList();
			}

		}
		/// <summary>
		/// Dispatches on the catalog combo type. tn.Parent.Text is the category, and tn.Tag must be
		/// a boxed int or the cast throws. A cmbType matching no branch changes nothing beyond the
		/// inquiry.
		/// </summary>
		private void DragDropReplace(TreeNode tn, int cmbAction, int cmbType)
		{
			if (DbScreen.RemoveResultsInquiry1.Process(this) < 0)
			{
				MessageBox.Show("The operation has been cancelled. No data replacement occur. ");
				return;
			}

			if (cmbType == FrmCatalogs2.Get_ASCE_10_15_Properties())
			{
				DbScreen.DxMemberASCE10.UpdateOrAdd(DbScreen.GenericMember.GetSelectedList(), tn.Parent.Text, (int)(tn.Tag));
			}
			else if (cmbType == FrmCatalogs2.Get_Node_Joint_Parameters())
			{
				DbScreen.Node.Update(DbScreen.Node.GetSelectedList(), tn.Parent.Text, (int)(tn.Tag));
			}
			else if (cmbType == FrmCatalogs2.Get_Beam_Member_Parameters())
			{
				DbScreen.GenericMember.Update(DbScreen.GenericMember.GetSelectedList(), tn.Parent.Text, (int)(tn.Tag));
			}
			else if (cmbType == FrmCatalogs2.Get_Beam_Material_Names())
			{
				// This branch ignores the tree node and gives every selected member the dummy
				// material, with undo.
				DbScreen.GenericMember.UpdateToDummyMaterial(DbScreen.GenericMember.GetSelectedList(), DbScreen.UndoProj);

			}

			else if (cmbType == FrmCatalogs2.Get_AISC_Sections_in_Library() || cmbType == FrmCatalogs2.Get_AISC_Sections_in_Project())
			{
				// Both AISC catalog types lead to the section-loss flow on the selected members.
				ProcessEdgeAndThicknessLoss();
			}

		}
		/// <summary>
		/// Three gates in order: a non-empty selection, a Yes to the confirmation listing the
		/// member names, then OK in the loss dialog. Only after all three does ReduceAngleSections
		/// run with undo.
		/// </summary>
		public void ProcessEdgeAndThicknessLoss()
		{
			ArrayList selectedList = DbScreen.GenericMember.GetSelectedList();
			if (selectedList.Count <= 0)
			{
				System.Windows.Forms.MessageBox.Show("No members are selected for section size reduction.");
				return;
			}

			string question = "Do you really want to apply the action of Section Loss to the following selected members?";

			// A carriage return puts the name list on its own line under the question.
			question += ("\r" + DbHasName.GetSelectedListName(selectedList));
			DialogResult dr = MessageUtil.Confirmation(question);
			if (!dr.Equals(DialogResult.Yes))
			{
				return;
			}

			// The same lossData object is handed to the dialog and, after OK, passed to
			// ReduceAngleSections.
			IntDouble3D lossData = new IntDouble3D();
			FrmGetEdgeAndThicknessLoss frm = new FrmGetEdgeAndThicknessLoss(lossData);
			DialogResult dr2 = frm.ShowDialog(this);
			if (!dr2.Equals(DialogResult.OK))
			{
				return;
			}

			DbScreen.GenericMember.ReduceAngleSections(selectedList, DbScreen.UndoProj, lossData);

		}

		/// <summary>
		/// selectType codes: 1 or -1 clear the current selection first; 3 selects non-matching
		/// members; 4 and 5 work only inside the current selection; any other value adds matches to
		/// it. targetValue 0 matches by section, 1 by material.
		/// </summary>
		private void DragDropSelect(HasName hn, int selectType)
		{
			if (selectType == 1 || selectType == -1 /* select at top member*/)
			{
				DbScreen.GenericMember.ClearCurrentSelect();
			}

			bool selectUnMatched = (selectType == 3);

			int targetValue = 0;

			if (hn is GenericMaterial)
			{
				targetValue = 1;
			}
			// In modes 4 and 5 every selected member is overwritten: mode 4 keeps only matches
			// selected, and mode 5 keeps only non-matches.
			if (selectType == 4 || selectType == 5)
			{
				foreach (DrGenericMember gm in DbScreen.GenericMember.GetSelectedList())
				{
					bool isMatchAISC = false;
					if (targetValue == 0)
					{
						isMatchAISC = gm.SecType == 1 && gm.SecName.Equals(hn.Name);
					}
					else
					{
						isMatchAISC = gm.MaterialName.Equals(hn.Name);
					}
					if (selectType == 4)
					{ // Additive select
						gm.QuerySelected = isMatchAISC;
					}
					else
					{ // Remove select
						gm.QuerySelected = !isMatchAISC;
					}
				}
			}
			else
			{
				foreach (DrGenericMember dr in DbScreen.GenericMember.GetList().GetValueList())
				{
					bool isMatchAISC = false;
					if (targetValue == 0)
					{
						isMatchAISC = dr.SecType == 1 && dr.SecName.Equals(hn.Name);
					}
					else
					{
						isMatchAISC = dr.MaterialName.Equals(hn.Name);
					}
					// Selected when the match differs from selectUnMatched. In mode 2 a matching
					// member gives true != false and is selected; in mode 3 only non-matches are.
					// Flags are only set, never cleared, so earlier selections stay unless cleared
					// above.
					if (isMatchAISC != selectUnMatched)
					{
						dr.QuerySelected = true;
					}
				}
			}
			DbScreen.NewDraw_Default();
		}

		/// <summary>
		/// Only matching members change Visible and others are untouched, so hiding then showing
		/// the same item restores the earlier state.
		/// </summary>
		private void HideMatchedGenericMembers(HasName hn, bool visible)
		{
			int targetType = 0;
			if (hn is GenericMaterial)
			{
				targetType = 1;
			}
			foreach (DrGenericMember dr in DbScreen.GenericMember.GetList().GetValueList())
			{
				bool isMatch = false;
				if (targetType == 0)
				{
					isMatch = dr.SecType == 1 && dr.SecName.Equals(hn.Name);
				}
				else
				{
					isMatch = dr.MaterialName.Equals(hn.Name);
				}
				if (isMatch)
				{
					dr.Visible = visible;
				}
			}
			// Uses the full NewDraw, not NewDraw_Default as the select paths do.
			DbScreen.NewDraw();
		}
		#region
		/// <summary>
		/// Matching is a plain StartsWith, so the prefix "A" also matches "AB1". Both modes assign
		/// QuerySelected on every entity in the given list.
		/// </summary>
		private void SetEntityQueryFromGroupName(string grpName, ArrayList list, int selectType)
		{
			foreach (Entity dr in list)
			{
				if (selectType == 4)
				{ // Additive select
					dr.QuerySelected = dr.Name.StartsWith(grpName);
				}
				else
				{ // Remove select
					dr.QuerySelected = !dr.Name.StartsWith(grpName);
				}
			}
		}
		#endregion

		private void DragDropSelect(DrGroup grp, int selectType)
		{
			// Clearing covers the generic member, pile, quad and gap tables.
			if (selectType == 1 || selectType == -1 /* select at top member*/)
			{
				DbScreen.GenericMember.ClearCurrentSelect();
				DbScreen.PileElem.ClearCurrentSelect();
				DbScreen.QuadElem.ClearCurrentSelect();
				DbScreen.GapElem.ClearCurrentSelect();
			}

			bool selectUnMatched = (selectType == 3);
			string grpName = grp.NameDashAdded;

			// ElementType picks the table: 8 piles, 13/14/26 quads, 24/25 solids, 4 gaps, and any
			// other value generic members.
			if (grp.ElementType == 8)
			{
				if (selectType == 4 || selectType == 5)
				{
					SetEntityQueryFromGroupName(grpName, DbScreen.PileElem.GetSelectedList(), selectType);
				}
				else
				{
					// compare all the pile elements
					foreach (DrPileElem de in DbScreen.PileElem.GetList().GetValueList())
					{
						CompareAndSet( de, grpName, selectUnMatched);
					}
				}
			}
			else if (grp.ElementType == 13 || grp.ElementType == 14 || grp.ElementType == 26 )
			{
				if (selectType == 4 || selectType == 5)
				{
					SetEntityQueryFromGroupName(grpName, DbScreen.QuadElem.GetSelectedList(), selectType);
				}
				else
				{
					// compare all the quad elements
					foreach (DrQuadElem de in DbScreen.QuadElem.GetList().GetValueList())
					{
						CompareAndSet(de, grpName, selectUnMatched);
					}
				}
			}
			else if (grp.ElementType == 24 || grp.ElementType == 25 )
			{
				if (selectType == 4 || selectType == 5)
				{
					SetEntityQueryFromGroupName(grpName, DbScreen.Solid3DElem.GetSelectedList(), selectType);
				}
				else
				{
					// compare all the solid elements
					foreach (DrSolid3DElem de in DbScreen.Solid3DElem.GetList().GetValueList())
					{
						CompareAndSet(de, grpName, selectUnMatched);
					}
				}
			}
			else if (grp.ElementType == 4)
			{
				if (selectType == 4 || selectType == 5)
				{
					SetEntityQueryFromGroupName(grpName, DbScreen.GapElem.GetSelectedList(), selectType);
				}
				else
				{
					// compare all the gap elements
					foreach (DrGapElement de in DbScreen.GapElem.GetList().GetValueList())
					{
						CompareAndSet(de, grpName, selectUnMatched);
					}
				}
			}
			else
			{
				if (selectType == 4 || selectType == 5)
				{
					SetEntityQueryFromGroupName(grpName, DbScreen.GenericMember.GetSelectedList(), selectType);
				}
				else
				{
					// compare all the gm
					foreach (DrGenericMember gm in DbScreen.GenericMember.GetList().GetValueList())
					{
						CompareAndSet( gm, grpName, selectUnMatched);
					}
				}
			}
			
			DbScreen.NewDraw_Default();
		}

		/// <summary>
		/// Uses the same ElementType routing as DragDropSelect. Only entities whose names start
		/// with the group's NameDashAdded change visibility.
		/// </summary>
		private void HideMatchedGroup(DrGroup grp, bool visible)
		{
			string grpName = grp.NameDashAdded;
			if (grp.ElementType == 8)
			{
				foreach (DrPileElem de in DbScreen.PileElem.GetList().GetValueList())
				{
					if (de.Name.StartsWith(grpName))
					{
						de.Visible = visible;
					}
				}
			}
			else if (grp.ElementType == 13 || grp.ElementType == 14 || grp.ElementType == 26)
			{
				foreach (DrQuadElem de in DbScreen.QuadElem.GetList().GetValueList())
				{
					if (de.Name.StartsWith(grpName))
					{
						de.Visible = visible;
					}
				}
			}
			else if (grp.ElementType == 24 || grp.ElementType == 25 )
			{
				foreach (DrSolid3DElem de in DbScreen.Solid3DElem.GetList().GetValueList())
				{
					if (de.Name.StartsWith(grpName))
					{
						de.Visible = visible;
					}
				}
			}
			else if (grp.ElementType == 4)
			{
				foreach (DrGapElement de in DbScreen.GapElem.GetList().GetValueList())
				{
					if (de.Name.StartsWith(grpName))
					{
						de.Visible = visible;
					}
				}
			}
			else
			{
				foreach (DrGenericMember gm in DbScreen.GenericMember.GetList().GetValueList())
				{
					if ( gm.Name.StartsWith(grpName))
					{
						gm.Visible = visible;
					}
				}

			}
			DbScreen.NewDraw();
		}
		/// <summary>
		/// XOR test: with selectUnmatched false, prefix matches are selected; with it true,
		/// non-matches are. It never deselects.
		/// </summary>
		private void CompareAndSet(Entity entity, string grpName, bool selectUnmatched)
		{
			bool isMatchingToGrpName = entity.Name.StartsWith(grpName);
			if (isMatchingToGrpName != selectUnmatched)
			{
				entity.QuerySelected = true;
			}
		}

		/// <summary>
		/// Uses the same selectType codes as the group selection, applied to nodal forces by
		/// case-name prefix.
		/// </summary>
		private void SelectNodalForces(DrNodalForceCase nfc, int selectType)
		{
			if (selectType == 1 || selectType == -1)
			{
				DbScreen.NodalForce.ClearCurrentSelect();
			}
			bool selectUnMatched = (selectType == 3);
			string grpName = nfc.NameDashAdded;
			if (selectType == 4 || selectType == 5)
			{
				SetEntityQueryFromGroupName(grpName, DbScreen.NodalForce.GetSelectedList(), selectType);
			}
			else
			{
				foreach (DrNodalForce nf in DbScreen.NodalForce.GetList().GetValueList())
				{
					CompareAndSet(nf, grpName, selectUnMatched);
				}
			}
			DbScreen.NewDraw();
		}

		/// <summary>
		/// Prefix match on the case's NameDashAdded. Non-matching forces keep their visibility.
		/// </summary>
		private void HideMatchedNodalForces(DrNodalForceCase nfc, bool visible)
		{
			string grpName = nfc.NameDashAdded;
			foreach (DrNodalForce nf in DbScreen.NodalForce.GetList().GetValueList())
			{
				if (nf.Name.StartsWith(grpName))
				{
					nf.Visible = visible;
				}
			}
			DbScreen.NewDraw();
		}
		#region
		internal static int ProcessAfterImportCheck(string modelFolderName)
		{
			// CreateDirectory does not fail when the folder already exists.
			Directory.CreateDirectory(modelFolderName + "");
			GS.Cache.Put(com.solvetix.CapView.Util.CapPropList.PROJECT_LOCATION, modelFolderName);
			// The project config is read once here and again after the blank database is copied
			// in, so the second read sees the folder as copied.
			GS.ProjProp.Initialization(modelFolderName + "\\CapViewProj.cfg");

			FileUtil.CopyDirectory(ProgramUtil.GetBlankDbDirectory(), modelFolderName);  // copy DB

			GS.ProjProp.Initialization(modelFolderName + "\\CapViewProj.cfg");

			// upgrade necessary
			UpdateDb db = new UpdateDb();
			// A failed schema upgrade returns 0 before the project is opened. Success opens the
			// project, upgrades the data and returns 1.
			if (!db.SchemaUpgrade(false, true))
			{
				MessageBox.Show("Fail to upgrade CAP database.");
				return 0;
			}

			DbStatic.OpenProject();
			db.DataUpgrade();
			return 1;
		}

		private int ProcessAfterImportProcess(string modelFolderName)
		{
			// Auto-backup is off only around this save, and the project is then closed so it can
			// be reopened below.
			DbHasName.TurnOffAutoBackup();
			DbStatic.SaveProject(null, true);
			DbHasName.TurnOnAutoBackup();
			DbStatic.CloseProject();

			GS.UserProp.Append(CapPropList.RECENT_PROJECTS, modelFolderName);

			// Reopening through the schema-and-open path returns 0 on failure, skipping the
			// catalog reset and drawing.
			if (!UpdateSchemaAndOpenModel(true, false, true))
			{
				return 0;
			}

			CatalogsResetCmbType(FrmCatalogs2.Get_Display_Default_Values());
			DbScreen.DrawOriginal( DbScreen.DxDraw1 );

			return 1;
		}
		#endregion

		/// <summary>
		/// -1 means no project was started (null name, missing file, target folder exists, or the
		/// importer declined) and the caller then opens the import dialog. 0 covers every later
		/// outcome.
		/// </summary>
		private int ProcessDxfImport(string importFileName)
		{
			if (importFileName == null)
			{
				return -1;
			}

			if ( ! File.Exists(importFileName) )
			{
				return -1;
			}

			string dir = FileUtil.GetParentDirectory(importFileName);

			string shortName = FileUtil.GetLastPortionNameWithoutExtension(importFileName) + ".prj";
			// The model folder sits beside the file, named after it: C:\m\bridge.dxf becomes
			// C:\m\bridge.prj.
			string modelFolderName = dir + "\\" + shortName;
			// An existing folder of that name blocks the import instead of being overwritten.
			if (Directory.Exists(modelFolderName))
			{
				return -1;
			}

			// ImportAutoCadDxf...
			com.solvetix.CapView.Import.ImportAutoCadDxf dxmDlg = new com.solvetix.CapView.Import.ImportAutoCadDxf(importFileName);
			if (!dxmDlg.CheckDataToProceed())
			{
				return -1;
			}

			// The importer's Process runs only after the new project is created and opened.
			if (ProcessAfterImportCheck(modelFolderName) == 0)
			{
				return 0;
			}


			dxmDlg.Process();

			ProcessAfterImportProcess(modelFolderName);

			return 0;
		}

		/// <summary>
		/// Same steps and return codes as the DXF import, using the RISA-3D importer.
		/// </summary>
		private int ProcessRisa3dImport(string importFileName)
		{
			if (importFileName == null)
			{
				return -1;
			}

			if (!File.Exists(importFileName))
			{
				return -1;
			}

			string dir = FileUtil.GetParentDirectory(importFileName);

			string shortName = FileUtil.GetLastPortionNameWithoutExtension(importFileName) + ".prj";
			string modelFolderName = dir + "\\" + shortName;
			if (Directory.Exists(modelFolderName))
			{
				return -1;
			}

			// Import Risa3D
			com.solvetix.CapView.Import.ImportRISA3D dlg = new com.solvetix.CapView.Import.ImportRISA3D(importFileName);
			if (!dlg.CheckDataToProceed())
			{
				return -1;
			}

			if (ProcessAfterImportCheck(modelFolderName) == 0)
			{
				return 0;
			}
			dlg.Process();

			ProcessAfterImportProcess(modelFolderName);

			return 0;
		}

		#region Related to Drag and Drop
		/// <summary>
		/// Only file drops are handled. DXF and RISA-3D files start an import; a valid project
		/// folder, or the parent of a file dropped from inside one, sets Copy. e.Effect is set
		/// again at the end, so it ends as None unless a project folder was found.
		/// </summary>
		private void FrmCapView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			DragDropEffects eft = DragDropEffects.None;

			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				// The message treats a disabled Open Project item as meaning a project is already
				// open, and refuses a new one.
				if (!mniOpenProject.Enabled)
				{
					MessageBox.Show("Project is already opened. Cannot create a new one.");
					return;
				}

				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
				// Only the first dropped path is used; any others are ignored.
				string dataName = files[0];
				// Lower-casing makes the extension checks case-insensitive, so "MODEL.DXF" is
				// still treated as a DXF file.
				string fileNameLower = dataName.ToLower();
				if (fileNameLower.EndsWith(".dxf"))
				{
					e.Effect = DragDropEffects.None;
					int result = ProcessDxfImport(dataName);
					if (result == -1)
					{
						OpenDxfImportDialogue(dataName);
					}
				}
				else if (fileNameLower.EndsWith(".r3d"))
				{
					e.Effect = DragDropEffects.None;
					int result = ProcessRisa3dImport(dataName);
					if (result == -1)
					{
						OpenRisa3dImportDialogue(dataName);
					}
				}
				else if (IsFolderValidProject(dataName))
				{
					eft = DragDropEffects.Copy;
				}
				else
				{//Project folder is the subfolder
					// Covers dropping a file from inside a project folder: its parent directory is
					// tested instead.
					dataName = FileUtil.GetParentDirectory(dataName);
					if (IsFolderValidProject(dataName))
					{
						eft = DragDropEffects.Copy;
					}
					else
					{
						MessageBox.Show("Not a valid CAP project folder");
					}
				}
			}
			e.Effect = eft;
		}
		#endregion

	}
}
