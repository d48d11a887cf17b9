/*
 * Builds the main form around a start folder. On disposal it asks for confirmation when closing
 * isn't forced, and it releases the license only when no counted process is left running.
 * Returning early from Dispose skips both the license release and component disposal.
 */
using com.solvetix.UtilG;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Markup;
using Microsoft.DirectX.Direct3D;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Forms
{
    public partial class FrmCapView : Form, IAddAction, IRefresh 
    {
        
        /// <summary>
        /// While true, Dispose skips the unsaved-data prompt.
        /// </summary>
        private bool CloseForced = true;
        private Point mouseDown1 = new Point(0, 0);
        private CatalogsBase FrmCatalogs2 = new Catalogs2();
        public FrmCapView(string filePath)
        {
            // Set before InitializeComponent, so the reference exists while controls are built.
            this.mainFrame = this;
            this.InitializeComponent();
            this.StartProjectFolder = filePath;
        }
        protected override void Dispose(bool disposing)
        {
            if (!CloseForced)
            {
                if (!System.Windows.Forms.DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you really want to exit CapView without saving data?")))
                {
                    return;
                }
            }
            if (LicHolder != null)
            {
                int currentProcesses = ProcessUtil.GetNumberOfProcesses("CapView");
                int currentSeaStarProcesses = ProcessUtil.GetNumberOfProcesses("SeaStar");
                // Warns only in the last running instance of this application, with a floating
                // license, while the second counted process still runs.
                if (currentProcesses == 1 && (currentSeaStarProcesses > 0) && (LicHolder.LicControl != null) && (LicHolder.LicControl.LicenseType == LicenseControl.LicenseTypes.Floating))
                {
                    if (!System.Windows.Forms.MessageBox.Show("Because SeaStar is still running, this copy of CAP license will not be released to other users. Do you really want to exit CapView now?", "License Info", System.Windows.Forms.MessageBoxButtons.YesNo).Equals(System.Windows.Forms.DialogResult.Yes))
                    {
                        return;
                    }
                }
                // The counts include this process, so a total of 1 (1 + 0) means it is alone and
                // the license is released, while 1 + 1 keeps it.
                if (currentProcesses + currentSeaStarProcesses <= 1)
                {
                    // Security files are removed only after the release reports success.
                    if (LicHolder.ReleaseMyLicense())
                    {
                        LicHolder.RemoveBothSecurityFiles();
                    }
                }
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
