/*
 * Shows 2D plots with a load-step list matched to the x samples by index, so a position on the
 * plot can be turned into a sample and its load step. Mouse movement over the plot draws a green
 * vertical cursor, labelled with the nearest x value and its load step, on a copy of the current
 * image. A click reports the same values in a message box. HighlightLoadStep draws a red vertical
 * line at the sample whose load step matches, also on a copy, so the image from GetCurrentImage
 * stays unmarked. All drawing uses the plot rectangle from GetPlotLocationSizes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Util {
	/// <summary>
    /// FrmShowCapViewLSPlots: FrmShowPlots plus highlight load steps
    /// </summary>
    public class FrmShowCapViewLSPlots:FrmShowCapView2DPlots {
        private System.ComponentModel.Container components;

        /// <summary>
        /// The static font and brush are shared by all instances and are used only for the cursor
        /// label in highlightPosition.
        /// </summary>
        private static Font FontString = new System.Drawing.Font("Courier New", 8);
        private static SolidBrush BrushString = new System.Drawing.SolidBrush(System.Drawing.Color.Blue);

        /// <summary>
        /// Holds the load step for each x sample by position, so entry i belongs to xData[i].
        /// Entries are read with an (int) cast, so each must be a boxed int or the read throws.
        /// </summary>
        private ArrayList LoadStepList = new ArrayList();

        /// <summary>
        /// The ArrayList constructor sets these from the series counts, and the array-based
        /// constructors leave them at zero.
        /// </summary>
        private int XCount;
        private int YCount;

        /// <summary>
        /// Holds the load step last drawn by HighlightLoadStep. It starts at -1, so the first call
        /// with any positive step draws.
        /// </summary>
        private int CurrentLoadStep = -1;

		/// <summary>
		/// FrmShowCapViewLSPlots
		/// </summary>
		public FrmShowCapViewLSPlots(){
			// Applies the designer layout. The data constructors below go through the base
			// constructors and do not call it here.
			InitializeComponent();
		}
        /// <summary>
        /// FrmShowCapViewLSPlots
        /// </summary>
        /// <param name="lsList"></param>
        /// <param name="xDataArray"></param>
        /// <param name="yDataArray"></param>
        /// <param name="names"></param>
        /// <param name="title"></param>
        /// <param name="xLabel"></param>
        /// <param name="yLabel"></param>
        /// <param name="xUnits"></param>
        /// <param name="yUnits"></param>
        /// <param name="projectTitle"></param>
        public FrmShowCapViewLSPlots(ArrayList lsList,
            ArrayList xDataArray,ArrayList yDataArray,
			string[] names,
			string title,
			string xLabel,string yLabel,
				string xUnits,string yUnits,
                string projectTitle):
            base(xDataArray,yDataArray,
                names,
                title,
                xLabel,yLabel,
                xUnits,yUnits,
                projectTitle)
        {
			// The field's own list is filled from lsList and then replaced by lsList itself on the
			// next line. After construction the form holds the caller's list and sees later
			// changes to it.
			ObjectUtil.Copy(lsList,LoadStepList);
			LoadStepList = lsList;
			XCount = xDataArray.Count;
			YCount = yDataArray.Count;
		}
        /// <summary>
        /// FrmShowCapViewLSPlots
        /// </summary>
        /// <param name="lsList"></param>
        /// <param name="xData"></param>
        /// <param name="yData"></param>
        /// <param name="names"></param>
        /// <param name="title"></param>
        /// <param name="xLabel"></param>
        /// <param name="yLabel"></param>
        /// <param name="xUnits"></param>
        /// <param name="yUnits"></param>
        /// <param name="projectTitle"></param>
        /// <param name="specialLineNo"></param>
        public FrmShowCapViewLSPlots(ArrayList lsList,
			double[] xData,double[,] yData,
			string[] names,
			string title,
			string xLabel,string yLabel,
			string xUnits,string yUnits,
			string projectTitle, int specialLineNo):
				base(xData,yData,
				names,
				title,
				xLabel,yLabel,
				xUnits,yUnits,
				projectTitle,specialLineNo)
		{
			// Unlike the ArrayList overload, this keeps the field's own list rather than the
			// caller's, and it leaves XCount and YCount at zero.
			ObjectUtil.Copy(lsList,LoadStepList);
		}
        /// <summary>
        /// FrmShowCapViewLSPlots
        /// </summary>
        /// <param name="lsList"></param>
        /// <param name="xData"></param>
        /// <param name="yData"></param>
        /// <param name="names"></param>
        /// <param name="title"></param>
        /// <param name="xLabel"></param>
        /// <param name="yLabel"></param>
        /// <param name="xUnits"></param>
        /// <param name="yUnits"></param>
        /// <param name="projectTitle"></param>
        public FrmShowCapViewLSPlots(ArrayList lsList,
            double[] xData,double[,] yData,
			string[] names,
			string title,
			string xLabel,string yLabel,
			string xUnits,string yUnits,
			string projectTitle):
            base(xData,yData,
            names,
            title,
            xLabel,yLabel,
            xUnits,yUnits,
            projectTitle,(Color[])null)
		{
			// The (Color[])null cast picks the base overload that takes colours while supplying
			// none.
			ObjectUtil.Copy(lsList,LoadStepList);
        }
        /// <summary>
        /// FrmShowCapViewLSPlots
        /// </summary>
        /// <param name="lsList"></param>
        /// <param name="xData"></param>
        /// <param name="yData"></param>
        /// <param name="names"></param>
        /// <param name="title"></param>
        /// <param name="xLabel"></param>
        /// <param name="yLabel"></param>
        /// <param name="xUnits"></param>
        /// <param name="yUnits"></param>
        /// <param name="projectTitle"></param>
        public FrmShowCapViewLSPlots(ArrayList lsList,
            float[] xData,float[,] yData,
			string[] names,
			string title,
			string xLabel,string yLabel,
			string xUnits,string yUnits,
			string projectTitle):
				base(xData,yData,
				names,
				title,
				xLabel,yLabel,
				xUnits,yUnits,
				projectTitle)
		{
			// Float data goes to the base unchanged; only the load-step list is kept here.
			ObjectUtil.Copy(lsList,LoadStepList);
		}
    /// <summary>
    /// FrmShowCapViewLSPlots
    /// </summary>
    /// <param name="lsList"></param>
    /// <param name="xData"></param>
    /// <param name="yData"></param>
    /// <param name="names"></param>
    /// <param name="title"></param>
    /// <param name="xLabel"></param>
    /// <param name="yLabel"></param>
    /// <param name="xUnits"></param>
    /// <param name="yUnits"></param>
    /// <param name="projectTitle"></param>
    /// <param name="curveStart"></param>
    /// <param name="curveEnd"></param>
    public FrmShowCapViewLSPlots(ArrayList lsList,
    float[] xData,float[,] yData,
        string[] names,
        string title,
        string xLabel,string[] yLabel,
        string xUnits,string[] yUnits,
        string projectTitle,
        int curveStart, int curveEnd):
            base(xData,yData,
                names,
                title,
                xLabel,yLabel,
                xUnits,yUnits,
                projectTitle, curveStart,curveEnd)
    {
        // The per-curve y labels and units and the curveStart to curveEnd range go straight to the
        // base.
        ObjectUtil.Copy(lsList,LoadStepList);
    }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
		protected override void Dispose( bool disposing ){
			// The designer container is released only on an explicit dispose, while the base call
			// runs in both cases.
			if( disposing ){
				if (components != null){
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
            this.picContainer.Size = new System.Drawing.Size(344, 252);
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
            // FrmShowCapViewLSPlots
            // 
            this.ClientSize = new System.Drawing.Size(360, 325);
            this.Name = "FrmShowCapViewLSPlots";
            this.Text = "LS Plot";
            ((System.ComponentModel.ISupportInitialize)(this.picContainer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion





        /// <summary>
        /// Returns the index of the x sample nearest to count, using a linear scan of absolute
        /// distances. On a tie the earlier index wins because the test is strict. For xData {0, 2,
        /// 4} and count 2.9 the distances are 2.9, 0.9 and 1.1, giving 1. It returns -1 with no
        /// plot or no x data, and 0 for an empty array because the loop never runs.
        /// </summary>
        private int GetArrayIndexFromXData(float count)
        {
            if (plot == null)
            {
                return -1;
            }

            double[] xData = plot.GetXArrayData();

            if (xData == null)
            {
                return -1;
            }

            double tempShortestDistance = double.MaxValue;
            // Starts above any distance, so the nearest point is always chosen.
            int ret = 0;

            for (int i = 0; i < xData.Length;i++ )
            {
                double d = Math.Abs(count - xData[i]);
                if (d < tempShortestDistance)
                {
                    tempShortestDistance = d;
                    ret = i;
                }
            }

            return ret;
        }
        //-----------------
        // Automatically determine LoadStep index
        //-----------------
        public int GetArrayIndexFromLoadStep(int lStep)
        {
            // Maps a load step to the position of its first matching entry, which is also the
            // x-sample index. It returns -1 for a null or empty list, for no match, or for a step
            // below the first entry.
            if (LoadStepList == null || LoadStepList.Count < 1)
            {
                return -1;
            }

            // Steps smaller than the first entry are rejected without scanning. For a list {5, 10,
            // 15}, step 3 returns -1 at once and step 10 returns 1.
            if ((int)LoadStepList[0] > lStep)
            {
                return -1;
            }
            for (int i = 0; i < LoadStepList.Count; i++)
            {
                if ((int)LoadStepList[i] == lStep)
                {
                    return i;
                }
            }
            return -1;

        }

        //-------------
        // Highlight load step line for given
        // load step.
        //------------
        public void HighlightLoadStep(int l_step)
        {
            // Redrawing the step already shown is skipped, and so is any step of zero or below.
            if (plot == null || CurrentLoadStep == l_step)
            {
                return;
            }
            if (l_step <= 0)
            {
                return;
            }
            double[] xData = plot.GetXArrayData();

            if (xData == null)
            {
                return;
            }

            // pnts holds the plot rectangle in image pixels: [0] left, [1] bottom, [2] right, [3]
            // top. Entries [4] to [7] hold the outer border in the same order, as the Within tests
            // read them.
            int[] pnts = plot.GetPlotLocationSizes();

            Image imSource = GetCurrentImage();
            if (imSource == null)
            {
                return;
            }

            // Drawing on a clone keeps the image from GetCurrentImage unmarked, so each later call
            // starts from a plain plot.
            Image im = (Image)imSource.Clone();

            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(im);

            //--------------
            // Draw a vertival line
            //--------------

            //--------------
            // find index array for l_step
            //--------------
            int index = GetArrayIndexFromLoadStep(l_step);

            if (index >= 0)
            {
                // The red line spans the plot height at the screen x of the matching sample,
                // converted through GetXValue and then XScreen.
                System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Red, (float)plot.DefaultCurveThickness);

                double px = plot.GetXValue(xData[index]);
                int x = plot.XScreen(px);

                System.Drawing.Point p1 = new System.Drawing.Point(x, pnts[1]);
                System.Drawing.Point p2 = new System.Drawing.Point(x, pnts[3]);
                graphics.DrawLine(pen, p1, p2);
            }

            // The clone is shown and CurrentLoadStep is updated even when no sample matches, which
            // leaves an unmarked copy on screen.
            picContainer.Image = im;
            graphics.Dispose();
            CurrentLoadStep = l_step;
            picContainer.Refresh();
        }

        private bool Within2DPlot(int mouseX, int mouseY, int[] pnts)
        {
            // Strict comparisons put pixels on an edge outside. y is tested between top [3] and
            // bottom [1] because screen y grows downward.
            return mouseX > pnts[0] && mouseX < pnts[2] && mouseY > pnts[3] && mouseY < pnts[1];
        }
        private bool WithinBorder(int mouseX, int mouseY, int[] pnts)
        {
            return mouseX > pnts[4] && mouseX < pnts[6] && mouseY > pnts[7] && mouseY < pnts[5];
        }

        /// <summary>
        /// Outside the border this changes nothing. Between the border and the plot it restores the
        /// plain current image. Inside the plot it draws a green cursor line and a label on a fresh
        /// copy.
        /// </summary>
        private void highlightPosition(MouseEventArgs e)
        {
            if (plot == null || (e.X < 0) || (e.Y < 0))
            {
                return;
            }

            int[] pnts = plot.GetPlotLocationSizes();
            // Scales control coordinates to image pixels for an image stretched in the picture
            // box. Multiplying before dividing keeps the integer division from losing the
            // fraction: with a 688-pixel image in a 344-pixel box, e.X 100 gives x 200.
            int x = picContainer.Image.Width * e.X / picContainer.Width;
            int y = picContainer.Image.Height * e.Y / picContainer.Height;

            if (!WithinBorder(x, y, pnts))
            {
                return;
            }

            if (Within2DPlot(x, y, pnts))
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Green, (float)plot.DefaultCurveThickness);

                System.Drawing.Point p1 = new System.Drawing.Point(x, pnts[1]);
                System.Drawing.Point p2 = new System.Drawing.Point(x, pnts[3]);

                // Taken before GetCurrentImage, which puts the stored image back into the box.
                Image previous = picContainer.Image;
                Image imSource = GetCurrentImage();
                if (imSource != null)
                {
                    Image im = (Image)imSource.Clone();

                    System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(im);
                    graphics.DrawLine(pen, p1, p2);
                    // Linear interpolation turns the x pixel into an axis value across the plot
                    // width. With xTicMin 0, xTicMax 100, left 50 and right 250, pixel 150 gives
                    // 50.
                    float count = (float)(plot.xTicMin + (plot.xTicMax - plot.xTicMin) * (x - pnts[0]) / (pnts[2] - pnts[0]));
                    int index = GetArrayIndexFromXData(count);

                    //------------
                    // Display x (load step) next to the cursor
                    //------------
                    int ls = -1;
                    // If the load-step list is no longer than index, the label shows LS=-1.
                    if (LoadStepList != null && LoadStepList.Count > index)
                    {
                        ls = (int)LoadStepList[index];
                    }
                    double[] xData = plot.GetXArrayData();

                    string output = "  X=" + ObjectUtil.ToDisplayStringShort(xData[index]) + "(LS=" + ls + ")";
                    graphics.DrawString(output, FontString, BrushString, x, y);
                    //---------------
                    picContainer.Image = im;
                    // Only the previous cursor overlay is disposed. The image just fetched and any
                    // frame in Images stay with the base form.
                    if (previous != null && previous != imSource && Array.IndexOf(Images, previous) < 0)
                    {
                        previous.Dispose();
                    }
                    graphics.Dispose();
                    picContainer.Refresh();
                }
            }
            else
            {
                Image im = GetCurrentImage();
                if (im != null)
                {
                    picContainer.Image = im;
                    picContainer.Refresh();
                }
            }
        }

        /// <summary>
        /// pbContainer_MouseClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void picContainer_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Uses the same pixel mapping and nearest-sample lookup as the mouse-move path, but
            // skips the border test and reports the result in a message box.
            if (plot == null)
            {
                return;
            }
            int[] pnts = plot.GetPlotLocationSizes();
            int x = picContainer.Image.Width * e.X / picContainer.Width;
            int y = picContainer.Image.Height * e.Y / picContainer.Height;

            if (Within2DPlot(x, y, pnts))
            {
                float count = (float)(plot.xTicMin + (plot.xTicMax - plot.xTicMin) * (x - pnts[0]) / (pnts[2] - pnts[0]));
                int index = GetArrayIndexFromXData(count);

                int step = -1;
                if (LoadStepList != null && LoadStepList.Count > index)
                {
                    step = (int)LoadStepList[index];
                }
                double[] xData = plot.GetXArrayData();

                MessageBox.Show("X = " + ObjectUtil.ToDisplayStringShort(xData[index]) + " (LS = " + step + ")");

            }
        }
        protected override void picContainer_MouseMove(object sender, MouseEventArgs e)
        {
            // Each move redraws the cursor overlay starting from the current image.
            highlightPosition(e);
        }
	}
}
