using System;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Results.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
    /// <summary>
    /// The menu states of the main window (no project, project open, load case and result data),
    /// the start settings, and the handlers the designer wires that no other piece holds.
    /// </summary>
    public partial class FrmCapView : Form, IAddAction, IRefresh
    {
        #region Attributes

        /// <summary>
        /// Settings read again at start and after the preference dialogs: backup count, program,
        /// selection sensitivity and the window size (cached before those dialogs open).
        /// </summary>
        private void setDefaults()
        {
            DbHasName.MaxNoOfChangesBK = GS.GetInt(CapPropList.AUTO_BACKUP_MAX_NUMBER, DbHasName.MaxNoOfChangesBK);
            LoadCaseUtil.SetFeProgramId();
            DbScreen.SetSelectSensitivity();
            Height = GS.GetInt(CapPropList.CAPVIEW_HEIGHT, Height);
            Width = GS.GetInt(CapPropList.CAPVIEW_WIDTH, Width);
            if (DbScreen.NoProjectOpened)
            {
                SetCapViewAttributes(false);
            }
        }

        private void SetCapViewLocation(int height, int width, int x, int y)
        {
            Height = height;
            Width = width;
            Location = new Point(x, y);
        }

        /// <summary>
        /// With a project open the project, model and result menus work and opening another
        /// project waits until this one is closed; PerformCatalogAction reads mniOpenProject for
        /// that state.
        /// </summary>
        private void SetCapViewAttributes(bool projectOpen)
        {
            mniNewProject.Enabled = !projectOpen;
            mniOpenProject.Enabled = !projectOpen;
            mniImport.Enabled = !projectOpen;
            mniRecent.Enabled = !projectOpen && mniRecent.MenuItems.Count > 0;
            mniBuildDemoProject.Enabled = !projectOpen && mniBuildDemoProject.MenuItems.Count > 0;

            foreach (MenuItem mi in new MenuItem[] { mniSaveProject, mniSaveAs, mniCloseProject, mniClose, mnitSaveExit, mniProjectNote,
                mniData, mniModel, mniLoads, mniAnalysis, mniResults, mniTools })
            {
                mi.Enabled = projectOpen;
            }
            if (!projectOpen)
            {
                Text = "CapView";
            }
        }

        /// <summary>
        /// Reads the model of the project whose schema was just brought up to date, restores its
        /// saved view and sets the menus for it.
        /// </summary>
        private void SetModelOpenAttributes(bool newProject)
        {
            DbStatic.OpenProject();
            PopulateScreenEntity();
            string projectLocation = ProjectUtil.GetFolderFullName();
            Text = LoadCaseUtil.GetProjectDisplayName(projectLocation);
            if (newProject)
            {
                GS.UserProp.Append0(CapPropList.RECENT_PROJECTS, projectLocation);
                AddRecentProjectsMenu();
            }
            SetCapViewAttributes(true);
            SetLoadCaseAttributes();
            SetPostSeaStarAnalysisAttributes();
        }

        private void SetLoadCaseAttributes()
        {
            lblStatus.Text = "Load Case: " + GS.GetString(CapPropList.LOAD_CASE_NAME, "");
            if (frmLoadCaseSelection != null && !frmLoadCaseSelection.IsDisposed)
            {
                frmLoadCaseSelection.RefreshData();
            }
        }

        /// <summary>
        /// After a start with a load case argument: the load case menus follow when the case
        /// differs from the one saved in the project.
        /// </summary>
        private void ResetLoadCaseAttributesWhenNeeded(string savedLoadCaseName)
        {
            if (!LoadCaseUtil.IsDefaultLoadCaseTheSameAs(savedLoadCaseName))
            {
                RefreshAction(UpdateFlag.FLAG_UPDATE_NAMEDCASES);
            }
        }

        /// <summary>The maximum UR plot needs a code check result of the load case.</summary>
        private void SetCodeCheckAttributes()
        {
            string lcpath = LoadCaseUtil.GetLoadCaseFullName();
            mniMaxIR.Enabled = lcpath != null && (FileUtil.FileExists(lcpath, "CodeCheck.mem.irc") || FileUtil.FileExists(lcpath, "JointMaxIRSummary.txt")
                || FileUtil.FileExists(lcpath, "ASCE10CodeCheck.mem.irc") || FileUtil.FileExists(lcpath, "AiscCodeCheck.mem.irc")
                || FileUtil.FileExists(lcpath, "Aisc9CodeCheck.mem.irc"));
            this.Refresh();
        }

        private bool HasValidLoadCaseData()
        {
            return LoadCaseUtil.HasValidLoadCaseData();
        }

        private bool HasValidModeShapeData()
        {
            if (LoadCaseUtil.GetTotalNumbeOfModeShapes() > 0)
            {
                return true;
            }
            MessageBox.Show("No mode shape data are available for processing. Perform an eigenvalue analysis before executing this option", "Information");
            return false;
        }

        /// <summary>Water and wave data changed: read the load case macro again and redraw.</summary>
        private void UpdateFromLoadCaseDataDraw()
        {
            DbScreen.UpdateLoadCaseEditMacroData();
            DbScreen.NewDraw();
        }

        /// <summary>
        /// Opens the load case window as DisplayDefaults opens its window: at its saved place, or
        /// only when asked if it was not open before.
        /// </summary>
        private void SelectLoadCase(bool alwaysOpen)
        {
            if ((frmLoadCaseSelection == null) || frmLoadCaseSelection.IsDisposed)
            {
                Point point = GS.GetPoint(CapPropList.LOCATION_SELECT_LOAD_CASE);
                if (point.Y >= 0 || alwaysOpen)
                {
                    frmLoadCaseSelection = new FrmLoadCaseSelection(this);
                    if (point.Y >= 0)
                    {
                        frmLoadCaseSelection.ShowAt(point);
                    }
                    else
                    {
                        frmLoadCaseSelection.ShowAt(MainParent);
                    }
                }
            }
            else
            {
                frmLoadCaseSelection.Reshow();
            }
        }

        /// <summary>
        /// True when the program may go on closing: no project is open, the user saved it, or
        /// chose not to save. Cancel returns false.
        /// </summary>
        private bool CloseWithQuery(bool query, string message)
        {
            if (ProjectUtil.GetFolderFullName() == null || DbScreen.NoProjectOpened)
            {
                return true;
            }
            if (query)
            {
                DialogResult result = MessageUtil.ConfirmationCancel(message);
                if (DialogResult.Cancel.Equals(result))
                {
                    return false;
                }
                if (DialogResult.No.Equals(result))
                {
                    CloseForced = true;
                    return true;
                }
            }
            return CloseProject(true);
        }

        #endregion Attributes

        #region Menu and mouse handlers

        private void mniBuildNewProject_Click(object sender, EventArgs e)
        {
            FrmBuildNewProject frmBuildNewProject = new FrmBuildNewProject(null);
            frmBuildNewProject.SourceDirectory = ProgramUtil.ExampleSourceDirectory + ProgramUtil.BlankDbDirectory;
            if (DialogResult.OK.Equals(frmBuildNewProject.ShowDialog(MainParent)))
            {
                if (!UpdateSchemaAndOpenModel(true, false, true)) return;
            }
            DbScreen.NewDraw();
        }

        private void mniSaveProject_Click(object sender, EventArgs e)
        {
            SaveProject(true);
        }

        private void mniExit_Click(object sender, EventArgs e)
        {
            btnExit_Click(sender, e);
        }

        private void mniViewDefaults_Click(object sender, EventArgs e)
        {
            DisplayDefaults(true);
        }

        private void mmiResultsSLC_Click(object sender, EventArgs e)
        {
            SelectLoadCase(true);
        }

        private void mniReviewInput_Click(object sender, EventArgs e)
        {
            ProjectUtil.EditFile(LoadCaseUtil.GetInputFileNameAvailable());
        }

        private void mniReviewOutput_Click(object sender, EventArgs e)
        {
            ProjectUtil.EditFile(LoadCaseUtil.GetOutputFileNameAvailable());
        }

        private void mniReviewStatus_Click(object sender, EventArgs e)
        {
            ProjectUtil.EditFile(LoadCaseUtil.GetStatusFileNameAvailable());
        }

        private void mniNodalDispl_Click(object sender, EventArgs e)
        {
            if (!HasValidLoadCaseData()) return;
            if (frmNodalDisplacement == null || frmNodalDisplacement.IsDisposed)
            {
                frmNodalDisplacement = new FrmNodalDisplacement(MainParent, false);
                frmNodalDisplacement.ShowAt(MainParent);
            }
            else
            {
                frmNodalDisplacement.Reshow();
            }
        }

        /// <summary>The View toolbox: one button for each View menu item.</summary>
        private void mniViewToolbox_Click(object sender, EventArgs e)
        {
            if (toolboxView == null || toolboxView.IsDisposed)
            {
                toolboxView = new FrmToolbox("View", mniView);
                toolboxView.Show(this);
            }
            else
            {
                toolboxView.Activate();
            }
        }

        private void ShowFrmDbGenericMember(string name)
        {
            ShowFrmDbGenericMember(name, false);
        }

        private void picMain_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ends a mouse action on the drawing. A left click picks the highlighted object: an
        /// active two-node dialogue takes it, otherwise it toggles in the selection. A left drag
        /// selects what the box touches (Ctrl keeps the earlier selection). A right click hands
        /// the highlighted object to an active dialogue to apply, or opens the member menu.
        /// </summary>
        private void picMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Middle))
            {
                MiddleMouseDown = false;
                return;
            }
            bool dragged = Math.Abs(e.X - mouseDown1.X) > 2 || Math.Abs(e.Y - mouseDown1.Y) > 2;
            HasName hn = DbScreen.Highlighted as HasName;
            if (e.Button.Equals(MouseButtons.Left))
            {
                if (dragged)
                {
                    DbScreen.SelectAllShown(true, !controlKeyDown, Math.Min(e.X, mouseDown1.X), Math.Max(e.X, mouseDown1.X),
                        Math.Min(e.Y, mouseDown1.Y), Math.Max(e.Y, mouseDown1.Y));
                    DbScreen.NewDraw();
                }
                else if (hn != null && !ActiveDialogueProcessSelected(hn))
                {
                    if (hn is Entity && ((Entity)hn).QuerySelected)
                        UnselectHighlighted();
                    else
                        SelectHighlighted();
                }
            }
            else if (e.Button.Equals(MouseButtons.Right) && !dragged)
            {
                if (ActiveDialogueID != 0)
                {
                    ActiveDialogueProcessApply(hn);
                }
                else if (hn is DrGenericMember)
                {
                    ContextMenuMember().Show(picMain, new Point(e.X, e.Y));
                }
            }
        }

        #endregion Menu and mouse handlers
    }
}
