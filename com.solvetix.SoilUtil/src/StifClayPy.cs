/*
 * Builds two nine-point force–displacement curves, PV and PD, over one shared displacement list
 * YV. The constructor sets the coefficients AS and BC from the static tables by depth ratio
 * ZM/PILED. SetParameters derives the depth-averaged strength CA from the two curves passed in.
 * ComputeForceDispCurve then builds breakpoint lists YS and YD and merges them into YV. It fills
 * PV with PY1CRS and PD with PY1CRD, using the roots found by PYMAXS and PY1INT. Call
 * SetParameters before ComputeForceDispCurve, since CA is only set there.
 */
namespace com.solvetix.SoilUtil;

public class StifClayPy : ClayPy
{
    /// <summary>
    /// AS is interpolated from this table against ZDA only while ZM/PILED is below 4.0; deeper, it
    /// keeps 0.6, the last entry.
    /// </summary>
    public static double[] ASAPI = new double[7] { 0.2, 0.34, 0.44, 0.49, 0.54, 0.57, 0.6 };

    public static double[] ZDA = new double[7] { 0.0, 0.44, 0.89, 1.33, 1.78, 2.64, 4.0 };

    /// <summary>
    /// BC uses this table against ZDB only while ZM/PILED is below 1.56; deeper, it keeps 0.3.
    /// </summary>
    public static double[] BCAPI = new double[4] { 0.2, 0.24, 0.27, 0.3 };

    public static double[] ZDB = new double[4] { 0.0, 0.44, 0.89, 1.56 };

    public double AS = 0.6;

    public double BC = 0.3;

    /// <summary>
    /// YS uses at most five entries and YD at most four; the zero tail is what the merge loop reads
    /// as the end of each list.
    /// </summary>
    public double[] YS = new double[9];

    public double[] YD = new double[9];

    public double EKC;

    public double CA;

    public const double TOL = 1e-05;

    public StifClayPy(double piled, double zm, int codeType)
        : base(piled, zm, codeType)
    {
        YV = new double[9];
        PV = new double[9];
        PD = new double[9];
        EMPA = 0.35;
        EMPF = 0.5;
        double depthRatio = ZM / PILED;
        if (depthRatio < 1.56)
        {
            BC = INTR14KODE1(BCAPI, ZDB, depthRatio);
        }
        if (depthRatio < 4.0)
        {
            AS = INTR14KODE1(ASAPI, ZDA, depthRatio);
        }
    }

    public override double SetParameters(SoilCurve scA, SoilCurve scB)
    {
        double result = base.SetParameters(scA, scB);
        double strength = scA.STR;
        double averageStrength = strength;
        // Trapezoidal average over depth 0 to scB.ZM, e.g. scA.STR=10, scA.ZM=2, scB.STR=20,
        // scB.ZM=4 gives (20+15*2)/4=12.5; when scB.ZM is 0, scA.STR is used as is.
        if (scB.ZM != 0.0)
        {
            averageStrength = (strength * scA.ZM + (scA.STR + scB.STR) * 0.5 * (scB.ZM - scA.ZM)) / scB.ZM;
        }
        strength = averageStrength;
        if (ZM != 0.0)
        {
            // Same averaging down to this curve's own depth; when ZM is 0, CA keeps its earlier
            // value.
            CA = (strength * scA.ZM + (STR + scA.STR) * 0.5 * (ZM - scA.ZM)) / ZM;
        }
        return result;
    }

    public override void ComputeForceDispCurve()
    {
        double s = STR;
        YC = EFIF * PILED;
        double a = AS;
        double b = BC;
        double sCK = SCK;
        if (ZM < TOLK)
        {
            sCK = TOLK;
        }
        sCK *= (ZM != 0.0) ? ZM : TOLK;
        EKC = sCK * 0.4;
        // The smaller of the two capacity expressions is kept, then scaled by TRIB and RL.
        double pcShallow = 2.0 * PILED * CA + GAMMA * PILED * ZM + 2.83 * CA * ZM;
        double pc = 11.0 * s * PILED;
        if (pcShallow < pc)
        {
            pc = pcShallow;
        }
        pc = pc * TRIB * RL;
        double pcOver2k = pc / (2.0 * sCK);
        // The point where sCK*y meets 0.5*pc*sqrt(y/YC), solved in closed form as
        // (pc/(2*sCK))^2/YC.
        double yIntS = pcOver2k * pcOver2k / YC;
        YS[0] = yIntS;
        YS[1] = a * YC;
        // A crossing past A*YC or below 0.2*A*YC is dropped (yIntS = 0) and the first point is set
        // by rule.
        if (YS[0] > YS[1])
        {
            yIntS = 0.0;
            YS[0] = YS[1] / 2.0;
        }
        if (YS[0] < 0.2 * YS[1])
        {
            yIntS = 0.0;
            YS[0] = 0.2 * YS[1];
        }
        double yMaxS = PYMAXS(a, YC, pc);
        YS[2] = yMaxS;
        YS[3] = 6.0 * a * YC;
        // Falls back to 3.5*A*YC when the slope-zero point lies outside [A*YC, 6*A*YC] or is NaN,
        // as with zero resistance at the ground surface.
        if (!(YS[2] >= YS[1] && YS[2] <= YS[3]))
        {
            YS[2] = 3.5 * a * YC;
        }
        // At 18*A*YC, past which PY1CRS stays constant.
        YS[4] = 3.0 * YS[3];
        // A first point below TOLK is dropped by shifting the list left, and a new end is set at
        // 1.1 times the last.
        if (YS[0] < TOLK)
        {
            for (int i = 0; i < 4; i++)
            {
                YS[i] = YS[i + 1];
            }
            YS[4] = 1.1 * YS[3];
        }
        // YD[1] at 0.45*yp is the peak point that PY1CRD also uses.
        double yp = 4.1 * a * YC;
        double yIntD = PY1INT(b, pc, yp, EKC);
        YD[0] = yIntD;
        YD[1] = 0.45 * yp;
        if (YD[0] > YD[1])
        {
            yIntD = 0.0;
            YD[0] = YD[1] / 2.0;
        }
        if (YD[0] < YS[0])
        {
            yIntD = 0.0;
            YD[0] = YS[0];
        }
        YD[2] = 0.6 * yp;
        YD[3] = 1.8 * yp;
        if (YD[0] < TOLK)
        {
            for (int j = 0; j < 3; j++)
            {
                YD[j] = YD[j + 1];
            }
            YD[3] = 2.0 * yp;
        }
        // Merges YS and YD into one ascending list, keeps equal values once, and treats a zero
        // entry as the end of its list; once both lists end, the rest of YV is left unchanged.
        int iS = 0;
        int iD = 0;
        for (int k = 0; k < 9; k++)
        {
            if (YS[iS] <= YD[iD])
            {
                if (YS[iS] > 0.0)
                {
                    YV[k] = YS[iS];
                    if (YS[iS] == YD[iD])
                    {
                        iD++;
                    }
                    iS++;
                    continue;
                }
                if (!(YD[iD] > 0.0))
                {
                    break;
                }
                YV[k] = YD[iD];
                iD++;
            }
            else if (YD[iD] > 0.0)
            {
                YV[k] = YD[iD];
                iD++;
            }
            else
            {
                YV[k] = YS[iS];
                iS++;
            }
        }
        for (int l = 0; l < 9; l++)
        {
            PV[l] = PY1CRS(sCK, YC, a, pc, YV[l], yIntS);
            PD[l] = PY1CRD(EKC, YC, yp, b, pc, YV[l], yIntD);
        }
        // If the slopes given by SoilCurve.SK14 at indices 1 and 2 differ by less than 0.1%, the
        // first value is raised by 0.1%.
        double slope1 = SoilCurve.SK14(YV, PV, 1, 9);
        double slope2 = SoilCurve.SK14(YV, PV, 2, 9);
        if (System.Math.Abs((slope1 - slope2) / slope1) < 0.001)
        {
            PV[0] *= 1.001;
        }
        slope1 = SoilCurve.SK14(YV, PD, 1, 9);
        slope2 = SoilCurve.SK14(YV, PD, 2, 9);
        if (System.Math.Abs((slope1 - slope2) / slope1) < 0.001)
        {
            PD[0] *= 1.001;
        }
    }

    /// <summary>
    /// Linear up to YINTS, then 0.5*PC*sqrt(Y/YC) up to A*YC, then reduced by a softening term up
    /// to 6*A*YC, then falls linearly and holds at 18*A*YC; the result is clamped at zero.
    /// </summary>
    public double PY1CRS(double EK, double YC, double A, double PC, double Y, double YINTS)
    {
        if (Y <= YINTS)
        {
            return EK * Y;
        }
        double yLimit = A * YC;
        if (Y <= yLimit)
        {
            return 0.5 * PC * System.Math.Sqrt(Y / YC);
        }
        yLimit = 6.0 * A * YC;
        double p = 0.0;
        if (Y <= yLimit)
        {
            p = 0.5 * PC * System.Math.Sqrt(Y / YC) - 0.055 * PC * System.Math.Pow((Y - A * YC) / (A * YC), 1.25);
        }
        else
        {
            double yHeld = Y;
            yLimit = 18.0 * A * YC;
            if (Y >= yLimit)
            {
                yHeld = yLimit;
            }
            // Continuous at 6*A*YC, since 0.055*5^1.25 is about 0.411.
            p = 0.5 * PC * System.Math.Sqrt(6.0 * A) - 0.411 * PC - 0.0625 / YC * PC * (yHeld - 6.0 * A * YC);
        }
        if (p > 0.0)
        {
            return p;
        }
        return 0.0;
    }

    /// <summary>
    /// Linear up to YINTS, then a peak of B*PC at 0.45*YP; at 0.6*YP the ratio is 1/3 and (1/3)^2.5
    /// is about 0.064, which gives 0.936*B*PC. The curve then falls linearly up to 1.8*YP and stays
    /// flat after that, where 0.085*1.2=0.102 keeps it continuous.
    /// </summary>
    public double PY1CRD(double EK, double YC, double YP, double B, double PC, double Y, double YINTS)
    {
        double yPeak = 0.45 * YP;
        if (Y <= YINTS)
        {
            return EK * Y;
        }
        double yLimit = 0.6 * YP;
        if (Y <= yLimit)
        {
            double ratio = System.Math.Abs((Y - yPeak) / yPeak);
            return B * PC * (1.0 - System.Math.Pow(ratio, 2.5));
        }
        yLimit = 1.8 * YP;
        if (Y <= yLimit)
        {
            return 0.936 * B * PC - 0.085 / YC * PC * (Y - 0.6 * YP);
        }
        return 0.936 * B * PC - 0.102 / YC * PC * YP;
    }

    /// <summary>
    /// Newton iteration, starting at 1.1*A*YC, for the zero slope of PY1CRS's middle segment
    /// (0.055*1.25 is about 0.0688). It stops when a step is below TOL, and it can return NaN if y
    /// falls below A*YC.
    /// </summary>
    public double PYMAXS(double A, double YC, double PC)
    {
        double ay = A * YC;
        double y = 1.1 * ay;
        double step = ay;
        double yNext = y;
        while (step >= TOL)
        {
            double x = 0.25 * PC / YC / System.Math.Sqrt(y / YC);
            double slope = x - 0.0688 * PC / ay * System.Math.Pow((y - ay) / ay, 0.25);
            x = 0.172 * PC / (ay * ay) * System.Math.Pow((y - ay) / ay, -0.75);
            double slopeDerivative = -0.125 * PC / (YC * YC) * System.Math.Pow(y / YC, -1.5) - x;
            yNext = y - slope / slopeDerivative;
            step = System.Math.Abs(y - yNext);
            y = yNext;
        }
        return yNext;
    }

    /// <summary>
    /// Newton iteration, starting at the peak, for where EK*y meets PY1CRD's peak segment. The sign
    /// of the derivative term flips on either side of yPeak.
    /// </summary>
    public double PY1INT(double B, double PC, double YP, double EK)
    {
        double yPeak = 0.45 * YP;
        double y = yPeak;
        double step = yPeak;
        double yNext = y;
        while (step >= TOL)
        {
            double ratio = System.Math.Abs((y - yPeak) / yPeak);
            double f = EK * y - B * PC * (1.0 - System.Math.Pow(ratio, 2.5));
            double peakTerm = 2.5 * B * PC / yPeak * System.Math.Pow(ratio, 1.5);
            double fDerivative = EK;
            fDerivative = ((!(y >= yPeak)) ? (fDerivative - peakTerm) : (fDerivative + peakTerm));
            yNext = y - f / fDerivative;
            step = System.Math.Abs(y - yNext);
            y = yNext;
        }
        return yNext;
    }
}
