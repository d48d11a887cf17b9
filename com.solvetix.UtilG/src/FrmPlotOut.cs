/*
 * Shows plot images of x/y curve data in a paging viewer inherited from FrmShowPlots, with extra
 * buttons for a data table and per-curve statistics. Each data constructor builds a PlotOut from
 * its inputs, renders it into one or more images, then runs InitializeComponent and sets Titles.
 * CreateImages splits large curve sets into pages with a fixed maximum number of curves each. The
 * Data and Statistics handlers read the plot field, which only the data constructors assign.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
	public class FrmPlotOut:FrmShowPlots
	{
		private System.ComponentModel.Container components = null;
		private Button btnData;
		private Button btnStat;
		
		public PlotOut plot;

		public FrmPlotOut()
		{
			InitializeComponent();
		}

		public FrmPlotOut(ArrayList xDataArray , ArrayList yDataArray ,
			string[] names , string title , string xLabel , string yLabel ,
			string xUnits , string yUnits , string projectTitle)
		{
			plot = new PlotOut(xDataArray , yDataArray , names , 
				title , xLabel , yLabel , xUnits , yUnits , projectTitle);
			// Up to 12 curves share one image; larger sets are spread over several pages by
			// CreateImages.
			CreateImages(12);
			Titles = new string[1]{title};
		}

		public FrmPlotOut(double[] xData , double[,] yData , 
			string[] names , string title , string xLabel , string yLabel , 
			string xUnits , string yUnits , string projectTitle , int specialLineNo)
		{
			plot = new PlotOut(xData , yData , names , 
				title , xLabel , yLabel , xUnits , yUnits , projectTitle);
			plot.SetSpecialCurve(specialLineNo);
			CreateImages(12);
			Titles = new string[1]{title};
		}

		public FrmPlotOut(double[] xData , double[,] yData , 
			string[] names , string title , string xLabel , string yLabel , 
			string xUnits , string yUnits , string projectTitle , Color[] penColors)
		{
			plot = new PlotOut(xData , yData , names , 
				title , xLabel , yLabel , xUnits , yUnits , projectTitle , penColors);
			CreateImages(12);
			Titles = new string[1]{title};
		}

		public FrmPlotOut(double[] xData , double[,] yData , 
			string[] names , string title , string xLabel , string yLabel , 
			string xUnits , string yUnits , string projectTitle)
		{
			plot = new PlotOut(xData , yData , names , 
				title , xLabel , yLabel , xUnits , yUnits , projectTitle);
			CreateImages(12);
			Titles = new string[1]{title};
		}

		public FrmPlotOut(float[] xData , float[,] yData , 
			string[] names , string title , string xLabel , string yLabel , 
			string xUnits , string yUnits , string projectTitle)
		{
			plot = new PlotOut(xData , yData , names , 
				title , xLabel , yLabel , xUnits , yUnits , projectTitle);
			CreateImages(12);
			Titles = new string[1]{title};
		}

		public FrmPlotOut(float[] xData , float[,] yData , 
		                  string[] names , string title , string xLabel , string[] yLabels , 
		                  string xUnit , string[] yUnits , 
		                  string projectTitle , int curveStart , int curveEnd)
		{
			// One image per curve from curveStart to curveEnd inclusive; e.g. 2..4 gives N = 3,
			// with Images[0] drawn from curve 2.
			int N = curveEnd - curveStart + 1;
			Images = new Image[N];
			
			plot = new PlotOut(xData , yData , names , 
			                       title , xLabel , yLabels[0] , xUnit , yUnits[0] , projectTitle);
			// yLabels and yUnits are indexed by absolute curve number, so each needs at least
			// curveEnd + 1 entries; the label and unit are set before each Draw so every image
			// carries its own axis text.
			for(int i = curveStart ; i <= curveEnd ; i ++)
			{
				plot.YLabel = yLabels[i];
				plot.YUnit = yUnits[i];
				plot.Draw(i , i);
				// A clone is stored so the page does not share the object that plot.Image refers
				// to when the next curve is drawn.
				Images[i - curveStart] = (Image) plot.Image.Clone();
			}
				
			InitializeComponent();
			Titles = new string[1]{title};
		} 

		/// <summary>
		/// Renders plot into Images with at most maxNoOfCurvesInOne curves per page; zero or a
		/// negative limit puts all curves on one page. Example: 30 curves with a limit of 12 gives
		/// no = 1 + 29/12 = 3 pages covering curves 0-11, 12-23 and 24-29, the last range clipped
		/// to the curve count.
		/// </summary>
		private void CreateImages(int maxNoOfCurvesInOne)
		{
			if (maxNoOfCurvesInOne <= 0 || plot.YDataArray.Count <= maxNoOfCurvesInOne)
			{
				// Single-page path: all curves go into one drawing, handed over through SetImages
				// rather than assigned to Images.
				plot.Draw();
				InitializeComponent();
				SetImages(new Image[1]{plot.Image});
				return;
			}
			int no = 1 + (plot.YDataArray.Count - 1)/maxNoOfCurvesInOne;
			Images = new Image[no];
			
			for(int i = 0 ; i < no ; i ++)
			{
				int start = i*maxNoOfCurvesInOne;
				int end = start + maxNoOfCurvesInOne - 1;
				if (end >= plot.YDataArray.Count)
					end = plot.YDataArray.Count - 1;
				plot.Draw(start , end);
				// Cloned for the same reason as in the per-curve constructor.
				Images[i] = (Image) plot.Image.Clone();
			}
				
			InitializeComponent();
			Titles = new string[1]{plot.Title};
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.btnData = new System.Windows.Forms.Button();
			this.btnStat = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.picContainer)).BeginInit();
			this.SuspendLayout();
			// 
			// picContainer
			// 
			this.picContainer.Size = new System.Drawing.Size(344, 253);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(312, 292);
			// 
			// btnLast
			// 
			this.btnLast.Location = new System.Drawing.Point(152, 292);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(128, 292);
			// 
			// btnPrev
			// 
			this.btnPrev.Location = new System.Drawing.Point(40, 292);
			// 
			// btnFirst
			// 
			this.btnFirst.Location = new System.Drawing.Point(8, 292);
			// 
			// txtRecord
			// 
			this.txtRecord.Location = new System.Drawing.Point(72, 293);
			// 
			// btnData
			// 
			this.btnData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnData.Location = new System.Drawing.Point(267, 292);
			this.btnData.Name = "btnData";
			this.btnData.Size = new System.Drawing.Size(41, 22);
			this.btnData.TabIndex = 20;
			this.btnData.Text = "Data";
			this.btnData.UseVisualStyleBackColor = true;
			this.btnData.Click += new System.EventHandler(this.btnData_Click);
			// 
			// btnStat
			// 
			this.btnStat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnStat.Location = new System.Drawing.Point(196, 292);
			this.btnStat.Name = "btnStat";
			this.btnStat.Size = new System.Drawing.Size(67, 22);
			this.btnStat.TabIndex = 21;
			this.btnStat.Text = "Statistics";
			this.btnStat.UseVisualStyleBackColor = true;
			this.btnStat.Click += new System.EventHandler(this.btnStat_Click);
			// 
			// FrmPlotOut
			// 
			this.ClientSize = new System.Drawing.Size(360, 321);
			this.Controls.Add(this.btnStat);
			this.Controls.Add(this.btnData);
			this.Name = "FrmPlotOut";
			this.Text = "Image Plot/Animation";
			this.Load += new System.EventHandler(this.FrmPlotOut_Load);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnFirst, 0);
			this.Controls.SetChildIndex(this.btnPrev, 0);
			this.Controls.SetChildIndex(this.btnNext, 0);
			this.Controls.SetChildIndex(this.btnLast, 0);
			this.Controls.SetChildIndex(this.txtRecord, 0);
			this.Controls.SetChildIndex(this.picContainer, 0);
			this.Controls.SetChildIndex(this.btnData, 0);
			this.Controls.SetChildIndex(this.btnStat, 0);
			((System.ComponentModel.ISupportInitialize)(this.picContainer)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public override void ShowFirst()
		{
			base.ShowFirst ();
		}

        protected override void Save()
        {
            base.Save();
        }

		private void btnData_Click(object sender, EventArgs e)
		{
			// Without curve names, an array sized to the curve count is built with only the first
			// entry filled, as the y label plus unit, e.g. "Depth(m)"; the other entries stay
			// null.
			string[] names = plot.Names;
			if (plot.Names == null)
			{
				names = new string[plot.YDataArray.Count];
				names[0] = plot.YLabel;
				if (plot.YUnit != null && plot.YUnit.Length > 0)
					names[0] += "(" + plot.YUnit + ")";
			}
			// The x column header uses the same label(unit) pattern, dropping the parentheses when
			// the unit is null or empty.
			string title = plot.XLabel;
			if (plot.XUnit != null && plot.XUnit.Length > 0)
				title += "(" + plot.XUnit + ")";
			FrmListViewer frm = new FrmListViewer(plot.XDataArray, plot.YDataArray , title, names , plot.Title);
			frm.ShowAt(this);
		}

		private void btnStat_Click(object sender, EventArgs e)
		{
			int N = plot.YDataArray.Count;
			string[] titles = new string[N];
			// stat is laid out as [statistic, curve], so its total length divided by the curve
			// count N gives the number of statistics per curve; N must be nonzero.
			double[,] stat = MathUtil.GetStatistics(plot.YDataArray);
			int statNo = stat.Length/N;
			string[] rowNames = new string[statNo];
			string[,] showStat = new string[statNo , N];
			// Values are converted to display strings with one column per curve, headed by its
			// 1-based number.
			for(int i = 0 ; i < N ; i ++)
			{
				titles[i] = (i + 1).ToString();
				for(int j = 0 ; j < statNo ; j ++)
				{
					showStat[j , i] = com.solvetix.Objects.ObjectUtil.ToDisplayString( (object) stat[j , i]);
				}
			}
				
			string statTitle = "Statistics";
			string rowTitle = "Record";
			
			// Labels fill rows 0 to 11, so GetStatistics must supply at least 12 statistics per
			// curve or these assignments go out of range.
			rowNames[0] = "Maximum";
			rowNames[1] = "Index for Max";
			rowNames[2] = "Minimum";
			rowNames[3] = "Index for Min";
			rowNames[4] = "Max - Min";
			rowNames[5] = "Mean";
			rowNames[6] = "STD";
			rowNames[7] = "Skewness";
			rowNames[8] = "Kurtosis(w/-3)";
			rowNames[9] = "Maximum Distance";
			rowNames[10] = "Index Start for MD";
			rowNames[11] = "Index End for MD";
			
			FrmListViewer frm = new FrmListViewer(rowNames, showStat, rowTitle, titles , statTitle);
			frm.ShowAt(this);
		}

		private void FrmPlotOut_Load(object sender, EventArgs e)
		{
			// At load time the extra buttons are moved onto the Cancel button's row, Data 85
			// pixels and Statistics 185 pixels to its left, replacing the designer positions.
			Point loc = BtnCancelLocation();
			btnData.Location = new Point(loc.X - 85 , loc.Y);
			btnStat.Location = new Point(loc.X - 185 , loc.Y);
		}
	}
}
