/*
 * Shows one log-log plot in the FrmShowPlots viewer. It adds a Data button that lists the plotted
 * values and a Statistics button that shows per-series figures, each in an FrmListViewer. The full
 * constructor builds and draws a PlotLogLog, then passes its image and title to the base. On Load,
 * the two added buttons are placed relative to the base form's cancel button.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.UtilG
{
	public class FrmPlotLogLog : FrmShowPlots {
    private System.Windows.Forms.Button btnData;
    private System.Windows.Forms.Button btnStat;
    public PlotLogLog plot = null;

		/// <summary>
		/// This constructor leaves plot null, and both button handlers read plot, so it has to be
		/// assigned before either is clicked.
		/// </summary>
		public FrmPlotLogLog() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

    public FrmPlotLogLog(double[] xData, double[,] yData, string[] names,
                      string title, string xLabel, string yLabel, string xUnits,
                      string yUnits, string projectTitle) {
      plot = new PlotLogLog(xData, yData, names, title, xLabel, yLabel,
                     xUnits, yUnits, projectTitle);
      // Draws the plot before SetImages so that plot.Image already holds the rendered picture.
      plot.Draw(true, false);
      InitializeComponent();
      SetImages(new Image[] {plot.Image});
      Titles = new string[] {title};
    }
    
		private System.ComponentModel.Container components = null;

		protected override void Dispose( bool disposing ) {
			//Clean up any resources being used.
			if( disposing ) {
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.btnData = new System.Windows.Forms.Button();
      this.btnStat = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.picContainer)).BeginInit();
      this.SuspendLayout();
      // 
      // picContainer
      // 
      this.picContainer.Size = new System.Drawing.Size(344, 255);
      // 
      // btnCancel
      // 
      this.btnCancel.Location = new System.Drawing.Point(312, 295);
      // 
      // btnLast
      // 
      this.btnLast.Location = new System.Drawing.Point(152, 295);
      // 
      // btnNext
      // 
      this.btnNext.Location = new System.Drawing.Point(128, 295);
      // 
      // btnPrev
      // 
      this.btnPrev.Location = new System.Drawing.Point(40, 295);
      // 
      // btnFirst
      // 
      this.btnFirst.Location = new System.Drawing.Point(8, 295);
      // 
      // txtRecord
      // 
      this.txtRecord.Location = new System.Drawing.Point(72, 296);
      // 
      // btnData
      // 
      this.btnData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnData.Location = new System.Drawing.Point(610, 639);
      this.btnData.Name = "btnData";
      this.btnData.Size = new System.Drawing.Size(55, 23);
      this.btnData.TabIndex = 20;
      this.btnData.Text = "Data";
      this.btnData.UseVisualStyleBackColor = true;
      this.btnData.Click += new System.EventHandler(this.btnData_Click);
      // 
      // btnStat
      // 
      this.btnStat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnStat.Location = new System.Drawing.Point(526, 639);
      this.btnStat.Name = "btnStat";
      this.btnStat.Size = new System.Drawing.Size(67, 23);
      this.btnStat.TabIndex = 21;
      this.btnStat.Text = "Statistics";
      this.btnStat.UseVisualStyleBackColor = true;
      this.btnStat.Click += new System.EventHandler(this.btnStat_Click);
      // 
      // FrmPlotLogLog
      // 
      this.ClientSize = new System.Drawing.Size(360, 325);
      this.Controls.Add(this.btnStat);
      this.Controls.Add(this.btnData);
      this.Name = "FrmPlotLogLog";
      this.Text = "Image Plot/Animation";
      this.Load += new System.EventHandler(this.FrmPlotLogLog_Load);
      this.Controls.SetChildIndex(this.picContainer, 0);
      this.Controls.SetChildIndex(this.btnCancel, 0);
      this.Controls.SetChildIndex(this.btnFirst, 0);
      this.Controls.SetChildIndex(this.btnPrev, 0);
      this.Controls.SetChildIndex(this.btnNext, 0);
      this.Controls.SetChildIndex(this.btnLast, 0);
      this.Controls.SetChildIndex(this.txtRecord, 0);
      this.Controls.SetChildIndex(this.btnData, 0);
      this.Controls.SetChildIndex(this.btnStat, 0);
      ((System.ComponentModel.ISupportInitialize)(this.picContainer)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion

    public override void ShowFirst() {
      base.ShowFirst();
    }

    protected override void Save() {
      base.Save();
    }

    /// <summary>
    /// With no Names, it makes an array sized to the number of y series but fills only the first
    /// entry. For example, a label "Flow" with unit "m3/s" gives "Flow(m3/s)", and the other
    /// entries stay null.
    /// </summary>
    private void btnData_Click(object sender, System.EventArgs e) {
      string[] names = plot.Names;
      if (plot.Names == null) {
        names = new string[plot.YDataArray.Count];
        names[0] = plot.YLabel;
        if (plot.YUnit != null) {
          names[0] += "(" + plot.YUnit + ")";
        }
      }
      string xaxis = plot.XLabel;
      if (plot.XUnit != null) {
        xaxis += "("+ plot.XUnit +")";
      }
      FrmListViewer frm = new FrmListViewer(
            plot.XDataArray, plot.YDataArray, xaxis, names, plot.Title);
      frm.ShowAt(this);
    }

    private void btnStat_Click(object sender, System.EventArgs e) {
      int column = plot.YDataArray.Count;
      string[] colnames = new string[column];
      double[,] value = MathUtil.GetStatistics(plot.YDataArray);
      // The statistics array is split into rows per series. For example, 3 series and 36 values
      // give 12 rows. Having no series makes this integer division throw.
      int row = value.Length/column;
      string[] titles = new string[row];
      string[,] sval = new string[row, column];
      for (int j = 0; j < column; j++) {
        // Columns are numbered from 1, not from 0.
        colnames[j] = (j+1).ToString();
        for (int i = 0; i < row; i++) {
          sval[i, j] = ObjectUtil.ToDisplayString(value[i, j]);
        }
      }
      string title = "Statistics";
      string tablename = "Record";
      // Writes twelve fixed row titles, so GetStatistics must return at least 12 rows per series
      // or these assignments go out of range.
      titles[0] = "Maximum";
      titles[1] = "Index for Max";
      titles[2] = "Minimum";
      titles[3] = "Index for Min";
      titles[4] = "Max - Min";
      titles[5] = "Mean";
      titles[6] = "STD";
      titles[7] = "Skewness";
      titles[8] = "Kurtosis(w/-3)";
      titles[9] = "Maximum Distance";
      titles[10] = "Index Start for MD";
      titles[11] = "Index End for MD";
      FrmListViewer frm = new FrmListViewer(titles, sval, tablename, colnames, title);
      frm.ShowAt(this);
    }

    /// <summary>
    /// Moves the buttons 85 and 185 px left of the cancel button, on its row, which overrides their
    /// designer positions.
    /// </summary>
    private void FrmPlotLogLog_Load(object sender, EventArgs e) {
      Point pt = BtnCancelLocation();
      this.btnData.Location = new Point(pt.X - 85, pt.Y);
      this.btnStat.Location = new Point(pt.X - 185, pt.Y);
    }
  }
}
