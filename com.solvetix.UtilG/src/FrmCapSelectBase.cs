/*
 * Keeps one static flag, shared by every instance and subclass, that records whether a form of
 * this kind is open. Both constructors set the flag and disposal clears it. CanThisMenuOpen reads
 * the flag before another such form is opened.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
    public class FrmCapSelectBase : FrmCapBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Static, so there is only one flag for all instances. Disposing any one instance sets it
        /// back to false.
        /// </summary>
        public static bool IsOpened = false;

        public FrmCapSelectBase(Form parent) : base(parent)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            IsOpened = true;
        }

        public FrmCapSelectBase()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            IsOpened = true;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Cleared after base disposal, so CanThisMenuOpen returns true again once this form is
            // disposed.
            IsOpened = false;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.Size = new System.Drawing.Size(300, 300);
            this.Text = "FrmCapSelectBase";
        }

        public static bool CanThisMenuOpen()
        {
            // Shows a message and returns false while the flag is set, otherwise returns true. The
            // check never sets the flag itself; only the constructors do.
            if (FrmCapSelectBase.IsOpened == true) 
            { 
                MessageBox.Show("Cannot open this menu when one of the Add or Select menus has been opened already. Close the other menu before open this one.");
                return false;
            }
            return true;
        }
    }
}
