namespace com.solvetix.SoilUtil;

/// <summary>
/// Static and cyclic resistance curves for stiff clay, sampled on one shared, ascending set of nine
/// displacements.
/// </summary>
public class StifClayPy : ClayPy
{
    /// <summary>
    /// AS factors against depth ratio ZDA; beyond the last ratio AS keeps 0.6.
    /// </summary>
    public static double[] ASAPI = new double[7] { 0.2, 0.34, 0.44, 0.49, 0.54, 0.57, 0.6 };

    public static double[] ZDA = new double[7] { 0.0, 0.44, 0.89, 1.33, 1.78, 2.64, 4.0 };

    /// <summary>
    /// BC factors against depth ratio ZDB; beyond 1.56 BC keeps 0.3.
    /// </summary>
    public static double[] BCAPI = new double[4] { 0.2, 0.24, 0.27, 0.3 };

    public static double[] ZDB = new double[4] { 0.0, 0.44, 0.89, 1.56 };

    public double AS = 0.6;

    public double BC = 0.3;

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
        // Depth over diameter picks the factors; deeper piles keep the defaults.
        double num = ZM / PILED;
        if (num < 1.56)
        {
            BC = INTR14KODE1(BCAPI, ZDB, num);
        }
        if (num < 4.0)
        {
            AS = INTR14KODE1(ASAPI, ZDA, num);
        }
    }

    public override double SetParameters(SoilCurve scA, SoilCurve scB)
    {
        double result = base.SetParameters(scA, scB);
        _ = scA.GAMMA;
        _ = scA.ZM;
        double num = scA.STR;
        double num2 = num;
        if (scB.ZM != 0.0)
        {
            // Strength averaged over the depth down to scB, taking strength as linear between the
            // two layers.
            num2 = (num * scA.ZM + (scA.STR + scB.STR) * 0.5 * (scB.ZM - scA.ZM)) / scB.ZM;
        }
        num = num2;
        if (ZM != 0.0)
        {
            // CA is the depth-averaged strength down to this curve's depth; it stays 0 at zero
            // depth.
            CA = (num * scA.ZM + (STR + scA.STR) * 0.5 * (ZM - scA.ZM)) / ZM;
        }
        return result;
    }

    public override void ComputeForceDispCurve()
    {
        double s = STR;
        YC = EFIF * PILED;
        double num = AS;
        double num2 = BC;
        double sCK = SCK;
        // A floor on the modulus keeps the later division by 2*sCK finite.
        if (ZM < TOLK)
        {
            sCK = TOLK;
        }
        sCK *= (ZM != 0.0) ? ZM : TOLK;
        EKC = sCK * 0.4;
        // Ultimate resistance is the lesser of the shallow wedge and the deep flow value 11*s*D,
        // scaled by TRIB and RL.
        double num3 = 2.0 * PILED * CA + GAMMA * PILED * ZM + 2.83 * CA * ZM;
        double num4 = 11.0 * s * PILED;
        if (num3 < num4)
        {
            num4 = num3;
        }
        num4 = num4 * TRIB * RL;
        // Crossing of the linear start line with the square-root branch: (pc/(2k))^2/yc.
        double num5 = num4 / (2.0 * sCK);
        double num6 = num5 * num5 / YC;
        YS[0] = num6;
        YS[1] = num * YC;
        // A crossing past A*YC or below 0.2*A*YC is dropped (num6 = 0) and the first point is set
        // by rule.
        if (YS[0] > YS[1])
        {
            num6 = 0.0;
            YS[0] = YS[1] / 2.0;
        }
        if (YS[0] < 0.2 * YS[1])
        {
            num6 = 0.0;
            YS[0] = 0.2 * YS[1];
        }
        double num7 = PYMAXS(num, YC, num4);
        YS[2] = num7;
        YS[3] = 6.0 * num * YC;
        // Falls back to 3.5*A*YC when the slope-zero point lies outside [A*YC, 6*A*YC] or is NaN,
        // as with zero resistance at the ground surface.
        if (!(YS[2] >= YS[1] && YS[2] <= YS[3]))
        {
            YS[2] = 3.5 * num * YC;
        }
        YS[4] = 3.0 * YS[3];
        // A near-zero first point is dropped by shifting the rest down one slot.
        if (YS[0] < TOLK)
        {
            for (int i = 0; i < 4; i++)
            {
                YS[i] = YS[i + 1];
            }
            YS[4] = 1.1 * YS[3];
        }
        double num8 = 4.1 * num * YC;
        double num9 = PY1INT(num2, num4, num8, EKC);
        YD[0] = num9;
        YD[1] = 0.45 * num8;
        if (YD[0] > YD[1])
        {
            num9 = 0.0;
            YD[0] = YD[1] / 2.0;
        }
        // Cyclic first point is never below the static one, so the merge starts in order.
        if (YD[0] < YS[0])
        {
            num9 = 0.0;
            YD[0] = YS[0];
        }
        YD[2] = 0.6 * num8;
        YD[3] = 1.8 * num8;
        if (YD[0] < TOLK)
        {
            for (int j = 0; j < 3; j++)
            {
                YD[j] = YD[j + 1];
            }
            YD[3] = 2.0 * num8;
        }
        // Merges YS and YD in ascending order, keeping equal values once; zeros mark unused slots
        // and stop the merge when both lists hit them.
        int num10 = 0;
        int num11 = 0;
        for (int k = 0; k < 9; k++)
        {
            if (YS[num10] <= YD[num11])
            {
                if (YS[num10] > 0.0)
                {
                    YV[k] = YS[num10];
                    if (YS[num10] == YD[num11])
                    {
                        num11++;
                    }
                    num10++;
                    continue;
                }
                if (!(YD[num11] > 0.0))
                {
                    break;
                }
                YV[k] = YD[num11];
                num11++;
            }
            else if (YD[num11] > 0.0)
            {
                YV[k] = YD[num11];
                num11++;
            }
            else
            {
                YV[k] = YS[num10];
                num10++;
            }
        }
        for (int l = 0; l < 9; l++)
        {
            PV[l] = PY1CRS(sCK, YC, num, num4, YV[l], num6);
            PD[l] = PY1CRD(EKC, YC, num8, num2, num4, YV[l], num9);
        }
        double num12 = SoilCurve.SK14(YV, PV, 1, 9);
        double num13 = SoilCurve.SK14(YV, PV, 2, 9);
        // Nearly equal first two slopes are split by 0.1% so consumers see distinct slopes.
        if (System.Math.Abs((num12 - num13) / num12) < 0.001)
        {
            PV[0] *= 1.001;
        }
        num12 = SoilCurve.SK14(YV, PD, 1, 9);
        num13 = SoilCurve.SK14(YV, PD, 2, 9);
        if (System.Math.Abs((num12 - num13) / num12) < 0.001)
        {
            PD[0] *= 1.001;
        }
    }

    public double PY1CRS(double EK, double YC, double A, double PC, double Y, double YINTS)
    {
        if (Y <= YINTS)
        {
            return EK * Y;
        }
        double num = A * YC;
        if (Y <= num)
        {
            return 0.5 * PC * System.Math.Sqrt(Y / YC);
        }
        num = 6.0 * A * YC;
        double num2 = 0.0;
        if (Y <= num)
        {
            // Softening from A*YC to 6*A*YC; beyond that a linear drop held flat past 18*A*YC,
            // never below zero.
            num2 = 0.5 * PC * System.Math.Sqrt(Y / YC) - 0.055 * PC * System.Math.Pow((Y - A * YC) / (A * YC), 1.25);
        }
        else
        {
            double num3 = Y;
            num = 18.0 * A * YC;
            if (Y >= num)
            {
                num3 = num;
            }
            num2 = 0.5 * PC * System.Math.Sqrt(6.0 * A) - 0.411 * PC - 0.0625 / YC * PC * (num3 - 6.0 * A * YC);
        }
        if (num2 > 0.0)
        {
            return num2;
        }
        return 0.0;
    }

    public double PY1CRD(double EK, double YC, double YP, double B, double PC, double Y, double YINTS)
    {
        double num = 0.45 * YP;
        if (Y <= YINTS)
        {
            return EK * Y;
        }
        double num2 = 0.6 * YP;
        if (Y <= num2)
        {
            // Peak B*PC sits at 0.45*YP; the curve falls off on both sides of it.
            double num3 = System.Math.Abs((Y - num) / num);
            return B * PC * (1.0 - System.Math.Pow(num3, 2.5));
        }
        num2 = 1.8 * YP;
        if (Y <= num2)
        {
            return 0.936 * B * PC - 0.085 / YC * PC * (Y - 0.6 * YP);
        }
        return 0.936 * B * PC - 0.102 / YC * PC * YP;
    }

    /// <summary>
    /// Newton search for the displacement where the static curve's slope is zero, starting 10% past
    /// A*YC.
    /// </summary>
    public double PYMAXS(double A, double YC, double PC)
    {
        double num = A * YC;
        double num2 = 1.1 * num;
        double num3 = num;
        double num4 = num2;
        while (num3 >= 1E-05)
        {
            double x = 0.25 * PC / YC / System.Math.Sqrt(num2 / YC);
            double num5 = x - 0.0688 * PC / num * System.Math.Pow((num2 - num) / num, 0.25);
            x = 0.172 * PC / (num * num) * System.Math.Pow((num2 - num) / num, -0.75);
            double num6 = -0.125 * PC / (YC * YC) * System.Math.Pow(num2 / YC, -1.5) - x;
            num4 = num2 - num5 / num6;
            num3 = System.Math.Abs(num2 - num4);
            num2 = num4;
        }
        return num4;
    }

    /// <summary>
    /// Newton search for where EK*y meets the cyclic curve, starting at its peak 0.45*YP.
    /// </summary>
    public double PY1INT(double B, double PC, double YP, double EK)
    {
        double num = 0.45 * YP;
        double num2 = num;
        double num3 = num;
        double num4 = num2;
        while (num3 >= 1E-05)
        {
            double num5 = System.Math.Abs((num2 - num) / num);
            double num6 = EK * num2 - B * PC * (1.0 - System.Math.Pow(num5, 2.5));
            double num7 = 2.5 * B * PC / num * System.Math.Pow(num5, 1.5);
            double num8 = EK;
            num8 = ((!(num2 >= num)) ? (num8 - num7) : (num8 + num7));
            num4 = num2 - num6 / num8;
            num3 = System.Math.Abs(num2 - num4);
            num2 = num4;
        }
        return num4;
    }
}
