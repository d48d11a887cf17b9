/*
 * Reads the wave and current section of a CapStar input file, stores the values in the shared Cm*
 * holders (CmWAVE, CmRAMP, CmWAT, CmGRID, CmSTREAM, CmSTRETCH), and echoes each value with its
 * code meanings to the output text file. Read drives the sequence. It parses the header line and
 * returns early when the wave type is 0. Otherwise it reads one line of water depth and cutoffs,
 * then the current table if one is flagged, then the regular-wave block for types 1, 2 and 5.
 * ReadCurrentData must run before the type 3 branch and before ReadRegularWave, because it fills
 * the CMAXD field and CmWAVE.DynCurrentProfile, which both of them read.
 */
namespace com.solvetix.CapStar.Input
{
    using com.solvetix.Objects;
    using com.solvetix.UtilG;
    using com.solvetix.CapStar.Objects;

    public class ReadWaveData : ReadCapStarInput
    {
        /// <summary>
        /// Deepest current level read by ReadCurrentData, taken as the largest depth over all time
        /// snapshots. It stays 0 unless the current table has been read, and the cut levels
        /// computed later depend on it.
        /// </summary>
        private double CMAXD;

        public ReadWaveData(ReadAsciiFile inpFile, WriteToTextFile outFile)
            : base(inpFile, outFile)
        {
        }

        /// <summary>
        /// Consumes input lines in a fixed order: the header, then the basic force line, then the
        /// optional current table, then the optional regular-wave lines. Adding or reordering reads
        /// shifts every later field.
        /// </summary>
        public bool Read()
        {
            string[] data = this.InpFile.GetNextLineDataInArray();
            CmWAVE.IWTY = StringUtil.ToInt(data, 0);
            CmWAVE.KURR = StringUtil.ToInt(data, 1);
            CmWAVE.IRDQ = StringUtil.ToInt(data, 2);
            CmWAVE.IRUV = StringUtil.ToInt(data, 3);
            CmRAMP.RTIME = StringUtil.ToDouble(data, 4);
            CmWAVE.IADMAS = StringUtil.ToInt(data, 5);
            CmWAVE.SFKINE = StringUtil.ToDouble(data, 6);
            CmWAVE.DIAREL = StringUtil.ToDouble(data, 7);
            // A zero or negative kinematic factor falls back to 1, which leaves horizontal
            // velocities and accelerations unscaled.
            if (CmWAVE.SFKINE <= (double)0)
            {
                CmWAVE.SFKINE = 1;
            }
            // ICASE and II are parsed from columns 8 and 9, but nothing in this method reads them
            // afterwards.
            int ICASE = StringUtil.ToInt(data, 8);
            int II = StringUtil.ToInt(data, 9);

            this.OutFile.WriteLine("\n WAVE INFORMATION:");
            this.OutFile.WriteLine(" WAVE TYPE                                   = " + CmWAVE.IWTY.ToString());
            this.OutFile.WriteLine("    EQ.0 = THERE IS NO WAVE EFFECT");
            this.OutFile.WriteLine("    EQ.1 = AIRY WAVE");
            this.OutFile.WriteLine("    EQ.2 = STOKES 5TH ORDER WAVE");
            this.OutFile.WriteLine("    EQ.3 = CURRENT EFFECT ONLY");
            this.OutFile.WriteLine("    EQ.4 = IRREGULAR SEA");
            this.OutFile.WriteLine("    EQ.5 = STREAM FUNCTION WAVE");

            // With no wave effect, nothing after the header is read, so the input must not contain
            // the later wave lines in this case.
            if (CmWAVE.IWTY == 0)
            {
                return true;
            }

            this.OutFile.WriteLine("\n CURRENT CODE                                = " + CmWAVE.KURR.ToString());
            this.OutFile.WriteLine("     EQ.0 = NO CURRENT DEFINED");
            this.OutFile.WriteLine("     EQ.1 =    CURRENT DEFINED");
            this.OutFile.WriteLine(" LARGE DISPLACEMENT CODE                     = " + CmWAVE.IRDQ.ToString());
            this.OutFile.WriteLine("     EQ.0 = NOT INCLUDED");
            this.OutFile.WriteLine("     EQ.1 = INCLUDED");
            this.OutFile.WriteLine(" RELATIVE VELOCITY CODE                      = " + CmWAVE.IRUV.ToString());
            this.OutFile.WriteLine("     EQ.0 = ABSOLUTE WAVE VELOCITIES");
            this.OutFile.WriteLine("     EQ.1 = RELATIVE WAVE VELOCITIES");
            this.OutFile.WriteLine(" RAMP TIME FOR HYDRODYNAMIC LOADS            = " + CmRAMP.RTIME.ToString());
            this.OutFile.WriteLine(" VARIABLE ADDED MASS CODE                    = " + CmWAVE.IADMAS.ToString());
            this.OutFile.WriteLine("     EQ.0 = NOT INCLUDED");
            this.OutFile.WriteLine("     EQ.1 = INCLUDED");
            this.OutFile.WriteLine(" WAVE KINEMATIC FACTOR TO HOR. V AND ACC.    = " + CmWAVE.SFKINE.ToString());
            this.OutFile.WriteLine(" CUTOFF DIAMETER FOR SELECTIVE REL. VEL.     = " + CmWAVE.DIAREL.ToString());
            // Runs for every non-zero wave type, so the depth and cutoff line always comes before
            // any current or wave-specific lines.
            this.ReadBasicWaveForceData();
            // A current-only sea with no current defined would leave CMAXD at 0 and
            // DynCurrentProfile unset, so it is rejected before the type switch.
            if (CmWAVE.IWTY == 3 && (CmWAVE.KURR == 0))
            {
                this.OutFile.WriteLineAndThrow("***HERROR ----- FOR IWTY = 3,  CURRENT CODE SHOULD BE EQUAL TO 1");
            }

            if (CmWAVE.KURR == 1)
            {
                this.ReadCurrentData();
            }

            bool bret = true;
            // Types 1, 2 and 5 share one reader. Type 3 only derives cut levels. Type 4, and any
            // other value not listed, passes through with nothing more read.
            switch (CmWAVE.IWTY)
            {
                case 1:
                case 2:
                case 5:
                    bret = this.ReadRegularWave();
                    break;

                case 3:
                    CmWAVE.CUWA = CmWAT.WLEV;
                    // The lower force cutoff lies CMAXD away from the water level, in the
                    // direction set by the sign of DIRIW. For example, WLEV = 0, DIRIW = -1 and
                    // CMAXD = 50 give CUWB = -50, which also becomes the grid cut level.
                    CmWAVE.CUWB = CmWAT.WLEV + CmWAT.DIRIW * this.CMAXD;
                    CmGRID.CUTLEV = CmWAVE.CUWB;
                    break;

                case 7:
                    this.OutFile.WriteLineAndThrow("***HERROR ----- Yet Implemented for IWTY = " + CmWAVE.IWTY.ToString());
                    break;
            }
            return bret;
        }

       
        /// <summary>
        /// Reads a time-indexed current table. First comes a control line, then for each time a
        /// line holding the time, followed by NLEV depth/velocity lines. It builds a
        /// DynamicCurrentProfile of per-time CurrentProfiles and tracks the deepest level in CMAXD.
        /// </summary>
        private bool ReadCurrentData()
        {
            string[] data = this.InpFile.GetNextLineDataInArrayByhWritingCommentLines(this.OutFile);
            int ICNT = StringUtil.ToInt(data, 0);
            int NLEV = StringUtil.ToInt(data, 1);
            int NPWC = StringUtil.ToInt(data, 2);
            double ERR = StringUtil.ToDouble(data, 3);
            // A count of 0 means a single current snapshot. For stream function waves (type 5) the
            // period code is forced to 0, and a non-positive tolerance defaults to 1e-4.
            if (ICNT == 0)
            {
                ICNT = 1;
            }
            if (CmWAVE.IWTY == 5)
            {
                NPWC = 0;
            }
            if (ERR <= (double)0)
            {
                ERR = 0.0001;
            }
            this.OutFile.WriteLine("\n CURRENT DATA");
            this.OutFile.WriteLine("        HNUMBER OF TIMES DEFINING CURRENT            = " + ICNT.ToString());
            this.OutFile.WriteLine("        NUMBER OF LEVELS DEFINING CURRENT            = " + NLEV.ToString());
            this.OutFile.WriteLine("        WAVE PERIOD CODE                             = " + NPWC.ToString());
            this.OutFile.WriteLine("             EQ.0 = PERIOD RELATED TO WATER USED");
            this.OutFile.WriteLine("             EQ.N = PERIOD RELATED TO STRUCTURE USED");
            this.OutFile.WriteLine("             MAX. N ITERATIONS IN COMPUTATION");
            this.OutFile.WriteLine("        TOLERANCE FOR WAVE PERIOD COMPUTATION        = " + ERR.ToString());
            // At least two levels are required, which gives every profile a depth range rather
            // than a single point.
            if (NLEV <= 1)
            {
                this.OutFile.WriteLineAndThrow("HERROR ----- NUMBER OF CURRENT LEVEL IS LESS THAN 2");
            }

            if (NPWC < 0)
            {
                this.OutFile.WriteLineAndThrow("HERROR ----- WAVE PERIOD CODE SHOULD BE POSITIVE");
            }
            CmWAVE.IPW = NPWC;

            // UMAX and CMAXD start at 0 so that any non-negative magnitude or depth read can
            // replace them. perv starts at -1 so that a first time of 0 passes the
            // strictly-increasing check.
            double UMAX = 0.0;
            this.CMAXD = 0.0;
            DynamicCurrentProfile dp = new DynamicCurrentProfile();
            double perv = -1; ;
            
            for (int I = 0; I < ICNT; I++)
            {
                // The time line is read with the variant that writes comment lines to the output.
                // The level lines further down use plain GetNextLineDataInArray.
                data = this.InpFile.GetNextLineDataInArrayByhWritingCommentLines(this.OutFile);
                double TCUR = StringUtil.ToDouble(data, 0);
                this.OutFile.WriteLine("\n     CURRENT DATA AT TIME = " + TCUR.ToString());
                this.OutFile.WriteLine("             DISTANCE  ------ CURRENT VELOCITY VECTOR ------");
                this.OutFile.WriteLine("          REL. TO MWL  X-COMPONENT  Y-COMPONENT  Z-COMPONENT");
                //     READ VELOCITIES FOR EACH TIME INSTANCE
                if (TCUR < 0.0)
                {
                    this.OutFile.WriteLineAndThrow("ERROR ----- CURRENT TIME CAN NOT BE NEGATIVE");
                }

                if (TCUR <= perv)
                {
                    this.OutFile.WriteLineAndThrow("ERROR ----- CURRENT TIMES NOT IN INCREASING ORDER");
                }
                perv = TCUR;
                CurrentProfile cp = new CurrentProfile();
                // DPTH0 starts at -1 for each snapshot, so a first level at depth 0 satisfies the
                // ascending check. Each snapshot restarts its own depth ordering.
                double DPTH0 = -1;
                double DPTH1 = 0.0;
                for (int J = 0; J < NLEV; J++)
                {
                    data = this.InpFile.GetNextLineDataInArray();
                    DPTH1 = StringUtil.ToDouble(data, 0);
                    Double3D vec = new Double3D(StringUtil.ToDouble(data, 1), StringUtil.ToDouble(data, 2), StringUtil.ToDouble(data, 3));
                    double maxMag = StringUtil.ToDouble(data, 4);
                    double vecLength = vec.Magnitude();
                    double mag = vecLength;
                    // When both the vector and column 4 are non-zero, the vector is rescaled so
                    // its length equals column 4. For example, (3, 4, 0) with a magnitude of 10
                    // has length 5, is multiplied by 2 to become (6, 8, 0), and mag becomes 10. A
                    // zero in either leaves the vector as read.
                    if (vecLength != 0.0 && maxMag != 0.0)
                    {
                        vec.MultipliedBy(maxMag / vecLength);
                        mag = maxMag;
                    }

                    // The level is echoed before validation, so a rejected line still shows up in
                    // the output.
                    this.OutFile.WriteLine("        " + Out13(DPTH1) + Out13(vec.X) + Out13(vec.Y) + Out13(vec.Z));
                    if (mag > UMAX)
                    {
                        UMAX = mag;
                    }

                    if (DPTH1 < 0.0)
                    {
                        this.OutFile.WriteLineAndThrow("ERROR ----- CURRENT DEPTH DEFINITION SHOULD NOT BE NEGATIVE");
                    }

                    if (DPTH1 <= DPTH0)
                    {
                        this.OutFile.WriteLineAndThrow("RROR ----- CURRENT LEVELS ARE NOT IN ASCENDING ORDER ");
                    }

                    // Velocities must be horizontal. Any non-zero Z component is rejected, and
                    // this check runs after any rescaling.
                    if (vec.Z != 0.0)
                    {
                        this.OutFile.WriteLineAndThrow("ERROR ----- CURRENT VELOCITY DIRECTION DOES NOT LIE ON HORIZONTAL PLANE");
                    }
                    cp.Depths.Add(DPTH1);
                    // CMAXD is the maximum over every snapshot, not just the last one.
                    if (DPTH1 > CMAXD)
                    {
                        CMAXD = DPTH1;
                    }
                    cp.Velocities.Add(vec);
                    DPTH0 = DPTH1;
                }// End of J
                dp.Times.Add(TCUR);
                dp.Profiles.Add(cp);
            } // End of I

            // The finished profile is published through CmWAVE, where ReadRegularWave and later
            // consumers read it.
            CmWAVE.DynCurrentProfile = dp;
            return true;
        }

        /// <summary>
        /// Reads two lines of regular-wave data, fills defaults, checks ranges, normalises the wave
        /// direction, and then solves the wave. Airy and Stokes waves go through CmWAVE.SWVLGH, and
        /// stream function waves go through CmSTREAM.SFMAIN. The wavelength in CmSTRETCH is derived
        /// from the result.
        /// </summary>
        private bool ReadRegularWave()
        {
            string[] data = this.InpFile.GetNextLineDataInArray();
            // H, D, CUWA and CUWB overwrite the values read by ReadBasicWaveForceData.
            CmWAVE.H = StringUtil.ToDouble(data, 0);
            CmWAVE.WTS = StringUtil.ToDouble(data, 1);
            CmWAVE.WDCS.X = StringUtil.ToDouble(data, 2);
            CmWAVE.WDCS.Y = StringUtil.ToDouble(data, 3);
            CmWAVE.WDCS.Z = StringUtil.ToDouble(data, 4);
            CmWAVE.WSTR = StringUtil.ToDouble(data, 5);
            CmWAVE.D = StringUtil.ToDouble(data, 6);
            double WWD = StringUtil.ToDouble(data, 7);
            // The working period starts equal to the structure-related period WTS. CmSTRETCH keeps
            // both the fixed period and the applied period.
            CmWAVE.WT = CmWAVE.WTS;
            CmSTRETCH.tfixed = CmWAVE.WTS;
            CmSTRETCH.tapp = CmWAVE.WT;
            data = this.InpFile.GetNextLineDataInArray();
            CmWAVE.CUWA = StringUtil.ToDouble(data, 0);
            CmWAVE.CUWB = StringUtil.ToDouble(data, 1);
            double ERR = StringUtil.ToDouble(data, 2);
            int ICNT = StringUtil.ToInt(data, 3);
            CmWAVE.ISTH = StringUtil.ToInt(data, 4);
            CmSTREAM.NORDER = StringUtil.ToInt(data, 5);
            CmSTREAM.NTHTS = StringUtil.ToInt(data, 6);
            int NB4O = StringUtil.ToInt(data, 7);
            int W = StringUtil.ToInt(data, 8);
            CmSTRETCH.isthc = StringUtil.ToInt(data, 9);
            // Zero cutoffs take defaults. The top defaults to the crest height above the water
            // level, and the bottom defaults to the seabed. For example, WLEV = 0, H = 10 and D =
            // 30 give CUWA = 10 and CUWB = -30.
            if (CmWAVE.CUWA == (double)0)
            {
                CmWAVE.CUWA = CmWAT.WLEV + CmWAVE.H;
            }

            if (CmWAVE.CUWB == (double)0)
            {
                CmWAVE.CUWB = CmWAT.WLEV - CmWAVE.D;
            }

            // The bottom cutoff is clamped so it is never below the seabed GWL. The test reduces
            // to CUWB < GWL. For example, with GWL = -30 and CUWB = -40, 30 < 40 holds, so CUWB
            // becomes -30.
            double GWL = CmWAT.WLEV - CmWAVE.D;
            if (-GWL < -CmWAVE.CUWB)
            {
                CmWAVE.CUWB = GWL;
            }
            CmGRID.CUTLEV = CmWAVE.CUWB;
            // With a current defined, the grid cut level is taken from the deepest current level
            // instead of the wave cutoff.
            if (CmWAVE.KURR == 1)
            {
                CmGRID.CUTLEV = CmWAT.WLEV - this.CMAXD;
            }
            // Defaults for zero entries are a tolerance of 1e-6, 20 iterations, stream order 9, 37
            // evaluation points and 15 coefficient iterations.
            if (ERR == (double)0)
            {
                ERR = 0.000001;
            }
            if (ICNT == 0)
            {
                ICNT = 20;
            }
            if (CmSTREAM.NORDER == 0)
            {
                CmSTREAM.NORDER = 9;
            }

            if (CmSTREAM.NTHTS == 0)
            {
                CmSTREAM.NTHTS = 37;
            }

            if (W == 0)
            {
                W = 15;
            }

            if (CmWAVE.IWTY == 1)
            {
                this.OutFile.WriteLine("\n A I R Y   W A V E   D A T A");
            }
            else if (CmWAVE.IWTY == 2)
            {
                this.OutFile.WriteLine("\n S T O K E S   5 T H   O R D E R   W A V E   D A T A");
            }
            else if (CmWAVE.IWTY == 5)
            {
                this.OutFile.WriteLine("\n S T R E A M   F U N C T I O N   W A V E   D A T A");
            }

            this.OutFile.WriteLine("        WAVE HEIGHT                                 = " + CmWAVE.H.ToString());
            this.OutFile.WriteLine("        WAVE PERIOD RELATED TO STRUCTURE            = " + CmWAVE.WTS.ToString());
            this.OutFile.WriteLine("        WAVE DIRECTION VECTOR");
            this.OutFile.WriteLine("                         X-COMPONENT                = " + CmWAVE.WDCS.X.ToString());
            this.OutFile.WriteLine("                         Y-COMPONENT                = " + CmWAVE.WDCS.Y.ToString());
            this.OutFile.WriteLine("                         Z-COMPONENT                = " + CmWAVE.WDCS.Z.ToString());
            this.OutFile.WriteLine("        DISTANCE BETWEEN WAVE CREST AND THE ORIGIN  = " + CmWAVE.WSTR.ToString());
            this.OutFile.WriteLine("             GT.0 = CREST IS MOVING TOWARD ORIGIN");
            this.OutFile.WriteLine("             LT.0 = CREST IS MOVING AWAY FROM ORIGIN");
            this.OutFile.WriteLine("        MEAN WATER DEPTH                            = " + CmWAVE.D.ToString());
            this.OutFile.WriteLine("        DISTANCE ABOVE MWL TO CALCULATE WAVE FORCE  = " + CmWAVE.CUWA.ToString());
            this.OutFile.WriteLine("        DISTANCE BELOW MWL TO CALCULATE WAVE FORCE  = " + CmWAVE.CUWB.ToString());
            this.OutFile.WriteLine("        LOWEST ELEVATION TO CALCULATE CURRENT FORCE = " + CmGRID.CUTLEV.ToString());
            this.OutFile.WriteLine("        TOLERANCE FOR WAVE LENGTH COMPUTATION       = " + ERR.ToString());
            // A stretching code of 0 is replaced by 1 (vertical) before it is echoed.
            if (CmSTRETCH.isthc == 0)
            {
                CmSTRETCH.isthc = 1;
            }

            this.OutFile.WriteLine("        CURRENT STRETCHING CODE                     = " + CmSTRETCH.isthc.ToString());
            this.OutFile.WriteLine("             EQ.1 = VERTICAL STRETCHING");
            this.OutFile.WriteLine("             EQ.2 = LINEAR STRETCHING");
            this.OutFile.WriteLine("             EQ.3 = NON-LINEAR STRETCHING");
            if (CmWAVE.IWTY == 1)
            {
                this.OutFile.WriteLine("        WAVE KINEMATICS STRETCHING CODE             = " + CmWAVE.ISTH.ToString());
                this.OutFile.WriteLine("             EQ.0 = NOT USED (EXP. EXTRAPOLATION)");
                this.OutFile.WriteLine("             EQ.1 = WHEELER STRETCHING USED");
                // The kinematics stretching code applies only to Airy waves and must be exactly 0
                // or 1.
                if (CmWAVE.ISTH < 0 || CmWAVE.ISTH > 1)
                {
                    this.OutFile.WriteLineAndThrow("ERROR----- STRETCH CODE MUST BE EITHER 0 OR 1");
                }
            }

            // The iteration count is checked only for the iterative wave types. After the default
            // above, it can fail only if a negative value was given.
            if (CmWAVE.IWTY == 2 || CmWAVE.IWTY == 5 || CmWAVE.IWTY == 8)
            {
                this.OutFile.WriteLine("         MAX NO OF ITERATIONS FOR WAVE SOLUTION      = " + ICNT.ToString());
                if (ICNT <= 0)
                {
                    this.OutFile.WriteLineAndThrow("ERROR----- TOTAL NUMBER OF ITERATION MUST BE POSITIVE");
                }
            }

            if (CmWAVE.IWTY == 5 || CmWAVE.IWTY == 8)
            {
                this.OutFile.WriteLine("         ORDER OF STREAM FUNCTION WAVE THEORY        = " + CmSTREAM.NORDER.ToString());
                int iMaxOrder = 15;
                // Order and point counts above their limits are capped at 15 and 37 with a
                // warning, not rejected.
                if (CmSTREAM.NORDER > iMaxOrder)
                {
                    this.OutFile.WriteLine("WARNING ----- ORDER OF WAVE THEORY SET TO 15");
                    CmSTREAM.NORDER = iMaxOrder;
                }
                int iMaxPtAcross = 37;
                this.OutFile.WriteLine("         NO. OF PTS. ALONG WAVE FOR ERROR EVALUATION = " + CmSTREAM.NTHTS.ToString());
                if (CmSTREAM.NTHTS > iMaxPtAcross)
                {
                    this.OutFile.WriteLine("WARNING ----- NO. OF POINTS ACROSS WAVE FOR ERROR EVALUATION SET TO 37");
                    CmSTREAM.NTHTS = iMaxPtAcross;
                }
                this.OutFile.WriteLine("        MAX. NO. OF ITERATIONS FOR WAVE COEFF.      = " + W.ToString());
            }

            // Height, depth and period must each be positive. The value assigned after each check
            // is applied only if WriteLineAndThrow returns.
            if (CmWAVE.H <= (double)0)
            {
                this.OutFile.WriteLineAndThrow("Non-Positive wave height is specified. H=" + CmWAVE.H.ToString());
                CmWAVE.H = 0.0;
            }

            if (CmWAVE.D <= (double)0)
            {
                this.OutFile.WriteLineAndThrow("Non-Positive water depth is specified. WD=" + CmWAVE.D.ToString());
                CmWAVE.D = 1.0;
            }

            if (CmWAVE.WT <= (double)0)
            {
                this.OutFile.WriteLineAndThrow("Non-Positive wave period is specified. T=" + CmWAVE.WTS.ToString());
                CmWAVE.WTS = 0.1;
                CmWAVE.WT = 0.1;
            }

            if (CmWAVE.IWTY == 5 || CmWAVE.IWTY == 8)
            {
                // A stream function wave needs its half-height to stay below the depth. For
                // example, D = 10 with H = 20 gives 10 >= 10 and is rejected.
                if ((CmWAVE.H / 2.0) >= CmWAVE.D)
                {
                    this.OutFile.WriteLineAndThrow("ERROR ----- Unrealistic wave defined: Wave height is twice larger than water depth.");
                    CmWAVE.H = 2.0 * CmWAVE.D - 0.1;
                }
            }

            // The direction vector is normalised to unit length. For example, (3, 4, 0) has
            // magnitude 5 and becomes (0.6, 0.8, 0). A zero vector is rejected before the
            // division, and the later GetDOT3 calls use this unit vector.
            double WDLR = CmWAVE.WDCS.Magnitude();
            if (WDLR == 0.0)
            {
                this.OutFile.WriteLineAndThrow("Wave direction data are not defined properly.");
            }

            CmWAVE.WDCS.DividedBy(WDLR);
            // For Airy and Stokes waves, SWVLGH computes the wave state. The stretch wavelength is
            // then the celerity times the period.
            if (CmWAVE.IWTY == 1 || CmWAVE.IWTY == 2)
            {
                CmWAVE.SWVLGH(ref ERR, ICNT);
                CmSTRETCH.wlambda = CmWAVE.CEL * CmWAVE.WT;
            }

            CmSTREAM.UC = 0;
            // Stream function waves use UC from GetDOT3 on the current profile along the wave
            // direction, or 0 with no current, before SFMAIN solves the wave. The period and
            // wavelength are then copied into CmSTRETCH.
            if (CmWAVE.IWTY == 5 || CmWAVE.IWTY == 8)
            {
                if (CmWAVE.KURR == 0)
                {
                    CmSTREAM.UC = 0.0;
                }
                else
                {
                    CmSTREAM.UC = CmWAVE.DynCurrentProfile.GetDOT3(CmWAVE.WDCS);
                }
                CmSTREAM.SFMAIN(ref ERR, ICNT, W, CmSTREAM.NORDER, NB4O);
                CmSTRETCH.tapp = CmWAVE.WT;
                CmSTRETCH.wlambda = CmWAVE.CEL * CmWAVE.WT;
            }
            else if (CmWAVE.KURR != 0 && CmWAVE.IPW != 0)
            {
                double T00 = CMAXD;
                double WT0 = CmWAVE.D;
                CmSTREAM.UC = CmWAVE.DynCurrentProfile.GetDOT3(CmWAVE.WDCS);
            }

            if (CmWAVE.IWTY == 5 || CmWAVE.IWTY == 8)
            {
                this.OutFile.WriteLine("HBERNOULLI CONST. (REF.MOVING WITH CREST) = " + CmSTREAM.QBAR.ToString());
            }

            double ARG = CmWAVE.WDCS.Z;
            return true;
        }

        /// <summary>
        /// Reads the line of water depth and top and bottom force cutoffs, then echoes a header
        /// plus the raw input line. For types 1, 2 and 5, ReadRegularWave later replaces these
        /// three values from its own lines. For type 3, the cutoffs are recomputed in Read while
        /// the depth stays as read here.
        /// </summary>
        private void ReadBasicWaveForceData()
        {
            string[] data = this.InpFile.GetNextLineDataInArray();
            CmWAVE.D = StringUtil.ToDouble(data, 0);
            CmWAVE.CUWA = StringUtil.ToDouble(data, 1);
            CmWAVE.CUWB = StringUtil.ToDouble(data, 2);
            this.OutFile.WriteLine("\n //G.5 WaterDepth TopCutOff BottomCutOff");
            this.OutFile.WriteLine(this.InpFile.CurrentLine);
        }
    }
}
