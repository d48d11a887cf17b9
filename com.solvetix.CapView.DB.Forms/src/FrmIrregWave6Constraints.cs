/*
 * Reshapes the components of an irregular sea so the surface passes through a chosen crest and the
 * troughs on either side of it. GetUpdatedWaveComponents reads the crest and trough times and
 * elevations from the boxes and forms six linear targets in each component's cosine and sine
 * factors. It then solves for the smallest height-weighted change that meets them. Plot previews
 * the original and constrained surfaces, Apply stores the new components in IrrWave only after a
 * confirmation, and Search fills the boxes from the current record. All three share the cached
 * water data.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// Summary description for FrmIrregWave6Constraints.
	/// </summary>
	public class FrmIrregWave6Constraints : FrmCapBase
	{
        #region Data members

        /// <summary>
        /// The sea being edited; Plot and Search only read from it, and Apply is the one place that
        /// replaces its WaveComps.
        /// </summary>
        private DrIrregularSea IrrWave;
        /// <summary>
        /// Only X and Y reach the time boxes, in the Load handler; Z is the sampling step that Plot
        /// and Search use as it stands.
        /// </summary>
        private Double3D TimeBeginEndSize;
        private DfWaterData WaterData1;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtPeakTime;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtT1;
        private System.Windows.Forms.TextBox txtH2;
        private System.Windows.Forms.Label lblT1;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtH1;
        private System.Windows.Forms.Label lblH1;
        private System.Windows.Forms.TextBox txtH3;
        private System.Windows.Forms.Label lblH3;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnPlot;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtEndTime;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtBegTime;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ComboBox cmbOption;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtT3;
        private System.Windows.Forms.Label lblT3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblUnitT1;
        private System.Windows.Forms.Label lblUnitT3;
        private System.Windows.Forms.Label lblUnitH1;
        private System.Windows.Forms.Label lblUnitH3;
	    /// <summary>
	    /// Converts heights between the boxes and database length. It is built once from the unit
	    /// system setting when the form is created, while Plot builds its own from the same
	    /// setting.
	    /// </summary>
	    protected UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
        #endregion

		/// <summary>
		/// timeBeginEndSize carries the start time in X, the end time in Y and the sampling step in
		/// Z.
		/// </summary>
		public FrmIrregWave6Constraints(DrIrregularSea irrWave, Double3D timeBeginEndSize)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Apply assigns WaveComps on this object and then closes the form with Yes.
            this.IrrWave = irrWave;
            this.TimeBeginEndSize = timeBeginEndSize;
		}
        //*******************
        private void FrmIrregWave6Constraints_Load(object sender, System.EventArgs e)
        {
            // Setting index 0 may not raise SelectedIndexChanged when it is already 0, so the
            // option layout is applied explicitly below.
            this.cmbOption.SelectedIndex = 0;

            // Height unit labels follow Unit, matching the conversions that Unit.ToDbLength and
            // FromDbLength apply to the height boxes.
            lblHeight.Text = Unit.GetLengthUnit();
            lblUnitH1.Text = lblHeight.Text;
            lblUnitH3.Text = lblHeight.Text;

            // Only begin and end are shown; the step in Z cannot be edited on this form.
            txtBegTime.Text = ToDisplayString(this.TimeBeginEndSize.X);
            txtEndTime.Text = ToDisplayString(this.TimeBeginEndSize.Y);
            SetOptionAttributes();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closing here leaves IrrWave as it was.
            this.Close();
        }

        private void btnPlot_Click(object sender, System.EventArgs e)
        {
            this.Plot();
        }

        private DfWaterData GetWaterData()
        {
            // The load-case water data is fetched once on first use and reused after that.
            if (this.WaterData1 == null)
            {
                this.WaterData1 = DbScreen.LoadCaseWaterData;
            }

            return this.WaterData1;
        }

        private void Plot()
        {
            // The same cached water data drives both profile calls, so the two curves differ only
            // in their components.
            DfWaterData waterData = GetWaterData();
            // The same 0 is passed as waterDepth in GetUpdatedWaveComponents.
            double waterDepth     = 0;
            double tbegin         = double.Parse(this.txtBegTime.Text);
            double tend           = double.Parse(this.txtEndTime.Text);
            double tsize          = this.TimeBeginEndSize.Z;
            // Both profiles are sampled over the same begin, end and step, so row i of each refers
            // to the same instant. Only the first call's time array is plotted.
            ArrayList waveProfiles = IrrWave.GetWaveProfiles(waterData, tbegin, tend, tsize, waterDepth);
            // There is one entry per sampled time; each array below has that many rows, and the
            // profile arrays hold one curve column each.
            int ntimes   = waveProfiles.Count;
            double[]   time           = new double[ntimes];
            double[,]  profOriginals = new double[ntimes, 1];
            double[,]  profConstraints = new double[ntimes, 1];
            double[] constraintsPKE1214 = new double[ntimes];

            double avgWaveHeight = 0;
            double avgWavePeriod = 0;
            UnitSystem unit       = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
            // Fills time and column 0 of profOriginals from the original profiles; a false result
            // ends Plot further down.
            Boolean originalPKE1214Succeeded = FrmDbWaveNonlinear.ComputeIrregularWaveProf(
                ref avgWaveHeight, ref avgWavePeriod, 
                waveProfiles, time, profOriginals);

            // The full constraint solve runs again here, so its input checks and messages apply to
            // Plot as well.
            ArrayList updatedWave = GetUpdatedWaveComponents();
            Boolean constraintsPKE1214Succeeded = false;
            if (updatedWave != null && updatedWave.Count > 0)
            {
                // The preview uses a separate sea object, so IrrWave.WaveComps is only replaced by
                // Apply.
                DrIrregularSea updatedSea = new DrIrregularSea(this.IrrWave);
                updatedSea.WaveComps = updatedWave;

                ArrayList updatedWaveProfiles = updatedSea.GetWaveProfiles(waterData, tbegin, tend, tsize, waterDepth);

                // This call overwrites the average height and period from the first call, and its
                // time output is not used.
                constraintsPKE1214Succeeded = FrmDbWaveNonlinear.ComputeIrregularWaveProf(
                    ref avgWaveHeight, ref avgWavePeriod,
                    updatedWaveProfiles, constraintsPKE1214, profConstraints);
            }

            // Nothing is plotted if either profile fails or the constraints gave no components;
            // GetUpdatedWaveComponents has already shown its own message for the cases it rejects.
            if (!originalPKE1214Succeeded || ! constraintsPKE1214Succeeded)
            {
                return;
            }

            double waterSurfaceFullElevation = waterData.GetWaterSurfaceFullElevation();
            string title      = "Time";
            string unitT      = "Sec";
            string timeTitle  = "Water Surface Rise above MWL at Origin";
            string lengthUnit = unit.GetLengthUnit();
            string caption    = "Constrained Irrgular Wave Profiles";
            string[] curveNames = new string[2];
            curveNames[0]     = "Original";
            double acceptedPeriod = double.Parse(this.txtT1.Text);


            curveNames[1]     = "Constrained";
            double[,] profilesToPlot = null;

            // Column 0 holds the original surface and column 1 the constrained one, each converted
            // from database length to display units.
            profilesToPlot = new double[time.Length, 2];
            for (int i = 0; i < time.Length; ++i)
            {
                profilesToPlot[i, 0] = unit.FromDbLength(profOriginals[i, 0]) ;
                profilesToPlot[i, 1] = unit.FromDbLength(profConstraints[i, 0]);
            }
            
            string projectTitle = ProjectUtil.GetProjectTitle();

            new FrmShowCapView2DPlots(time, profilesToPlot, curveNames, caption,
                           title, timeTitle, unitT, lengthUnit, projectTitle).ShowFirst(this);
        }

        private void btnApply_Click(object sender, System.EventArgs e)
        {
            // A null or empty list means the solve stopped with a message, so nothing happens and
            // the form stays open.
            ArrayList waveComps = GetUpdatedWaveComponents();
            if (waveComps != null && waveComps.Count > 0)
            {
                // IrrWave is changed only after the user confirms, and the Yes result tells the
                // caller to keep the new components.
                if (DialogResult.Yes.Equals(MessageUtil.Confirmation(
                    "Do you want to reset the irregular wave wave components based on the specified constraints?")))
                {
                    this.IrrWave.WaveComps = waveComps;
                    this.DialogResult      = DialogResult.Yes;
                    this.Close();
                }
            }
        }
        /// <summary>
        /// Computer the six constrained wave components and return the updated wave compoents
        /// </summary>
        /// <returns></returns>
        private ArrayList GetUpdatedWaveComponents()
        {
            // Gravity from the cached water data is used both to generate the components and for
            // each component's Airy wave number.
            DfWaterData waterData = GetWaterData();
            double gravity = waterData.Gravity;
            //get wave components
            ArrayList originalComponents = this.IrrWave.GenerateAndGetWaveComponents(gravity);
            // A null list counts as empty, so both cases show the same message and return null.
            int ncomps = originalComponents == null? 0 : originalComponents.Count;
            if (ncomps == 0)
            {
                System.Windows.Forms.MessageBox.Show("No wave component is specified.");
                return null;
            }
            
            // Heights are typed in display units and converted to database length; times are in
            // seconds and parsed as typed.
            double wave2Height = Unit.ToDbLength(this.txtH2.Text);
            double wave1Height = Unit.ToDbLength(this.txtH1.Text);
            // In mode 0 both troughs take the H1 elevation; mode 1 replaces wave3Height from
            // txtH3.
            double wave3Height = wave1Height;
            double wavePeriod  = double.Parse(this.txtT1.Text);
            double peakTime    = double.Parse(this.txtPeakTime.Text);

            // In mode 0 a period at or below zero would place t1 at or after t3, so it is rejected
            // before any times are derived.
            if (wavePeriod <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Wave Period must be greater than zero.");
                return null;
            }


            // In direct mode txtT1 holds t1 itself, so this default is kept. The period check
            // above then also rejects a t1 at or below zero.
            double time1       = wavePeriod;
            // time3 starts as the crest time, but both branches below replace it.
            double time3       = peakTime;

            // Mode 0 puts the troughs half a period either side of the crest with equal elevation.
            // For example, t2 = 100 and T = 10 give t1 = 95 and t3 = 105.
            if (this.cmbOption.SelectedIndex == 0)
            {
                time1 = peakTime - wavePeriod / 2.0;
                time3 = peakTime + wavePeriod / 2.0;
            }
            else
            { 
                 // Mode 1 takes t3 and H3 from their own boxes, which SetOptionAttributes shows
                 // only in this mode.
                 time3       = double.Parse(this.txtT3.Text);
                 wave3Height = Unit.ToDbLength(this.txtH3.Text);    
            }

            // depth is taken from the sea below and only feeds the Airy wave number; waterDepth
            // stays 0 for the factor and phase steps.
            double depth = 0;
            // Targets are ordered to match the rows of G from GetGMatrixWith6Constraints: the
            // elevation at t1, t2 and t3, each followed by a zero target.
            double [] fi = new double[6]{wave1Height, 0.0, wave2Height, 0.0, wave3Height, 0.0};
            // G has 6 rows and 2*ncomps columns, as the loops below index it; for 10 components G
            // is 6 by 20 and A is 6 by 6.
            double[,]  G  = DrIrregularSea.GetGMatrixWith6Constraints(originalComponents, time1, peakTime, time3);
            double waterDepth = 0;

            // Unknowns are laid out as ncomps cosine factors, then ncomps sine factors, so
            // component i owns slots i and i + ncomps.
            int len = 2 * ncomps;
            double[] xOrgnls = new double[len];
            MatrixNM Gm = new MatrixNM(6, len);
            double k = 0, L = 0;

            depth = IrrWave.GetWaterDepth(waterData);

            ArrayList kValues = new ArrayList();

			// Each pass fills component i's two slots of xOrgnls and its two columns of Gm.
			for(int i=0; i<ncomps; i++)
			{
                int j = i + ncomps;
                IrregWaveComponent wc = (IrregWaveComponent)originalComponents[i]; 
                double halfH = wc.Height / 2.0;

                RegularWaveUtil.ComputeAiryWave(this.IrrWave.Tolerance, this.IrrWave.Iterations,
                    wc.Height, wc.Period, depth, gravity, ref k, ref L);
                // k is overwritten on every ComputeAiryWave call, so each component's value is
                // kept here for the phase step below.
                kValues.Add(k);
               
                // These factors are the starting point x0 to which the solved correction is added.
                Double2D h = RegularWaveUtil.GetCosSinLeadingFactors(k, wc.Height, wc.GetPhaseAngleInRad(), waterDepth);
     
                xOrgnls[i] = h.X;        
                xOrgnls[j] = h.Y;

                // There is one row per constraint, and both of the component's columns are scaled
                // by the same half height.
                for (int jj = 0; jj < 6; ++jj)
                {
                    Gm[jj, i] = halfH * G[jj, i];
                    Gm[jj, j] = halfH * G[jj, j];
                }
			}
            
            MatrixNM  A = new MatrixNM(6, 6);

            // In one pass over i, fi[i] becomes the residual target minus what the original sea
            // already gives, and column i of A = Gm G^T is filled.
            for (int i = 0; i < 6; ++i)
            {
                for (int j = 0; j < len; ++j)
                {
                    // Subtracting G x0 leaves the residual that the correction must supply; if the
                    // original sea already meets all six targets, fi becomes zero and so does the
                    // correction.
                    fi[i] -= G[i, j] * xOrgnls[j];
                }

                for (int ii = 0; ii < 6; ++ii)
                {
                    for (int jjj = 0; jjj < len; ++jjj)
                    {
                        // A[ii, i] sums over all 2*ncomps columns, giving the 6 by 6 matrix that
                        // is inverted below.
                        A[ii, i] += Gm[ii, jjj] * G[i, jjj];
                    }
                }
            }

            // Minimum-norm correction: xNew = x0 + Gm^T (Gm G^T)^-1 (f - G x0), so G xNew meets
            // all six targets. Because Gm is G with each column scaled by half the component
            // height, taller components absorb more of the change and zero-height components keep
            // their factors. A has rank at most 2*ncomps, so fewer than three components cannot
            // give an invertible A.
            double [] AiInv_yi = MatrixNM.Multiply(A.Invert(), fi);
            // At this point xNews holds only the correction; the loop below adds x0 to give the
            // new factors.
            double[] xNews = MatrixNM.Multiply(MatrixNM.Transpose(Gm), AiInv_yi);

            for (int i = 0; i < len; ++i)
            {
                xNews[i] += xOrgnls[i];
            }
            // each index for the wavecomponent i, where i = 0 .. ncomps-1
            ArrayList newComponents = new ArrayList();
            double r2d = 180.0 / Math.PI;

            for (int i = 0; i < ncomps; ++i)
            {
                // Each new component starts from its original, so only Height and phase change;
                // period and the other settings carry over.
                IrregWaveComponent wc0 = new IrregWaveComponent((IrregWaveComponent)originalComponents[i]);
                int j = i + ncomps;

                // Height is twice the amplitude sqrt(X^2 + Y^2); for example, X = 0.6 and Y = 0.8
                // give amplitude 1 and height 2.
                double rr = xNews[i] * xNews[i] + xNews[j] * xNews[j];
                wc0.Height = Math.Sqrt(rr) * 2;

                // For example, X = 0 and Y = 1 give -atan2(1, 0) = -90 degrees, which the step
                // below raises to 270.
                double phase = -Math.Atan2(xNews[j], xNews[i]) - (double)kValues[i] * waterDepth;
                wc0.PhaseAngleInDeg = (phase * r2d);
                // With waterDepth 0 the k term adds nothing and atan2 stays within ±180 degrees,
                // so one addition of 360 puts the angle in 0..360.
                if (wc0.PhaseAngleInDeg < 0)
                {
                    wc0.PhaseAngleInDeg += 360;
                }
                newComponents.Add(wc0);
            }

            // The list keeps the count and order of the generated components.
            return newComponents;
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            DfWaterData waterData = GetWaterData();
            // The same boxes give Plot its time range, so the search window also sets what is
            // plotted.
            double waveprofstart = double.Parse(this.txtBegTime.Text);
            double waveprofstop = double.Parse(this.txtEndTime.Text);
            // timeStepSize is a local copy, so a change made through ref does not reach
            // TimeBeginEndSize.
            double timeStepSize = TimeBeginEndSize.Z;
            // The six results are copied to the boxes only after the user accepts them below.
            Double6D results = IrrWave.GetCrest2TroughsProperties(waterData, 
                waveprofstart, waveprofstop, ref timeStepSize);

            string message = GetMessage(results, Unit, waveprofstart, waveprofstop);
            FrmTextBoxMessage f = new FrmTextBoxMessage(message, "Constrained Wave Properties");
			f.Size = new Size(600, 200);
            f.ShowDialog();
            // The message form's own Yes result, not this form's, decides whether the boxes are
            // overwritten.
            if (DialogResult.Yes.Equals(f.DialogResult))
            {
                 // Crest time and elevation go to t2 and H2 in both modes.
                 this.txtPeakTime.Text = ToDisplayString(results.Data[1]);
                 this.txtH2.Text       = ToDisplayString(Unit.FromDbLength(results.Data[0]));         
                 if (this.cmbOption.SelectedIndex == 0)
                 {
                     // Results hold crest elevation and time in 0 and 1, the preceding trough in 2
                     // and 3, and the subsequent trough in 4 and 5. Mode 0 averages the troughs:
                     // -3 and -5 give -4.
                     this.txtT1.Text   = ToDisplayString(results.Data[5] - results.Data[3]); 
                     this.txtH1.Text   = ToDisplayString(Unit.FromDbLength((results.Data[2] + results.Data[4])/2.0));         
                 }
                 else
                 {
                     // Direct mode copies each trough's time and elevation into its own boxes,
                     // with no averaging.
                     this.txtT1.Text   = ToDisplayString(results.Data[3]); 
                     this.txtH1.Text   = ToDisplayString(Unit.FromDbLength(results.Data[2]));
                     this.txtT3.Text   = ToDisplayString(results.Data[5]);
                     this.txtH3.Text   = ToDisplayString(Unit.FromDbLength(results.Data[4]));         
                 }
            }
        }

        private string GetMessage(Double6D results, UnitSystem unit, double waveprofstart, double waveprofstop)
        {
            // Heights are converted to display units and times are printed in seconds. The average
            // height, H2 minus the mean trough, equals (2*H2-H1-H3)/2; for example, a crest of 5
            // with troughs of -3 and -5 gives 9.
            return "Properties of irregular wave " + IrrWave.Name + " in units of sec and " + unit.GetLengthUnit() 
                    + "\r\nMaximum Crest search time range in sec = " 
                        + waveprofstart.ToString() + ", " + waveprofstop.ToString() +  "."
                        + "\r\nMaximum crest elevation w.r.t MWL and occuring time (H2, t2) = "
                        + ToDisplayString(unit.FromDbLength(results.Data[0])) + ",  " + ToDisplayString(results.Data[1])
                        + "\r\nPreceeding trough elevation w.r.t. MWL and occurring time (H1, t1) = "
                        + ToDisplayString(unit.FromDbLength(results.Data[2])) + ",  " + ToDisplayString(results.Data[3])
                        + "\r\nSubsequent trough elevation w.r.t MWL and occurring time (H3, t3) = "
                        + ToDisplayString(unit.FromDbLength(results.Data[4])) + ",  " + ToDisplayString(results.Data[5])
                        + "\r\nAverage Wave Height and Period (H = (2*H2-H1-H3)/2, T=t3-t1) = "
                        + ToDisplayString(unit.FromDbLength(results.Data[0]-(results.Data[2]+results.Data[4])/2.0)) +
                        ",  " + ToDisplayString(results.Data[5] - results.Data[3])
                        + "\r\nDo you want to use the above properites to reset the wave constraints?";
        }

        /// <summary>
        /// The test is on the runtime type, so an int or a string goes to ObjectUtil.ToString and
        /// only a double is formatted.
        /// </summary>
        public static string ToDisplayString(object data)
        {
            if (data is double)
            {
                return ObjectUtil.Format((double)data);
            }
            else
            {
                return ObjectUtil.ToString(data);
            }
        }


        private void cmbOption_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Re-applies the labels and visibility each time the mode changes; the values already
            // in the boxes are kept.
            SetOptionAttributes();
        }

        private void SetOptionAttributes()
        {
            // Mode 0 hides t3 and H3 and relabels t1 and H1. In that mode GetUpdatedWaveComponents
            // takes t1 and t3 from the period around the crest time and uses H1 for both troughs.
            if (this.cmbOption.SelectedIndex == 0)
            {
                this.SetOptionAttributes(false);
                this.lblT1.Text = "Wave Period (T = t3 - t1)";
                this.lblH1.Text = "Elevation of Two Neighbouring Troughs";
            }
            else
            {
                // Direct mode shows t3 and H3 and labels t1 and H1 as the preceding trough's own
                // time and elevation.
                this.SetOptionAttributes(true);
                this.lblT1.Text = "Preceeding Trough Occurring Time (t1)";
                this.lblH1.Text = "Preceeding Trough Elevation (H1)";
            }
        }

        /// <summary>
        /// Passing true shows the t3 and H3 inputs, which only the direct-input mode uses.
        /// </summary>
        private void SetOptionAttributes(bool hidden)
        {
            this.lblH3.Visible = hidden;
            this.lblUnitH3.Visible = hidden;
            this.txtH3.Visible  = hidden;

            this.lblT3.Visible = hidden;
            lblUnitT3.Visible = hidden;
            this.txtT3.Visible = hidden;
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
            this.txtPeakTime = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtT1 = new System.Windows.Forms.TextBox();
            this.txtH2 = new System.Windows.Forms.TextBox();
            this.lblT1 = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtH1 = new System.Windows.Forms.TextBox();
            this.lblH1 = new System.Windows.Forms.Label();
            this.txtH3 = new System.Windows.Forms.TextBox();
            this.lblH3 = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnPlot = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtEndTime = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtBegTime = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cmbOption = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtT3 = new System.Windows.Forms.TextBox();
            this.lblT3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblUnitT1 = new System.Windows.Forms.Label();
            this.lblUnitT3 = new System.Windows.Forms.Label();
            this.lblUnitH1 = new System.Windows.Forms.Label();
            this.lblUnitH3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPeakTime
            // 
            this.txtPeakTime.Location = new System.Drawing.Point(250, 41);
            this.txtPeakTime.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtPeakTime.Name = "txtPeakTime";
            this.txtPeakTime.Size = new System.Drawing.Size(88, 20);
            this.txtPeakTime.TabIndex = 53;
            this.txtPeakTime.Text = "0.0";
            this.txtPeakTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(9, 41);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(222, 22);
            this.label8.TabIndex = 52;
            this.label8.Text = "Maximum Crest Occurring Time (t2)";
            // 
            // txtT1
            // 
            this.txtT1.Location = new System.Drawing.Point(250, 98);
            this.txtT1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtT1.Name = "txtT1";
            this.txtT1.Size = new System.Drawing.Size(88, 20);
            this.txtT1.TabIndex = 51;
            this.txtT1.Text = "0.0";
            this.txtT1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtH2
            // 
            this.txtH2.Location = new System.Drawing.Point(250, 70);
            this.txtH2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtH2.Name = "txtH2";
            this.txtH2.Size = new System.Drawing.Size(88, 20);
            this.txtH2.TabIndex = 48;
            this.txtH2.Text = "0.0";
            this.txtH2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblT1
            // 
            this.lblT1.Location = new System.Drawing.Point(9, 98);
            this.lblT1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblT1.Name = "lblT1";
            this.lblT1.Size = new System.Drawing.Size(230, 24);
            this.lblT1.TabIndex = 50;
            this.lblT1.Text = "Preceeding Trough Occurring Time (t1)";
            // 
            // lblHeight
            // 
            this.lblHeight.Location = new System.Drawing.Point(347, 71);
            this.lblHeight.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(28, 16);
            this.lblHeight.TabIndex = 49;
            this.lblHeight.Text = "Ft";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(9, 70);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(222, 22);
            this.label1.TabIndex = 47;
            this.label1.Text = "Maximum Crest Elevation w.r.t MWL (H2)";
            // 
            // txtH1
            // 
            this.txtH1.Location = new System.Drawing.Point(250, 126);
            this.txtH1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtH1.Name = "txtH1";
            this.txtH1.Size = new System.Drawing.Size(88, 20);
            this.txtH1.TabIndex = 55;
            this.txtH1.Text = "0.0";
            this.txtH1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblH1
            // 
            this.lblH1.Location = new System.Drawing.Point(9, 126);
            this.lblH1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblH1.Name = "lblH1";
            this.lblH1.Size = new System.Drawing.Size(237, 22);
            this.lblH1.TabIndex = 54;
            this.lblH1.Text = "Preceeding Trough Elevation (H1)";
            // 
            // txtH3
            // 
            this.txtH3.Location = new System.Drawing.Point(250, 178);
            this.txtH3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtH3.Name = "txtH3";
            this.txtH3.Size = new System.Drawing.Size(88, 20);
            this.txtH3.TabIndex = 57;
            this.txtH3.Text = "0.0";
            this.txtH3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblH3
            // 
            this.lblH3.Location = new System.Drawing.Point(9, 178);
            this.lblH3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblH3.Name = "lblH3";
            this.lblH3.Size = new System.Drawing.Size(237, 22);
            this.lblH3.TabIndex = 56;
            this.lblH3.Text = "Subsequent Trough Elevation (H3)";
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.Location = new System.Drawing.Point(146, 291);
            this.btnApply.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(96, 21);
            this.btnApply.TabIndex = 59;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(275, 291);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 21);
            this.btnCancel.TabIndex = 60;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPlot
            // 
            this.btnPlot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPlot.Location = new System.Drawing.Point(11, 291);
            this.btnPlot.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnPlot.Name = "btnPlot";
            this.btnPlot.Size = new System.Drawing.Size(100, 21);
            this.btnPlot.TabIndex = 62;
            this.btnPlot.Text = "Plot";
            this.btnPlot.UseVisualStyleBackColor = true;
            this.btnPlot.Click += new System.EventHandler(this.btnPlot_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtEndTime);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txtBegTime);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Location = new System.Drawing.Point(2, 202);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(379, 80);
            this.groupBox1.TabIndex = 63;
            this.groupBox1.TabStop = false;
            // 
            // txtEndTime
            // 
            this.txtEndTime.Location = new System.Drawing.Point(267, 50);
            this.txtEndTime.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtEndTime.Name = "txtEndTime";
            this.txtEndTime.Size = new System.Drawing.Size(90, 20);
            this.txtEndTime.TabIndex = 50;
            this.txtEndTime.Text = "500.0";
            this.txtEndTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(212, 46);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 21);
            this.label12.TabIndex = 49;
            this.label12.Text = "End Time";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(11, 46);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(101, 21);
            this.label11.TabIndex = 48;
            this.label11.Text = "Starting Time (sec)";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBegTime
            // 
            this.txtBegTime.Location = new System.Drawing.Point(117, 50);
            this.txtBegTime.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtBegTime.Name = "txtBegTime";
            this.txtBegTime.Size = new System.Drawing.Size(80, 20);
            this.txtBegTime.TabIndex = 47;
            this.txtBegTime.Text = "0.0";
            this.txtBegTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(4, 16);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(358, 22);
            this.btnSearch.TabIndex = 38;
            this.btnSearch.Text = "Set Parameters from Irregular Record between Times below";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cmbOption
            // 
            this.cmbOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOption.FormattingEnabled = true;
            this.cmbOption.Items.AddRange(new object[] {
            "Six Constraints from Wave Height, Period, and Time",
            "Direct Input of Six Constraints"});
            this.cmbOption.Location = new System.Drawing.Point(69, 11);
            this.cmbOption.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cmbOption.Name = "cmbOption";
            this.cmbOption.Size = new System.Drawing.Size(303, 21);
            this.cmbOption.TabIndex = 64;
            this.cmbOption.SelectedIndexChanged += new System.EventHandler(this.cmbOption_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(9, 9);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 21);
            this.label5.TabIndex = 65;
            this.label5.Text = "Option:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtT3
            // 
            this.txtT3.Location = new System.Drawing.Point(250, 152);
            this.txtT3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtT3.Name = "txtT3";
            this.txtT3.Size = new System.Drawing.Size(88, 20);
            this.txtT3.TabIndex = 67;
            this.txtT3.Text = "0.0";
            this.txtT3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblT3
            // 
            this.lblT3.Location = new System.Drawing.Point(9, 152);
            this.lblT3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblT3.Name = "lblT3";
            this.lblT3.Size = new System.Drawing.Size(230, 24);
            this.lblT3.TabIndex = 66;
            this.lblT3.Text = "Subsequent Trough Occurring Time (t3)";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(347, 38);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 18);
            this.label9.TabIndex = 68;
            this.label9.Text = "sec";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUnitT1
            // 
            this.lblUnitT1.Location = new System.Drawing.Point(347, 96);
            this.lblUnitT1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblUnitT1.Name = "lblUnitT1";
            this.lblUnitT1.Size = new System.Drawing.Size(28, 18);
            this.lblUnitT1.TabIndex = 69;
            this.lblUnitT1.Text = "sec";
            this.lblUnitT1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUnitT3
            // 
            this.lblUnitT3.Location = new System.Drawing.Point(344, 150);
            this.lblUnitT3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblUnitT3.Name = "lblUnitT3";
            this.lblUnitT3.Size = new System.Drawing.Size(28, 18);
            this.lblUnitT3.TabIndex = 70;
            this.lblUnitT3.Text = "sec";
            this.lblUnitT3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUnitH1
            // 
            this.lblUnitH1.Location = new System.Drawing.Point(347, 128);
            this.lblUnitH1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblUnitH1.Name = "lblUnitH1";
            this.lblUnitH1.Size = new System.Drawing.Size(28, 16);
            this.lblUnitH1.TabIndex = 71;
            this.lblUnitH1.Text = "Ft";
            // 
            // lblUnitH3
            // 
            this.lblUnitH3.Location = new System.Drawing.Point(344, 180);
            this.lblUnitH3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblUnitH3.Name = "lblUnitH3";
            this.lblUnitH3.Size = new System.Drawing.Size(28, 15);
            this.lblUnitH3.TabIndex = 72;
            this.lblUnitH3.Text = "Ft";
            // 
            // FrmIrregWave6Constrains
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(387, 323);
            this.Controls.Add(this.lblUnitH3);
            this.Controls.Add(this.lblUnitH1);
            this.Controls.Add(this.lblUnitT3);
            this.Controls.Add(this.lblUnitT1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtT3);
            this.Controls.Add(this.lblT3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbOption);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnPlot);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.txtH3);
            this.Controls.Add(this.lblH3);
            this.Controls.Add(this.txtH1);
            this.Controls.Add(this.lblH1);
            this.Controls.Add(this.txtPeakTime);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtT1);
            this.Controls.Add(this.txtH2);
            this.Controls.Add(this.lblT1);
            this.Controls.Add(this.lblHeight);
            this.Controls.Add(this.label1);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "FrmIrregWave6Constrains";
            this.Text = "Wave Modificaiton from 6 Constraints";
            this.Load += new System.EventHandler(this.FrmIrregWave6Constraints_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
