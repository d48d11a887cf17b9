/*
 * Computes nominal bending strengths for one member, with a separate private static method for
 * each shape family: boxes, wide flanges, PGU sections, solid bars, round tubes, tees, double
 * angles and single angles. Each method writes the governing strength and a label naming its
 * equation into DoubleString holders, one for the x (or w) axis and one for the y (or z) axis.
 * Several methods also hand the x value back through ref Mnx. Every check that runs appends a
 * clause tag to applicableSections. When WriteData is non-null it receives intermediate values
 * converted through UnitSystem. The usual pattern is to start from a capped yield value and then
 * replace it only when a later check gives less.
 */
namespace com.solvetix.CapView.CodeCheck {
using System;
using System.Collections;

using System.Drawing.Drawing2D;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;

using com.solvetix.CapView.Objects;
using System.Collections.Generic;

public partial class FrmMemberCodeCheckAiscI : FrmIndividualCodeCheck {
    /// <summary>
    /// Box bending for both axes. Mnx must arrive holding the starting x strength. Results leave
    /// through ds and ref Mnx for x, and through dsF6 for y. The flange class scf and the web class
    /// scw each select reductions by comparing against 2 and 3.
    /// </summary>
    private static void ProcessF_Box(SortedList resultsF, double youngsModulus, double Fy, SecAISC sec, int scw
      , int scf, ref string applicableSections, DoubleString ds, DoubleString dsF6
      , double Mpx, ref double Mnx, double efy2
      , WriteData wd, UnitSystem unit) {
      applicableSections += ", F7";
      SecBox box = (SecBox)sec;

      // The incoming Mnx is recorded as F7-1 before any reduction, so ds is set even when no later
      // branch runs.
      ds.Set(Mnx, "Mnx(F7-1)");

      // Mny is local and never returned, so the y-axis result reaches the caller only through
      // dsF6.
      double Mny;

      if (scf == 2) {
        double bf2tf = box.GetFlangeInnerWidth() / box.FlangeThickness;
        // A non-positive reduction leaves Mnx untouched. The factor turns positive only when bf2tf
        // exceeds 4/3.57 times efy2, about 1.12·efy2. A positive reduction replaces Mnx outright
        // and is not compared with the incoming value.
        double MnxF2 = (Mpx - Fy * box.GetElasticSM22()) * (3.57 * bf2tf / efy2 - 4);
        if (wd != null) wd.WriteLineWithTab("Mnx(F7-2)", unit.FromDbForce(MnxF2).ToString());
        if (MnxF2 > 0) {
          Mnx = Mpx - MnxF2;
          ds.Set(Mnx, "Mnx(F7-2)");
        }
      } else if (scf == 3) {
        double bEffective = box.GetFlangeInnerWidth();
        double bEritical = Aisc14P16E_Compression.E7D2b_beForSlenderStiffenedRectangular0(efy2
          , bEffective, box.FlangeThickness);

        // SortedList.Add throws if "F7bex" is already present, so resultsF must not already hold
        // this key.
        resultsF.Add("F7bex", bEritical);

        if (wd != null) wd.WriteLineWithTab("Bex(F7)", unit.FromDbLength(bEritical).ToString());

        if (bEritical < bEffective) {
          // The ineffective flange strip, (bEffective − bEritical) × FlangeThickness, is
          // multiplied by (Depth − FlangeThickness) and taken off the modulus. For example, widths
          // 10 and 8, thickness 0.5 and depth 12 remove 2·0.5·11.5 = 11.5.
          double sec33Effective = box.GetElasticSM22() - (bEffective - bEritical) * box.FlangeThickness * (box.Depth - box.FlangeThickness);
          Mnx = Fy * sec33Effective;
          ds.Set(Mnx, "Mnx(F7-3)");
        }
      }

      if (scw > 1) {
        // Despite its name, MnyF5 holds the x-axis reduction and is logged as Mnx(F7-5). It runs
        // for scw 2 and 3, and only a result lower than the current Mnx is kept.
        double MnyF5 = (Mpx - Fy * box.GetElasticSM22()) * (0.305 * box.GetWebInnerDepth()
          / box.WebThickness / efy2 - 0.738);
        if (wd != null) wd.WriteLineWithTab("Mnx(F7-5)", unit.FromDbForce(MnyF5).ToString());
        if (MnyF5 > 0) {
          double MnxF5 = Mpx - MnyF5;
          if (MnxF5 < Mnx) {
            ds.Set(MnxF5, "Mnx(F7-5)");
            Mnx = MnxF5;
          }
        }
      }

      // The y-axis starts again from the plastic moment. Nothing computed above for x carries
      // over.
      Mny = Fy * sec.GetPlasticSM33();
      dsF6.Set(Mny, "Mny(F7-1)");
      if (wd != null) wd.WriteLineWithTab("Mny(F7-1)", unit.FromDbForce(Mny).ToString());

      if (scw == 2) {
        // This mirrors F7-2 for the y axis, with the web ratio in place of the flange ratio. Mny
        // at this point still equals Fy·GetPlasticSM33.
        double MnyF2 = (Mny - Fy * sec.GetElasticSM33()) * (3.57 * box.GetWebInnerDepth()
          / box.WebThickness / efy2 - 4);
        if (wd != null) wd.WriteLineWithTab("Mny(F7-2)", unit.FromDbForce(MnyF2).ToString());
        if (MnyF2 > 0) {
          Mny -= MnyF2;
          dsF6.Set(Mny, "Mny(F7-2)");
        }
      } else if (scw == 3) {
        
        double bEffective = box.GetWebInnerDepth();
        double bEritical = Aisc14P16E_Compression.E7D2b_beForSlenderStiffenedRectangular0(efy2
          , bEffective, box.WebThickness);

        // "F7bey" must also be absent from resultsF, or Add throws.
        resultsF.Add("F7bey", bEritical);

        if (wd != null) wd.WriteLineWithTab("Bey(F7)", unit.FromDbLength(bEritical).ToString());

        if (bEritical < bEffective) {
          // This mirrors F7-3: the ineffective web strip times (FlangeWidth − WebThickness) is
          // taken off GetElasticSM33.
          double sec22Effective = box.GetElasticSM33() - (bEffective - bEritical) * box.WebThickness * (box.FlangeWidth - box.WebThickness);
          Mny = Fy * sec22Effective;
          dsF6.Set(Mny, "Mny(F7-3)");
          if (wd != null) wd.WriteLineWithTab("Mny(F7-3)", unit.FromDbForce(Mny).ToString());
        }
      }

      // Flange-as-web check for y bending, as F7-5 for x: the reduction uses Mpy (Fy times
      // GetPlasticSM33) and GetElasticSM33, is subtracted from Mpy, and only a lower result is kept.
      if (scf > 1) {
        double Mpy = Fy * sec.GetPlasticSM33();
        double MnyF5 = (Mpy - Fy * box.GetElasticSM33()) * (0.305 * box.GetFlangeInnerWidth()
          / box.FlangeThickness / efy2 - 0.738);
        if (wd != null) wd.WriteLineWithTab("Mny(F7-5)", unit.FromDbForce(MnyF5).ToString());
        
        if (MnyF5 > 0) {
          double MnxF5 = Mpy - MnyF5;
          // F7-2 or F7-3 above may already have lowered Mny below this value.
          if (MnxF5 < Mny) {
            dsF6.Set(MnxF5, "Mny(F7-5)");
            Mny = MnxF5;
          }
        }
      }
    }

    /// <summary>
    /// Wide-flange bending. A section that does not implement IAisc14DoubleSymmetry makes the cast
    /// throw. The scw value picks the x-axis clause, and F6 always supplies the y axis. An scw
    /// outside 1 to 3 leaves ds with whatever it held on entry.
    /// </summary>
    private static void ProcessF_WF(SortedList resultsF, double youngsModulus, double Fy, double Lb
      , SecAISC sec, int scw, int scf, ref string applicableSections, DoubleString ds, DoubleString dsF6
      , double Mpx, double Lp, double Cb
      , WriteData wd, UnitSystem unit) {
      IAisc14DoubleSymmetry I = (IAisc14DoubleSymmetry)sec;

      // The scw == 1 block and the scw 2/3 chain below cannot both run, so at most one x-axis
      // clause sets ds.
      if (scw == 1) {
        if (scf > 1) {
          DoubleString ds2 = I.GetF3Mn(youngsModulus, Fy, Mpx, scf);
          applicableSections += ", F3";
          // F3 only lowers the value ds carried on entry. F2 on the other branch overwrites ds
          // unconditionally.
          if (ds2.Data < ds.Data)
            ds.Set(ds2);
        } else {

          ds.Set(I.GetF2Mn(Lb, Lp, Cb, youngsModulus, Fy, Mpx, resultsF));
          applicableSections += ", F2";
        }
      }

      if (scw == 2) {
        ds.Set(I.GetF4Mn(youngsModulus, Fy, Mpx, Lb, Cb, scf, resultsF));
        applicableSections += ", F4";
      } else if (scw == 3) {
        ds.Set(I.GetF5Mn(youngsModulus, Fy, Mpx, Cb, Lb, scf, resultsF));
        applicableSections += ", F5";
      }

      // The y-axis strength comes from F6 for every scw and scf combination.
      dsF6.Set(I.GetF6Mn(youngsModulus, Fy));
      applicableSections += ", F6";
    }

    /// <summary>
    /// PGU bending follows the same shape as the wide-flange path, but passes stresses to each
    /// clause. Any scw of 2 or less, including 0 or negative values, selects F4. Only 3 selects F5.
    /// </summary>
    private static void ProcessF_PGU(SortedList resultsF, double youngsModulus, double Fy, double Lb
      , SecAISC sec, int scw, int scf, ref string applicableSections, DoubleString ds, DoubleString dsF6
      , double Mpx, double Lp, double Cb, Double[] stresses
      , WriteData wd, UnitSystem unit) {
      Aisc14SecPGU I = (Aisc14SecPGU)sec;

      if (scw <= 2) {
        ds.Set(I.GetF4Mn(youngsModulus, Fy, Mpx, Lb, Cb, scf, resultsF, stresses));
        applicableSections += ", F4";
      } else if (scw == 3) {
        ds.Set(I.GetF5Mn(youngsModulus, Fy, Mpx, Cb, Lb, scf, resultsF, stresses));
        applicableSections += ", F5";
      }

      dsF6.Set(I.GetF6Mn(youngsModulus, Fy, stresses));
      applicableSections += ", F6";
    }

    /// <summary>
    /// Solid bars. For every bar, yielding is checked on both axes as Z·Fy capped at 1.6·S·Fy.
    /// Lateral-torsional checks follow only for SecRectangular. In this code, 22 properties belong
    /// to x bending and 33 properties to y bending.
    /// </summary>
    private static void ProcessF_Bars(double youngsModulus, double Fy, double Lb
      , SecAISC sec, ref string applicableSections, DoubleString ds, DoubleString dsF6
      , double Cb, ref double Mnx, double efy
      , WriteData wd, UnitSystem unit) {
      double sxFy = sec.S22 * Fy;
      double zxFy = sec.Z22 * Fy;

      // Example: S22 = 10, Z22 = 15 and Fy = 50 give zxFy = 750 against 1.6·500 = 800, so Mnx =
      // 750.
      Mnx = zxFy;
      if (Mnx > 1.6 * sxFy)
        Mnx = 1.6 * sxFy;

      ds.Set(Mnx, "Mnx(F11-1)");
      if (wd != null) wd.WriteLineWithTab("Mnx(F11-1)", unit.FromDbForce(Mnx).ToString());

      applicableSections += ", F11.1";

      double syFy = sec.S33 * Fy;
      double zyFy = sec.Z33 * Fy;

      double Mny = zyFy;
      if (Mny > 1.6 * syFy)
        Mny = 1.6 * syFy;

      dsF6.Set(Mny, "Mny(F11-1)");
      applicableSections += ", F11.1-y";
      if (wd != null) wd.WriteLineWithTab("Mny(F11-1)", unit.FromDbForce(Mny).ToString());

      // Any other bar keeps the yield values just set and gets no F11 tag.
      if (!(sec is SecRectangular))
        return;

      SecRectangular rect = (SecRectangular)sec;

      applicableSections += ", F11";

      // Lb*d*b divided by the width cubed gives Lb*d/t^2 of F11 for x bending. Divided by the
      // depth cubed it gives Lb*b/d^2 for y bending.
      double lbd2 = Lb * rect.Depth * rect.Width;
      double lbd = lbd2 / Math.Pow(rect.Width, 3);
      double limit1 = 0.08 * efy;
      double limit2 = 1.9 * efy;

      // A ratio at or below limit1 keeps the yield value. The F11-2 and F11-3 results below
      // replace it after capping only at Z·Fy, not at 1.6·S·Fy.
      if (lbd > limit1) {
        if (lbd <= limit2) {
          // The factor runs from 1.52 − 0.274·0.08 ≈ 1.498 at limit1 down to 1.52 − 0.274·1.9 ≈
          // 0.999 at limit2, before Cb scales it.
          Mnx = Cb * (1.52 - 0.274 * lbd / efy) * sxFy;
          if (wd != null) wd.WriteLineWithTab("Mnx(F11-2)", unit.FromDbForce(Mnx).ToString());

          if (Mnx > zxFy)
            Mnx = zxFy;
          ds.Set(Mnx, "Mnx(F11-2)");

          applicableSections += ", F11.2(a)";
        } else {
          // Beyond limit2 the critical stress falls inversely with lbd. Cb can push it up, so the
          // Z·Fy cap below is what bounds it.
          double FcrX = 1.9 * youngsModulus * Cb / lbd;

          Mnx = FcrX * rect.S22;
          if (wd != null) wd.WriteLineWithTab("Mnx(F11-3)", unit.FromDbForce(Mnx).ToString());

          if (Mnx > zxFy)
            Mnx = zxFy;

          ds.Set(Mnx, "Mnx(F11-3)");

          applicableSections += ", F11.2(b)";
        }
      }

      // Same thresholds for y bending, with the depth cubed as the divisor.
      double lbd_bd = lbd2 / Math.Pow(rect.Depth, 3);

      if (lbd_bd > limit1) {

        if (lbd_bd <= limit2) {
          Mny = Cb * (1.52 - 0.274 * lbd_bd / efy) * syFy;
          if (wd != null) wd.WriteLineWithTab("Mny(F11-2)", unit.FromDbForce(Mny).ToString());

          if (Mny > zyFy)
            Mny = zyFy;

          dsF6.Set(Mny, "Mny(F11-2)");

          applicableSections += ", F11.2(a)-y";
        } else {
          Mny = 1.9 * youngsModulus * Cb / lbd_bd * rect.S33;

          if (wd != null) wd.WriteLineWithTab("Mny(F11-3)", unit.FromDbForce(Mny).ToString());

          if (Mny > zyFy)
            Mny = zyFy;

          dsF6.Set(Mny, "Mny(F11-3)");

          applicableSections += ", F11.2(b)-y";
        }
      }
    }

    /// <summary>
    /// Round tubes. Mnx must arrive holding the starting value, which is recorded as F8-1. A later
    /// check can only lower it, through both ds and ref Mnx.
    /// </summary>
    private static void ProcessF_Tube(double youngsModulus, double Fy
      , SecAISC sec, int scf, ref string applicableSections, DoubleString ds, ref double Mnx, double efy
      , WriteData wd, UnitSystem unit) {
      SecTubeAisc tube = (SecTubeAisc)sec;

      ds.Set(Mnx, "Mnx(F8-1)");
      // Example: OutsideDiameter 10 and WallThickness 0.5 give d_t = 20.
      double d_t = tube.OutsideDiameter / tube.WallThickness;

      // When d_t is not below 0.45·efy, no F8 tag is added and F8-1 stands.
      if (d_t < 0.45 * efy) {
        applicableSections += ", F8";

        if (scf == 2) {
          double MnxF2 = (0.021 * youngsModulus / d_t + Fy) * tube.GetElasticSM22();
          if (wd != null) wd.WriteLineWithTab("Mnx(F8-2)", unit.FromDbForce(MnxF2).ToString());

          if (MnxF2 < Mnx) {
            ds.Set(MnxF2, "Mnx(F8-2)");
            Mnx = MnxF2;
          }
        } else if (scf == 3) {
          // Dividing by OutsideDiameter and multiplying by WallThickness equals 0.33·E/d_t times
          // the elastic modulus.
          double MnxF3 = 0.33 * youngsModulus / tube.OutsideDiameter * tube.WallThickness * tube.GetElasticSM22();
          if (wd != null) wd.WriteLineWithTab("Mnx(F8-3)", unit.FromDbForce(MnxF3).ToString());

          if (MnxF3 < Mnx) {
            ds.Set(MnxF3, "Mnx(F8-3)");
            Mnx = MnxF3;
          }
        }
      }
    }

    /// <summary>
    /// Tees, clause F9. stresses[0] is the axial stress, stresses[1] the flange stress and
    /// stresses[2] the stem-tip stress. A negative value means compression.
    /// </summary>
    private static void ProcessF9_Tee(double youngsModulus, double Fy, SecAISC sec, int scf
      , ref string applicableSections, DoubleString ds, ref double Mnx, double efy, double Lb
      , double[] stresses, double efy2, WriteData wd, UnitSystem unit) {
      Aisc14SecTee tee = (Aisc14SecTee)sec;

      double sx2Fy = Fy * tee.GetElasticSM22();
      double zx2Fy = Fy * tee.GetPlasticSM22();

      // The incoming Mnx is discarded. Yield starts from Z·Fy, capped at S·Fy when the stem tip is
      // compressed and at 1.6·S·Fy otherwise.
      Mnx = zx2Fy;

      if (stresses[2] < 0) {
        applicableSections += ", F9.1(b)";
        if (Mnx > sx2Fy)
          Mnx = sx2Fy;
      } else {
        applicableSections += ", F9.1(a)";
        if (Mnx > 1.6 * sx2Fy)
          Mnx = 1.6 * sx2Fy;
      }

      ds.Set(Mnx, "Mnx(F9.1)");
      if (wd != null) wd.WriteLineWithTab("Mnx(F9-1)", unit.FromDbForce(Mnx).ToString());

      double J = tee.GetTorsionOfInertia();
      double Iy = tee.GetMomentOfInertia33();

      if (wd != null) wd.WriteLineWithTab("J", unit.FromDbMomOfInertia(J).ToString()
        , "Iy", unit.FromDbMomOfInertia(Iy).ToString());

      // Lb divides here and below, so Lb = 0 makes B and Mcr infinite. B is negated when the axial
      // or stem-tip stress is compressive.
      double B = 2.3 * tee.Depth / Lb * Math.Sqrt(Iy / J);

      if (stresses[0] < 0 || stresses[2] < 0)
        B = -B;

      double G = youngsModulus / 2.589286;
      double Mcr = Math.PI * Math.Sqrt(youngsModulus * Iy * G * J)
        / Lb;
      // Example: B = 0.5 gives a factor of 0.5 + √1.25 ≈ 1.618, while B = −0.5 gives ≈ 0.618. A
      // large negative B drives Mcr toward zero.
      Mcr *= (B + Math.Sqrt(1 + B * B));

      applicableSections += ", F9.2";
      if (wd != null) wd.WriteLineWithTab("Mnx(F9-4)", unit.FromDbMoment(Mcr).ToString(), "B", B.ToString());

      if (Mnx > Mcr) {
        Mnx = Mcr;
        ds.Set(Mnx, "Mnx(F9-4)");
      }

      // Flange local buckling runs only for scf above 1 with the flange in compression. sxcSxt.X
      // is used as the compression-side modulus.
      if (scf > 1 && stresses[1] < 0) {
        Double2D sxcSxt = tee.GetSxcSxt(stresses);

        double kc = tee.GetTableB4d1a_bot();

        if (scf == 2) {
          applicableSections += ", F9.3(b)";

          double kcMax = Math.Sqrt(efy);
          double kcMin = 0.38 * kcMax;
          // This interpolates linearly in kc: at kc = kcMin it returns zx2Fy, and at kc = kcMax it
          // returns 0.7·Fy·Sxc.
          double MnxF9_3 = zx2Fy - (zx2Fy - 0.7 * Fy * sxcSxt.X) * (kc - kcMin) / (kcMax - kcMin);
          if (wd != null) wd.WriteLineWithTab("Mnx(F9.3b)", unit.FromDbMoment(MnxF9_3).ToString(), "Sxc", unit.FromDbVolume(sxcSxt.X).ToString());

          if (Mnx > MnxF9_3) {
            Mnx = MnxF9_3;
            ds.Set(Mnx, "Mnx(F9.3b)");
          }
        } else if (scf == 3) {
          applicableSections += ", F9.3(c)";
          // The slender case falls with the square of kc; for example, doubling kc quarters the
          // result.
          double MnxF9_3 = 0.7 * youngsModulus * sxcSxt.X / kc / kc;
          if (wd != null) wd.WriteLineWithTab("Mnx(F9.3b)", unit.FromDbMoment(MnxF9_3).ToString(), "Sxc", unit.FromDbVolume(sxcSxt.X).ToString());

          if (Mnx > MnxF9_3) {
            Mnx = MnxF9_3;
            ds.Set(Mnx, "Mnx(F9.3c)");
          }
        }
      }

      // Stem local buckling (F9.4) is checked only when the stem tip is in compression. Fcr stays
      // at Fy for a compact stem.
      if (stresses[2] < 0) {
        applicableSections += ", F9.4";
        double fcr = Fy;

        // The suffix a, b or c is appended straight onto ", F9.4", giving for example ", F9.4b".
        double htw = tee.GetTableB4d1a_hotw();

        if (htw > 1.03 * efy2) {
          applicableSections += "c";
          fcr = 0.69 * youngsModulus / htw / htw;

          if (wd != null) wd.WriteLineWithTab("Fcr(F9-11)", unit.FromDbForce(fcr).ToString()
            , "D/tw", htw.ToString());
        } else if (htw > 0.84 * efy2) {
          applicableSections += "b";
          // At htw = 0.84·efy2 the factor is 2.55 − 1.84·0.84 ≈ 1.004, so this meets the compact
          // case at about Fy.
          fcr = (2.55 - 1.84 * htw / efy2) * Fy;

          if (wd != null) wd.WriteLineWithTab("Fcr(F9-10)", unit.FromDbForce(fcr).ToString()
            , "D/tw", htw.ToString());
        } else {
          applicableSections += "a";
        }

        // Whichever fcr applies is multiplied by the elastic modulus, and the product replaces Mnx
        // only if it is lower.
        double MnxF9_10 = fcr * tee.GetElasticSM22();

        if (wd != null) wd.WriteLineWithTab("Mn(F9,4)", unit.FromDbMoment(MnxF9_10).ToString()
          , "Sx", unit.FromDbVolume(tee.GetElasticSM22()).ToString());

        if (Mnx > MnxF9_10) {
          Mnx = MnxF9_10;
          ds.Set(Mnx, "Mnx(F9.4)");
        }
      }
    }

    /// <summary>
    /// Double angles, handled with the same arithmetic and order as ProcessF9_Tee but on an
    /// Aisc14SecDAngles. The two methods must change together to stay consistent. The stresses
    /// array uses the same index meanings and needs at least three entries.
    /// </summary>
    private static void ProcessF9_DAngles(double youngsModulus, double Fy, SecAISC sec, int scf
      , ref string applicableSections, DoubleString ds, ref double Mnx, double efy, double Lb
      , double[] stresses, double efy2, WriteData wd, UnitSystem unit) {
      Aisc14SecDAngles tee = (Aisc14SecDAngles)sec;

      double sx2Fy = Fy * tee.GetElasticSM22();
      double zx2Fy = Fy * tee.GetPlasticSM22();

      Mnx = zx2Fy;

      if (stresses[2] < 0) {
        applicableSections += ", F9.1(b)";
        if (Mnx > sx2Fy)
          Mnx = sx2Fy;
      } else {
        applicableSections += ", F9.1(a)";
        if (Mnx > 1.6 * sx2Fy)
          Mnx = 1.6 * sx2Fy;
      }

      ds.Set(Mnx, "Mnx(F9.1)");
      if (wd != null) wd.WriteLineWithTab("Mnx(F9-1)", unit.FromDbForce(Mnx).ToString());

      double J = tee.GetTorsionOfInertia();
      double Iy = tee.GetMomentOfInertia33();
      if (wd != null) wd.WriteLineWithTab("J", unit.FromDbMomOfInertia(J).ToString(), "Iy", unit.FromDbMomOfInertia(Iy).ToString());
      
      // As for tees, B changes sign under axial or stem-tip compression, and Lb = 0 yields
      // infinities.
      double B = 2.3 * tee.Depth / Lb * Math.Sqrt(Iy / J);
      if (stresses[0] < 0 || stresses[2] < 0)
        B = -B;

      double G = youngsModulus / 2.589286;
      double Mcr = Math.PI * Math.Sqrt(youngsModulus * Iy * G * J)
        / Lb;
      Mcr *= (B + Math.Sqrt(1 + B * B));

      applicableSections += ", F9.2";
      if (wd != null) wd.WriteLineWithTab("Mnx(F9-4)", unit.FromDbMoment(Mcr).ToString(), "B", B.ToString());
      if (Mnx > Mcr) {
        Mnx = Mcr;
        ds.Set(Mnx, "Mnx(F9-4)");
      }

      // Runs only for scf 2 or 3 with the flange stress negative. Any scf above 3 takes the
      // slender branch no more than scf 1 does.
      if (scf > 1 && stresses[1] < 0) {
        Double2D sxcSxt = tee.GetSxcSxt(stresses);

        double kc = tee.GetTableB4d1a_bot();

        if (scf == 2) {
          applicableSections += ", F9.3(b)";

          double kcMax = Math.Sqrt(efy);
          double kcMin = 0.38 * kcMax;

          double MnxF9_3 = zx2Fy - (zx2Fy - 0.7 * Fy * sxcSxt.X) * (kc - kcMin) / (kcMax - kcMin);
          if (wd != null) wd.WriteLineWithTab("Mnx(F9.3b)", unit.FromDbMoment(MnxF9_3).ToString(), "Sxc", unit.FromDbVolume(sxcSxt.X).ToString());

          if (Mnx > MnxF9_3) {
            Mnx = MnxF9_3;
            ds.Set(Mnx, "Mnx(F9.3b)");
          }
        } else if (scf == 3) {
          applicableSections += ", F9.3(c)";
          double MnxF9_3 = 0.7 * youngsModulus * sxcSxt.X / kc / kc;
          if (wd != null) wd.WriteLineWithTab("Mnx(F9.3b)", unit.FromDbMoment(MnxF9_3).ToString(), "Sxc", unit.FromDbVolume(sxcSxt.X).ToString());

          if (Mnx > MnxF9_3) {
            Mnx = MnxF9_3;
            ds.Set(Mnx, "Mnx(F9.3c)");
          }
        }
      }

      if (stresses[2] < 0) {
        applicableSections += ", F9.4";
        double fcr = Fy;

        double htw = tee.GetTableB4d1a_hotw();

        if (htw > 1.03 * efy2) {
          applicableSections += "c";
          fcr = 0.69 * youngsModulus / htw / htw;
          if (wd != null) wd.WriteLineWithTab("Fcr(F9-11)", unit.FromDbForce(fcr).ToString()
            , "D/tw", htw.ToString());
        } else if (htw > 0.84 * efy2) {
          applicableSections += "b";
          fcr = (2.55 - 1.84 * htw / efy2) * Fy;
          if (wd != null) wd.WriteLineWithTab("Fcr(F9-10)", unit.FromDbForce(fcr).ToString()
            , "D/tw", htw.ToString());
        } else {
          applicableSections += "a";
        }

        double mnxF9_10 = fcr * tee.GetElasticSM22();

        if (wd != null) wd.WriteLineWithTab("Mn(F9,4)", unit.FromDbMoment(mnxF9_10).ToString()
          , "Sx", unit.FromDbVolume(tee.GetElasticSM22()).ToString());

        if (Mnx > mnxF9_10) {
          Mnx = mnxF9_10;
          ds.Set(Mnx, "Mnx(F9.4)");
        }
      }
    }

    /// <summary>
    /// Single angles. Cb is capped at 1.5 before delegating, so for example 1.67 becomes 1.5. The
    /// cap changes only the local copy, not the caller's value.
    /// </summary>
    private static void ProcessF10_Angle(double youngsModulus, double Fy, SecAISC sec, int scf
      , int scw, ref string applicableSections
      , DoubleString dsx, DoubleString dsy
      , ref double Mnx, double efy, double Lb, double[] stresses, double Cb
      , ref double thetaW
      , WriteData wd, UnitSystem unit) {

      if (Cb > 1.5)
        Cb = 1.5;

      Aisc14SecAngle angle = (Aisc14SecAngle)sec;

      ProcessF10_AngleWZ(youngsModulus, Fy, angle, scf, scw, ref applicableSections
        , dsx, dsy, ref Mnx, efy, Lb, stresses, Cb, ref thetaW
        , wd, unit);
    }

    /// <summary>
    /// Bending about the principal axes w and z of a single angle. The rotation angle leaves
    /// through thetaW, w results go to dsx and ref Mnx, and z results go to dsy. stresses is
    /// indexed up to 3, so it needs at least four entries.
    /// </summary>
    private static void ProcessF10_AngleWZ(double youngsModulus, double Fy, Aisc14SecAngle angle
      , int scf, int scw
      , ref string applicableSections, DoubleString dsx, DoubleString dsy
      , ref double Mnx, double efy, double Lb, double[] stresses, double Cb
      , ref double thetaW
      , WriteData wd, UnitSystem unit) {

      thetaW = angle.GetPrincipalAxisRotationAngle();
      // lbd22 = E·Cb/Lb is the common factor that starts Mew below.
      double lbd22 = youngsModulus * Cb / Lb;

      // The z yield limit is 1.5·Fy·SzMin, and the leg checks that follow can only lower it.
      double MnyF10_1 = Fy * angle.GetSzMin();
      double mnyMax = 1.5 * MnyF10_1;
      dsy.Set(mnyMax, "Mnz(F10-1)");
      if (wd != null) wd.WriteLineWithTab("Mnz(F10-1)", unit.FromDbMoment(mnyMax).ToString()
        , "SzMin", unit.FromDbVolume(angle.GetSzMin()).ToString());

      double twO = angle.WebThickness;
      double dO = angle.Depth;

      // Leg local buckling about z runs only when scw exceeds 1 and stresses[1] is compressive.
      // Any scw other than 2 goes to F10-8.
      if (scw > 1 && stresses[1] < 0) { // leg2 is stiff and leg1  is slender
        applicableSections += ", F10.3z";

        double SzTip = angle.GetSzTip();
        if (scw == 2) {
          double MnyF10_7 = Fy * SzTip * (2.43 - 1.72 * dO / twO / Math.Sqrt(efy));
          if (wd != null) wd.WriteLineWithTab("Mnz(F10-7)", unit.FromDbMoment(MnyF10_7).ToString());
          if (MnyF10_7 < mnyMax) {
            mnyMax = MnyF10_7;
            dsy.Set(mnyMax, "Mnz(F10-7)");
          }
        } else {
          // FcrMaxZ first holds d/t and then is overwritten with 0.71·E/(d/t)².
          double FcrMaxZ = dO / twO;
          FcrMaxZ = 0.71 * youngsModulus / FcrMaxZ / FcrMaxZ;
          double MnyF10_8 = FcrMaxZ * SzTip;
          if (wd != null) wd.WriteLineWithTab("Mnz(F10-8)", unit.FromDbMoment(MnyF10_8).ToString());
          if (MnyF10_8 < mnyMax) {
            mnyMax = MnyF10_8;
            dsy.Set(mnyMax, "Mnz(F10-8)");
          }
        }
      }

      double MnxF10_1 = Fy * angle.GetSwMin();
      Mnx = 1.5 * MnxF10_1;
      if (wd != null) wd.WriteLineWithTab("Mnw(F10-1)", unit.FromDbMoment(Mnx).ToString()
        , "SwMin", unit.FromDbVolume(angle.GetSwMin()).ToString());

      applicableSections += ", F10.1";

      double Iy = angle.GetPrincipalMomentsOfInertia().Y;
      double ry = angle.GetRadiusOfGyrationMinorPrincipal(Iy);
      double bO = angle.FlangeWidth;
      double tO = angle.FlangeThickness;

      double Mew = lbd22;

      // Equal legs use F10-4. Unequal legs use F10-5, where the sign of BwC follows compression in
      // the longer leg: stresses[1] when Depth is larger, stresses[3] otherwise.
      if (angle.Depth == angle.FlangeWidth) {
        Mew *= 0.46 * bO * bO * tO * tO;
        if (wd != null) wd.WriteLineWithTab("Mew(F10-4)", unit.FromDbMoment(Mew).ToString());
      } else {
        double BwC_F10d1 = angle.GetBwCF10d1();
        if (angle.Depth > angle.FlangeWidth) {
          if (stresses[1] < 0)
            BwC_F10d1 = -BwC_F10d1;
        } else {
          if (stresses[3] < 0)
            BwC_F10d1 = -BwC_F10d1;
        }

        double lbd_ty = Lb * tO / ry;
        Mew *= 4.9 * Iy / Lb * (Math.Sqrt(BwC_F10d1 * BwC_F10d1 + 0.052 * lbd_ty * lbd_ty) + BwC_F10d1);
        if (wd != null) wd.WriteLineWithTab("Mew(F10-5)", unit.FromDbMoment(Mew).ToString());
      }

      // Example: Mew equal to the yield moment gives 0.92 − 0.17 = 0.75 times it, and F10-3 gives
      // 1.92 − 1.17 = 0.75 at the same point, so the two branches meet there.
      if (Mew <= MnxF10_1) {
        double MnxF10_2 = (0.92 - 0.17 * Mew / MnxF10_1) * Mew;
        if (wd != null) wd.WriteLineWithTab("Mew(F10-2)", unit.FromDbMoment(MnxF10_2).ToString());
        if (Mnx > MnxF10_2)
          Mnx = MnxF10_2;
        dsx.Set(Mnx, "Mnw(F10-2)");
      } else {
        double MnxF10_3 = 1.92 - 1.17 * Math.Sqrt(MnxF10_1 / Mew);
        // The factor exceeds 1.5 only once √(MnxF10_1/Mew) drops below about 0.359, that is, once
        // Mew is above about 7.76 times the yield moment. The result is then held at 1.5 times it.
        if (MnxF10_3 > 1.5) {
          MnxF10_3 = 1.5 * MnxF10_1;
        } else {
          MnxF10_3 *= MnxF10_1;
        }
        if (wd != null) wd.WriteLineWithTab("Mew(F10-3)", unit.FromDbMoment(MnxF10_3).ToString());
        if (Mnx > MnxF10_3)
          Mnx = MnxF10_3;
        dsx.Set(Mnx, "Mnw(F10-3)");
      }

      // Leg local buckling about w mirrors the z check, using FlangeWidth/FlangeThickness, and
      // runs only for scf above 1 with stresses[3] compressive.
      if (scf > 1 && stresses[3] < 0) { // leg 1 is stiff and leg 2 is slender
        applicableSections += ", F10.3w";

        double SwMin = angle.GetSwMin();

        if (scf == 2) {
          double MnxF10_7 = Fy * SwMin * (2.43 - 1.72 * bO / tO / Math.Sqrt(efy));
          if (wd != null) wd.WriteLineWithTab("Mew(F10-7)", unit.FromDbMoment(MnxF10_7).ToString());

          if (MnxF10_7 < Mnx) {
            Mnx = MnxF10_7;
            dsx.Set(Mnx, "Mns(F10-7)");
          }
        } else {
          double FcrMaxLeg1 = bO / tO;
          FcrMaxLeg1 = 0.71 * youngsModulus / FcrMaxLeg1 / FcrMaxLeg1;
          double mnxF10_8 = FcrMaxLeg1 * SwMin;
          if (wd != null) wd.WriteLineWithTab("Mew(F10-8)", unit.FromDbMoment(mnxF10_8).ToString());

          if (mnxF10_8 < Mnx) {
            Mnx = mnxF10_8;
            dsx.Set(Mnx, "Mnw(F10-8)");
          }
        }
      }
    }
  }
}
