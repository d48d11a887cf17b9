/*
 * Prints a set of images, one per page, from a small dialog offering a size mode, an optional
 * title line and a font choice. Constructors fill Images and Title. On load the form checks that a
 * printer exists, sets orientation from the first image and shrinks oversize images to the page
 * bounds. Print, Preview and P all drive prtDoc: its BeginPrint handler sets the
 * CurrentImageNumber cursor, and its PrintPage handler draws the image at that cursor and advances
 * it until the range ends. The title font is static, so a font picked in one instance carries over
 * to later ones.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace com.solvetix.UtilG
{
	public class FrmPrint : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private PrintDialog prtDialog;
		private PrintDocument prtDoc;
		private PrintPreviewDialog  prtPrevDialog;
		private Button btnPrint;
		private Button btnPreview;
		private Button btnDone;
		private Label label2;
		private Label lblTitle;
		private ComboBox cmbSizeMode;
		private Button btnP;
		private CheckBox chkTitle;
		private TextBox txtTitle;
		private enum SizeMode{Normal = 0 , CenterImage = 1 , AutoStretchImage = 2 , FullStretchImage = 3};
		public string title;
		private static Font textFont;
		
		private string[] SizeModeNames = new string[]{"Normal" , "Center Image" , "Auto Stretch Image" ,
													  "Full Stretch Image"};
		public Image[] Images;
		private Button btnFont;

		private FontDialog fontDialog1;

		/// <summary>
		/// Zero-based index of the next image to print; BeginPrint and PrintPage share it across
		/// the pages of one print job.
		/// </summary>
		private int CurrentImageNumber;

		public FrmPrint()
		{
			Initialization();
		}

		public FrmPrint(Image image)
		{
			Initialization();
			Images = new Image[1];
			Images[0] = image;
		}

		public FrmPrint(Image image , string title)
		{
			Initialization();
			Images = new Image[1];
			Images[0] = image;
			Title = title;
		}

		public FrmPrint(Image[] images , string title)
		{
			Initialization();
			Title = title;
			// The caller's array is kept by reference, so ShrinkImages later replaces entries in
			// that same array.
			Images = images;
			if (images.Length > 0)
				prtDialog.AllowSomePages = true;
		}
		
		/// <summary>
		/// Setting the title also copies it into the text box and checks Print Title when it is
		/// non-blank, so it can only be set after InitializeComponent has created those controls.
		/// </summary>
		public string Title
		{
			set
			{
				title = value;
				txtTitle.Text = value;
				SetTitleAttributes();
			}
			get
			{
				return title;
			}
		}

		private void Initialization()
		{
			InitializeComponent();
			cmbSizeMode.Items.AddRange(SizeModeNames);
			// Index 2 is AutoStretchImage; the items must be added first or this index would be
			// out of range.
			cmbSizeMode.SelectedIndex = 2;
		}
		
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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrint));
			this.prtDoc = new System.Drawing.Printing.PrintDocument();
			this.prtDialog = new System.Windows.Forms.PrintDialog();
			this.prtPrevDialog = new System.Windows.Forms.PrintPreviewDialog();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnPreview = new System.Windows.Forms.Button();
			this.btnDone = new System.Windows.Forms.Button();
			this.cmbSizeMode = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnP = new System.Windows.Forms.Button();
			this.lblTitle = new System.Windows.Forms.Label();
			this.chkTitle = new System.Windows.Forms.CheckBox();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.btnFont = new System.Windows.Forms.Button();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.SuspendLayout();
			// 
			// prtDoc
			// 
			this.prtDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.prtTable_PrintPage);
			this.prtDoc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.prtDoc_BeginPrint);
			// 
			// prtPrevDialog
			// 
			this.prtPrevDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.prtPrevDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.prtPrevDialog.ClientSize = new System.Drawing.Size(400, 300);
			this.prtPrevDialog.Enabled = true;
			this.prtPrevDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("prtPrevDialog.Icon")));
			this.prtPrevDialog.Name = "prtPrevDialog";
			this.prtPrevDialog.Visible = false;
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrint.Location = new System.Drawing.Point(432, 128);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(48, 23);
			this.btnPrint.TabIndex = 10;
			this.btnPrint.Text = "&Print...";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnPreview
			// 
			this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPreview.Location = new System.Drawing.Point(8, 128);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(64, 23);
			this.btnPreview.TabIndex = 11;
			this.btnPreview.Text = "&Preview";
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// btnDone
			// 
			this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
			this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDone.Location = new System.Drawing.Point(224, 128);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(72, 23);
			this.btnDone.TabIndex = 12;
			this.btnDone.Text = "&Cancel";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// cmbSizeMode
			// 
			this.cmbSizeMode.Location = new System.Drawing.Point(96, 40);
			this.cmbSizeMode.Name = "cmbSizeMode";
			this.cmbSizeMode.Size = new System.Drawing.Size(192, 21);
			this.cmbSizeMode.TabIndex = 15;
			this.cmbSizeMode.Text = "Normal";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 23);
			this.label2.TabIndex = 16;
			this.label2.Text = "Size Mode";
			// 
			// btnP
			// 
			this.btnP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnP.Location = new System.Drawing.Point(480, 128);
			this.btnP.Name = "btnP";
			this.btnP.Size = new System.Drawing.Size(36, 23);
			this.btnP.TabIndex = 17;
			this.btnP.Text = "&P";
			this.btnP.Click += new System.EventHandler(this.btnP_Click);
			// 
			// lblTitle
			// 
			this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(512, 24);
			this.lblTitle.TabIndex = 18;
			this.lblTitle.Text = "Printer Name";
			// 
			// chkTitle
			// 
			this.chkTitle.Location = new System.Drawing.Point(8, 80);
			this.chkTitle.Name = "chkTitle";
			this.chkTitle.Size = new System.Drawing.Size(72, 24);
			this.chkTitle.TabIndex = 19;
			this.chkTitle.Text = "Print Title";
			this.chkTitle.CheckedChanged += new System.EventHandler(this.chkTitle_CheckedChanged);
			// 
			// txtTitle
			// 
			this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtTitle.Location = new System.Drawing.Point(96, 80);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(368, 20);
			this.txtTitle.TabIndex = 20;
			// 
			// btnFont
			// 
			this.btnFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFont.Location = new System.Drawing.Point(472, 80);
			this.btnFont.Name = "btnFont";
			this.btnFont.Size = new System.Drawing.Size(48, 23);
			this.btnFont.TabIndex = 21;
			this.btnFont.Text = "Font..";
			this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
			// 
			// FrmPrint
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnDone;
			this.ClientSize = new System.Drawing.Size(528, 158);
			this.Controls.Add(this.btnFont);
			this.Controls.Add(this.txtTitle);
			this.Controls.Add(this.chkTitle);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.btnP);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbSizeMode);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.btnPrint);
			this.MinimumSize = new System.Drawing.Size(300, 180);
			this.Name = "FrmPrint";
			this.Text = "Printer Properties";
			this.Load += new System.EventHandler(this.FrmTableData_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void FrmTableData_Load(object sender, System.EventArgs e)
		{
			// With no installed printer the form closes at once, before Images is touched.
			if (PrinterSettings.InstalledPrinters.Count <= 0)
			{
				MessageBox.Show("No Printer available");
				Close();
				return;
			}

			lblTitle.Text = "Printer Name: " + prtDoc.DefaultPageSettings.PrinterSettings.PrinterName;
			txtTitle.Text = this.Title;
			SetTitleAttributes();
			
			// Needs Images with at least one entry, since orientation is judged from the first
			// image only.
			UseBestOrientation();
		}

		public void UseBestOrientation()
		{
			// Landscape is chosen when the first image is wider than tall; a square image stays
			// portrait.
			if (Images[0].Width > Images[0].Height)
				prtDoc.DefaultPageSettings.Landscape = true;
			else
				prtDoc.DefaultPageSettings.Landscape = false;
			
			// Shrinking uses the page bounds of the orientation just set, so these two steps must
			// stay in this order.
			ShrinkImages(prtDoc.DefaultPageSettings.Bounds.Width , prtDoc.DefaultPageSettings.Bounds.Height);
		}

		/// <summary>
		/// Draws image into a new bitmap of the given size with high-quality interpolation, keeping
		/// the source resolution. TileFlipXY mirrors edge pixels for the sampler, which stops a
		/// faint border from blending in along the image edges.
		/// </summary>
		public static Bitmap ResizeImage(Image image , int width , int height)
		{
			Rectangle destRect = new Rectangle(0, 0, width, height);
			Bitmap destImage = new Bitmap(width, height);
			
			destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);
			
			using (Graphics graphics = Graphics.FromImage(destImage))
			{
				graphics.CompositingMode = CompositingMode.SourceCopy;
				graphics.CompositingQuality = CompositingQuality.HighQuality;
				graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
				graphics.SmoothingMode = SmoothingMode.HighQuality;
				graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
				
				using (ImageAttributes wrapMode = new ImageAttributes())
				{
					wrapMode.SetWrapMode(WrapMode.TileFlipXY);
					graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
				}
			}
			
			return destImage;
		}

		/// <summary>
		/// Only images larger than the bounds in either dimension are replaced, keeping aspect
		/// ratio by fitting width first and then height. Example: 2000x1000 into 1100x850 gives
		/// ratio 2, width 1100 and height 550, which already fits; 800x1600 keeps its width, then
		/// its height drops to 850 and its width to 425.
		/// </summary>
		public void ShrinkImages(int newWidth0 , int newHeight0)
		{
			for(int i = 0 ; i < Images.Length ; i ++)
			{
				Image image = Images[i];
				if (image.Width > newWidth0 || image.Height > newHeight0)
				{
					double ratio = ((double) image.Width)/image.Height;
				
					int newWidth = image.Width;
					int newHeight = image.Height;
					if (image.Width > newWidth0)
					{
						newWidth = newWidth0;
						newHeight = (int) (newWidth/ratio);
					}
					if (newHeight > newHeight0)
					{
						newHeight = newHeight0;
						newWidth = (int) (newHeight*ratio);
					}
				
					Images[i] = ResizeImage(image , newWidth , newHeight);
				}
			}
		}
		
		public void SetTitleAttributes()
		{			
			if (Title != null && Title.Trim().Length > 0)
			{
				chkTitle.Checked = true;
			}
			else
			{
				chkTitle.Checked = false;
			}
		}

		/// <summary>
		/// Prints straight to the document's current printer without showing the print dialog, with
		/// the page range set from 1 to the image count and the size mode forced to Center Image.
		/// Any exception is reported in a message box rather than thrown.
		/// </summary>
		public void PrintToPDF()
		{
			try
			{
				int pgNumber = 0;
				if (Images != null)
					pgNumber = Images.Length;
				if (pgNumber > 1)
					prtDialog.AllowSomePages = true;
				prtDoc.PrinterSettings.FromPage = 1;
				prtDoc.PrinterSettings.ToPage = pgNumber;
				prtDoc.PrinterSettings.MinimumPage = 1;
				prtDoc.PrinterSettings.MaximumPage = pgNumber;
				prtDialog.AllowSomePages = true;
				prtDialog.Document = prtDoc;
				CurrentImageNumber = 0;
				cmbSizeMode.SelectedIndex = 1;
				prtDoc.Print();
			}
			catch 
			{
				MessageBox.Show("Printing Error Encountered!");
			}
		}
		
		/// <summary>
		/// Prints only when the dialog returns OK; the form is then closed even if printing failed.
		/// </summary>
		protected virtual void btnPrint_Click(object sender, System.EventArgs e)
		{
			prtDialog.Document = prtDoc;
			DialogResult result = prtDialog.ShowDialog();
			if (result == DialogResult.OK)
			{
				try
				{
					CurrentImageNumber = 0;
					prtDoc.Print();
				}
				catch(Exception ee)
				{
					MessageBox.Show(ee.Message , "Printing Error!");
				}
				Close();
			}
		}

		private void prtDoc_BeginPrint(object sender, PrintEventArgs e)
		{
			// Page numbers from the dialog are 1-based, so FromPage 3 starts at image index 2;
			// values below 1 are clamped to index 0.
			if (prtDoc.PrinterSettings.PrintRange == PrintRange.SomePages)
				CurrentImageNumber = Math.Max(0, prtDoc.PrinterSettings.FromPage - 1);
			else
				CurrentImageNumber = 0;
		}

		protected virtual void prtTable_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			if (Images == null || CurrentImageNumber >= Images.Length)
				return;
			Image image = Images[CurrentImageNumber];
			CurrentImageNumber ++;
			
			Rectangle rect = e.MarginBounds;
			int y0 = rect.Y;
				
			// The selected index maps directly onto SizeMode, so the combo items must stay in enum
			// order.
			switch((SizeMode) cmbSizeMode.SelectedIndex)
			{
				case SizeMode.Normal:
					// Normal draws at native size from the top-left of the margins; Center Image
					// gives negative offsets, reaching past the margins, when the image is larger
					// than they are.
					rect = new Rectangle(rect.X , rect.Y , image.Width , image.Height);
					break;
				case SizeMode.CenterImage:
					rect = new Rectangle(rect.X + (rect.Width - image.Width)/2 ,
						rect.Y + (rect.Height - image.Height)/2 , 
						image.Width , image.Height);
					break;
				case SizeMode.AutoStretchImage:
					double ratio;
					// Fits while keeping aspect ratio: a relatively wider image is scaled to the
					// margin width, otherwise to the margin height. Example: margins 650x900 and
					// an image of 1000x500 give ratio 0.65, a 650x325 image centred 287 units
					// down.
					if ((((double) image.Width)/image.Height) >= (((double) rect.Width)/rect.Height))
					{
						ratio = ((double) rect.Width)/image.Width;
					}
					else
					{
						ratio = ((double) rect.Height)/image.Height;
					}
					int newWidth = (int)(ratio*image.Width);
					int newHeight = (int) (ratio*image.Height);
					rect = new Rectangle(rect.X + (rect.Width - newWidth)/2 , rect.Y + (rect.Height - newHeight)/2 ,
						newWidth , newHeight);
					break;
				case SizeMode.FullStretchImage:
					// Full stretch keeps rect as the margin bounds, so the image fills them
					// whatever its aspect ratio.
					break;
			}
			
			e.Graphics.DrawImage(image , rect);

			if (chkTitle.Checked)
			{
				if (textFont == null)
					textFont = new Font("Verdana" , 12);
				
				SolidBrush brush = new SolidBrush(Color.Black);
				// The title is drawn at the top margin, level with the left edge of the drawn
				// image, and lies on top of the image where the two overlap.
				e.Graphics.DrawString(txtTitle.Text, textFont, brush, rect.X , y0);
			}
			
			// After the increment the cursor equals the 1-based number of the page just printed,
			// so a SomePages job stops at ToPage. Example: pages 2-3 of 5 print images 1 and 2,
			// then stop.
			if (CurrentImageNumber < Images.Length &&
				(prtDoc.PrinterSettings.PrintRange != PrintRange.SomePages || CurrentImageNumber < prtDoc.PrinterSettings.ToPage))
				e.HasMorePages = true;			
			else
				e.HasMorePages = false;		
		}
		
		protected void btnPreview_Click(object sender, System.EventArgs e)
		{
			prtPrevDialog.Document = prtDoc;
			CurrentImageNumber = 0;
			prtPrevDialog.ShowDialog();
		}

		private void btnDone_Click(object sender, System.EventArgs e)
		{
			Close();			
		}

		private void btnP_Click(object sender, System.EventArgs e)
		{
			PrintToPDF();
			Close();		
		}

		private void chkTitle_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkTitle.Checked)
			{
				txtTitle.Enabled = true;
			}
			else
			{
				txtTitle.Enabled = false;
			}
		}

		/// <summary>
		/// The dialog opens on the current title font, Verdana 12 by default; a chosen font goes
		/// into the static field and is used by later instances too.
		/// </summary>
		private void btnFont_Click(object sender, System.EventArgs e)
		{
			if (textFont == null)
				textFont = new Font("Verdana" , 12);
			fontDialog1.Font = textFont;
			DialogResult result = fontDialog1.ShowDialog();
			if (result == DialogResult.OK)
			{
				textFont = fontDialog1.Font;
			}
		}
	}
}
