/*
 * Handles the main project form's menu commands: offline-license menu state, license actions, mass
 * and lumped-node reports, result report windows, fixed-axis views, AISC wave-load diameter resets
 * and shell launches. Most result handlers share one pattern. They return early unless
 * HasValidLoadCaseData passes, then reuse a single window kept in a form field, building it only
 * when the field is null or disposed and otherwise calling Reshow. Selection-based reports first
 * check HasSelectedMembers, HasSelectedNodes or a similar gate, then build the report from
 * DbScreen's current selected list. The wave-diameter commands work in three steps:
 * GetSelectedAiscSections collects the sections, the handler computes new values, and
 * UpdateAiscSections asks for confirmation and hands the changed sections back to
 * DbScreen.AiscProject.
 */
using com.solvetix.CapView.Util;
using com.solvetix.LicenseControl;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Results;
using com.solvetix.CapView.Results.Forms;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Processing;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.CodeCheck;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections;

namespace com.solvetix.CapView.Forms
{
    /// <summary>
    /// CapView Project Form
    /// </summary>
    public partial class FrmCapView : System.Windows.Forms.Form, com.solvetix.UtilG.IAddAction, com.solvetix.UtilG.IRefresh
    {
         /// <summary>
         /// Sets the offline menu item's enabled state and text, and the window title, from the
         /// license state. With no license control loaded it changes nothing. A license that is not
         /// network-service has the menu disabled and the title left as it is. A network-service
         /// license shows either a removal entry with an expiration date or, where IsOfflineAllowed
         /// permits, an activation entry.
         /// </summary>
         private void SetOfflineAttributes()
        {
            if (LicHolder.LicControl == null) return;


            // Only network-service licenses can toggle offline use, so every other license type
            // stops here with the item disabled.
            if (LicHolder.LicControl.LicenseType != (int)LicenseType.NETWORK_SERVICE)
            {
                mniOffline.Enabled = false;
                return;
            }

            // The alarm is read from the user security data file, and the branch below depends on
            // what Read returns.
            TimeAlarm timer = new TimeAlarm(ProgramUtil.UserSecurityDataFile);

            // The removal branch runs only when Read returns a positive value and the key version
            // is above 1. Any other combination falls to the else branch, which offers activation.
            if (timer.Read() > 0 && timer.timeKey.TimeKeyVersion > 1)
            {
                DateTime clockEnd = timer.timeKey.GetExpirationDate();

                string offlineExpiration = clockEnd.ToShortDateString();

                // The date shown is the earlier of the key expiration and the current user's
                // OfflineExpiration string. For example, a key ending on the 20th and a user
                // string that parses to the 15th gives the 15th.
                if (LicHolder.LicControl.LicenseType == (int)LicenseType.NETWORK_SERVICE && LicHolder.LicControl.CurrentUser != null)
                {
                    DateTime userExpiration = DateTime.Now;
                    // If TryParse fails, the && short-circuits, so the comparison is skipped and
                    // the key's own expiration date is kept.
                    if (DateTime.TryParse(LicHolder.LicControl.CurrentUser.OfflineExpiration, out userExpiration)
                        && userExpiration.CompareTo(clockEnd) < 0)
                        offlineExpiration = userExpiration.ToShortDateString();
                }

                // The menu text ends up as "Remove Offline License (" plus the chosen short date
                // plus ")".
                mniOffline.Text = "Remove Offline License";
                mniOffline.Text += " (" + offlineExpiration + ")";

                // The title carries the same date, and the else branch below looks for this
                // "(Offline" marker to restore the plain title.
                this.Text = "CapView (Offline License expired on " + offlineExpiration + ")";
            }
            else
            {
                // No offline key is in force here. Activation is offered only when the license
                // control allows it, and the user's OfflineExpiration, the string compared in the
                // branch above, is cleared.
                if (LicHolder.LicControl.IsOfflineAllowed())
                {
                    mniOffline.Enabled = true;
                    mniOffline.Text = "Activate Offline License";
                    LicHolder.LicControl.CurrentUser.OfflineExpiration = null;
                }
                else
                {
                    mniOffline.Enabled = false;
                }

                // IndexOf must be greater than 0, so the title is reset only when the offline
                // suffix appears after some text, as in the title built above.
                if (this.Text.IndexOf("(Offline") > 0)
                {
                    this.Text = "CapView";
                }
            }
        }

        /// <summary>
        /// Asks the license control to print the company's current users. Does nothing when no
        /// license is loaded.
        /// </summary>
        private void mnitCurrentUsers_Click(object sender, System.EventArgs e)
        {
            if (LicHolder.LicControl == null) return;

            LicHolder.LicControl.PrintCompanyCurrentUsers();
        }

        private void mniPasscode_Click(object sender, System.EventArgs e)
        {
            if (LicHolder.LicControl == null) return;

            // The boolean result of the reset picks the message. On false, the message tells the
            // user the previous passcode is still in effect.
            if (LicHolder.LicControl.ResetCompanyPasscode())
            {
                MessageBox.Show("New Passcode is reset now.");
            }
            else
            {
                MessageBox.Show("Fail to reset the passcode. The old old passcode is still effective.");
            }
        }

        /// <summary>
        /// Removes the license first, then refreshes the license-dependent menu state with whatever
        /// LicHolderIsValid reports afterwards.
        /// </summary>
        private void mniRemoveCompany_Click(object sender, System.EventArgs e)
        {
            LicHolder.RemoveLicense();
            SetAttributesForNoLicense(LicHolderIsValid());
        }

     
  
        private void mniBestRender_Click(object sender, System.EventArgs e)
        {
            // Applies the best rendering option to every generic member currently selected on
            // screen.
            DbGenericMember.SetBestRedneringOption(DbScreen.GenericMember.GetSelectedList());
        }

        private void mniRenderOptions_Click(object sender, System.EventArgs e)
        {
          
        }

        /// <summary>
        /// Each member mass report below is built from the selected generic members and shown only
        /// when HasSelectedMembers passes. The handlers differ only in the report class.
        /// </summary>
        private void mniRptMassWeight_Click(object sender, System.EventArgs e)
        {
            if (HasSelectedMembers()) 
                new RptMassMemberWeight(DbScreen.GenericMember.GetSelectedList()).ShowAt(MainParent);    
        }

        private void mniRptMassMG_Click(object sender, System.EventArgs e)
        {
            if (HasSelectedMembers()) 
                new RptMassMemberMarineGrowth(DbScreen.GenericMember.GetSelectedList()).ShowAt(MainParent);           
        }

        private void mniRptMassEntrapped_Click(object sender, System.EventArgs e)
        {
            if (HasSelectedMembers()) 
                new RptMassMemberFluid(DbScreen.GenericMember.GetSelectedList()).ShowAt(MainParent);           
        }

        private void mniRptMassAdded_Click(object sender, System.EventArgs e)
        {
            if (HasSelectedMembers()) 
                new RptMassMemberAM(DbScreen.GenericMember.GetSelectedList()).ShowAt(MainParent);            
        }

        private void mniRptMassTotal_Click(object sender, System.EventArgs e)
        {
            if (HasSelectedMembers()) 
                new RptMassMemberTotalMass(DbScreen.GenericMember.GetSelectedList()).ShowAt(MainParent);            
        }

        /// <summary>
        /// The nodal mass report uses the node selection instead, and is gated on HasSelectedNodes.
        /// </summary>
        private void mniRptMassNode_Click(object sender, System.EventArgs e)
        {
            if (HasSelectedNodes()) 
                new RptMassNodes(DbScreen.Node.GetSelectedList()).ShowAt(MainParent);            
        }

        /// <summary>
        /// The mass difference report and the mass summary window take no selection and open
        /// unconditionally.
        /// </summary>
        private void mniRptMassDiff_Click(object sender, System.EventArgs e)
        {
            new RptMassDiff().ShowAt(MainParent);            
        }

        private void mniMassSummary_Click(object sender, System.EventArgs e)
        {
            new FrmMassSummary().Show();
        }

        /// <summary>
        /// Report member yield, squash and buckling capacity and utilization factors
        /// </summary>
        private void mniMsFailure_Click(object sender, System.EventArgs e)
        {
            if (!HasValidLoadCaseData()) return;

            // Two fields hold FrmMemberFailureIndex windows: this one, built with false, and the
            // one in the handler below, built with true. Each mode therefore keeps its own window,
            // and reopening a mode does not replace the other.
            if (frmMemberFailureIndex1 == null || frmMemberFailureIndex1.IsDisposed)
            {//ensure only one instance at a time
                frmMemberFailureIndex1 = new FrmMemberFailureIndex(MainParent, false);
                frmMemberFailureIndex1.ShowAt(MainParent);
            }
            else
            {
                // An open window is brought back with Reshow instead of creating a second
                // instance.
                frmMemberFailureIndex1.Reshow();               
            }
              
        }

        /// <summary>
        /// report member yield, squash and buckling demand and capacity ratio (same as aisc)
        /// </summary>
        private void mniMSDutility_Click(object sender, System.EventArgs e)
        {
            if (!HasValidLoadCaseData()) return;

            // Same single-instance pattern as above, but the window is built with true and kept in
            // a separate field.
            if (frmMemberFailureIndex == null || frmMemberFailureIndex.IsDisposed)
            {//ensure only one instance at a time
                frmMemberFailureIndex = new FrmMemberFailureIndex(MainParent, true);
                frmMemberFailureIndex.ShowAt(MainParent);
            }
            else
            {
                frmMemberFailureIndex.Reshow();               
            }
        }

        private void chkRelDisp_Click(object sender, System.EventArgs e)
        {
            if (!HasValidLoadCaseData()) return;

            // The two-node distance window is kept in one field and reused while it is not
            // disposed.
            if (frmTwoNodesDistance == null || frmTwoNodesDistance.IsDisposed)
            {//ensure only one instance at a time
                frmTwoNodesDistance = new FrmTwoNodesDistance(MainParent);
                frmTwoNodesDistance.ShowAt(MainParent);
            }
            else
            {
                frmTwoNodesDistance.Reshow();
            }
 
        }



        private void mniLicenseAccessCheck_Click(object sender, System.EventArgs e)
        {
            // The check fetches license data with a null first argument and 0, then requires both
            // a non-null result and a successful ReadConfiguration before reporting that web
            // licensing is reachable. Any failure gives the negative message.
            BaseLicenseControl licCon = CapViewLicenseAccess.GetMyLicenseData(null, 0);

            if (licCon != null && licCon.ReadConfiguration())
            {
                MessageBox.Show("Your internet access allows a SOLVETIX Web License.");
            }
            else
            {
                MessageBox.Show("Your internet access does not allow a SOLVETIX Web license.");
            }
        }

        private void mniNodesDistanceRep_Click(object sender, EventArgs e)
        {
            ProcessNodesDistanceReport();
           
        }

        /// <summary>
        /// Builds the nodes distance report with this form as its argument, shows it at MainParent,
        /// and reuses it while it stays undisposed.
        /// </summary>
        private void ProcessNodesDistanceReport()
        {
            if (frmNodesDistanceReport1 == null || frmNodesDistanceReport1.IsDisposed)
            {//ensure only one instance at a time
                frmNodesDistanceReport1 = new FrmNodesDistanceReport(this);
                frmNodesDistanceReport1.ShowAt(MainParent);
            }
            else
            {
                frmNodesDistanceReport1.Reshow();
            }
        }

        private void mniPsasSoilMat_Click(object sender, EventArgs e)
        {
            // Soil material cleanup proceeds only if ClearAll on the undo project, for the soil
            // p-y material list, returns true.
            if (DbScreen.UndoProj.ClearAll(DbEntityListOrdered.SoilPyMat))
            {
                // Collects the soil material names still referenced by pile elements.
                // DeleteNotInList then removes every soil material whose name is not in this list.
                SortedList  soilNames = DbPileElem.GetAllSoilMaterialNamesBeingUsed();

                DbScreen.SoilPyMat1.DeleteNotInList(soilNames, true);
            }
        }

        private void mniSesam_Click(object sender, EventArgs e)
        {
            FrmImportSESAM frm = new FrmImportSESAM();
            // The import dialog is modal. Only an OK result continues to UpdateSchemaAndOpenModel,
            // and the original drawing is redrawn only when that call returns true.
            DialogResult dr = frm.ShowDialogAt(MainParent);

            if (dr.Equals(DialogResult.OK))
            {
                if (UpdateSchemaAndOpenModel(true, false, true)) DbScreen.DrawOriginal(DbScreen.DxDraw1);
            }
        }

        private void mniRSMemReport_Click(object sender, EventArgs e)
        {
            // The member response report passes true to HasValidResponseAnalysisData, while the
            // node response report below passes false. The check therefore differs between the
            // two.
            if (HasValidResponseAnalysisData(true))
            {
                if (FrmRsMemberForces1 == null || FrmRsMemberForces1.IsDisposed)
                {
                    FrmRsMemberForces1 = new FrmRsMemberForces();
                    FrmRsMemberForces1.ShowAt(MainParent);
                }
                else 
                {
                    FrmRsMemberForces1.Reshow();                
                }
            }
        }

        private void mniRSNodeReport_Click(object sender, EventArgs e)
        {
            if (HasValidResponseAnalysisData(false))
            {
                if (FrmRsNodeResponses1 == null || FrmRsNodeResponses1.IsDisposed)
                {
                    FrmRsNodeResponses1 = new FrmRsNodeResponses();
                    FrmRsNodeResponses1.ShowAt(MainParent);
                }
                else 
                {
                    FrmRsNodeResponses1.Reshow();                    
                }
            }
        }

        private void mniRstRptLS_Click(object sender, System.EventArgs e)
        {            
            // The single load step, node, member force, gap and plate stress reports below all
            // follow the same load-case guard and single-instance reuse, each with its own field.
            if (!HasValidLoadCaseData()) return;

            if (FrmSingleLoadStepReport1 == null || FrmSingleLoadStepReport1.IsDisposed)
            {//ensure only one instance at a time
                FrmSingleLoadStepReport1 = new FrmSingleLoadStepReport();
                FrmSingleLoadStepReport1.ShowAt(MainParent);
            }
            else
            {
                FrmSingleLoadStepReport1.Reshow();
            }
        }

        private void mniSORptNode_Click(object sender, System.EventArgs e)
        {
            if (!HasValidLoadCaseData()) return;

            if (FrmSingleNodeReport1 == null || FrmSingleNodeReport1.IsDisposed)
            {//ensure only one instance at a time
                FrmSingleNodeReport1 = new FrmSingleNodeReport();
                FrmSingleNodeReport1.ShowAt(MainParent);
            }
            else
            {
                FrmSingleNodeReport1.Reshow();
            }
        }

        private void mniSOMemberForce_Click(object sender, System.EventArgs e)
        {
            if (!HasValidLoadCaseData()) return;

            if (FrmSingleMemberReportForces1 == null || FrmSingleMemberReportForces1.IsDisposed)
            {//ensure only one instance at a time
                FrmSingleMemberReportForces1 = new FrmSingleMemberReportForces();
                FrmSingleMemberReportForces1.ShowAt(MainParent);
            }
            else
            {
                FrmSingleMemberReportForces1.Reshow();
            }
        }

        private void mniDelAllUnused_Click(object sender, EventArgs e)
        {
            DbScreen.DeleteAllUnusedOnes(true);
        }
        private void mniPrefProj_Click(object sender, System.EventArgs e)
        {
            // The current form size is stored in the cache before the modal preferences dialog
            // opens. setDefaults runs after the dialog closes, so changed preferences are applied
            // at once.
            GS.Cache.Put(CapPropList.CAPVIEW_HEIGHT, this.Height);
            GS.Cache.Put(CapPropList.CAPVIEW_WIDTH, this.Width);            
            new FrmPreferencesProject().ShowDialog(MainParent);
            setDefaults();
        }
        private void mniPrefUser_Click(object sender, System.EventArgs e)
        {
            // Same sequence as the project preferences handler, but opens the user preferences
            // dialog.
            GS.Cache.Put(CapPropList.CAPVIEW_HEIGHT, this.Height);
            GS.Cache.Put(CapPropList.CAPVIEW_WIDTH, this.Width);            
            new FrmPreferencesUser().ShowDialog(MainParent);
            setDefaults();
        }

        private void mniLcRptSummary_Click(object sender, System.EventArgs e)
        {
        	// Produces the load case summary report directly, with no selection or load-case
        	// guard.
        	new FRptLoadCases().Report();
        }

        private void mniLcgRptSummary_Click(object sender, System.EventArgs e)
        {
        	new FRptLoadCaseGroup().Report();
        }

   
        private void mniSacsAISC_Click(object sender, System.EventArgs e)
        {
            // A null file name from the import file prompt ends the command without importing
            // anything.
            string fullNameImport = ProjectUtil.GetImportFileFullName();

            if (fullNameImport == null) return;

            com.solvetix.CapView.Import.ImportSacsInput importSacs1 = new com.solvetix.CapView.Import.ImportSacsInput(fullNameImport);

            // Only the AISC portion of the chosen input file is processed; the rest of the model
            // is not imported.
            importSacs1.ProcessAiscOnly();
        }

        private void mniViewXP_Click(object sender, System.EventArgs e)
        {
            // Each view handler redraws DxDraw1 looking along one fixed axis direction, positive
            // or negative X, Y or Z.
            DbScreen.DrawXInView(DbScreen.DxDraw1);
        }

        private void mniViewXN_Click(object sender, System.EventArgs e)
        {
            DbScreen.DrawXNegativeView(DbScreen.DxDraw1);
        }

        private void mniViewYP_Click(object sender, System.EventArgs e)
        {
            DbScreen.DrawYView(DbScreen.DxDraw1);
        }

        private void mniViewYN_Click(object sender, System.EventArgs e)
        {
            DbScreen.DrawYOutView(DbScreen.DxDraw1);
        }

        private void mniViewZP_Click(object sender, System.EventArgs e)
        {
            DbScreen.DrawZInView(DbScreen.DxDraw1);
        }

        private void mniViewZN_Click(object sender, System.EventArgs e)
        {
            DbScreen.DrawZOutView(DbScreen.DxDraw1);
        }

        private void mniSummaryLoad_Click(object sender, System.EventArgs e)
        {
            // The static loads summary is built from the load case water data held by DbScreen.
            new FRptLcStaticLoads(DbScreen.LoadCaseWaterData).Report();
        }

       
        private void mniRptNodalLoadGrp_Click(object sender, EventArgs e)
        {
          
        }

        private void mniSumOfForces_Click(object sender, System.EventArgs e)
        {
            // The nodal forces sum report opens only when HasSelectedNodalForces passes.
            if (HasSelectedNodalForces())
                new RptNodalForcesSumInGroup().ShowAt(MainParent);
        }

        /// <summary>
        /// Collects the AISC section objects used by the selected generic members. For each member
        /// with the AISC section type and a non-empty name, a successful Get adds whatever
        /// AiscProject.SecAISC1 holds right after that call. Members sharing a section can
        /// therefore contribute an entry each. With no matches it shows a message and returns null,
        /// so callers only need a null check.
        /// </summary>
        private System.Collections.ArrayList GetSelectedAiscSections()
        {
            System.Collections.ArrayList membersList = DbScreen.GenericMember.GetSelectedList();

            System.Collections.ArrayList AiscNeedToBeModified = new System.Collections.ArrayList();

            foreach (DrGenericMember member in membersList)
            {
                // The name test short-circuits before Get, so members with a null or empty section
                // name never reach the project lookup.
                if (member.SecType == Objects.SecBasic.AISC_SEC_TYPE_ID && member.SecName != null && member.SecName.Length > 0 
                    && DbScreen.AiscProject.Get(member.SecName))
                {
                    AiscNeedToBeModified.Add(DbScreen.AiscProject.SecAISC1);
                }
            }

            if (AiscNeedToBeModified.Count == 0)
            {
                MessageBox.Show("No AISC sections are selected.");
                return null;
            }

            return AiscNeedToBeModified;
        }

        /// <summary>
        /// Sets each selected section's wave-load diameter to the larger of D and Bf. For example,
        /// D 0.3 and Bf 0.2 give 0.3, and D 0.2 and Bf 0.3 also give 0.3.
        /// </summary>
        private void mniSetWaveDiam_Click(object sender, EventArgs e)
        {
            System.Collections.ArrayList AiscNeedToBeModified = GetSelectedAiscSections();
            if (AiscNeedToBeModified == null || AiscNeedToBeModified.Count == 0) return;


            System.Collections.ArrayList AiscNamesNeedToBeModified = new System.Collections.ArrayList();
            System.Collections.ArrayList AiscChanged = new System.Collections.ArrayList();

            foreach (DrSecAISC aisc1 in AiscNeedToBeModified)
            {
                double newRefOd = aisc1.D;

                if (newRefOd < aisc1.Bf) newRefOd = aisc1.Bf;

                // Only sections whose diameter actually changes are collected. Names are added
                // once each, so a section used by several members appears once in the confirmation
                // prompt.
                if (aisc1.WaveDiameter != newRefOd)
                {
                    // The new value is written to the in-memory section object here, before the
                    // user confirms. Only the Replace calls in UpdateAiscSections hand it back to
                    // AiscProject.
                    aisc1.WaveDiameter = newRefOd;
                    AiscChanged.Add(aisc1);
                    if (!AiscNamesNeedToBeModified.Contains(aisc1.Name)) AiscNamesNeedToBeModified.Add(aisc1.Name);
                }
            }

            UpdateAiscSections(AiscNamesNeedToBeModified, AiscChanged);

          
        }

        /// <summary>
        /// Mirror of the handler above, but takes the smaller of D and Bf. For example, D 0.3 and
        /// Bf 0.2 give 0.2.
        /// </summary>
        private void mniSetWaveDSmallest_Click(object sender, EventArgs e)
        {
            System.Collections.ArrayList AiscNeedToBeModified = GetSelectedAiscSections();
            if (AiscNeedToBeModified == null || AiscNeedToBeModified.Count == 0) return;


            System.Collections.ArrayList AiscNamesNeedToBeModified = new System.Collections.ArrayList();
            System.Collections.ArrayList AiscChanged = new System.Collections.ArrayList();

            foreach (DrSecAISC aisc1 in AiscNeedToBeModified)
            {
                double newRefOd = aisc1.D;

                if (newRefOd > aisc1.Bf) newRefOd = aisc1.Bf;

                if (aisc1.WaveDiameter != newRefOd)
                {
                    aisc1.WaveDiameter = newRefOd;
                    AiscChanged.Add(aisc1);
                    if (!AiscNamesNeedToBeModified.Contains(aisc1.Name)) AiscNamesNeedToBeModified.Add(aisc1.Name);
                }
            }

            UpdateAiscSections(AiscNamesNeedToBeModified, AiscChanged);

        }

        /// <summary>
        /// Receives the changed section names and objects from the wave-diameter handlers. An empty
        /// name list means nothing changed, so it reports that and returns. Otherwise it lists the
        /// names joined with ", " in a Yes/No prompt, and only Yes leads to the Replace calls.
        /// </summary>
        private void UpdateAiscSections(System.Collections.ArrayList aiscNames, System.Collections.ArrayList aiscSectionsChanged)
        {
            if (aiscNames.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("No Wave Load Diameters in the selected AISC sections need to be updated.");
                return;
            }

            if (System.Windows.Forms.MessageBox.Show("Do you want to reset the Wave Load Diameters for the following AISC sections: " 
                + StringUtil.GetNameListString(aiscNames, ", ") + "?", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo) !=
    System.Windows.Forms.DialogResult.Yes) return;


            foreach (DrSecAISC aisc1 in aiscSectionsChanged)
            {
                // Each changed section is passed to AiscProject.Replace one at a time, in the
                // order collected.
                DbScreen.AiscProject.Replace(aisc1);
            }

        }

        private void mniLumpedNode_Click(object sender, EventArgs e)
        {
            // Both this command and the add command below open the lumped node form with null.
            ShowFrmDbLumpedNode(null);
        }

        private void mniAddLN_Click(object sender, EventArgs e)
        {
            ShowFrmDbLumpedNode(null);
        }

        private void mniShowLN_Click(object sender, EventArgs e)
        {
            // Shows the names of the selected lumped node elements, with their count in the window
            // title.
            new MessageTextBox(DbScreen.LumpedNodeE.GetSelectedListName(), "Selected Lumped Node Elements (" + DbScreen.LumpedNodeE.CountSelectedList() + ")");  
        }

        private void mniClearLN_Click(object sender, System.EventArgs e)
        {
            DbScreen.ClearSelectedLumpedNodeList();   
        }

        private void mniDeleteLN_Click(object sender, EventArgs e)
        {
            if (HasSelectedLumpedNodes())
            {
                // The deletion sits between InitializeCurrentList and AddToUndoList, so it is
                // recorded as a single undo step under this label.
                DbScreen.UndoProj.InitializeCurrentList("Delete Selected Lumped Load Elements");

                DbScreen.DeleteSelectedLumpedNodeElem();

                DbScreen.UndoProj.AddToUndoList();   
            }
        }

        private void mniRptLnGeneral_Click(object sender, EventArgs e)
        {
            // The general lumped node report opens without any selection or load-case check.
            new RptLumpedNodeGeneral().ShowAt(MainParent);
        }

        private void mniResultLN_Click(object sender, System.EventArgs e)
        {
            if (!HasValidLoadCaseData()) return;

            // Lumped node forces, lumped node force reports, resulting forces, resulting nodal
            // forces, boundary reactions and member local forces all use the load-case guard plus
            // single-instance reuse.
            if (frmLumpedNodeForces == null || frmLumpedNodeForces.IsDisposed)
            {//ensure only one instance at a time
                frmLumpedNodeForces = new FrmLumpedNodeForces(MainParent);
                frmLumpedNodeForces.ShowAt(MainParent);
            }
            else
            {
                frmLumpedNodeForces.Reshow();
            }
        }

        private void mniRstLnFD_Click(object sender, EventArgs e)
        {
        }

        private void mniRptLnForces_Click(object sender, EventArgs e)
        {
            if (!HasValidLoadCaseData()) return;

            if (frmRptLnForces == null || frmRptLnForces.IsDisposed)
            {//ensure only one instance at a time
                frmRptLnForces = new FrmRptLnForces(MainParent);
                frmRptLnForces.ShowAt(MainParent);
            }
            else
            {
                frmRptLnForces.Reshow();
            }
        }

        private void mniResultingForces_Click(object sender, System.EventArgs e)
        {
            if (!HasValidLoadCaseData()) return;

            if (frmSelectedResultingForces1 == null || frmSelectedResultingForces1.IsDisposed)
            {//ensure only one instance at a time
                frmSelectedResultingForces1 = new FrmSelectedResultingForces(MainParent);
                frmSelectedResultingForces1.ShowAt(MainParent);
            }
            else
            {
                frmSelectedResultingForces1.Reshow();
            }
        }


        private void mniNLResulting_Click(object sender, System.EventArgs e)
        {
            if (!HasValidLoadCaseData()) return;

            if (frmResultingNodalForce == null || frmResultingNodalForce.IsDisposed)
            {//ensure only one instance at a time
                frmResultingNodalForce = new FrmResultingNodalForces(MainParent);
                frmResultingNodalForce.ShowAt(MainParent);
            }
            else
            {
                frmResultingNodalForce.Reshow();
            }        
            
        }

        private void mniSelectCutPlane_Click(object sender, EventArgs e)
        {
            // The unit system comes from the cached setting, so the prompt shows the user's length
            // unit and the default elevation is 0.
            UnitSystem unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

            FrmGetDouble frmInput = new FrmGetDouble("Input cutplane elevation (" + unit.GetLengthUnit() + ")", 0);

            if (frmInput.ShowDialog(MainParent) == DialogResult.OK)
            {
                // The entered elevation is converted from display units to database length before
                // members cut by the plane are reselected. The screen is then redrawn.
                DbGenericMember.ReselectMembersCutThroughAt(unit.ToDbLength(frmInput.Data));
                DbScreen.NewDraw();
            }

        }

        private void mniBoundaryReactions_Click(object sender, EventArgs e)
        {
            if (!HasValidLoadCaseData()) return;

            if (frmBoundaryNodeReactions1 == null || frmBoundaryNodeReactions1.IsDisposed)
            {//ensure only one instance at a time
                frmBoundaryNodeReactions1 = new FrmBoundaryNodeReactions(MainParent);
                frmBoundaryNodeReactions1.ShowAt(MainParent);
            }
            else
            {
                frmBoundaryNodeReactions1.Reshow();
            }
        }

        private void mniLSMemberLocal_Click(object sender, System.EventArgs e)
        {
            if (!HasValidLoadCaseData()) return;

            if (frmSingleMemberLocalForces1 == null || frmSingleMemberLocalForces1.IsDisposed)
            {//ensure only one instance at a time
                frmSingleMemberLocalForces1 = new FrmSingleMemberLocalForces();
                frmSingleMemberLocalForces1.ShowAt(MainParent);
            }
            else
            {
                frmSingleMemberLocalForces1.Reshow();
            }
        }

        private void mniCmd_Click(object sender, System.EventArgs e)
        {
            // cmd is started with /K so the window stays open, changed to the load case folder.
            // The path is quoted so folders with spaces work.
            Process.Start("cmd", " /K cd \"" + LoadCaseUtil.GetLoadCaseFullName() + "\"");
        }

        private void mniCmdProjFolder_Click(object sender, EventArgs e)
        {
            // Same as above, but opens in the project folder.
            Process.Start("cmd", " /K cd \"" + ProjectUtil.GetFolderFullName() + "\"");
        }

        private void mniExplorer_Click(object sender, EventArgs e)
        {
            // Opens Windows Explorer on the project folder.
            Process.Start("explorer.exe", ProjectUtil.GetFolderFullName());
        }

        private void mniRptPileCapacity_Click(object sender, System.EventArgs e)
        {
            new RptPsasPileCapacity().ShowAt(MainParent);
        }

        private void mniRptNodalForceImport_Click(object sender, EventArgs e)
        {
            // Shows the nodal forces report for the imported nodal-load application type, and only
            // when HasSelectedNodalForces passes.
            if (HasSelectedNodalForces())
                new RptNodalForces(CapViewAppType.NODAL_LOAD_SACS_SESAM).ShowAt(MainParent);
        }

        private void mniSOGapForces_Click(object sender, EventArgs e)
        {
            if (!HasValidLoadCaseData()) return;

            if (FrmSingleGapReportForces1 == null || FrmSingleGapReportForces1.IsDisposed)
            {//ensure only one instance at a time
                FrmSingleGapReportForces1 = new FrmSingleGapReportForces();
                FrmSingleGapReportForces1.ShowAt(MainParent);
            }
            else
            {
                FrmSingleGapReportForces1.Reshow();
            }
        }

        private void mniSOPlateStress_Click(object sender, EventArgs e)
        {
            if (!HasValidLoadCaseData()) return;

            if (FrmSinglePlateReportStresses1 == null || FrmSinglePlateReportStresses1.IsDisposed)
            {//ensure only one instance at a time
                FrmSinglePlateReportStresses1 = new FrmSinglePlateReportStresses();
                FrmSinglePlateReportStresses1.ShowAt(MainParent);
            }
            else
            {
                FrmSinglePlateReportStresses1.Reshow();
            }
        }

        private void mnitest3_Click(object sender, EventArgs e)
        {
            // Opens the member buoyancy load form only when members are selected.
            if (HasSelectedMembers())
                new FrmMemberBuoyancyLoad().ShowAt(MainParent);
        }

        private void mniAiscCC_Click(object sender, EventArgs e)
        {
            // The AISC code check works from the current load case folder, and everything below
            // reads its files from that path.
            string loadcaseFullName = LoadCaseUtil.GetLoadCaseFullName();

            // When the response indicator file exists there, RunCapResp runs first with true,
            // before the configuration is read.
            if (LoadCaseUtil.RsmIndicatorFileExist(loadcaseFullName))
            {
                LoadCaseUtil.RunCapResp(loadcaseFullName, true);
            }

            // The AISC configuration and the edit macro are both read from the load case folder
            // and passed to the code check form. That form is shown at mainFrame rather than
            // MainParent.
            FileAisc14thEdConfiguration AiscConfig1 = new FileAisc14thEdConfiguration(loadcaseFullName);

            AiscConfig1.Read();

            DfEditMacro EditMacro1 = new DfEditMacro();

            EditMacro1.Read(loadcaseFullName);

            new FrmMemberCodeCheckAiscG(this, AiscConfig1, EditMacro1).ShowAt(this.mainFrame);

        }
    }
}
