/*
 * Shows an array of images one at a time in a stretched picture box, with a title box, an
 * "n/count" readout, navigation buttons and matching menu items. Each move changes currentIndex
 * and then calls Current, which wraps the index into range, shows the image and its title, and
 * sets which controls are enabled. Save and SaveAll write the current image or every image as BMP,
 * GIF or JPEG, chosen by the file extension. Printing and PDF output go through one reused
 * FrmPrint. A timer steps the index either in a loop or back and forth, and Delete Current
 * rebuilds the image and title arrays without the shown entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Summary description for FrmShowPlots.
	/// </summary>
	public class FrmShowPlots : FrmCapBase
	{
		protected System.Windows.Forms.PictureBox picContainer;
		protected System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.IContainer components;

		protected System.Windows.Forms.Button btnLast;
		protected System.Windows.Forms.Button btnNext;
		protected System.Windows.Forms.Button btnPrev;
		protected System.Windows.Forms.Button btnFirst;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// Backing array for Images; assigning through the Images property keeps imageCount in step
		/// with its length.
		/// </summary>
		private System.Drawing.Image[] images;
		/// <summary>
		/// Titles are matched to images by index; if this array is shorter, images past its end
		/// keep whatever title was last shown.
		/// </summary>
		public string[] Titles;
		private System.Windows.Forms.MainMenu mnu;
		private System.Windows.Forms.MenuItem mniFile;
		private System.Windows.Forms.MenuItem mniSave;
		private System.Windows.Forms.MenuItem mniPrint;
		private System.Windows.Forms.MenuItem mniExit;
		private System.Windows.Forms.MenuItem mniImage;
		private System.Windows.Forms.MenuItem mniNext;
		private System.Windows.Forms.MenuItem mniPrevious;
		private System.Windows.Forms.MenuItem mniFirst;
		private System.Windows.Forms.MenuItem mniLast;
		private System.Windows.Forms.MenuItem mniAnimate;
		private System.Windows.Forms.MenuItem mniStart;
		private System.Windows.Forms.MenuItem mniOptions;
		private System.Windows.Forms.MenuItem mniPause;
		private System.Windows.Forms.Timer tmrAnimation;
		protected System.Windows.Forms.TextBox txtRecord;
		/// <summary>
		/// Static, so the last save folder is shared by every instance of this form and reused as
		/// the start folder of the next save dialog.
		/// </summary>
		public static string InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		
		private int imageCount;
		/// <summary>
		/// May drift out of range between calls (the timer and Next only increment it); Current and
		/// GetCurrentImage pull it back through GetCurrentIndex.
		/// </summary>
		private int currentIndex;
		/// <summary>
		/// One FrmPrint per form, reused by print and PDF output; each use overwrites its Images
		/// and Title.
		/// </summary>
		private FrmPrint print = new FrmPrint();
		public bool IsSwingMode = false;
		/// <summary>
		/// Swing direction, flipped only at the two ends of the array.
		/// </summary>
		private bool forward = true;
		private System.Windows.Forms.MenuItem mniSaveAll;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem mniSaveAllPDF;
		private System.Windows.Forms.MenuItem mniSaveCurrentPDF;
		private System.Windows.Forms.MenuItem menuItem2;
		protected System.Windows.Forms.Button btnDelete;

		
		public FrmShowPlots() 
		{
			Initialization();
		}
		/// <summary>
		/// Initialization sets a manual start position at (0,0), so the location given here must be
		/// assigned afterwards to take effect.
		/// </summary>
		public FrmShowPlots(Image image,string title,Point location) 
		{
			Initialization();
			SetImage(image);
			Titles = new string[]{title};
			this.Location = location;
		}
		public void SetImage(Image image)
		{
			this.Images = new Image[]{image};
			imageCount = 1;
		}
		public FrmShowPlots(Image[] images)
		{
			Initialization();			
			SetImages(images);
		}

		/// <summary>
		/// Unlike the Images setter, this disposes every old image first, so callers must not keep
		/// using images from the previous array.
		/// </summary>
		public void SetImages(Image[] images)
		{
			if(this.Images != null)
			{
				foreach(Image image  in this.Images  )
				{
					if(image != null)
					{
						image.Dispose();
					}
				}
			}
			this.Images = images;
			imageCount = Images==null	? 0 : Images.Length;

		}
		// Initialization of the form
		private void Initialization()
		{
			InitializeComponent();						
			// Manual start position makes the Location values set by the constructors apply
			// instead of a system-chosen position.
			this.StartPosition = FormStartPosition.Manual; 
			this.Location = new Point(0,0);
		}
		public Image[] Images
		{
			get{return images;}
			set
			{
				images =value; 
				imageCount = images==null ? 0 : images.Length;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShowPlots));
			this.picContainer = new System.Windows.Forms.PictureBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnLast = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnPrev = new System.Windows.Forms.Button();
			this.btnFirst = new System.Windows.Forms.Button();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.lblTitle = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.mnu = new System.Windows.Forms.MainMenu(this.components);
			this.mniFile = new System.Windows.Forms.MenuItem();
			this.mniExit = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.mniSaveAll = new System.Windows.Forms.MenuItem();
			this.mniSave = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mniSaveAllPDF = new System.Windows.Forms.MenuItem();
			this.mniSaveCurrentPDF = new System.Windows.Forms.MenuItem();
			this.mniPrint = new System.Windows.Forms.MenuItem();
			this.mniImage = new System.Windows.Forms.MenuItem();
			this.mniNext = new System.Windows.Forms.MenuItem();
			this.mniPrevious = new System.Windows.Forms.MenuItem();
			this.mniFirst = new System.Windows.Forms.MenuItem();
			this.mniLast = new System.Windows.Forms.MenuItem();
			this.mniAnimate = new System.Windows.Forms.MenuItem();
			this.mniStart = new System.Windows.Forms.MenuItem();
			this.mniPause = new System.Windows.Forms.MenuItem();
			this.mniOptions = new System.Windows.Forms.MenuItem();
			this.tmrAnimation = new System.Windows.Forms.Timer(this.components);
			this.txtRecord = new System.Windows.Forms.TextBox();
			this.btnDelete = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.picContainer)).BeginInit();
			this.SuspendLayout();
			// 
			// picContainer
			// 
			this.picContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.picContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picContainer.Image = ((System.Drawing.Image)(resources.GetObject("picContainer.Image")));
			this.picContainer.Location = new System.Drawing.Point(8, 32);
			this.picContainer.Name = "picContainer";
			this.picContainer.Size = new System.Drawing.Size(344, 256);
			this.picContainer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picContainer.TabIndex = 0;
			this.picContainer.TabStop = false;
			this.picContainer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picContainer_MouseClick);
			this.picContainer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picContainer_MouseMove);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(312, 296);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(40, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "E&xit";
			this.toolTip1.SetToolTip(this.btnCancel, "Exit this dialogue");
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnLast
			// 
			this.btnLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnLast.Location = new System.Drawing.Point(152, 296);
			this.btnLast.Name = "btnLast";
			this.btnLast.Size = new System.Drawing.Size(32, 22);
			this.btnLast.TabIndex = 17;
			this.btnLast.Text = ">>";
			this.toolTip1.SetToolTip(this.btnLast, "Move to the last image");
			this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNext.Location = new System.Drawing.Point(128, 296);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(24, 22);
			this.btnNext.TabIndex = 16;
			this.btnNext.Text = ">";
			this.toolTip1.SetToolTip(this.btnNext, "Move to the next image");
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnPrev
			// 
			this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPrev.Location = new System.Drawing.Point(40, 296);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(32, 22);
			this.btnPrev.TabIndex = 15;
			this.btnPrev.Text = "<";
			this.toolTip1.SetToolTip(this.btnPrev, "Move to the previous image");
			this.btnPrev.Click += new System.EventHandler(this.btnPrevious_Click);
			// 
			// btnFirst
			// 
			this.btnFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnFirst.Location = new System.Drawing.Point(8, 296);
			this.btnFirst.Name = "btnFirst";
			this.btnFirst.Size = new System.Drawing.Size(32, 22);
			this.btnFirst.TabIndex = 14;
			this.btnFirst.Text = "<<";
			this.toolTip1.SetToolTip(this.btnFirst, "Move to the first image");
			this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "JPEG File(*.jpg)|*.jpg|Gif File (*.gif)|*.gif|Bitmap File(*.bmp)|*.bmp";
			this.saveFileDialog.Title = "Save Image As";
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(40, 16);
			this.lblTitle.TabIndex = 4;
			this.lblTitle.Text = "Title:";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtTitle
			// 
			this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtTitle.Location = new System.Drawing.Point(48, 8);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(304, 20);
			this.txtTitle.TabIndex = 18;
			// 
			// mnu
			// 
			this.mnu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				this.mniFile,
																				this.mniImage,
																				this.mniAnimate});
			// 
			// mniFile
			// 
			this.mniFile.Index = 0;
			this.mniFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mniExit,
																					this.menuItem2,
																					this.menuItem1,
																					this.mniPrint});
			this.mniFile.Text = "File";
			// 
			// mniExit
			// 
			this.mniExit.Index = 0;
			this.mniExit.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			this.mniExit.Text = "E&xit";
			this.mniExit.Click += new System.EventHandler(this.mniExit_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mniSaveAll,
																					  this.mniSave});
			this.menuItem2.Text = "Save in JPEG";
			// 
			// mniSaveAll
			// 
			this.mniSaveAll.Index = 0;
			this.mniSaveAll.Text = "forr All Pages";
			this.mniSaveAll.Click += new System.EventHandler(this.mniSaveAll_Click);
			// 
			// mniSave
			// 
			this.mniSave.Index = 1;
			this.mniSave.Text = "for Current Page";
			this.mniSave.Click += new System.EventHandler(this.mniSave_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 2;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mniSaveAllPDF,
																					  this.mniSaveCurrentPDF});
			this.menuItem1.Text = "Save in PDF";
			// 
			// mniSaveAllPDF
			// 
			this.mniSaveAllPDF.Index = 0;
			this.mniSaveAllPDF.Text = "for All Pages";
			this.mniSaveAllPDF.Click += new System.EventHandler(this.mniSaveAllPDF_Click);
			// 
			// mniSaveCurrentPDF
			// 
			this.mniSaveCurrentPDF.Index = 1;
			this.mniSaveCurrentPDF.Text = "for Current Page";
			this.mniSaveCurrentPDF.Click += new System.EventHandler(this.mniSaveCurrentPDF_Click);
			// 
			// mniPrint
			// 
			this.mniPrint.Index = 3;
			this.mniPrint.Text = "Print..";
			this.mniPrint.Click += new System.EventHandler(this.mniPrint_Click);
			// 
			// mniImage
			// 
			this.mniImage.Index = 1;
			this.mniImage.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.mniNext,
																					 this.mniPrevious,
																					 this.mniFirst,
																					 this.mniLast});
			this.mniImage.Text = "Image";
			// 
			// mniNext
			// 
			this.mniNext.Index = 0;
			this.mniNext.Text = " Next(>)";
			this.mniNext.Click += new System.EventHandler(this.mniNext_Click);
			// 
			// mniPrevious
			// 
			this.mniPrevious.Index = 1;
			this.mniPrevious.Text = "Previous (<)";
			this.mniPrevious.Click += new System.EventHandler(this.mniPrevious_Click);
			// 
			// mniFirst
			// 
			this.mniFirst.Index = 2;
			this.mniFirst.Text = "First (<<)";
			this.mniFirst.Click += new System.EventHandler(this.mniFirst_Click);
			// 
			// mniLast
			// 
			this.mniLast.Index = 3;
			this.mniLast.Text = "Last (>>)";
			this.mniLast.Click += new System.EventHandler(this.mniLast_Click);
			// 
			// mniAnimate
			// 
			this.mniAnimate.Index = 2;
			this.mniAnimate.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.mniStart,
																					   this.mniPause,
																					   this.mniOptions});
			this.mniAnimate.Text = "Animate";
			// 
			// mniStart
			// 
			this.mniStart.Index = 0;
			this.mniStart.Text = "Start";
			this.mniStart.Click += new System.EventHandler(this.mniStart_Click);
			// 
			// mniPause
			// 
			this.mniPause.Index = 1;
			this.mniPause.Text = "Pause";
			this.mniPause.Click += new System.EventHandler(this.mniPause_Click);
			// 
			// mniOptions
			// 
			this.mniOptions.Index = 2;
			this.mniOptions.Text = "Options";
			this.mniOptions.Click += new System.EventHandler(this.mniOptions_Click);
			// 
			// tmrAnimation
			// 
			this.tmrAnimation.Interval = 200;
			this.tmrAnimation.Tick += new System.EventHandler(this.tmrAnimation_Tick);
			// 
			// txtRecord
			// 
			this.txtRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtRecord.Location = new System.Drawing.Point(72, 297);
			this.txtRecord.Name = "txtRecord";
			this.txtRecord.ReadOnly = true;
			this.txtRecord.Size = new System.Drawing.Size(56, 20);
			this.txtRecord.TabIndex = 19;
			this.txtRecord.Text = "1/10";
			this.txtRecord.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(188, 296);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(95, 23);
			this.btnDelete.TabIndex = 20;
			this.btnDelete.Text = "Delete Current";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// FrmShowPlots
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(360, 326);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.txtRecord);
			this.Controls.Add(this.txtTitle);
			this.Controls.Add(this.btnLast);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.btnFirst);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.picContainer);
			this.Menu = this.mnu;
			this.MinimumSize = new System.Drawing.Size(368, 360);
			this.Name = "FrmShowPlots";
			this.Text = "Images Displayer";
			this.Load += new System.EventHandler(this.FrmShowPlots_Load);
			((System.ComponentModel.ISupportInitialize)(this.picContainer)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		public void Current()
		{
			// The guard matters because with zero images the wrap loops in GetCurrentIndex would
			// never finish.
			if(imageCount > 0)
			{
				// GetCurrentIndex writes the wrapped value back to currentIndex, so the title
				// lookup and the readout below both see the in-range index.
				int index = GetCurrentIndex();

				picContainer.Image = Images[index];
				if(Titles!=null && Titles.Length > currentIndex)
				{
					txtTitle.Text = Titles[currentIndex];
				}
				this.Refresh();
			}
			
			SetButtonsAttributes();
			txtRecord.Text = (currentIndex + 1).ToString() + "/" + imageCount.ToString();
			
		}
		/// <summary>
		/// Wraps by whole counts: with 5 images, -1 becomes 4 and 5 becomes 0, so stepping past
		/// either end continues from the other end.
		/// </summary>
		private int GetCurrentIndex()
		{
			while(currentIndex < 0)
			{
				currentIndex += imageCount;
			}
			while(currentIndex>=imageCount)
			{
				currentIndex -= imageCount;
			}
			return currentIndex;

		}
		public Image GetCurrentImage()
		{
			if(imageCount > 0)
			{
				int index = GetCurrentIndex();
				picContainer.Image = Images[index];
			}
			return picContainer.Image;
		}
		#region Manipulation

		/// <summary>
		/// Virtual so subclasses can change how the form is first displayed; First runs before
		/// Show, so the image and readout are ready before the form appears.
		/// </summary>
		public virtual void ShowFirst()
		{
			First();			
			this.Show();
		}
		public void ShowFirst(Form fParent)
		{
			First();
			ShowAt(3,fParent);
		}
		/// <summary>
		/// Shows the form at the first image, then starts the timer, whose interval is in
		/// milliseconds.
		/// </summary>
		public void Animate(int timeInterval)
		{
			ShowFirst();
			tmrAnimation.Interval = timeInterval;
			tmrAnimation.Enabled = true;
		}		

		public void First()
		{
			currentIndex = 0;
			Current();
		}
		#endregion

		#region Section End
		protected void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region Section1 : To Navigate the image between the pages

		#region btnNext
		protected void btnNext_Click(object sender, System.EventArgs e)
		{
			Next();
		}
		private void Next()
		{
			currentIndex++;
			Current();
		}
		#endregion

		#region btnFirst
		protected void btnFirst_Click(object sender, System.EventArgs e)
		{
			First();
		}

		#endregion

		#region btnLast
		protected void btnLast_Click(object sender, System.EventArgs e)
		{
			Last();
			
		}
		private void Last()
		{
			// With no images this sets -1; Current then skips the image and shows "0/0".
			currentIndex = imageCount-1;
			Current();

		}
		#endregion

		#region btnPrevious

		protected void btnPrevious_Click(object sender, System.EventArgs e)
		{
			Previous();
		}
		private void Previous()
		{
			currentIndex--;
			Current();
		}
		#endregion

		#endregion

		#region Set Button attributes
		/// <summary>
		/// All four buttons and their menu twins start disabled; Next/Last turn on only before the
		/// last image and First/Previous only after the first, so a single image leaves all of them
		/// off.
		/// </summary>
		protected void SetButtonsAttributes()
		{
			btnFirst.Enabled = false;
			btnLast.Enabled = false;
			btnNext.Enabled = false;
			btnPrev.Enabled = false;
			mniFirst.Enabled = false;
			mniLast.Enabled = false;
			mniNext.Enabled = false;
			mniPrevious.Enabled = false;

			if(imageCount > -1)
			{
				if(currentIndex<imageCount-1)
				{
					btnLast.Enabled = true;
					btnNext.Enabled = true;
					mniLast.Enabled = true;
					mniNext.Enabled = true;
				}
				if(currentIndex>0)
				{
					btnFirst.Enabled = true;
					btnPrev.Enabled = true;
					mniFirst.Enabled = true;
					mniPrevious.Enabled=true;
				}
			}
			else if(imageCount > 0)
			{
				btnFirst.Enabled = true;
				btnLast.Enabled = true;
				mniFirst.Enabled = true;
				mniLast.Enabled = true;

			}
		}

		#endregion

		#region Form Loading
		private void FrmShowPlots_Load(object sender, System.EventArgs e)
		{
			// Animate stays hidden unless at least two images exist.
			currentIndex = 0;
			mniAnimate.Visible = false;
			
			if(imageCount>0)
			{
				if(imageCount > 1)
				{
					mniAnimate.Visible = true;
				}
				SetSize();// Sets the window size suitable to the image size
			}
			SetButtonsAttributes();
		}
		#endregion
		#region Set Size
		/// <summary>
		/// Sizes the window from the first image only: the window's extra height (window minus
		/// picture box) is added to the image height. If that exceeds the screen's working area,
		/// the image size is divided by 2, 3, 4 and so on until it fits. For example, 70 pixels of
		/// extra height, a 1600-pixel image and a 1000-pixel working area give 1670, then 70 + 800
		/// = 870 at factor 2. The window only grows, never shrinks.
		/// </summary>
		private void SetSize()
		{// The window size is set to suitable to the image size..

			if(imageCount > 0)
			{
				Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
				int newWinHeight = this.Height - this.picContainer.Height + Images[0].Height;
				int newWinWidth = this.Width - this.picContainer.Width + Images[0].Width ;
				double factor = 2;
				
				while (newWinHeight>workingArea.Height || newWinWidth > workingArea.Width)				{
					newWinHeight = this.Height - this.picContainer.Height + (int)
						(Images[0].Height / factor);
					newWinWidth = this.Width - this.picContainer.Width + (int)
						(Images[0].Width / factor);
					++factor;
				}
				if(newWinHeight>this.Height)
				{
					if(newWinHeight>workingArea.Height )
						this.Height = workingArea.Height ;
					else
						this.Height = newWinHeight;
				}
				if(newWinWidth>this.Width)
				{
					if(newWinWidth > workingArea.Width )	{
						this.Width = workingArea.Width;
					}
					else
						this.Width = newWinWidth ;
				}

			}
		}
		#endregion

		#region Section of Saving the image
		// To Save the Image into disk
		protected virtual void Save()
		{
			if(currentIndex >=imageCount)
				return ;
			saveFileDialog.InitialDirectory = InitialDirectory;
			if(saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fileName = saveFileDialog.FileName;
				// The format comes from the last three characters of the chosen name; any other
				// ending writes nothing, yet the folder is still remembered.
				switch(fileName.Substring(fileName.Length-3,3))
				{
					case "bmp": Images[currentIndex].Save(fileName,ImageFormat.Bmp);
						break ;
					case "gif" : Images[currentIndex].Save(fileName,ImageFormat.Gif);
						break ;
					case "jpg" : Images[currentIndex].Save(fileName,ImageFormat.Jpeg);
						break ;
				}
				InitialDirectory = FileUtil.GetParentDirectory(fileName);
			}
		}

		protected virtual void SaveAll()
		{
			saveFileDialog.InitialDirectory = InitialDirectory;
			if(saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fileName = saveFileDialog.FileName;
				// The name is split into a three-letter extension and a stem without the dot. For
				// example, "run.jpg" with three images writes run000.jpg, run001.jpg and
				// run002.jpg.
				string extension = fileName.Substring(fileName.Length-3,3);
				string filename =fileName.Substring(0,fileName.Length-4);
				for (int i=0;i<imageCount;i++)
				{
					fileName = filename + i.ToString("000") + "." + extension;
					switch(extension)
					{
						case "bmp": Images[i].Save(fileName,ImageFormat.Bmp);
							break ;
						case "gif" : Images[i].Save(fileName,ImageFormat.Gif);
							break ;
						case "jpg" : Images[i].Save(fileName,ImageFormat.Jpeg);
							break ;
					}
				}
				InitialDirectory = FileUtil.GetParentDirectory(fileName);
			}
		}

		#endregion

		#region Association of menu items with button events


		private void mniSaveAll_Click(object sender, System.EventArgs e)	{			SaveAll();		}
		private void mniExit_Click(object sender, System.EventArgs e)	{			Close();		}
		private void mniSave_Click(object sender, System.EventArgs e)
		{
			Save();
		}
		#endregion
		private void mniPrint_Click(object sender, System.EventArgs e)
		{
			// Prints only the current image, with the title currently in the text box.
			print.Images = new Image[1];
			print.Images[0] = Images[currentIndex];
			print.Title = txtTitle.Text;
			print.ShowDialog();


		}
		private void mniP_Click(object sender, System.EventArgs e)
		{
			this.SaveInPDF(Images[currentIndex]);
		}

		private void SaveInPDF(Image image)
		{
			this.SaveInPDF(new Image[]{image});
		}

		private void SaveInPDF(Image[] images)
		{
			// The text box title is used even when every image is sent.
			print.Images  = images;
			print.Title = txtTitle.Text;
			print.UseBestOrientation();
			print.PrintToPDF();
		}

		#region Animation
		/// <summary>
		/// Shows the current index first, then advances it. In loop mode the index just grows, and
		/// Current wraps it on the next tick. In swing mode with 3 images the order is 0,1,2,1,0,1
		/// and so on.
		/// </summary>
		private void tmrAnimation_Tick(object sender, System.EventArgs e)
		{
			Current();
			if(IsSwingMode)
			{
				if(currentIndex ==0)
					forward = true;
				else if(currentIndex == imageCount-1)
					forward = false;
				if(forward)
					currentIndex ++;
				else
					currentIndex --;
			}
			else
			{
				currentIndex ++;
			}
		}

		public void Pause()
		{
			tmrAnimation.Enabled = false;
		}
		private void mniPause_Click(object sender, System.EventArgs e)
		{
			tmrAnimation.Enabled = false;
		}

		private void mniStart_Click(object sender, System.EventArgs e)
		{
			tmrAnimation.Enabled = true;
		}

		private void mniOptions_Click(object sender, System.EventArgs e)
		{
			// The options dialog changes its fields only on a valid save, so after a cancel these
			// reads give back the values passed in.
			FrmShowPlotsOptions fspo = new FrmShowPlotsOptions(IsSwingMode,tmrAnimation.Interval);
			fspo.ShowDialog();
			IsSwingMode = fspo.IsSwing;
			tmrAnimation.Interval = fspo.TimeInterval;
		}
		#endregion

		private void mniNext_Click(object sender, System.EventArgs e)
		{
			Next();
		}

		private void mniFirst_Click(object sender, System.EventArgs e)
		{
			First();
		}

		private void mniLast_Click(object sender, System.EventArgs e)
		{
			Last();
		}


		private void mniPrevious_Click(object sender, System.EventArgs e)
		{
			Previous();
		}

		protected Point BtnCancelLocation()
		{
			return btnCancel.Location;
		}

		protected virtual void picContainer_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		protected virtual void picContainer_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void mniSaveCurrentPDF_Click(object sender, System.EventArgs e)
		{
			this.SaveInPDF(Images[currentIndex]);
		}

		private void mniSaveAllPDF_Click(object sender, System.EventArgs e)
		{
			this.SaveInPDF(this.Images);
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			int curSize = this.Images == null ? 0 : this.Images.Length;
			if(curSize<=1)
			{
				MessageBox.Show("You cannot delete this only image.");
				return;
			}
			if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you really want to delete the current image for this display?")))
				return;
			
			// Copies every entry except the one at currentIndex; currentIndex stays the same, so
			// the next image slides into view. Deleting the last of 4 leaves index 3, which
			// Current wraps to 0.
			Image[] images = new Image[curSize -1 ];
			for(int i=0;i<this.currentIndex;++i)
			{
				images[i] = this.Images[i];
			}
			for(int i = this.currentIndex ;i < curSize-1;++i)
			{
				images[i] = this.Images[i+1];
			}

			this.Images = images;
			// Titles shrink the same way only when the array reaches the deleted index.
			if(Titles != null && Titles.Length > this.currentIndex)
			{
				string[] titles = new string[Titles.Length - 1];
				Array.Copy(Titles, 0, titles, 0, this.currentIndex);
				Array.Copy(Titles, this.currentIndex + 1, titles, this.currentIndex, Titles.Length - this.currentIndex - 1);
				Titles = titles;
			}
			this.Current();
		}

	}
}
