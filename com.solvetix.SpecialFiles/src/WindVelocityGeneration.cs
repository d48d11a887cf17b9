/*
 * Generates an irregular wind velocity time history from a turbulence spectrum. It tries random
 * phase sets until the largest one-minute mean falls inside a target band, then writes component,
 * velocity and pressure files. Run51 reads its inputs line by line, builds the spectrum with
 * VonKar, turns it into amplitudes with WSPECTRL, draws phases with Arand, builds the trace by
 * inverse FFT in IRRWIND1 and scores it with WMAXH. A hit is shifted in time by WNPHASE and scaled
 * by Coher before a final check. Run21 instead sums cosines directly in IRRWIND21 over a fixed
 * 20000-step search window, and it can also use the API spectrum. All intermediate data lives in
 * shared fields (FREQ, DENS, PER, HEIGHT, PHI, A, T, H, V1MAX, V1TMAX), so each step reads what
 * the step before left there and the calls must keep that order.
 */
using System;
using System.IO;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.SpecialFiles
{
    /// <summary>
    /// Everything a run needs is kept in instance fields. The Run methods reallocate them and the
    /// helper methods read and overwrite them, so the result of a helper depends on which method
    /// ran before it.
    /// </summary>
    public class WindVelocityGeneration
    {
        /// <summary>
        /// The input and output file names share this stem, and both are placed in the load-case
        /// folder passed to Run51 or Run21.
        /// </summary>
        public const string FileFirstName = "WindLoadGeneration";
        public const string InputFileName = FileFirstName + ".inp";
        /// <summary>
        /// The log file receives every prompt, echoed value and error message. Both Run methods
        /// open it before anything else so that failures can be recorded.
        /// </summary>
        public const string OutputFileName = FileFirstName + ".out";

        /// <summary>
        /// Only sizes the initial XKN and EN arrays. IRRWIND21 replaces both with arrays of N+1
        /// before use.
        /// </summary>
        private const int MaxComponents = 16384; //16K
        private const int MaxPoints = 16384;     //16K

        /// <summary>
        /// Period in seconds of each wind component, filled by WSPECTRL as 1/FREQ and written
        /// unchanged to the component file. PER, HEIGHT and PHI are parallel arrays that share one
        /// index.
        /// </summary>
        private double[] PER;
        /// <summary>
        /// Amplitude of each component, derived from the spectral density. Coher scales it in
        /// place, and IRRWIND1 and IRRWIND21 both halve it to get the cosine amplitude.
        /// </summary>
        private double[] HEIGHT;
        /// <summary>
        /// Phase of each component in degrees. Arand redraws it for every trial, and WNPHASE
        /// advances it to move the peak in time.
        /// </summary>
        private double[] PHI;

        private double[] HWMAX = new double[5];
        private double[] TSTAR = new double[5];
        private double[] TEND = new double[5];

        /// <summary>
        /// Frequency in hertz of each spectral ordinate, set by VonKar or API. WSPECTRL reads it by
        /// the same index as PER, so the spectrum must hold at least as many ordinates as there are
        /// components.
        /// </summary>
        private double[] FREQ;
        /// <summary>
        /// Spectral density at each FREQ entry. WSPECTRL converts each value into a component
        /// amplitude, using the frequency spacing.
        /// </summary>
        private double[] DENS;

        /// <summary>
        /// Upper bound on ncoh in both Run methods. The lower bound of 2 is checked beside it.
        /// </summary>
        private const int MaxCoherencePoints = 1000; //1000
        /// <summary>
        /// Coherence table frequencies, read one pair per input line. Coher walks them upward and
        /// expects them in ascending order.
        /// </summary>
        private double[] cohfreq;
        /// <summary>
        /// Coherence multipliers, paired with cohfreq by index. Coher interpolates linearly between
        /// neighbours.
        /// </summary>
        private double[] cohfac;

        /// <summary>
        /// Multiplier of the Park-Miller recurrence used by Arand.
        /// </summary>
        private const int seven5 = 16807;
        /// <summary>
        /// 2^15 and 2^16 let Arand split the product into pieces that stay inside a 32-bit int.
        /// </summary>
        private const int two15 = 32768;
        private const int two16 = 65536;
        /// <summary>
        /// Modulus 2^31-1. Arand keeps the seed between 1 and prime-1.
        /// </summary>
        private const int prime = 2147483647;
        /// <summary>
        /// Arand multiplies the new seed by this value to turn it into the returned fraction.
        /// </summary>
        private const double scale = 4.656612875245797e-10;

        private const int MaxTimeIncrements = 32768+1;   //32K
        private const int AmpSize = 2*MaxTimeIncrements;

        /// <summary>
        /// Copies of the final time and velocity samples, taken once a solution is found.
        /// </summary>
        private double[] TT;
        private double[] HH;
        /// <summary>
        /// Sample times and velocity fluctuations about the mean. IRRWIND1 writes them from index 0
        /// and IRRWIND21 from index 1, while WMAXH reads them starting at index 1.
        /// </summary>
        private double[] T;
        private double[] H;

        /// <summary>
        /// The five largest changes between consecutive run extremes, in descending order, as found
        /// by WMAXH. The matching TSTART and TEND fields hold the times of the two extremes for
        /// each change.
        /// </summary>
        private double HWMAX1;
        private double HWMAX2;
        private double HWMAX3;
        private double HWMAX4;
        private double HWMAX5;
        private double TSTART1;
        private double TSTART2;
        private double TSTART3;
        private double TSTART4;
        private double TSTART5;
        private double TEND1;
        private double TEND2;
        private double TEND3;
        private double TEND4;
        private double TEND5;
        /// <summary>
        /// Largest one-minute mean velocity and the time at the centre of its window, both set by
        /// WMAXH. The Run loops test V1MAX against the target band and use V1TMAX for the time
        /// shift.
        /// </summary>
        private double V1MAX;
        private double V1TMAX;

        /// <summary>
        /// Complex spectrum buffer of length NPFOUR. IRRWIND1 fills it and FFT transforms it in
        /// place, so after the call it holds the time samples.
        /// </summary>
        Complex1D[] A;

        /// <summary>
        /// Wave number and phase in radians for each component, used by IRRWIND21 and indexed from
        /// 1.
        /// </summary>
        private double[] XKN = new double[MaxComponents];
        private double[] EN = new double[MaxComponents];

        /// <summary>
        /// Copy of HEIGHT from before Coher, so Run51 can undo the scaling after a failed coherence
        /// check.
        /// </summary>
        private double[] HEIGHTc;
        /// <summary>
        /// Cosine amplitude and angular frequency for each component, used by IRRWIND21 and indexed
        /// from 1 with slot 0 unused.
        /// </summary>
        private double[] AN;
        private double[] WN;

        #region Methods
        /// <summary>
        /// Searches for a velocity trace whose largest one-minute mean falls within the target
        /// band, shifts that peak to the requested time, applies coherence, and writes the
        /// component, velocity and pressure files. Returns false if the input file is missing or
        /// cannot be opened, or if an exception is caught.
        /// </summary>
        public bool Run51(string loadCaseFolderName)
        {
            // Receives the ordinate count from VonKar, which here equals NPFOUR/2.
            int MAXNC = 0;

            string OutputFile = loadCaseFolderName + "\\" + OutputFileName;
            // The log is opened before the input file is checked, so even a missing input file
            // leaves a message behind.
            WriteToTextFile DataF0 = new WriteToTextFile(OutputFile);
            DataF0.OpenFileToWriteAlways();

            // Every reader and writer starts as null. The cleanup after the try block closes only
            // those that were actually created.
            ReadAsciiFlexibleFormat DataF1 = null;
            StreamWriter DataF2 = null;
            StreamWriter DataF3 = null;
            StreamWriter DataF5 = null;
            StreamWriter DataF6 = null;

            // Becomes the return value. Only the catch block sets it to false.
            bool noError = true;
            // Declared outside the try block so the catch block can close the progress window if
            // an exception interrupts the search.
            FrmStatusReport frmStatusReport = null;

            try
            {
                string WindLoadInputFile = loadCaseFolderName + "\\" + InputFileName;

                // A missing input file is reported in the log, which is then closed. The method
                // returns false before any output file exists.
                if (!File.Exists(WindLoadInputFile))
                {
                    DataF0.WriteLine("Cannot find input file " + WindLoadInputFile);
                    DataF0.CloseFileToWrite();
                    return false;
                }
                DataF1 = new ReadAsciiFlexibleFormat(WindLoadInputFile);
                // If the reader cannot open the file, the log is closed and false is returned
                // without a message.
                if (!DataF1.OpenFile())
                {
                    DataF0.CloseFileToWrite();
                    return false;
                }

                // Each prompt is written to the log just before its value is read, so the log
                // reads as a transcript of the input in order.
                DataF0.WriteLine("          ...................................    ");
                DataF0.WriteLine("          :                                 :    ");
                DataF0.WriteLine("          : *WINDLOAD* version 5.1 08/06/03 :    ");
                DataF0.WriteLine("          :  *WINDLOAD* GENERATES IRREGULAR :    ");
                DataF0.WriteLine("          :   WIND COMPONENTS AND CREATES   :    ");
                DataF0.WriteLine("          :   PLOTFILE FOR THE HISTORY OF   :    ");
                DataF0.WriteLine("          :    CORRESPONDING WIND TRACE     :    ");
                DataF0.WriteLine("          ...................................    ");
                DataF0.WriteLine(" ");
                DataF0.WriteLine("HERE IS HOW THE PROGRAM OPERATES:");
                DataF0.WriteLine(" ");
                DataF0.WriteLine("The wind component periods are constrained to be");
                DataF0.WriteLine("integer divisible into the specified record length.");
                DataF0.WriteLine(" ");
                DataF0.WriteLine("The number of time points describing the record");
                DataF0.WriteLine("is constrained to be an integer power of 2.");
                DataF0.WriteLine(" ");
                DataF0.WriteLine("The von Karman Wind Spectra is used to generate");
                DataF0.WriteLine("components by either a modified equal area or ");
                DataF0.WriteLine("modified equal spacing option. ");
                DataF0.WriteLine(" ");
                DataF0.WriteLine("Random phases are assigned to all components and");
                DataF0.WriteLine("a candidate wind trace is generated.");
                DataF0.WriteLine(" ");
                DataF0.WriteLine("V1min is calculated for the trace and compared with");
                DataF0.WriteLine("the target value. If it is not within the prescribed");
                DataF0.WriteLine("tolerance, a new set of random phases are inserted");
                DataF0.WriteLine("and the process is repeated until the desired");
                DataF0.WriteLine("V1min+tol is obtained, or until mpas trials have ");
                DataF0.WriteLine("been exhausted. The turbulence factor i is increased");
                DataF0.WriteLine("by 5% and the process repeated a max of natt cycles.");
                DataF0.WriteLine(" ");
                DataF0.WriteLine("When a solution is found, then the phases are ");
                DataF0.WriteLine("adjusted so that the V1min occurs at a user ");
                DataF0.WriteLine("specified time in the trace.");
                DataF0.WriteLine(" ");
                DataF0.WriteLine("The coherence function is then applied to  ");
                DataF0.WriteLine("the velocity amplitudes and the associated V1min");
                DataF0.WriteLine("is compared with V1min target+tolc.  If is not ");
                DataF0.WriteLine("satisfied, a new set of random phases are inserted ");
                DataF0.WriteLine("and the process is repeated. ");
                DataF0.WriteLine(" ");
                DataF0.WriteLine("Finally, no elevation variation factor is applied");
                DataF0.WriteLine("to the velocity amplitudes before outputting the");
                DataF0.WriteLine("components, velocity and unit pressure traces");
                DataF0.WriteLine(" ");
                DataF0.WriteLine(" HERE NOW ARE THE INPUT REQUESTS");
                DataF0.WriteLine(" ");
                DataF0.WriteLine(" ");
                DataF0.WriteLine(" TITLE (MAX 42 CHARACTERS)  = ");
                string title = null;
                // The first input line is the title. If the file yields no line, title stays null.
                if (DataF1.ReadLine())
                {
                    DataF0.WriteLine(DataF1.CurrentLine);
                    title = DataF1.CurrentLine;
                }
                DataF0.WriteLine(" Range for maximum 1 minute ave velocity, V1min ");
                DataF0.WriteLine("  COMPUTATION WILL STOP WHEN A TIME SEGMENT IS FOUND");
                DataF0.WriteLine("  WHOSE MAXIMUM ONE-MINUTE AVERAGE VELOCITY LIES  ");
                DataF0.WriteLine("  WITHIN THE SPECIFIED TOLERANCE OF THE TARGET ");
                DataF0.WriteLine("  ONE-MINUTE AVERAGE VELOCITY, Vt1min  ");
                DataF0.WriteLine("  Enter: Vt1min (fps) = ");
                // Each ReadLine0 call takes the next input line in order, so the sequence of reads
                // here must match the line order of the input file.
                double vt1min = double.Parse(DataF1.ReadLine0(DataF0));
                DataF0.WriteLine("  Enter: Tolerance (percent) without coherence = ");
                // Percent becomes a fraction, so 5 becomes 0.05 and the accepted band is
                // vt1min*(0.95..1.05).
                double tolerance = double.Parse(DataF1.ReadLine0(DataF0)) / 100.0;
                DataF0.WriteLine("  Enter: Tolerance (percent) with coherence = ");
                // A separate tolerance applies to the final check after coherence, so the
                // coherence band can be wider or narrower than the search band.
                double tolerancec = double.Parse(DataF1.ReadLine0(DataF0)) / 100.0;

                // Mean and peak one-minute velocity from before coherence. They are saved when a
                // phase set passes the first two checks and are used in the K factor report.
                double vmeanp = 0.0;
                double v1maxp = 0.0;

                // Coher sets errcode to 1 when its table does not span the components, and the
                // search sets it to 3 when every attempt fails.
                int errcode = 0;
                int NCOH = 0;

                // Bounds of the coherence band, filled only in the von Karman branch.
                double ht1c = 0.0;
                double ht2c = 0.0;

                DataF0.WriteLine(" Enter time step (default(0)=0.5 secs)");
                double delt = double.Parse(DataF1.ReadLine0(DataF0));
                // Zero is the sentinel for the default step, so an explicit step of zero cannot be
                // entered.
                if (delt == 0) delt = 0.5;

                // Point count of the trace and its base-2 exponent. The exponent is passed to FFT
                // as the number of stages.
                int NPFOUR;
                int npb2;
                // Each rejected count makes the loop read the next input line as a new count.
                while (true)
                {
                    DataF0.WriteLine(" Enter number of time points (must be integer power of two)");
                    // A line that is not an integer throws here, and the catch block then ends the
                    // whole run.
                    NPFOUR = int.Parse(DataF1.ReadLine0(DataF0));
                    //-----find the required power of two for array sizing----
                    npb2 = 0;
                    bool acceptable = true;
                    double it2;
                    // Doubles until 2^npb2 reaches the count. 4096 is accepted with npb2 = 12,
                    // because the FFT needs both the power and the exponent. 3000 is rejected,
                    // since 2048 < 3000 < 4096.
                    do
                    {
                        npb2 = npb2 + 1;
                        it2 = Math.Pow(2.0, npb2);
                        // Passing the count before reaching it means the count is not a power of
                        // two. This candidate is rejected and the outer loop reads the next line.
                        if (it2 > NPFOUR)
                        {
                            DataF0.WriteLine(" *** error *** number of time points acceptable ");
                            acceptable = false;
                            break;
                        }
                    }
                    while (it2 < NPFOUR);
                    if (acceptable) break;
                }

                // Record length follows from the point count. For example, 4096 points * 0.5 s =
                // 2048 s, and 1/ttot is then the frequency spacing.
                double ttot = NPFOUR * delt;
                DataF0.WriteLine(" Total Time for Trace = " + ttot);
                DataF0.WriteLine(" *) ' Enter time position for maximum wind = ");
                // Target time in seconds for the peak one-minute mean. The shift later moves the
                // centre of the peak window from V1TMAX to this time.
                double tm = double.Parse(DataF1.ReadLine0(DataF0));

                DataF0.WriteLine(" ENTER OUTPUT FILE NAME ");
                DataF0.WriteLine(" YOU WILL GET FOUR FILES:");
                DataF0.WriteLine("       ...max       STATISTICS OF LARGEST WAVES");
                DataF0.WriteLine("       ...com       WAVE PERIODS, HEIGHTS AND PHASES");
                DataF0.WriteLine("       ...his       WIND VELOCITY RECORD");
                DataF0.WriteLine("       ...for       WIND FORCE RECORD");
                // Base name of the output files. The extensions .wmax, .whis, .wfor and .wcom are
                // appended later.
                string EQADFLE = DataF1.ReadLine0(DataF0);

                DataF0.WriteLine(" ");
                DataF0.WriteLine(" WAVE COMPONENT GENERATION:");
                // The option is fixed at 3 here, so only the von Karman branch with coherence runs
                // in this method.
                int kopt = 2 + 1;
                DataF0.WriteLine(" ENTER ISEED, random seed (default(0)=946728)");
                // An input that is not an integer throws and ends the run through the catch block.
                int iseed = int.Parse(DataF1.ReadLine0(DataF0));
                // A zero seed selects the default. The seed is copied to iseedp before any draws
                // so the starting value can be reported.
                if (iseed == 0) iseed = 946728;
                int iseedp = iseed;

                // Phase trials per attempt and number of intensity attempts. Both are read only in
                // the von Karman branch.
                int maxloops = 0;
                int MAXI = 0;
                double Vr = 0.0;
                double Vmean = 0.0;
                double vt1minc = 0.0;
                double factori = 0.0;
                double uLength = 0.0;
                double ht1 = 0.0;
                double ht2 = 0.0;
                double G = 0.0;
                double W = 0.0;
                double Zr = 0.0;
                double Z = 0.0;
                double fpZV = 0.0;
                int ncoh = 0;
                // In this method the value is only written to the report. The vertical exponent is
                // not applied to any velocity.
                double exN = 8.0;
                // Half the point count gives the number of positive-frequency components the FFT
                // can carry.
                int NC = NPFOUR / 2;
                string[] lineParms = null;
                // Any input error clears this flag, which skips all generation while still letting
                // the cleanup close the files.
                bool inputOk = true;

                if (kopt == 2)
                {
                    ht1 = vt1min * (1.0 - tolerance);
                    ht2 = vt1min * (1.0 + tolerance);

                    DataF0.WriteLine("ENTER V(1hr,Zr), reference wind speed (fps)");
                    Vr = double.Parse(DataF1.ReadLine0(DataF0));
                    DataF0.WriteLine("ENTER Zr, reference elevation (ft) (default(0)=33)");
                    Zr = double.Parse(DataF1.ReadLine0(DataF0));
                    if (Zr == 0.0) Zr = 33.0;
                    DataF0.WriteLine("ENTER Zs, surface layer thickness (ft) (default(0)=66)");
                    double Zs = double.Parse(DataF1.ReadLine0(DataF0));
                    DataF0.WriteLine("ENTER t, gust duration (sec) (default(0)=60)");
                    double tgust = double.Parse(DataF1.ReadLine0(DataF0));
                    DataF0.WriteLine("ENTER fpZ/V(1hr/Z), peak frequency reference");
                    DataF0.WriteLine("      (default(0)=0.025, range 0.01 - 0.1)");
                    fpZV = double.Parse(DataF1.ReadLine0(DataF0));
                    if (fpZV == 0.0) fpZV = 0.025;
                    // An fpZV outside 0.01 to 0.1, checked after the zero default is applied,
                    // stops the run before W, G and Z are read.
                    if ((fpZV < 0.01) || (fpZV > 0.1))
                    {
                        DataF0.WriteLine("** error ** fpZV out of range ");
                        string msg4Log = "  **ERROR** fpZV is out of range=" + fpZV;
                        DataF0.WriteLine(msg4Log);
                        DataF2.Write(msg4Log);
                        inputOk = false;
                    }
                    else
                    {
                        DataF0.WriteLine("ENTER w, air weight density (k/ft^3)");
                        DataF0.WriteLine("      (default(0)=0.0000756)");
                        W = double.Parse(DataF1.ReadLine0(DataF0));
                        if (W == 0.0) W = 0.0000756;
                        DataF0.WriteLine("ENTER g, acceleration of gravity (ft/sec^2) (default(0)=32.2)");
                        G = double.Parse(DataF1.ReadLine0(DataF0));
                        if (G == 0.0) G = 32.2;
                        DataF0.WriteLine("ENTER Z, wind elevation (ft)");
                        Z = double.Parse(DataF1.ReadLine0(DataF0));
                    }
                }
                else if (kopt == 3)
                {
                    ht1 = vt1min * (1.0 - tolerance);
                    ht2 = vt1min * (1.0 + tolerance);
                    // The coherence band has its own tolerance. The final trace must satisfy it
                    // after coherence has scaled the amplitudes.
                    ht1c = vt1min * (1.0 - tolerancec);
                    // Example: vt1min = 100 fps and tolerancec = 0.10 give a coherence band of 90
                    // to 110 fps.
                    ht2c = vt1min * (1.0 + tolerancec);
                    vt1minc = vt1min;
                    DataF0.WriteLine(" ENTER Vmean, reference mean wind speed (fps)");
                    DataF0.WriteLine("  ");
                    Vmean = double.Parse(DataF1.ReadLine0(DataF0));
                    // Vr copies Vmean, and VonKar later sets Vmean back to Vr, so the mean speed
                    // entered here is the one used throughout.
                    Vr = Vmean;
                    DataF0.WriteLine(" ENTER Zr, reference elevation (ft)");
                    DataF0.WriteLine("       (default(0)=131.23 ft=40m)");
                    DataF0.WriteLine("  ");
                    Zr = double.Parse(DataF1.ReadLine0(DataF0));
                    if (Zr == 0.0) Zr = 131.23;
                    DataF0.WriteLine("       Z, wind elevation (ft)");
                    DataF0.WriteLine("       (fixed Z = Zr)");
                    DataF0.WriteLine("  ");
                    // Because Z equals Zr, no height correction is made, which matches the log
                    // note that no elevation factor is applied.
                    Z = Zr;

                    DataF0.WriteLine(" ENTER Lu, length scale shifts spectral peak (ft) ");
                    DataF0.WriteLine("      (default(0)=400.0)");
                    DataF0.WriteLine("  ");
                    uLength = double.Parse(DataF1.ReadLine0(DataF0));
                    // VonKar divides Lu by the mean speed to get a time scale. For 400 ft at 100
                    // fps this is 4 seconds.
                    if (uLength == 0.0) uLength = 400.0;
                    DataF0.WriteLine(" ENTER i_factor, turbulence intensity factor");
                    DataF0.WriteLine("  ");
                    // No default applies here. A zero factor gives zero spectral density, zero
                    // amplitudes and a flat trace whose one-minute mean equals Vmean.
                    factori = double.Parse(DataF1.ReadLine0(DataF0));
                    DataF0.WriteLine(" ENTER w, air weight density (k/ft^3)");
                    DataF0.WriteLine("      (default(0)=0.0000756)");
                    DataF0.WriteLine("  ");
                    W = double.Parse(DataF1.ReadLine0(DataF0));
                    if (W == 0.0) W = 0.0000756;
                    DataF0.WriteLine(" ENTER g, acceleration of gravity (ft/sec^2)");
                    DataF0.WriteLine("      (default(0)=32.2)");
                    DataF0.WriteLine("  ");
                    G = double.Parse(DataF1.ReadLine0(DataF0));
                    if (G == 0.0) G = 32.2;
                    // Asks again until ncoh lies in 2..1000, because interpolation needs at least
                    // one segment and the arrays are sized from it.
                    do
                    {
                        DataF0.WriteLine(" ENTER ncoh, number of coherence curve points");
                        DataF0.WriteLine("      (min=2,max=1000)");
                        DataF0.WriteLine("  ");
                        ncoh = int.Parse(DataF1.ReadLine0(DataF0));
                    }
                    while ((ncoh < 2) || (ncoh > MaxCoherencePoints));

                    DataF0.WriteLine(" ENTER " + ncoh + " pairs of points cohfreq(i),cohfac(i) ");
                    // The table arrays are sized exactly ncoh, so Coher must not be given a larger
                    // count.
                    cohfreq = new double[ncoh];
                    cohfac = new double[ncoh];
                    for (int i = 0; i < ncoh; i++)
                    {
                        // Each pair comes from one line, with the frequency in the first field and
                        // the factor in the second. Any further fields are ignored.
                        lineParms = DataF1.GetNextLineDataInArray(DataF0);
                        cohfreq[i] = double.Parse(lineParms[0]);
                        cohfac[i] = double.Parse(lineParms[1]);
                    }
                    DataF0.WriteLine(" Echo print of points cohfreq(i),cohfac(i)");
                    for (int i = 0; i < ncoh; i++)
                    {
                        DataF0.WriteLine(" " + i + cohfreq[i] + cohfac[i]);
                    }
                    DataF0.WriteLine(" ENTER solution control mpas,natt ");
                    DataF0.WriteLine(" (mpas=max loops changing phases, default=10000)");
                    DataF0.WriteLine(" (natt=max loops increasing factori by 5%,def=3)");
                    DataF0.WriteLine("  ");
                    // mpas and natt are read from the same line, in that order.
                    lineParms = DataF1.GetNextLineDataInArray(DataF0);
                    maxloops = int.Parse(lineParms[0]);
                    MAXI = int.Parse(lineParms[1]);

                    // Zero for either control value selects its default: 10000 phase trials and 3
                    // intensity attempts.
                    if (maxloops == 0) maxloops = 10000;
                    if (MAXI == 0) MAXI = 3;
                }
                else
                {
                    DataF0.WriteLine("error in options selection");
                    inputOk = false;
                }

                if (inputOk)
                {
                    //--------Specify filenames----------
                    string FilMax = loadCaseFolderName + "\\" + EQADFLE + ".wmax";
                    // All four names lie in the load-case folder and share the base name entered
                    // above.
                    string FileHi = loadCaseFolderName + "\\" + EQADFLE + ".whis";
                    string FileFor = loadCaseFolderName + "\\" + EQADFLE + ".wfor";
                    string FileCom = loadCaseFolderName + "\\" + EQADFLE + ".wcom";
                    DataF2 = new StreamWriter(FileCom);
                    // The solution log uses a bare relative name, so it is created in the current
                    // directory of the process and not in the load-case folder.
                    DataF5 = new StreamWriter("GenWind.sol");

                    int MAXI2 = MAXI;
                    if (kopt == 1) MAXI2 = 0;
                    if (kopt >= 2)
                    {
                        //-----Arrive here when wind component amplitudes are known..
                        MAXI2 = 0;
                        // Set when a phase set passes both the search band and the coherence band.
                        // It ends both loops.
                        bool found = false;
                        // The outer loop raises the turbulence factor by 5% per attempt, up to
                        // MAXI attempts. Each attempt rebuilds the spectrum from the new factor.
                        do
                        {
                            MAXI2 = MAXI2 + 1;
                            string LineStr = $" factori loop no. {MAXI2} of {MAXI}, factori = {factori:F3}";
                            DataF0.WriteLine(LineStr);
                            DataF5.WriteLine(LineStr);
                            // Frequency spacing of the record. For 4096 points at 0.5 s the record
                            // lasts 2048 s and delf is about 0.000488 Hz.
                            double delf = 1.0 / ttot;
                            // Sets Vmean to Vr and fills FREQ and DENS with NPFOUR/2 ordinates
                            // spaced 1/ttot apart.
                            VonKar(Vr, ref Vmean, vt1minc, factori, uLength, delf, NCOH, NPFOUR, ref MAXNC);

                            // WMAXH reads up to index NM, which is NPFOUR+1 on the first check, so
                            // T and H need NPFOUR+2 slots.
                            int bi = NPFOUR + 2;
                            // IRRWIND1 writes bins 0 through NPFOUR-1, placing each component at
                            // index i and its mirror at NPFOUR-i.
                            A = new Complex1D[NPFOUR];
                            T = new double[bi];
                            H = new double[bi];

                            // PER matches the NC ordinates that VonKar produced, since NC and NF
                            // both equal NPFOUR/2.
                            PER = new double[NC];
                            // HEIGHT and PHI get one extra slot, because IRRWIND1 reads index NC
                            // for the Nyquist bin.
                            HEIGHT = new double[NC + 1];
                            HEIGHTc = new double[NC + 1];
                            PHI = new double[NC + 1];

                            // Fills PER and HEIGHT for this intensity. The seed is passed by
                            // reference, but WSPECTRL does not advance it, so the Arand sequence
                            // below continues from the current seed.
                            WSPECTRL(NC, ref iseed, delf);

                            // Keeps the amplitudes from before coherence, so a failed coherence
                            // check can restore them for the next phase trial.
                            Array.Copy(HEIGHT, HEIGHTc, NC);

                            int MAXIMUM = 0;
                            // A new progress window with maxloops steps is created for each
                            // intensity attempt.
                            frmStatusReport = new FrmStatusReport("Searching target velocity history ...", maxloops);
                            // Each pass is one phase trial. The loop ends after maxloops trials,
                            // or earlier on a break when both bands are met.
                            while (MAXIMUM < maxloops)
                            {
                                frmStatusReport.Next();
                                MAXIMUM = MAXIMUM + 1;
                                for (int i = 0; i < NC; i++)
                                {
                                    // Only the phases are redrawn on each trial. The amplitudes
                                    // stay fixed for the current turbulence factor.
                                    PHI[i] = 360.0 * Arand(ref iseed);
                                }
                                string phaseMsg = $" Phase Angle Loop no. {MAXIMUM} of {maxloops}";
                                DataF0.WriteLine(phaseMsg);
                                DataF5.WriteLine(phaseMsg);
                                // Overwrites T and H with the trace for the new phases.
                                IRRWIND1(NC, NPFOUR, npb2, delt);

                                DataF0.WriteLine(" Found wind time history ");
                                // The first check uses NPFOUR+1 points. IFLAG 0 stops WMAXH from
                                // writing the .wmax report for trials that may be discarded.
                                int NM = NPFOUR + 1;
                                int IFLAG = 0;
                                WMAXH(delt, Vmean, NM, IFLAG, FilMax, title);

                                // The first check uses the trace as generated. Only a hit is worth
                                // the cost of shifting the peak and applying coherence.
                                if ((kopt >= 2) && (V1MAX >= ht1) && (V1MAX <= ht2))
                                {
                                    // The time shift that moves the peak one-minute mean from
                                    // V1TMAX to the requested time tm.
                                    double sigmax = V1TMAX - tm;
                                    WNPHASE(NC, sigmax);
                                    // The trace is regenerated after the shift, and the band is
                                    // checked again, because the shift can change which window is
                                    // largest.
                                    IRRWIND1(NC, NPFOUR, npb2, delt);
                                    // From here on WMAXH rewrites the .wmax report on each call,
                                    // so the file holds the statistics of the last trace checked.
                                    IFLAG = 1;
                                    WMAXH(delt, Vmean, NPFOUR, IFLAG, FilMax, title);
                                    if ((V1MAX >= ht1) && (V1MAX <= ht2))
                                    {
                                        // Holds the values from before coherence so the report can
                                        // compare them with the values after coherence.
                                        vmeanp = Vmean;
                                        v1maxp = V1MAX;

                                        // Scales HEIGHT in place by the interpolated coherence
                                        // factor. If the table does not span the component
                                        // frequencies, errcode becomes 1 and the check below sees
                                        // the unscaled amplitudes.
                                        Coher(ncoh, NC, ref errcode, NCOH);
                                        // The trace is regenerated so that V1MAX reflects the
                                        // amplitudes after coherence.
                                        IRRWIND1(NC, NPFOUR, npb2, delt);
                                        IFLAG = 1;
                                        WMAXH(delt, Vmean, NPFOUR, IFLAG, FilMax, title);
                                        // The final test uses the coherence band. A success leaves
                                        // HEIGHT scaled and PHI shifted, and these are the values
                                        // the files below write.
                                        if ((V1MAX >= ht1c) && (V1MAX <= ht2c))
                                        {
                                            found = true;
                                            break;
                                        }
                                        // Coherence failed, so the original amplitudes are
                                        // restored before the next random phase set.
                                        Array.Copy(HEIGHTc, HEIGHT, NC);
                                    }
                                }
                            }
                            // A success inside the phase loop skips the intensity increase and
                            // ends the attempts.
                            if (found) break;

                            // No trial succeeded at this intensity, so the intensity factor is
                            // raised by 5%. For example, 1.0 becomes 1.05, then 1.1025.
                            factori = 1.05 * factori;
                        }
                        while (MAXI2 < MAXI);

                        // After MAXI failed attempts the .wcom file exists but is left empty, and
                        // the velocity and pressure files are never created.
                        if (!found)
                        {
                            errcode = 3;
                            frmStatusReport.Exit();
                            MessageBox.Show("ERROR - SOLUTION COULD NOT BE FOUND DURING  NATT  ATTEMPTS");
                        }
                        else
                        {
                            frmStatusReport.Exit();

                            //c write PER, HEIGHT, and PHI for all components
                            for (int i = 0; i < NC; i++)
                            {
                                // HEIGHT holds the amplitudes after coherence and PHI the shifted
                                // phases, so these rows describe the final trace. Each value is
                                // written with ten decimals.
                                DataF2.WriteLine($"{PER[i]:F10} {HEIGHT[i]:F10} {PHI[i]:F10}");
                            }
                            // The velocity and pressure files are created only once a solution
                            // exists.
                            DataF3 = new StreamWriter(FileHi);
                            DataF6 = new StreamWriter(FileFor);

                            if (kopt == 3)
                            {
                                // K factors relate the one-minute velocity to the mean, for the
                                // target, for the result before coherence and for the final
                                // result.
                                double Factork = vt1minc / Vr;
                                double FactorkNoCoh = v1maxp / vmeanp;
                                double FactorkCoh = V1MAX / Vmean;

                                // One list of labelled lines feeds both headers, so the velocity
                                // and pressure files report the same inputs.
                                string[] inputLines =
                                {
                                    "Input Parameters  (WindLoad version 5.1 08/06/03)",
                                    "Reference wind velocity (fps), Vr = " + ObjectUtil.ToDisplayString(Vr),
                                    "Reference elevation (ft), Zr = " + ObjectUtil.ToDisplayString(Zr),
                                    "Wind elevation (ft), Z = " + ObjectUtil.ToDisplayString(Z),
                                    "One Minute Average Target (fps), V1min = " + ObjectUtil.ToDisplayString(vt1minc),
                                    "One Minute Average Max (fps), V1max = " + ObjectUtil.ToDisplayString(V1MAX) + ", with coherence = " + ObjectUtil.ToDisplayString(v1maxp),
                                    "Vertical Variation Exponent, n = " + ObjectUtil.ToDisplayString(exN),
                                    "Length Scale (ft), Lu = " + ObjectUtil.ToDisplayString(uLength),
                                    "Turbulence Intensity Factor, i = " + ObjectUtil.ToDisplayString(factori),
                                    "K Factor V1min/Vmean, K = " + ObjectUtil.ToDisplayString(Factork) + ", without coherence = " + ObjectUtil.ToDisplayString(FactorkNoCoh) + ", with coherence = " + ObjectUtil.ToDisplayString(FactorkCoh),
                                    "Random seed, iseed = " + ObjectUtil.ToDisplayString(iseedp),
                                    "Air density (k/ft^3), wairden = " + ObjectUtil.ToDisplayString(W),
                                    "Acceleration of gravity (ft/sec^2), gravity = " + ObjectUtil.ToDisplayString(G),
                                    "Number of frequency components, nc = " + ObjectUtil.ToDisplayString(NC),
                                    "Max double amplitude lower bound, ht1 = " + ObjectUtil.ToDisplayString(ht1),
                                    "Max double amplitude upper bound, ht2 = " + ObjectUtil.ToDisplayString(ht2),
                                    "Max dble amp lower bound with coherence, ht1c = " + ObjectUtil.ToDisplayString(ht1c),
                                    "Max dble amp upper bound with coherence, ht2c = " + ObjectUtil.ToDisplayString(ht2c),
                                    "Length of time history (sec), ttot = " + ObjectUtil.ToDisplayString(ttot),
                                    "Time position of maximum velocity (sec), TM = " + ObjectUtil.ToDisplayString(tm),
                                    "Output time step (sec), dt = " + ObjectUtil.ToDisplayString(delt)
                                };

                                // In the velocity file every header line starts with //, and the
                                // title is padded to 48 characters.
                                DataF3.WriteLine("//" + title.PadRight(48));
                                foreach (string inputLine in inputLines)
                                {
                                    DataF3.WriteLine("//" + inputLine);
                                }
                                DataF3.WriteLine("//Output Parameters  (WindLoad version 5.1 08/06/03)");
                                DataF3.WriteLine("//  Mean Wind Velocity at elevation Z (fps), Vz  = " + ObjectUtil.ToDisplayString(Vmean));
                                // The printed starting time equals delt, because IRRWIND1 places
                                // the first sample at delt.
                                DataF3.WriteLine("//Vel(fps) from Starting Time = " + delt + " with Time Interval (DT) = " + delt);

                                // The pressure file takes the same lines without the // prefix,
                                // and every line after the first is indented by two spaces.
                                DataF6.WriteLine(title.PadRight(48));
                                DataF6.WriteLine(inputLines[0]);
                                for (int i = 1; i < inputLines.Length; i++)
                                {
                                    DataF6.WriteLine("  " + inputLines[i]);
                                }
                            }

                            // Keeps the first NPFOUR samples, which are all the samples IRRWIND1
                            // produced.
                            TT = new double[NPFOUR];
                            HH = new double[NPFOUR];

                            for (int i = 0; i < NPFOUR; i++)
                            {
                                TT[i] = T[i];
                                HH[i] = H[i];
                                // The velocity file lists only the fluctuation about Vmean, one
                                // value per line, with no time column.
                                DataF3.WriteLine(ObjectUtil.ToDisplayString(H[i]));
                            }

                            // Mean dynamic pressure 0.5*(w/g)*V^2. With the defaults and V = 100
                            // fps: 0.5*(0.0000756/32.2)*10000 is about 0.01174 ksf.
                            double QBAR = 0.5 * (W / G) * Vmean * Vmean;

                            DataF6.WriteLine("Output Parameters  (WindLoad version 5.1 08/06/03)");
                            // QBAR is printed in a width of 8 with five decimals.
                            DataF6.WriteLine($"  Mean Wind Pressure at elevation Z (ksf), Pmean = {QBAR,8:F5}");
                            DataF6.WriteLine(" Time (sec) Press (ksf)");

                            for (int i = 0; i < NPFOUR; i++)
                            {
                                // v*|v| keeps the sign if the total velocity reverses. The mean
                                // pressure is subtracted so only the fluctuating part is written.
                                double pr = 0.5 * (W / G) * (H[i] + Vmean) * Math.Abs(H[i] + Vmean) - QBAR;
                                // Each row holds the time in a width of 9 with three decimals and
                                // the pressure in a width of 10 with five decimals.
                                DataF6.WriteLine($"{T[i],9:F3}{pr,10:F5}");
                            }
                        }
                    }
                    else
                    {
                        string msg4Log0 = "  **ERROR** MAX NUMBER OF COMPONENTS = 400.  NC=" + NC;
                        DataF0.WriteLine(msg4Log0);
                        DataF2.Write(msg4Log0);
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception, such as an input line that does not parse, ends the run here. Its
                // message goes to the log and to a message box.
                string sMsg = "Program stops because a problem is encountered: " + exc.Message;
                DataF0.WriteLine(sMsg);
                MessageBox.Show(sMsg);

                noError = false;
                // The progress window is closed only if the search created one.
                if (frmStatusReport != null) frmStatusReport.Exit();
            }

            // Writers are closed whether or not an exception occurred. Each one is tested for null
            // because the run may stop before it is created.
            if (DataF2 != null) DataF2.Close();
            if (DataF5 != null) DataF5.Close();

            if (DataF3 != null) DataF3.Close();
            if (DataF6 != null) DataF6.Close();

            // The input reader and the log are closed last, after every output writer.
            if (DataF1 != null) DataF1.CloseFile();
            if (DataF0 != null) DataF0.CloseFileToWrite();

            return noError;
        }
        
        /// <summary>
        /// Older single-pass variant. It searches a 20000-point trace for the target peak, then
        /// regenerates a record of length ttot with the peak shifted to tm.
        /// </summary>
        public void Run21(string loadCaseFolderName)
        {
            // Receives the ordinate count from VonKar or API.
            int MAXNC = 0;

            string OutputFile = loadCaseFolderName + "\\" + OutputFileName;
            WriteToTextFile DataF0 = new WriteToTextFile(OutputFile);
            DataF0.OpenFileToWriteAlways();

            ReadAsciiFlexibleFormat DataF1 = null;
            StreamWriter DataF2 = null;
            StreamWriter DataF3 = null;
            StreamWriter DataF5 = null;
            StreamWriter DataF6 = null;

            // Length of the search window in steps. The solution stage replaces it with ttot/delt.
            int NINC = 20000;
            // Centre time of the peak window in the successful search trace, used to compute the
            // shift.
            double DURATV1max = 0.0;
            // Gust speed returned by API, used for the gust pressure line.
            double Vtz = 0.0;
            // These bounds are only written to the report.
            double chr1 = 0.0;
            double chr2 = 1.0;
            int ncoh1 = 0;
            double Zs = 0.0;
            double tgust = 0.0;
            double Vz = 0.0;
            // Depth passed to IRRWIND21, where it enters the tanh term of the length iteration.
            double depth = 1000.0;

            try
            {
                string WindLoadInputFile = loadCaseFolderName + "\\" + InputFileName;

                if (!File.Exists(WindLoadInputFile))
                {
                    DataF0.WriteLine("Cannot find input file " + WindLoadInputFile);
                    DataF0.CloseFileToWrite();
                    return;
                }
                DataF1 = new ReadAsciiFlexibleFormat(WindLoadInputFile);
                if (!DataF1.OpenFile())
                {
                    DataF0.CloseFileToWrite();
                    return;
                }

                DataF0.WriteLine("          ...................................    ");
                DataF0.WriteLine("          :                                 :    ");
                DataF0.WriteLine("          : *WINDLOAD* version 2.1 04/23/03 :    ");
                DataF0.WriteLine("          :  *WINDLOAD* GENERATES IRREGULAR :    ");
                DataF0.WriteLine("          :   WIND COMPONENTS AND CREATES   :    ");
                DataF0.WriteLine("          :   PLOTFILE FOR THE HISTORY OF   :    ");
                DataF0.WriteLine("          :    CORRESPONDING WIND TRACE     :    ");
                DataF0.WriteLine("          ...................................    ");
                DataF0.WriteLine(" ");
                DataF0.WriteLine("HERE IS HOW THE PROGRAM OPERATES:");
                DataF0.WriteLine("IT ASSIGNS RANDOM PHASES TO ALL WIND COMPONENTS.");
                DataF0.WriteLine("IT THEN GENERATES THE WIND TRACE HISTORY");
                DataF0.WriteLine("AT 20,000 POINTS, USING TIME INTERVAL DEFINED BY");
                DataF0.WriteLine("USER.  IT THEN CHECKS TO SEE IF THE TARGET V1min");
                DataF0.WriteLine("WIND EXISTS IN THE 20,000 POINTS.  IF NOT, IT TAKES");
                DataF0.WriteLine("THE NEXT 20,000 POINTS, USING SAME TIME INTERVAL.");
                DataF0.WriteLine("IT CONTINUES THIS PROCESS UNTIL IT FINDS THE DESIRED");
                DataF0.WriteLine("V1min+tol, OR UNTIL IT HAS DONE THIS 20 TIMES,");
                DataF0.WriteLine("AFTER WHICH IT CHANGES PHASES RANDOMLY AND REPEATS");
                DataF0.WriteLine("THE PROCESS, UP TO 20 TIMES");
                DataF0.WriteLine("WHEN IT HAS FOUND THE V1min+tol IN THE 20000 POINT");
                DataF0.WriteLine("SEGMENT IT THEN GENERATES A SHORTER RECORD OF LENGTH");
                DataF0.WriteLine("EQUAL TO THE TOTAL TIME DEFINED BY USER BELOW,");
                DataF0.WriteLine("AND WITH TIME INTERVAL DEFINED BY USER BELOW,");
                DataF0.WriteLine("ADJUSTING THE PHASES OF THE WIND SO THAT THE V1min");
                DataF0.WriteLine("WIND IS AT THE TIME DEFINED BY THE USER BELOW.");
                DataF0.WriteLine(" ");
                DataF0.WriteLine(" HERE NOW ARE THE INPUT REQUESTS");
                DataF0.WriteLine(" ");
                DataF0.WriteLine(" ");
                DataF0.WriteLine(" TITLE (MAX 42 CHARACTERS)  = ");
                string title = null;
                if (DataF1.ReadLine())
                {
                    DataF0.WriteLine(DataF1.CurrentLine);
                    title = DataF1.CurrentLine;
                }
                DataF0.WriteLine(" Range for maximum 1 minute ave velocity, V1min ");
                DataF0.WriteLine("  COMPUTATION WILL STOP WHEN A TIME SEGMENT IS FOUND");
                DataF0.WriteLine("  WHOSE MAXIMUM ONE-MINUTE AVERAGE VELOCITY LIES  ");
                DataF0.WriteLine("  WITHIN THE SPECIFIED TOLERANCE OF THE TARGET ");
                DataF0.WriteLine("  ONE-MINUTE AVERAGE VELOCITY, Vt1min  ");
                DataF0.WriteLine("  Enter: Vt1min (fps) = ");
                double vt1min = double.Parse(DataF1.ReadLine0(DataF0));
                DataF0.WriteLine("  Enter: Tolerance (percent) without coherence = ");
                double tolerance = double.Parse(DataF1.ReadLine0(DataF0)) / 100.0;

                DataF0.WriteLine(" ENTER TOTAL TIME FOR WIND HISTORY TO BE GENERATED");
                // Unlike Run51, the record length is read directly in seconds and not derived from
                // a point count.
                double ttot = double.Parse(DataF1.ReadLine0(DataF0));
                DataF0.WriteLine(" Total Time for Trace = " + ttot);
                DataF0.WriteLine(" ENTER TIME AT WHICH YOU WANT THE MAXIMUM WIND TO OCCUR,");
                double tm = double.Parse(DataF1.ReadLine0(DataF0));
                DataF0.WriteLine(" ENTER OUTPUT TIME INTERVAL");
                double delt = double.Parse(DataF1.ReadLine0(DataF0));
                if (delt == 0) delt = 0.5;
                DataF0.WriteLine(" ENTER OUTPUT FILE NAME ");
                DataF0.WriteLine(" YOU WILL GET FOUR FILES:");
                DataF0.WriteLine("       ...max       STATISTICS OF LARGEST WAVES");
                DataF0.WriteLine("       ...com       WAVE PERIODS, HEIGHTS AND PHASES");
                DataF0.WriteLine("       ...his       WIND VELOCITY RECORD");
                DataF0.WriteLine("       ...for       WIND FORCE RECORD");
                string EQADFLE = DataF1.ReadLine0(DataF0);

                DataF0.WriteLine(" ");
                DataF0.WriteLine(" WAVE COMPONENT GENERATION:");
                DataF0.WriteLine("   OPTION 1 - GENERATE, USING API SPECTRUM (enter 1)");
                DataF0.WriteLine("   OPTION 2- GENERATE, USING von Karman SPECTRUM (enter 2)");
                // The menu choice is offset by one, so entry 1 (API) maps to kopt 2 and entry 2
                // (von Karman) maps to kopt 3.
                int kopt = int.Parse(DataF1.ReadLine0(DataF0)) + 1;

                DataF0.WriteLine(" ENTER ISEED, random seed (default(0)=946728)");
                int iseed = int.Parse(DataF1.ReadLine0(DataF0));
                if (iseed == 0) iseed = 946728;
                int iseedp = iseed;
                DataF0.WriteLine(" ENTER NUMBER OF WIND COMPONENTS(5400 max) NC = ");
                // Number of components to synthesize. It also sizes PER, HEIGHT, HEIGHTc and PHI.
                int ncomp = int.Parse(DataF1.ReadLine0(DataF0));

                // A count above 5400 skips generation entirely.
                if (ncomp > 5400)
                {
                    DataF0.WriteLine("  **ERROR** MAX NUMBER OF COMPONENTS = 400.  NC=" + ncomp);
                    DataF2.Write("  **ERROR** MAX NUMBER OF COMPONENTS = 400.  NC=" + ncomp);
                }
                else
                {
                    int maxloops = 0;
                    int MAXI = 0;
                    double Vr = 0.0;
                    double Vmean = 0.0;
                    double vt1minc = 0.0;
                    double factori = 0.0;
                    double uLength = 0.0;
                    double ht1 = 0.0;
                    double ht2 = 0.0;
                    double G = 0.0;
                    double W = 0.0;
                    double Zr = 0.0;
                    double Z = 0.0;
                    double fpZV = 0.0;
                    int ncoh = 0;
                    double exN = 8.0;
                    string[] lineParms = null;
                    bool inputOk = true;

                    if (kopt == 2)
                    {
                        ht1 = vt1min * (1.0 - tolerance);
                        ht2 = vt1min * (1.0 + tolerance);

                        DataF0.WriteLine("ENTER V(1hr,Zr), reference wind speed (fps)");
                        Vr = double.Parse(DataF1.ReadLine0(DataF0));
                        DataF0.WriteLine("ENTER Zr, reference elevation (ft) (default(0)=33)");
                        Zr = double.Parse(DataF1.ReadLine0(DataF0));
                        if (Zr == 0.0) Zr = 33.0;
                        DataF0.WriteLine("ENTER Zs, surface layer thickness (ft) (default(0)=66)");
                        // This branch gives Zs and tgust defaults, which API then uses. Zs
                        // switches the intensity exponent and tgust sets the gust factor.
                        Zs = double.Parse(DataF1.ReadLine0(DataF0));
                        if (Zs == 0.0) Zs = 66.0;
                        DataF0.WriteLine("ENTER t, gust duration (sec) (default(0)=60)");
                        tgust = double.Parse(DataF1.ReadLine0(DataF0));
                        if (tgust == 0.0) tgust = 60.0;
                        DataF0.WriteLine("ENTER fpZ/V(1hr/Z), peak frequency reference");
                        DataF0.WriteLine("      (default(0)=0.025, range 0.01 - 0.1)");
                        fpZV = double.Parse(DataF1.ReadLine0(DataF0));
                        if (fpZV == 0.0) fpZV = 0.025;
                        if ((fpZV < 0.01) || (fpZV > 0.1))
                        {
                            DataF0.WriteLine("** error ** fpZV out of range ");
                            string msg4Log = "  **ERROR** fpZV is out of range=" + fpZV;
                            DataF0.WriteLine(msg4Log);
                            DataF2.Write(msg4Log);
                            inputOk = false;
                        }
                        else
                        {
                            DataF0.WriteLine("ENTER w, air weight density (k/ft^3)");
                            DataF0.WriteLine("      (default(0)=0.0000756)");
                            W = double.Parse(DataF1.ReadLine0(DataF0));
                            if (W == 0.0) W = 0.0000756;
                            DataF0.WriteLine("ENTER g, acceleration of gravity (ft/sec^2) (default(0)=32.2)");
                            G = double.Parse(DataF1.ReadLine0(DataF0));
                            if (G == 0.0) G = 32.2;
                            DataF0.WriteLine("ENTER Z, wind elevation (ft)");
                            Z = double.Parse(DataF1.ReadLine0(DataF0));
                        }
                    }
                    else if (kopt == 3)
                    {
                        ht1 = vt1min * (1.0 - tolerance);
                        ht2 = vt1min * (1.0 + tolerance);
                        vt1minc = vt1min;
                        DataF0.WriteLine(" ENTER Vmean, reference mean wind speed (fps)");
                        DataF0.WriteLine("  ");
                        Vmean = double.Parse(DataF1.ReadLine0(DataF0));
                        Vr = Vmean;
                        DataF0.WriteLine(" ENTER Zr, reference elevation (ft)");
                        DataF0.WriteLine("       (default(0)=131.23 ft=40m)");
                        DataF0.WriteLine("  ");
                        Zr = double.Parse(DataF1.ReadLine0(DataF0));
                        if (Zr == 0.0) Zr = 131.23;
                        DataF0.WriteLine(" ENTER Z, wind elevation (ft) (default(0)=131.23 ft=40m)");
                        Z = double.Parse(DataF1.ReadLine0(DataF0));
                        // Z is read here apart from Zr, but in the von Karman branch neither Z nor
                        // exN changes the generated trace. They appear only in the report.
                        if (Z == 0.0) Z = 131.23;
                        DataF0.WriteLine(" ENTER exn, vertical decay rate  Vz=Vr(Z/Zr)^1/exn (default(0)=8.0)");
                        exN = double.Parse(DataF1.ReadLine0(DataF0));
                        if (exN == 0.0) exN = 8.0;
                        DataF0.WriteLine(" ENTER Lu, length scale shifts spectral peak (ft) (default(0)=400.0)");
                        uLength = double.Parse(DataF1.ReadLine0(DataF0));
                        if (uLength == 0.0) uLength = 400.0;
                        DataF0.WriteLine(" ENTER i_factor, turbulence intensity factor");
                        factori = double.Parse(DataF1.ReadLine0(DataF0));
                        DataF0.WriteLine(" ENTER w, air weight density (k/ft^3) (default(0)=0.0000756)");
                        W = double.Parse(DataF1.ReadLine0(DataF0));
                        if (W == 0.0) W = 0.0000756;
                        DataF0.WriteLine(" ENTER g, acceleration of gravity (ft/sec^2) (default(0)=32.2)");
                        G = double.Parse(DataF1.ReadLine0(DataF0));
                        if (G == 0.0) G = 32.2;
                        DataF0.WriteLine(" ENTER ncoh, number of coherence curve points (min=2,max=1000)");
                        ncoh = int.Parse(DataF1.ReadLine0(DataF0));
                        // Unlike Run51, an out-of-range count ends the run at once instead of
                        // asking again.
                        if ((ncoh < 2) || (ncoh > MaxCoherencePoints))
                        {
                            DataF0.WriteLine("Input Error: 1 < ncoh < 1001  while ncoh =  " + ncoh);
                            DataF0.WriteLine("Program stops");
                            return;
                        }

                        DataF0.WriteLine(" ENTER " + ncoh + " pairs of points cohfreq(i),cohfac(i) (max=1000");
                        cohfreq = new double[ncoh];
                        cohfac = new double[ncoh];
                        for(int i=0;i<ncoh;i++)
                        {
                            lineParms = DataF1.GetNextLineDataInArray(DataF0);
                            cohfreq[i] = double.Parse(lineParms[0]);
                            cohfac[i] = double.Parse(lineParms[1]);
                        }
                        DataF0.WriteLine(" Echo print of points cohfreq(i),cohfac(i)");
                        for(int i=0;i<ncoh;i++)
                        {
                            DataF0.WriteLine(" " + i + " " + cohfreq[i] + " " + cohfac[i]);
                        }
                    }
                    else
                    {
                        DataF0.WriteLine("error in options selection");
                        inputOk = false;
                    }

                    if (inputOk)
                    {
                        // These names carry no folder, so the files are written relative to the
                        // current directory.
                        string FilMax = EQADFLE + ".wmax";
                        string FileHi = EQADFLE + ".whis";
                        string FileFor = EQADFLE + ".wfor";
                        string FileCom = EQADFLE + ".wcom";
                        DataF2 = new StreamWriter(FileCom);
                        DataF5 = new StreamWriter("GenWind.sol");

                        int MAXI2 = MAXI;
                        if (kopt == 1) MAXI2 = 0;

                        if (kopt >= 2)
                        {
                            MAXI2 = 0;

                            // Component arrays are sized by ncomp. WSPECTRL reads FREQ and DENS at
                            // the same indices, so ncomp may not exceed the ordinate count: 999
                            // from API, or 10000 from VonKar with NINC = 20000.
                            PER = new double[ncomp];
                            HEIGHT = new double[ncomp];
                            HEIGHTc = new double[ncomp];
                            PHI = new double[ncomp];

                            MAXI2 = MAXI2 + 1;
                            string sMsg = $" factori loop no. {MAXI2} of {MAXI}, factori = {factori:F3}";
                            DataF0.WriteLine(sMsg);
                            DataF5.WriteLine(sMsg);
                            double delf = 1.0 / ttot;
                            if (kopt == 2)
                            {
                                // API fills a 999-ordinate spectrum and returns the mean speed Vz
                                // at elevation Z, which becomes Vmean, and the gust speed Vtz.
                                API(Vr, Zr, Zs, Z, tgust, fpZV, ref Vz, ref Vtz, ref MAXNC);
                                Vmean = Vz;
                            }
                            else if (kopt == 3)
                            {
                                // A search window of 20000 steps gives 10000 ordinates spaced delf
                                // = 1/ttot apart.
                                VonKar(Vr, ref Vmean, vt1minc, factori, uLength, delf, ncoh1, NINC, ref MAXNC);
                            }
                            WSPECTRL(ncomp, ref iseed, delf);

                            Array.Copy(HEIGHT, HEIGHTc, ncomp);

                            bool found = false;
                            while (true)
                            {
                                // Each new phase trial searches a fresh 20000-point window,
                                // independent of the output length.
                                NINC = 20000;
                                int MAXIMUM = 0;
                                while (true)
                                {
                                    MAXIMUM = MAXIMUM + 1;
                                    string phaseMsg = $" Phase Angle Loop no. {MAXIMUM} of {maxloops}";
                                    DataF0.WriteLine(phaseMsg);
                                    DataF5.WriteLine(phaseMsg);
                                    // Sums ncomp cosines at NINC+1 times starting from zero,
                                    // overwriting T and H.
                                    IRRWIND21(ncomp, NINC, delt, depth, G);

                                    DataF0.WriteLine(" Found wind time history ");
                                    int NM = NINC + 1;
                                    int IFLAG = 0;
                                    // IRRWIND21 filled indices 1 to NINC+1, which matches NM here.
                                    WMAXH(delt, Vmean, NM, IFLAG, FilMax, title);
                                    if ((kopt >= 2) && (V1MAX >= ht1) && (V1MAX <= ht2))
                                    {
                                        // The peak time is saved before any later WMAXH call
                                        // overwrites V1TMAX.
                                        DURATV1max = V1TMAX;
                                        found = true;
                                        break;
                                    }
                                    // Ends the phase loop after maxloops trials, so that the outer
                                    // loop can redraw the phases.
                                    if (MAXIMUM >= maxloops) break;
                                }
                                // Stops on success or when the attempt counter reaches MAXI.
                                if (found || MAXI2 >= MAXI) break;

                                // Draws a new phase for every component before the next search.
                                for (int i = 0; i < ncomp; i++)
                                {
                                    PHI[i] = 360.0 * Arand(ref iseed);
                                }
                                MAXI2 = MAXI2 + 1;
                                DataF0.WriteLine("Loop no. " + MAXI2 + "' of 6,  for changing wave compt. phases");
                            }

                            if (!found)
                            {
                                int attempts = MAXI;
                                if (kopt == 1) attempts = 10;
                                DataF0.WriteLine("Due to inconsistencies in the input data after " + attempts + " attempts, solution could not be found. Check significant wave height .vs. max wave height range. Either your maximum wave height is too high or you have too narrow a range specified.");
                            }
                            else
                            {
                                // Example: a peak window centred at 900 s and tm = 600 s give a
                                // shift of 300 s.
                                double sigmax = DURATV1max - tm;
                                WNPHASE(ncomp, sigmax);
                                // The small offset stops truncation from losing a step. For
                                // example, 600/0.5 gives 1200 even if the division yields
                                // 1199.9999.
                                NINC = (int)(ttot / delt + 0.0001);
                                // The output record is regenerated with the shifted phases at
                                // NINC+1 points from time zero.
                                IRRWIND21(ncomp, NINC, delt, depth, G);
                                int IFLAG = 1;
                                // Writes the .wmax report for the output record.
                                WMAXH(delt, Vmean, NINC, IFLAG, FilMax, title);

                                //c write PER, HEIGHT, and PHI for all components
                                for (int i = 0; i < ncomp; i++)
                                {
                                    DataF2.WriteLine($"{PER[i]:F10} {HEIGHT[i]:F10} {PHI[i]:F10}");
                                }
                                DataF3 = new StreamWriter(FileHi);
                                DataF6 = new StreamWriter(FileFor);
                                if (kopt == 3)
                                {
                                    // K compares the target one-minute speed with the mean. For
                                    // example, 120 fps over 100 fps gives 1.2.
                                    double Factork = vt1minc / Vmean;
                                    DataF3.WriteLine(title.PadRight(48));
                                    // Write810 prints the labelled input block and takes the
                                    // one-minute maximum from the field V1MAX.
                                    Write810(DataF3, Vr, Zr, Z, vt1minc, V1MAX, exN, uLength, factori, Factork, iseedp, W, G, ncomp, ht1, ht2, chr1, chr2, ttot, tm, delt);

                                    DataF3.WriteLine("Output Parameters  (WindLoad version 2.1 03/23/03)");
                                    DataF3.WriteLine($"  Mean Wind Velocity at elevation Z (fps), Vz  = {Vmean,7:F2}");
                                    DataF3.WriteLine("  Time (sec) Vel (fps)");

                                    DataF6.WriteLine(title.PadRight(48));
                                    Write810(DataF6, Vr, Zr, Z, vt1minc, V1MAX, exN, uLength, factori, Factork, iseedp, W, G, ncomp, ht1, ht2, chr1, chr2, ttot, tm, delt);
                                }

                                TT = new double[NINC];
                                HH = new double[NINC];
                                for (int i = 0; i < NINC; i++)
                                {
                                    TT[i] = T[i];
                                    HH[i] = H[i];
                                    // Each row holds the time and the velocity fluctuation, in
                                    // widths 9 and 10.
                                    DataF3.WriteLine($"{T[i],9:F3}{H[i],10:F5}");
                                }

                                double qbar = 0.5 * (W / G) * Vmean * Vmean;
                                if (kopt == 2)
                                {
                                    // Gust pressure uses the gust speed Vtz in the same
                                    // 0.5*(w/g)*V^2 form as the mean pressure.
                                    double qg = 0.5 * (W / G) * Vtz * Vtz;
                                    DataF6.WriteLine("Output Parameters  (WindLoad version 2.1 04/23/03)");
                                    DataF6.WriteLine("  Mean Wind Pressure at elevation Z (ksf), Pmean = " + qbar);
                                    DataF6.WriteLine("  Gust Wind Pressure at elevation Z (ksf), Pgust = " + qg);
                                }
                                else
                                {
                                    DataF6.WriteLine("Output Parameters  (WindLoad version 2.1 04/23/03)");
                                    DataF6.WriteLine($"  Mean Wind Pressure at elevation Z (ksf), Pmean = {qbar,8:F5}");
                                }
                                DataF6.WriteLine(" Time (sec) Press (ksf)");
                                for (int i = 0; i < NINC; i++)
                                {
                                    double p = 0.5 * (W / G) * (H[i] + Vmean) * Math.Abs(H[i] + Vmean) - qbar;
                                    DataF6.WriteLine($"{T[i],9:F3}{p,10:F5}");
                                }
                            }
                        }
                        else
                        {
                            string sMsg = "  **ERROR** MAX NUMBER OF COMPONENTS = 400.  NC=" + ncomp;
                            DataF0.WriteLine(sMsg);
                            DataF2.Write(sMsg);
                        }
                    }
                }
            }
            catch
            {
                // Unlike Run51, the exception text is not logged, and the method returns nothing
                // that could signal the failure.
                string sMsg = "Program stops because a problem is encountered.";
                DataF0.WriteLine(sMsg);
                MessageBox.Show(sMsg);
            }

            if (DataF2 != null) DataF2.Close();
            if (DataF5 != null) DataF5.Close();

            if (DataF3 != null) DataF3.Close();
            if (DataF6 != null) DataF6.Close();

            if (DataF1 != null) DataF1.CloseFile();
            if (DataF0 != null) DataF0.CloseFileToWrite();
        }

        /// <summary>
        /// Power-law mean speed with exponent 0.125, plus an intensity that changes exponent at the
        /// surface layer thickness Zs. Fills FREQ and DENS with a 999-point spectrum at 0.001 Hz
        /// spacing, and NF returns that count.
        /// </summary>
        void API(double Vr, double Zr, double Zs, double Z, double tgust, double fpZV,
        ref double Vz, ref double Vtz, ref int NF)
        {
            // The spectrum always has 999 ordinates, whatever the record length or component
            // count.
            FREQ = new double[999];
            DENS = new double[999];

            // At Z = Zr the ratio is 1, so Vz equals Vr.
            Vz = Vr * Math.Pow((Z / Zr), 0.125);
            // i has units of velocity. It is 0.15*Vz scaled by a power of Z/Zs whose exponent is
            // -0.275 above the surface layer and -0.125 within it, so at Z = Zs both give 0.15*Vz.
            double i;
            if (Z > Zs)
            {
                i = 0.15 * Vz * Math.Pow(Z / Zs, -0.275);
            }
            else
            {
                i = 0.15 * Vz * Math.Pow(Z / Zs, -0.125);
            }
            // j is the peak frequency in hertz. With fpZV = 0.025, Vz = 100 fps and Z = 33 ft it
            // is about 0.076 Hz.
            double j = fpZV * Vz / Z;
            // k is i as a fraction of the mean speed.
            double k = i / Vz;
            // Gust factor term. For tgust = 3 s, the log term is zero and l = 3.
            double l = 3.0 + Math.Log(Math.Pow(3.0 / tgust, 0.6));
            // Example: tgust = 60 s gives l of about 1.20, so with k = 0.15 the gust speed is
            // about 1.18*Vz.
            Vtz = (1.0 + l * k) * Vz;
            // m steps from 0.001 to 0.999 Hz in increments of n, so no ordinate lies at zero
            // frequency.
            double m = 0.0;
            double n = 0.001;
            NF = 0;
            for (int o = 1; o <= 999; o++)
            {
                m = m + n;
                // Density is i^2/j divided by (1 + 1.5*m/j)^(5/3). At m = j/1.5 the divisor is
                // 2^(5/3), about 3.17.
                DENS[NF] = Math.Pow(i, 2.0) / j / Math.Pow(1.0 + 1.5 * m / j, 1.6666666666666667);
                FREQ[NF] = m;
                NF = NF + 1;
            }
        }

        /// <summary>
        /// Writes twenty labelled input lines to the given writer. The one-minute maximum line
        /// prints the field V1MAX, which is also the value Run21 passes in.
        /// </summary>
        void Write810(StreamWriter file1, double Vr, double Zr, double Z, double V1min, double V1max, 
        double exN, double uLength, double Factori, double Factork, int iseedp, double wairden, 
        double gravity, int nc, double ht1, double ht2, double chr1, double chr2, double ttot, 
        double tm, double delt)
        {
            file1.WriteLine("Input Parameters  (WindLoad version 2.1 04/23/03)");
            file1.WriteLine("  Reference wind velocity (fps), Vr = " + Vr);
            file1.WriteLine("  Reference elevation (ft), Zr = " + Zr);
            file1.WriteLine("  Wind elevation (ft), Z = " + Z);
            file1.WriteLine("  One Minute Average Target (fps), V1min = " + V1min);
            file1.WriteLine("  One Minute Average Max (fps), V1max = " + V1MAX);
            file1.WriteLine("  Vertical Variation Exponent, n = " + exN);
            file1.WriteLine("  Length Scale (ft), Lu = " + uLength);
            file1.WriteLine("  Turbulence Intensity FactorVertical, i = " + Factori);
            file1.WriteLine("  K Factor V1min/Vmean, K = " + Factork);
            file1.WriteLine("  Random seed, iseed = " + iseedp);
            file1.WriteLine("  Air density (k/ft^3), wairden = " + wairden);
            file1.WriteLine("  Acceleration of gravity (ft/sec^2), gravity = " + gravity);
            file1.WriteLine("  Number of frequency components, nc = " + nc);
            file1.WriteLine("  Max double amplitude lower bound, ht1 = " + ht1);
            file1.WriteLine("  Max double amplitude upper bound, ht2 = " + ht2);
            file1.WriteLine("  Crest/double amplitude lower bound, chr1 = " + chr1);
            file1.WriteLine("  Crest/double amplitude upper bound, chr2 = " + chr2);
            file1.WriteLine("  Length of time history (sec), ttot = " + ttot);
            file1.WriteLine("  Time position of maximum velocity (sec), tm = " + tm);
            file1.WriteLine("  Output time step (sec), dt = " + delt);
        }

        /// <summary>
        /// Builds the one-sided complex spectrum from HEIGHT and PHI, then uses an inverse FFT to
        /// produce a real velocity trace H at times T.
        /// </summary>
        public void IRRWIND1(int NC, int NPFOUR, int npb2, double delt)
        {
            // PI is computed as 2*asin(1), which equals pi.
            double PI = 2.0 * Math.Asin(1.0);
            // Bin 0 is zero, so the trace has zero mean and H holds only the fluctuation about
            // Vmean.
            A[0]=new Complex1D(0.0, 0.0);
            A[NC]=new Complex1D(0.0, 0.0);
            // Bin i holds frequency i/ttot, which is the frequency of spectral ordinate i-1 from
            // VonKar, so the component index is i-1.
            for (int i = 1; i < NC; i++)
            {
                double HHH = 0.5 * HEIGHT[i-1];
                // The component amplitude is HEIGHT/2, and it is split equally between the
                // positive and mirrored negative frequency, giving HEIGHT/4 in each bin.
                double AA = 0.5*HHH;
                double PHASE = PHI[i-1] * PI / 180.0;
                double REAL = AA*Math.Cos(PHASE);
                double QUO = AA * Math.Sin(PHASE);
                A[i]=new Complex1D(REAL, QUO);
                // The conjugate mirror makes the spectrum Hermitian, so the transform is real and
                // only the Real part is kept.
                A[NPFOUR - i]=new Complex1D(REAL, -QUO);
            }
            // HEIGHT[NC] is never set by WSPECTRL, Coher or WNPHASE, so it keeps its zero from
            // allocation and this bin stays zero.
            double HHHH = 0.5 * HEIGHT[NC];
            double PHASEM = PHI[NC] * PI / 180.0;
            double REALM = HHHH * Math.Cos(PHASEM);
            double QUOM = HHHH * Math.Sin(PHASEM);
            // The Nyquist bin has no mirror, so it takes the full half-height.
            A[NC]=new Complex1D(REALM, QUOM);
            // With tsign = -1 the FFT twiddles rotate with a positive exponent, which makes this
            // the inverse transform. Each bin pair then becomes cos(2*pi*f*t + phase), the form
            // WNPHASE assumes when it shifts phases.
            double TSIGN = -1.0;
            FFT(TSIGN, A, npb2, NPFOUR);
            for (int i = 0; i < NPFOUR; i++)
            {
                // FFT divides by NPFOUR at the start, and this line multiplies it back, so the net
                // inverse transform is unscaled.
                H[i] = A[i].Real * NPFOUR;
                // The first sample is at delt rather than zero, so T runs from delt to
                // NPFOUR*delt.
                T[i] = delt * (i+1);
            }
        }

        /// <summary>
        /// Direct cosine summation of N components at NINC+1 points. Component i (from 1) takes
        /// PER, HEIGHT and PHI at index i-1, as they are filled from 0.
        /// </summary>
        private void IRRWIND21(int N, int NINC, double DELT, double DEPTH, double GRAVITY)
        {
            double PI = 2.0 * Math.Asin(1.0);
            double RAD = PI / 180;
            double TWOPI = PI + PI;
            // TIME is zero, so the weights below give K = 0.
            double TIME = 0.0 * RAD;

            int NIP1 = N + 1;

            // The arrays for each component are indexed 1..N with slot 0 unused, so they need N+1
            // slots.
            AN = new double[NIP1];
            XKN = new double[NIP1];
            WN = new double[NIP1];
            EN = new double[NIP1];

            for (int i = 1; i <= N; i++)
            {
                double TP = PER[i - 1];
                // Angular frequency. A 10 s period gives about 0.628 rad/s.
                WN[i] = TWOPI / TP;
                AN[i] = HEIGHT[i - 1] / 2.0;

                int iter = 30;
                double epss = 0.0000001;
                double wgrav = GRAVITY * Math.Pow(TP, 2.0);
                // The starting guess is the deep-water length g*T^2/(2*pi). For T = 10 s and g =
                // 32.2 it is about 512 ft.
                double delx = wgrav / TWOPI;
                double Y = delx;
                int kin = 0;
                double YOLD;
                // Fixed-point iteration for the length Y = (g*T^2/2pi)*tanh(2pi*depth/Y).
                // Averaging with the previous value damps oscillation. The method returns after 30
                // passes without convergence.
                do
                {
                    kin++;
                    YOLD = Y;
                    // This local A hides the field A inside the loop.
                    double A = Math.Tanh(TWOPI * DEPTH / YOLD);
                    Y = delx * A;
                    Y = (Y + YOLD) / 2.0;

                    // A message goes to the console and the method returns before H and T are
                    // rebuilt, so they keep their earlier contents.
                    if (kin > iter)
                    {
                        Console.WriteLine($"ERROR IN CONV. FOR WIND COMPT. {i}, PERIOD {PER[i - 1]:F4}");
                        return;
                    }
                }
                while (!(Math.Abs(Y - YOLD) / Y <= epss));

                // XKN becomes the wave number 2*pi/Y. It only multiplies K, so it does not affect
                // H.
                XKN[i] = Y;
                XKN[i] = TWOPI / XKN[i];
                EN[i] = PHI[i - 1] * RAD;
            }

            // With both weights zero, K is 0, so the spatial term XKN*K drops out and only time
            // varies.
            double K = 0.0 * Math.Cos(TIME) + 0.0 * Math.Sin(TIME);

            //c== Calculate wind elevation of a point (x,y) in N frequency components

            int L = NINC + 1;
            // H and T get L+1 slots and are filled from index 1, with T[1] = 0.
            H = new double[L + 1];
            T = new double[L + 1];
            for (int i = 1; i <= L; i++)
            {
                H[i] = 0.0;
                T[i] = (i - 1) * DELT;
                for (int IJ = 1; IJ <= N; IJ++)
                {
                    // With K = 0 the term is cos(-(wt + e)), which equals cos(wt + e). A phase
                    // advance therefore shifts the trace earlier in time, as in IRRWIND1.
                    H[i] = H[i] + AN[IJ] * Math.Cos(XKN[IJ] * K - WN[IJ] * T[i] - EN[IJ]);
                }
            }
        }

        /// <summary>
        /// In-place radix-2 FFT. N is the exponent and NB = 2^N is the length. tsign selects the
        /// direction. The input is divided by NB before transforming.
        /// </summary>
        public void FFT(double tsign, Complex1D[] A, int N, int NB)
        {
            // The scaling is applied to all NB inputs before any reordering.
            for (int i = 0; i < NB; i++)
            {
                try
                {
                    A[i] /= NB;
                }
                catch
                {
                }
            }
            int NN2 = NB / 2;
            int NM1 = NB - 1;
            // Bit-reversal permutation. J tracks the bit-reversed index of I, and swapping only
            // when I < J exchanges each pair once.
            int J = 0;
            // The last index is its own bit reverse, so the loop stops at NB-2.
            for (int I = 0; I < NM1; I++)
            {
                int K;
                if (I < J)
                {
                    Complex1D S = A[J];
                    A[J] = A[I];
                    A[I] = S;
                }
                // Adds one to J in reversed bit order by clearing the high bits that are set and
                // then setting the next one. For NB = 8, J runs 0, 4, 2, 6, 1, 5, 3, 7.
                K = NN2;
                while (K <= J)
                {
                    J = J - K;
                    K = K / 2;
                }
                J = J + K;
            }
            double PI = 4.0 * Math.Atan(1.0);

            //c     fast fourier transform
            for (int I = 1; I <= N; I++)
            {
                // W is the twiddle for butterfly JJ in this stage, and it starts at 1.
                Complex1D W = new Complex1D(1.0, 0.0);
                int ll = 1 << I;
                int LL2 = ll / 2;
                // U = cos(tsign*pi/LL2) - i*sin(tsign*pi/LL2) is the step between twiddles. tsign
                // = -1 makes it exp(+i*pi/LL2).
                Complex1D U = new Complex1D(Math.Cos(tsign * PI / LL2), -Math.Sin(tsign * PI / LL2));
                for (int JJ = 0; JJ < LL2; JJ++)
                {
                    // K visits element JJ of every block of ll points.
                    for (int K = JJ; K < NB; K += ll)
                    {
                        // Butterfly: the element in the lower half-block is rotated by W, then
                        // added to and subtracted from the element in the upper half-block.
                        int KZ = K + LL2;
                        Complex1D TEP = A[KZ] * W;
                        A[KZ] = A[K] - TEP;
                        A[K] = A[K] + TEP;
                    }
                    // Advances the twiddle for the next JJ.
                    W *= U;
                }
            }
        }

        /// <summary>
        /// Von Karman spectral density at ninc/2 frequencies spaced delf apart. NF returns that
        /// count, and VCR is the standard deviation of the velocity fluctuation.
        /// </summary>
        public void VonKar(double Vr, ref double Vmean, double V1min, double Factori,
             double uLength, double delf, int ndmy, int ninc, ref int NF)
        {
            // In Run51 ninc is NPFOUR, so NF equals NC. In Run21 it is the 20000-step search
            // length.
            NF = ninc / 2;

            Vmean = Vr;
            // Example: factori = 0.1 and Vmean = 100 fps give VCR = 10 fps.
            double VCR = Factori * Vmean;
            // L is the length scale divided by the mean speed, in seconds. 400 ft at 100 fps gives
            // 4 s.
            double L = uLength / Vmean;
            double freq = 0.0;
            double delfo = delf;
            DENS = new double[NF];
            FREQ = new double[NF];

            for (int NIP1 = 0; NIP1 < NF; NIP1++)
            {
                // Frequency starts at delf rather than zero, so the 1/freq term never divides by
                // zero.
                freq = freq + delfo;
                double niL = L * freq;
                // S = VCR^2 * 4*freq*L / freq / (1 + 70.8*(freq*L)^2)^(5/6). With VCR = 10, L = 4
                // and freq = 0.025, freq*L = 0.1 and S is about 1024.
                DENS[NIP1] = VCR * VCR / freq* (4.0 * niL) / Math.Pow(1.0 + 70.8 * niL * niL, 0.8333333333333334);
                FREQ[NIP1] = freq;
            }
        }

        /// <summary>
        /// Scales each amplitude by a coherence factor interpolated linearly from the (cohfreq,
        /// cohfac) table. Sets errcode to 1 and leaves HEIGHT unchanged if the table does not span
        /// the component frequencies.
        /// </summary>
        public void Coher(int ncoh, int ncomp, ref int errcode, int ndmy)
        {
            // A single-point table has no segment to interpolate in, so it is skipped without
            // setting errcode.
            if (ncoh > 1)
            {
                // Component frequencies rise with index, because PER = 1/FREQ and FREQ increases.
                // The table must therefore cover from the first to the last component.
                if ((1.0 / PER[0] >= cohfreq[0]) && (1.0 / PER[ncomp-1] <= cohfreq[ncoh-1]))
                {
                    // i1 and i2 bracket the current table segment. They only move upward as the
                    // components are processed.
                    int i1=0;
                    int i2=1;
                    double coherex;
                    for (int i = 0; i < ncomp; i++)
                    {
                        double omega = 1.0 / PER[i];
                        // Example: table points (0.01, 1.0) and (0.1, 0.5) with omega = 0.055 give
                        // a factor of 0.75.
                        if (omega <= cohfreq[i2])
                        {
                            //------interpolate at this point----
                            coherex = (omega - cohfreq[i1]) * (cohfac[i2] - cohfac[i1]) /
                                (cohfreq[i2] - cohfreq[i1]) + cohfac[i1];
                            // Coher multiplies instead of replacing, so calling it twice without
                            // restoring HEIGHT applies the factor twice. Run51 restores HEIGHT
                            // from HEIGHTc for this reason.
                            HEIGHT[i] = HEIGHT[i] * coherex;
                        }
                        else
                        {
                            //------look upward to next points---------
                            i1 = i1 + 1;
                            i2 = i2 + 1;
                            // Steps i back so the same component is retried against the next table
                            // segment. This relies on cohfreq ascending.
                            i = i - 1;
                        }
                    }
                    // On success errcode keeps the value it had before the call.
                    return;
                }
                errcode = 1;
            }
        }

        /// <summary>
        /// Park-Miller generator: seed*16807 mod (2^31-1), computed in 16-bit halves so no
        /// intermediate overflows int. It returns seed/(2^31-1), in (0,1), and updates the seed for
        /// the next call.
        /// </summary>
        public double Arand(ref int iseed)
        {
            // Splits the seed into high and low 16-bit parts so each partial product stays below
            // 2^31.
            int hi = iseed / two16;
            int lo = iseed - hi * two16;

            // lo*16807 is below 2^16*16807, about 1.1e9, which fits an int.
            int test = lo * seven5;
            int hi1 = test / two16;

            // Combines the high part with the carry from the low product, then folds the parts
            // back together modulo prime without forming the full product.
            int test1 = hi * seven5 + hi1;
            int hi2 = test1 / two15;
            int lo2 = test - hi1 * two16 - prime + (test1 - hi2 * two15) * two16 + hi2;

            // A negative result is folded back into 1..2^31-2, so the seed never reaches zero.
            if (lo2 < 0)
            {
                lo2 = lo2 + prime;
            }
            iseed = lo2;
            // Example: from seed 1 the new seed is 16807, and the returned fraction is
            // 16807*scale.
            return scale * lo2;
        }

        /// <summary>
        /// Turns the first NCOMP spectral ordinates into periods and amplitudes and gives each
        /// component a starting phase. iseed is read but not advanced.
        /// </summary>
        public void WSPECTRL(int NCOMP, ref int iseed, double delf)
        {
            // This uses System.Random, separate from Arand. The initial phases here are
            // overwritten by Arand draws before any trace is kept.
            Random rand = new Random(iseed);
            //=======Compute the amplitude of Spectral Ordinates========
            //------Compute the period (sec.)
            for (int i = 0; i < NCOMP; i++)
            {
                // A zero FREQ would give an infinite period. VonKar and API both start their
                // frequencies above zero.
                PER[i] = 1.0 / FREQ[i];
                // Amplitude from spectral energy, HEIGHT = 2*sqrt(2*S*df). For S = 50 and df =
                // 0.001: 2*sqrt(0.1) is about 0.632.
                HEIGHT[i] = 2.0 * Math.Sqrt(DENS[i] * delf * 2.0);
                PHI[i] = 360.0 * rand.NextDouble();
            }
        }

        /// <summary>
        /// Advances every phase by omega*TIME so the whole trace is shifted in time by TIME
        /// seconds. Each phase is wrapped into 0 to 360 degrees.
        /// </summary>
        public void WNPHASE(int NC, double TIME)
        {
            // Results go to temporary arrays and are then copied back. PER and HEIGHT come back
            // unchanged, and only PHI changes.
            double[] Pr=new double[NC];
            double[] Amp=new double[NC];
            double[] Pp = new double[NC];
            for (int i = 0; i < NC; i++)
            {
                double Tp = PER[i];
                double H = HEIGHT[i];
                double Ph = PHI[i];
                // 6.2831853 is 2*pi to eight figures, so W is the angular frequency of the
                // component.
                double W = 6.2831853 / Tp;
                double Phase = Ph * 6.2831853 / 360.0;
                // Adding W*TIME turns cos(wt + phase) into cos(w(t + TIME) + phase), which moves
                // the peak TIME seconds earlier. Run51 passes V1TMAX - tm so that the peak lands
                // at tm.
                double Phase1 = W * TIME + Phase;
                // Example: a 20 s period and TIME = 30 s add 540 degrees, which wraps to a change
                // of 180 degrees.
                Phase1 = Phase1 * 360.0 / 6.2831853;
                while (Phase1 >= 360.0) Phase1 = Phase1 - 360.0;
                while (Phase1 < 0.0) Phase1 = Phase1 + 360.0;
                Pr[i] = Tp;
                Amp[i] = H;
                Pp[i] = Phase1;
            }
            for (int i = 0; i < NC; i++)
            {
                PER[i] = Pr[i];
                HEIGHT[i] = Amp[i];
                PHI[i] = Pp[i];
            }
        }

        /// <summary>
        /// Splits the trace into runs between zero crossings and ranks the five largest changes
        /// between consecutive run extremes. Finds the largest 60-second running mean of H plus
        /// vmean and sets V1MAX and V1TMAX. The report file is written only when IFLAG is nonzero.
        /// </summary>
        public void WMAXH(double delt, double vmean, int NM, int IFLAG, string FILEMAX, string TITLE)
        {
            // Run values and their times, indexed by run number from 1. NM slots are enough
            // because there cannot be more runs than samples.
            double[] area = new double[NM];
            double[] EXTTIME = new double[NM];

            if (IFLAG != 0)
            {
                // Creating the file truncates any earlier report before the new one is written.
                StreamWriter FileInp2 = new StreamWriter(FILEMAX);
                FileInp2.Close();
            }
            // Scanning starts at index 1, so in Run51 the sample at index 0 takes no part in the
            // split into runs.
            int NEXT = 0;
            int I = 1;
            double TIME = T[I];
            double HEIGHTP = H[I];
            do
            {
                NEXT = NEXT + 1;
                // Each pass collects one run of samples with the same sign and stores one value
                // and its time for that run.
                if (HEIGHTP < 0)
                {
                    double PMAX = HEIGHTP;
                    double TEXT = TIME;

                    for (int i = 2; i <= NM; i++)
                    {
                        if (I == NM) break;
                        I = I + 1;
                        TIME = T[I];
                        HEIGHTP = H[I];
                        if (HEIGHTP >= 0)
                        {
                            area[NEXT] = PMAX;
                            EXTTIME[NEXT] = TEXT;
                            break;
                        }
                        else
                        {
                            if (HEIGHTP > PMAX)
                            {
                                PMAX = HEIGHTP;
                                TEXT = TIME;
                            }
                        }
                    }
                }
                else
                {
                    double PMAX = HEIGHTP;
                    double TEXT = TIME;
                    for (int i = 2; i <= NM; i++)
                    {
                        if (I == NM) break;
                        I = I + 1;
                        TIME = T[I];
                        HEIGHTP = H[I];
                        if (HEIGHTP < 0)
                        {
                            area[NEXT] = PMAX;
                            EXTTIME[NEXT] = TEXT;
                            break;
                        }
                        else
                        {
                            if (HEIGHTP > PMAX)
                            {
                                PMAX = HEIGHTP;
                                TEXT = TIME;
                            }
                        }
                    }
                }
            }
            while (I != NM);
            //c-------find the order five highest area differences------
            HWMAX1 = HWMAX2 = HWMAX3 = HWMAX4 = HWMAX5 = 0.0;
            // Differences are taken between neighbouring runs, which alternate in sign.
            for (int i = 1; i < NEXT - 1; i++)
            {
                // Magnitude of the change from one run value to the next. A tie with a ranked
                // value goes above it, because each test uses a strict less-than.
                double WMAX = Math.Abs(area[i] - area[i + 1]);
                double TIMESTA = EXTTIME[i];
                double TIMEND = EXTTIME[i + 1];
                // Five-place insertion. A new value pushes the smaller entries down, and values
                // below the fifth are ignored.
                if (!(WMAX < HWMAX5))
                {
                    if (WMAX < HWMAX4)
                    {
                        HWMAX5 = WMAX;
                        TSTART5 = TIMESTA;
                        TEND5 = TIMEND;
                    }
                    else if (WMAX < HWMAX3)
                    {
                        HWMAX5 = HWMAX4;
                        TSTART5 = TSTART4;
                        TEND5 = TEND4;
                        HWMAX4 = WMAX;
                        TSTART4 = TIMESTA;
                        TEND4 = TIMEND;
                    }
                    else if (WMAX < HWMAX2)
                    {
                        HWMAX5 = HWMAX4;
                        TSTART5 = TSTART4;
                        TEND5 = TEND4;
                        HWMAX4 = HWMAX3;
                        TSTART4 = TSTART3;
                        TEND4 = TEND3;
                        HWMAX3 = WMAX;
                        TSTART3 = TIMESTA;
                        TEND3 = TIMEND;
                    }
                    else if (WMAX < HWMAX1)
                    {
                        HWMAX5 = HWMAX4;
                        TSTART5 = TSTART4;
                        TEND5 = TEND4;
                        HWMAX4 = HWMAX3;
                        TSTART4 = TSTART3;
                        TEND4 = TEND3;
                        HWMAX3 = HWMAX2;
                        TSTART3 = TSTART2;
                        TEND3 = TEND2;
                        HWMAX2 = WMAX;
                        TSTART2 = TIMESTA;
                        TEND2 = TIMEND;
                    }
                    else
                    {
                        HWMAX5 = HWMAX4;
                        TSTART5 = TSTART4;
                        TEND5 = TEND4;
                        HWMAX4 = HWMAX3;
                        TSTART4 = TSTART3;
                        TEND4 = TEND3;
                        HWMAX3 = HWMAX2;
                        TSTART3 = TSTART2;
                        TEND3 = TEND2;
                        HWMAX2 = HWMAX1;
                        TSTART2 = TSTART1;
                        TEND2 = TEND1;
                        HWMAX1 = WMAX;
                        TSTART1 = TIMESTA;
                        TEND1 = TIMEND;
                    }
                }
            }

            // One-minute window in samples. For example, delt = 0.5 gives 120 samples.
            int MINSTEP = (int)(60.0 / delt);
            // The first window covers samples 1 to MINSTEP.
            double CHARE = 0.0;
            for (int i = 1; i <= MINSTEP; i++)
            {
                CHARE = CHARE + H[i];
            }
            double ONEMINAVE = CHARE / MINSTEP + vmean;
            // If no window mean is above zero, V1MAX stays 0 and V1TMAX keeps its value from the
            // previous call.
            V1MAX = 0.0;
            // The last window ends at index NM. For NM = 4097 and 120 samples per window, i runs
            // to 3977.
            for (int i = 1; i <= NM - MINSTEP; i++)
            {
                // Sliding sum: each step drops the oldest sample and adds the next, so every
                // window costs O(1).
                CHARE = CHARE - H[i] + H[i + MINSTEP];
                ONEMINAVE = CHARE / MINSTEP + vmean;
                if (ONEMINAVE > V1MAX)
                {
                    V1MAX = ONEMINAVE;
                    // The peak time is reported at the centre of the window, 30 seconds into the
                    // minute.
                    V1TMAX = T[i + MINSTEP / 2];
                }
            }

            if (IFLAG != 0)
            {
                // The report is reopened empty and then filled with the title, five ranked rows of
                // value, start time and end time, and the peak one-minute mean.
                StreamWriter FileInp2 = new StreamWriter(FILEMAX);
                FileInp2.WriteLine(TITLE);
                FileInp2.WriteLine($"{HWMAX1:G15} {TSTART1:G15} {TEND1:G15}");
                FileInp2.WriteLine($"{HWMAX2:G15} {TSTART2:G15} {TEND2:G15}");
                FileInp2.WriteLine($"{HWMAX3:G15} {TSTART3:G15} {TEND3:G15}");
                FileInp2.WriteLine($"{HWMAX4:G15} {TSTART4:G15} {TEND4:G15}");
                FileInp2.WriteLine($"{HWMAX5:G15} {TSTART5:G15} {TEND5:G15}");
                FileInp2.WriteLine($"Largest V1min = {V1MAX:F8} fps at time = {V1TMAX:F10}");
                FileInp2.Close();
            }
            return;
        }
        #endregion
    }
}
