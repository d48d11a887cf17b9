/*
 * Image plot/animation form that moves the base form's buttons into its own layout and keeps the
 * folder used for saving images. ShowFirst sets InitialDirectory from the stored image-save
 * directory before the base display runs. Save writes InitialDirectory back under the same key
 * once the base save has run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.UtilG;

namespace com.solvetix.CapView.Util {
	/// <summary>
	/// Summary description for FrmShowCapViewPlots.
	/// </summary>
	public class FrmShowCapViewPlots:FrmShowPlots {
		private System.ComponentModel.Container components;

		/// <summary>
		/// FrmShowCapViewPlots
		/// </summary>
		public FrmShowCapViewPlots(){
			InitializeComponent();
		}
        /// <summary>
        /// FrmShowCapViewPlots
        /// </summary>
        /// <param name="image"></param>
        /// <param name="title"></param>
        /// <param name="location"></param>
        public FrmShowCapViewPlots(Image image, string title, Point location) : base(image,title,location) {

            InitializeComponent();

        }
        /// <summary>
        /// FrmShowCapViewPlots
        /// </summary>
        /// <param name="images"></param>
        public FrmShowCapViewPlots(Image[] images) : base(images) {

            InitializeComponent();

        }

    /// <summary>
    /// Dispose
    /// </summary>
    /// <param name="disposing"></param>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if(components != null){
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
		private void InitializeComponent(){
            ((System.ComponentModel.ISupportInitialize)(this.picContainer)).BeginInit();
            this.SuspendLayout();
            // 
            // picContainer
            // 
            this.picContainer.Size = new System.Drawing.Size(344, 251);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(312, 291);
            // 
            // btnLast
            // 
            this.btnLast.Location = new System.Drawing.Point(152, 291);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(128, 291);

            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(40, 291);
            // 
            // btnFirst
            // 
            this.btnFirst.Location = new System.Drawing.Point(8, 291);
            // 
            // txtRecord
            // 
            this.txtRecord.Location = new System.Drawing.Point(72, 292);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Location = new System.Drawing.Point(190, 291);
            // FrmShowCapViewPlots
            // 

            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(360, 321);
            this.Name = "FrmShowCapViewPlots";
            this.Text = "Image Plot/Animation";
            this.Load += new System.EventHandler(this.FrmShowCapViewPlots_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picContainer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion


        //------------- 
        // ShowFirst
        //-------------
        /// <summary>
        /// ShowFirst
        /// </summary>
        public override void ShowFirst(){
            // The project location is passed as the second argument of the image-save directory
            // lookup. The folder is set before base.ShowFirst runs, so the base already has it.
            InitialDirectory = GS.GetString(CapPropList.IMAGE_SAVE_DIRECTORY, GS.GetString(CapPropList.PROJECT_LOCATION));

            base.ShowFirst();
        }

        /// <summary>
        /// Save
        /// </summary>
        protected override void Save(){

            // The base save runs first, so the value InitialDirectory holds after it is the one
            // stored in the project properties.
            base.Save();
    
            // ------------------
            // Save the final results
            // ------------------

            GS.ProjProp.Put(CapPropList.IMAGE_SAVE_DIRECTORY, InitialDirectory);
        }

        private void FrmShowCapViewPlots_Load(object sender, EventArgs e)
        {

        }
    }
}
