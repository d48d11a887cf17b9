/*
 * Computes AISC flexural nominal moments (chapter F) and shear capacities (chapter G) for one
 * member section. Every value goes into caller-supplied SortedLists and, when a WriteData is
 * given, is also echoed in report units. ProcessF derives Cb, plastic moments and Lp, then
 * switches on SecType to a section routine that sets the major-axis StressLimit and minor-axis mn
 * DoubleStrings and appends clause tags to a shared applicableSections string. ProcessG picks a
 * shear area and slenderness ratio per section type and sends each direction to ProcessG0, or
 * sends pipes to ProcessG6. Results are stored with SortedList.Add, so a repeated key throws; each
 * list must start without them.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using Point = System.Drawing.Point;

using SecAISC            = com.solvetix.CapView.Objects.SecAISC;
using SecAngle           = com.solvetix.CapView.Objects.SecAngle;
using SecBox     = com.solvetix.CapView.Objects.SecBox;
using SecChannel         = com.solvetix.CapView.Objects.SecChannel;
using SecET              = com.solvetix.CapView.Objects.SecET;
using SecTee             = com.solvetix.CapView.Objects.SecTee;
using SecWFBase          = com.solvetix.CapView.Objects.SecWFBase;

namespace com.solvetix.CapView.CodeCheck {
public partial class FrmMemberCodeCheckAiscI : FrmIndividualCodeCheck {
  //=== Chapter F =============================
  //== Chapter F10 ============================
  private static void ProcessF10_AngleXY ( double youngsModulus, double Fy, Aisc14SecAngle angle, int scf,
                                           int scw, ref string applicableSections, DoubleString dsx, DoubleString dsy,
                                           ref double Mnx, double efy, double Lb, double[] stresses, double Cb ) {
    //== Mnx ======================
    // F.10.2(ii), F.10.2(iii)
    double Sx      = angle.GetElasticSM22();
    // SigmaMy is the yield moment Fy*Sx about axis 22; My = 1.5*SigmaMy is the ceiling applied to
    // Mnx after both buckling formulas.
    double SigmaMy = Fy * Sx;
    double My      = 1.5 * SigmaMy;
    // applicableSections collects comma-separated clause tags; it is passed by ref, so the caller
    // sees every tag appended here.
    applicableSections = applicableSections + ", F10.1";
    var    principal = angle.GetPrincipalMomentsOfInertia();
    angle.GetRadiusOfGyrationMinorPrincipal ( principal.Y );

    double tBolt = angle.FlangeThickness;
    double bBolt = angle.FlangeWidth;
    double dBolt = angle.Depth;
    // e folds Cb into E/Lb, so T below works out to 0.66*E*Cb*b^4*t/Lb^2.
    double e     = youngsModulus * Cb / Lb;
    applicableSections = applicableSections + ", F10.2(iii)";
    double T       = 0.66 * e / Lb * bBolt * bBolt * bBolt * bBolt * tBolt;
    // Example: Lb = 100, t = 0.5, b = 5 gives betaRat = 100*0.5/25 = 2 and R = sqrt(1 + 0.78*4) ≈
    // 2.03.
    double betaRat = Lb * tBolt / bBolt / bBolt;
    double R       = Math.Sqrt ( 1 + 0.78 * betaRat * betaRat );

    // The sign of stresses[3] picks the factor: zero or negative uses R - 1 (about 1.03 in the
    // example above), positive uses R + 1 (about 3.03), so T can differ threefold with that
    // stress.
    if ( stresses[3] <= 0 ) {
      T = T * ( R - 1 );
    }
    else {
      T = T * ( R + 1 );
    }
    // SigmaMcr, 0.8 of the yield moment, is both the threshold between the two branches and the
    // scale of the second one.
    double SigmaMcr = 0.8 * SigmaMy;

    // Example with SigmaMcr = 100: T = 50 gives (0.92 - 0.17*0.5)*50 = 0.835*50 = 41.75.
    if ( T <= SigmaMcr ) {
      Mnx = ( 0.92 - 0.17 * T / SigmaMcr ) * T;
      dsx.Set ( Mnx, "Mnx(F10-2)" );
    }
    else {
      // Here T > SigmaMcr, so sqrt(SigmaMcr/T) < 1 and the factor lies between 0.75 and 1.92. T =
      // 400 gives 1.92 - 1.17*0.5 = 1.335, so Mnx = 133.5 for SigmaMcr = 100. The factor exceeds
      // 1.5 only when SigmaMcr/T is below about 0.129, and then Mnx becomes 1.5*SigmaMcr.
      Mnx                     = 1.92 - 1.17 * Math.Sqrt ( SigmaMcr / T );
      if ( Mnx > 1.5 ) Mnx     = 1.5 * SigmaMcr;
      else Mnx                = Mnx * SigmaMcr;
      dsx.Set ( Mnx, "Mnx(F10-3)" );
    }
    // With SigmaMcr = 100, SigmaMy = 125 and My = 187.5, so the 133.5 from the example above is
    // not reduced.
    if ( Mnx > My ) Mnx = My;

    //== Mny ======================
    double Sy = angle.GetElasticSM33();
    // The minor-axis pass repeats the same steps, using depth and web thickness in place of flange
    // width and thickness, and stresses[1] in place of stresses[3].
    SigmaMy = Fy * Sy;
    double Myy = 1.5 * SigmaMy;

    double wBolt = angle.WebThickness;
    double U     = 0.66 * e / Lb * dBolt * dBolt * dBolt * dBolt * wBolt;

    double beta = Lb * wBolt / dBolt / dBolt;
    R = Math.Sqrt ( 1 + 0.78 * beta * beta );

    if ( stresses[1] <= 0 ) {
      U = U * ( R - 1 );
    }
    else {
      U = U * ( R + 1 );
    }
    applicableSections = applicableSections + ", F10.2(iii)(b)";

    double SigmaM = 0.8 * SigmaMy;
    // Mny is local; its value reaches the caller only through the dsy.Set calls below.
    var    Mny    = SigmaM;

    if ( U <= SigmaM ) {
      Mny = ( 0.92 - 0.17 * U / SigmaM ) * U;
      dsy.Set ( Mny, "Mny(F10-2)" );
    }
    else {
      Mny                     = 1.92 - 1.17 * Math.Sqrt ( SigmaM / U );
      if ( Mny > 1.5 ) Mny     = 1.5 * SigmaM;
      else Mny                *= SigmaM;
      dsy.Set ( Mny, "Mny(F10-3)" );
    }
    if ( Mny > Myy ) Mny       = Myy;

    //== Yielding limit state.
    //== Mnx, Flange ==============
    if ( scf > 1 && stresses[3] < 0 ) {
      // Runs only for flange class scf above 1 with negative stresses[3], and can only lower Mnx.
      applicableSections = applicableSections + ", F10.3Flange";
      // SigmaSx is 0.8 of the section's GetSx value and scales both leg formulas below.
      double SigmaSx = 0.8 * angle.GetSx();

      // Class 2 applies a linear reduction in b/t scaled by sqrt(efy); any other class above 1
      // uses the elastic stress 0.71*E/(b/t)^2.
      if ( scf == 2 ) {
        var   Mnxt = Fy * SigmaSx * ( 2.43 - 1.72 * bBolt / tBolt / Math.Sqrt ( efy ) );
        if ( Mnxt < Mnx ) {
          Mnx = Mnxt;
          dsx.Set ( Mnx, "Mnx(F10-7)" );
        }
      }
      else {
        double lambda = bBolt / tBolt;
        // Example: E = 29000, b/t = 20 gives 0.71*29000/400 = 51.475, then multiplied by SigmaSx.
        lambda = 0.71 * youngsModulus / lambda / lambda;
        var    mnxt   = lambda * SigmaSx;

        if ( mnxt < Mnx ) {
          Mnx = mnxt;
          dsx.Set ( Mnx, "Mnx(F10-8)" );
        }
      }
    }

    //== mny, Depth ===============
    if ( scw > 1 && stresses[1] < 0 ) {
      // Same leg check for the depth leg, gated on scw and negative stresses[1], and able only to
      // lower Mny.
      applicableSections = applicableSections + ", F10.3Depth";
      var SigmaSy  = 0.8 * angle.GetSy();
      if ( scw == 2 ) {
        var   mnyt   = Fy * SigmaSy * ( 2.43 - 1.72 * dBolt / wBolt / Math.Sqrt ( efy ) );

        if ( mnyt < Mny ) {
          Mny = mnyt;
          dsy.Set ( Mny, "Mny(F10-7)" );

          // Returning here ends the method at the same point the branch would reach anyway.
          return;
        }
      }
      else {
        double lambda = dBolt / wBolt;
        lambda = 0.71 * youngsModulus / lambda / lambda;
        var    mnxt   = lambda * SigmaSy;

        if ( mnxt < Mny ) {
          Mny = mnxt;
          dsy.Set ( Mny, "Mny(F10-8)" );
        }
      }
    }
  }

  //=== Chapter F ============================
  //== 3 - F2. Doubly Symmetric I Shaped Members and Channels Bent about Major Axis =============
  //== 4 - F6. I Shaped Members and Channels Bent about Minor Axis ==
  private static void ProcessF_Channel ( SortedList   resultsF, double youngsModulus, double Fy, double Lb,
                                         SecAISC sec, int scw, int scf, double Ag, ref string applicableSections,
                                         DoubleString ds, DoubleString dsF6, double Mpx, double Lp, double Cb,
                                         WriteData    wd, UnitSystem unit )
  {
    // The cast has no type check; ProcessF routes only SecType 5 here, and any other section class
    // would throw InvalidCastException.
    var Channel = (Aisc14SecChannel) sec;
    var typeF12 = false;

    //==== F2 =======
    if ( scw == 1 ) {
      // F2 applies only when scw is 1 and scf is at most 1; every other combination falls to F12.
      if ( scf <= 1 ) {
        ds.Set ( Channel.GetF2Mn ( Lb, Lp, Cb, youngsModulus, Fy, Mpx, resultsF ) );
        applicableSections = applicableSections + ", F2";
      }
      else typeF12 = true;
    }
    else typeF12 = true;
    // The minor-axis F6 value is computed in every case, independent of the F2 or F12 choice.
    dsF6.Set ( Channel.GetF6Mn ( youngsModulus, Fy ) );
    applicableSections = applicableSections + ", F6";

    // Tags accumulate in call order, so with F12 the string reads "F1, F6, F12".
    if ( typeF12 ) {
      applicableSections = applicableSections + ", F12";
      var mnLabel = "Mnx(F12-2)";
      // mn becomes the lesser of Fy and EPn/Ag, labelled F12-1 when EPn/Ag is smaller; e.g. Fy =
      // 50, EPn = 400, Ag = 10 gives 40 with label F12-1.
      var mn    = Fy;

      // resultsF must already hold "EPn" as a boxed double: a missing key unboxes null and throws
      // NullReferenceException, and any other stored type throws InvalidCastException.
      var totalArea = (double) resultsF["EPn"];
      var a       = totalArea / Ag;
      if ( mn > a ) {
        mn = a;
        mnLabel = "Mnx(F12-1)";
      }
      // The F12 stress times the elastic modulus about axis 22 sets ds; F2 and F12 never both run,
      // so this is the only major-axis value set on this path.
      var mn1 = mn * ( (SecAISC) Channel ).GetElasticSM22();
      ds.Set ( mn1, mnLabel );
    }
  }

  /// <summary>
  /// Same flow as ProcessF_Channel for the ET section class: F2 when scw is 1 and scf is at most 1,
  /// otherwise the F12 stress times the elastic modulus, with F6 always written to dsF6.
  /// </summary>
  private static void ProcessF_ET ( SortedList   resultsF, double youngsModulus, double Fy, double Lb, SecAISC sec,
                                    int scw, int scf, double Ag, ref string applicableSections, DoubleString ds,
                                    DoubleString dsF6, double Mpx, double Lp, double Cb, WriteData wd,
                                    UnitSystem unit )
  {
    var Channel = (Aisc14SecET) sec;
    var typeF12 = false;

    //==== F2 =======
    if ( scw == 1 ) {
      if ( scf <= 1 ) {
        ds.Set ( Channel.GetF2Mn ( Lb, Lp, Cb, youngsModulus, Fy, Mpx, resultsF ) );
        applicableSections = applicableSections + ", F2";
      }
      else typeF12 = true;
    }
    else typeF12 = true;
    dsF6.Set ( Channel.GetF6Mn ( youngsModulus, Fy ) );
    applicableSections = applicableSections + ", F6";

    if ( typeF12 ) {
      applicableSections = applicableSections + ", F12";
      var mnLabel = "Mnx(F12-2)";
      var mn = Fy;

      var totalArea = (double) resultsF["EPn"];
      var a       = totalArea / Ag;
      if ( mn > a ) {
        mn = a;
        mnLabel = "Mnx(F12-1)";
      }
      ds.Set ( mn * ( (SecAISC) Channel ).GetElasticSM22(), mnLabel );
    }
  }

  /// <summary>
  /// Fills resultsF with Cb, the plastic moments, Lp, the final major and minor nominal moments
  /// (FMnx, FMny) and the clause list, and returns Cb and thetaW through ref. Every key is added
  /// with Add, so resultsF must not already contain any of them.
  /// </summary>
  private static void ProcessF ( SortedList   resultsF, int ccType, double Pr, int loadStep,
                                 ArrayList    forces5,
                                 double youngsModulus, double Fy, double Lb, SecAISC sec, int scw, int scf,
                                 double Ag, double[] stresses, ref double Cb, ref double thetaW, WriteData wd,
                                 UnitSystem unit ) {
    // A non-positive Cb asks for it to be computed from forces5; a positive value from the caller
    // is kept.
    if ( Cb <= 0 ) Cb = ComputeCb ( forces5 );

    //******** F1 ***************
    if ( Pr > 0 ) {
      // With axial load, Cb is scaled by sqrt(1 + factor*Pr/Pey), where factor is 1 for ccType 1
      // and 1.6 otherwise. Example: Pr/Pey = 0.25 gives sqrt(1.25) ≈ 1.118 for ccType 1, or
      // sqrt(1.4) ≈ 1.183 otherwise.
      var factor = ccType == 1 ? 1 : 1.6;
      var Pey    = Math.PI * Math.PI * youngsModulus * sec.GetMomentOfInertia33 () / Lb / Lb;
      if ( wd != null ) wd.WriteLineWithTab ( "Pey",unit.FromDbForce ( Pey ).ToString () );
      var B1 = 1 + factor * Pr / Pey;
      Cb = Cb * Math.Sqrt ( B1 );
    }
    // The adjusted Cb is stored, returned to the caller via ref and passed to every section
    // routine below.
    resultsF.Add ( "Cb(F1-1)", Cb );

    //******** F2 or F6 ***************
    var Mpx = Fy * sec.GetPlasticSM22 ();
    resultsF.Add ( "Mpx", Mpx );
    var Mpy = Fy * sec.GetPlasticSM33 ();
    resultsF.Add ( "Mpy", Mpy );
    if ( wd != null ) {
      wd.WriteLineWithTab ( "Cb(F1-1)",Cb.ToString () );
      wd.WriteLineWithTab ( "Mpx(F2-1)", unit.FromDbMoment ( Mpx ).ToString (),
                           "Mpy(F2-1)", unit.FromDbMoment ( Mpy ).ToString () );
    }

    var Mn = Mpx;
    // r = E/Fy and its square root feed Lp and several section routines.
    var r  = youngsModulus / Fy;
    var rootR = Math.Sqrt ( r );
    var mn = new DoubleString ();

    // Lp comes from sqrt(E/Fy) and the radius of gyration about axis 33, and is handed to the
    // channel, ET, WF and PGU routines.
    var Lp = Aisc14P16F_Flexure.F2d5Lp ( rootR, sec.GetRadiusOfGyration33 () );
    resultsF.Add ( "Lp(F2)", Lp );
    if ( wd != null ) wd.WriteLineWithTab ( "Lp(F2-5)",unit.FromDbLength ( Lp ).ToString () );
    var  applicableSections = "F1";

    // StressLimit starts at Mpx labelled F2-1; section routines replace or lower it, and types
    // with no branch keep Mpx.
    var StressLimit = new DoubleString ( Mn, "Mn(F2-1)" );
    // Added before the dispatch, while StressLimit still holds Mpx.
    resultsF.Add ( "F2d1Mn", new DoubleString ( StressLimit ) );

    switch ( sec.SecType ) {
      case 5:  //SecTypeChannel
        ProcessF_Channel ( resultsF, youngsModulus, Fy, Lb, sec, scw, scf, Ag, ref applicableSections, StressLimit,
                           mn, Mpx, Lp, Cb, wd, unit );
        break;
      case 18: //  SecTypeET
        ProcessF_ET ( resultsF, youngsModulus, Fy, Lb, sec, scw, scf, Ag, ref applicableSections, StressLimit,
                           mn, Mpx, Lp, Cb, wd, unit );
        break;
      case 1:  //SecTypeWFBase
      case 16: // SecTypeWFVar
      case 11: // SecTypePGD
        ProcessF_WF ( resultsF, youngsModulus, Fy, Lb, sec, scw, scf, ref applicableSections, StressLimit,
                      mn, Mpx, Lp, Cb, wd, unit );
        break;
      case 13:  //SecTypePGU
        ProcessF_PGU ( resultsF, youngsModulus, Fy, Lb, sec, scw, scf, ref applicableSections, StressLimit,
                       mn, Mpx, Lp, Cb, stresses, wd, unit );
        break;
      case 4: //SecTypeBox
        ProcessF_Box ( resultsF, youngsModulus, Fy, sec, scw, scf, ref applicableSections, StressLimit,
                       mn, Mpx, ref Mn, rootR, wd, unit );
        break;
      case 7: //SecTypeBar
        ProcessF_Bars ( youngsModulus, Fy, Lb, sec, ref applicableSections, StressLimit, mn, Cb, ref Mn, r, wd, unit );
        break;
      case 0: //SecTypePipe
        // A pipe whose diameter is at most 2.05 wall thicknesses is checked as a solid bar. E.g. D
        // = 4, Tw = 2 gives 4 <= 4.1 and goes to ProcessF_Bars, while Tw = 1.9 gives 4 > 3.9 and
        // goes to ProcessF_Tube.
        if ( sec.D <= sec.Tw * 2.05 ) {
          ProcessF_Bars ( youngsModulus, Fy, Lb, sec, ref applicableSections, StressLimit, mn, Cb, ref Mn, r, wd, unit );
        }
        else {
          ProcessF_Tube ( youngsModulus, Fy, sec, scf, ref applicableSections, StressLimit, ref Mn, r, wd, unit );
        }
        // Round sections take the minor-axis moment equal to the major one.
        mn.Set ( StressLimit );
        break;
      case 6: //SecTypeTee
        ProcessF9_Tee ( youngsModulus, Fy, sec, scf, ref applicableSections, StressLimit, ref Mn, r, Lb, stresses,
                        rootR, wd, unit );
        // The tee and double-angle routines receive no minor-axis DoubleString, so mn is set equal
        // to StressLimit afterwards.
        mn.Set ( StressLimit );
        break;
      case 17: //SecTypeDAngles
        ProcessF9_DAngles ( youngsModulus, Fy, sec, scf, ref applicableSections, StressLimit, ref Mn, r, Lb, stresses,
                            rootR, wd, unit );
        mn.Set ( StressLimit );
        break;
      case 3: //SecTypeAngle
        ProcessF10_Angle ( youngsModulus, Fy, sec, scf, scw, ref applicableSections, StressLimit, mn, ref Mn, r, Lb,
                           stresses, Cb, ref thetaW, wd, unit );
        // Only the angle branch records ThetaW, the value ProcessF10_Angle returns through the ref
        // parameter.
        resultsF.Add ( "ThetaW", thetaW );
        break;
      default:
        // The warning names the type label, and StressLimit stays at Mpx.
        ShowThisWarningMessageOnlyOnce ( "AISC 2010 Code Check for " + 
                                         SecAISC.TypeLabels[sec.SecType] 
                                          + " Sections is yet to be implemented." );
        break;
    }

    resultsF.Add ( "FApplicable", applicableSections );
    resultsF.Add ( "FMnx", StressLimit );
    resultsF.Add ( "FMny", mn );
    // Each reported moment is labelled with the comment of the formula that last set it.
    if ( wd != null ) wd.WriteLineWithTab ( "Mnx(" + StressLimit.Comment + ")", unit.FromDbMoment ( StressLimit.Data ).ToString (),
                                            "Mny(" + mn.Comment + ")", unit.FromDbMoment ( mn.Data ).ToString () );
  }

  //=== Chapter G ============================
  private static void ProcessG ( SortedList resultsG, int ccType, Sec6Forces secForces, double youngsModulus,
                                 double yieldStress, SecAISC sec, double kvy, double kvx, double Ag,
                                 double Lv, double aSIF, WriteData wd, UnitSystem unit )
  {
    // applicableSections starts as "G" and gains tags per branch; a bar section (type 7) keeps
    // just "G" and stores no shear values.
    var applicableSections = "G";
    double Aw;
    double KvOverth;

    //== Shear result. ==
    if ( sec.SecType == 1 || sec.SecType == 16 ) //SecTypeWFBase || SecTypeWFVar
    {
      SecWFBase WFBase = (SecWFBase) sec;

      // For each shape, the y direction uses Shear3 with a web area and the x direction uses
      // Shear2 with a flange area, both as magnitudes; Aw and KvOverth are reassigned before each
      // call.
      KvOverth = WFBase.Geth() / WFBase.WebThickness;
      Aw       = WFBase.Depth * WFBase.WebThickness;
      ProcessG0 ( resultsG, ccType, Math.Abs ( secForces.Shear3 ), youngsModulus, yieldStress, sec,
                  kvy, Aw, KvOverth, "y", aSIF, wd, unit );

      KvOverth = WFBase.GetHalfFlangeWidth2Thickness();
      Aw       = 2 * WFBase.FlangeWidth * WFBase.FlangeThickness;
      // Flange shear uses a fixed kv of 1.2; only the WF, PGD, PGU, channel and ET web checks use
      // the caller's kvy.
      ProcessG0 ( resultsG, ccType, Math.Abs ( secForces.Shear2 ), youngsModulus, yieldStress, sec,
                  1.2, Aw, KvOverth, "x", aSIF, wd, unit );
      applicableSections = applicableSections + ", G2.1, G7";
    }
    else if ( sec.SecType == 11 ) //SecTypePGD
    {
      Aisc14SecPGD wfd = (Aisc14SecPGD) sec;
      KvOverth = wfd.Geth() / wfd.WebThickness;
      // The PGD web area counts two webs: depth times web thickness times 2.
      Aw       = wfd.Depth * wfd.WebThickness * 2;
      ProcessG0 ( resultsG, ccType, Math.Abs ( secForces.Shear3 ), youngsModulus, yieldStress, sec,
                  kvy, Aw, KvOverth, "y", aSIF, wd, unit );

      KvOverth = wfd.GetTableB4d1a_bot();
      Aw       = 2 * wfd.FlangeWidth * wfd.FlangeThickness;
      ProcessG0 ( resultsG, ccType, Math.Abs ( secForces.Shear2 ), youngsModulus, yieldStress, sec,
                  1.2, Aw, KvOverth, "x", aSIF, wd, unit );
      applicableSections = applicableSections + ", G2.1, G7";
    }
    else if ( sec.SecType == 13 ) //SecTypePGU
    {
      var wfd = (Aisc14SecPGU) sec;
      KvOverth = wfd.GetTableB4d1a_hotw();
      Aw       = wfd.Depth * wfd.WebThickness;
      ProcessG0 ( resultsG, ccType, Math.Abs ( secForces.Shear3 ), youngsModulus, yieldStress, sec,
                  kvy, Aw, KvOverth, "y", aSIF, wd, unit );

      KvOverth = wfd.GetTableB4d1a_bot();
      Aw       = wfd.GetTotalFlangeArea();
      ProcessG0 ( resultsG, ccType, Math.Abs ( secForces.Shear2 ), youngsModulus, yieldStress, sec,
                  1.2, Aw, KvOverth, "x", aSIF, wd, unit );
      applicableSections = applicableSections + ", G2.1b, G7";
    }
    else if ( sec.SecType == 5 ) //SecTypeChannel
    {
      SecChannel Channel = (SecChannel) sec;

      KvOverth = Channel.GetWebInnerDepth() / Channel.WebThickness;
      Aw       = Channel.Depth * Channel.WebThickness;
      ProcessG0 ( resultsG, ccType, Math.Abs ( secForces.Shear3 ), youngsModulus, yieldStress, sec,
                  kvy, Aw, KvOverth, "y", aSIF, wd, unit );

      KvOverth = Channel.FlangeWidth / Channel.WebThickness;
      Aw       = 2 * Channel.FlangeWidth * Channel.FlangeThickness;
      ProcessG0 ( resultsG, ccType, Math.Abs ( secForces.Shear2 ), youngsModulus, yieldStress, sec,
                  1.2, Aw,
                  KvOverth, "x", aSIF, wd, unit );
      applicableSections = applicableSections + ", G2.1, G7";
    }
    else if ( sec.SecType == 18 ) //SecTypeET
    {
      var Channel = (SecET) sec;

      KvOverth = Channel.GetWebInnerDepth() / Channel.Thickness;
      Aw       = Channel.GetChannelEqualWidth() * Channel.Thickness;
      ProcessG0 ( resultsG, ccType, Math.Abs ( secForces.Shear3 ), youngsModulus, yieldStress, sec,
                  kvy, Aw, KvOverth, "y", aSIF, wd, unit );

      var h0 = Channel.GetChannelEqualHeight ();
      KvOverth = h0 / Channel.Thickness;
      Aw       = 2 * h0 * Channel.Thickness;
      ProcessG0 ( resultsG, ccType, Math.Abs ( secForces.Shear2 ), youngsModulus, yieldStress, sec,
                  1.2, Aw,
                  KvOverth, "x", aSIF, wd, unit );
      applicableSections = applicableSections + ", G2.1, G7";
    }
    else if ( sec.SecType == 6 ) //SecTypeTee
    {
      var wfd = (Aisc14SecTee) sec;

      KvOverth = wfd.GetTableB4d1a_hotw();
      Aw       = wfd.Depth * wfd.WebThickness;
      ProcessG0 ( resultsG, ccType, Math.Abs ( secForces.Shear3 ), youngsModulus, yieldStress, sec,
                  1.2, Aw, KvOverth, "y", aSIF, wd, unit );

      KvOverth = wfd.GetTableB4d1a_bot();
      Aw       = wfd.TopFlangeWidth * wfd.FlangeThickness;
      ProcessG0 ( resultsG, ccType, Math.Abs ( secForces.Shear2 ), youngsModulus, yieldStress, sec,
                  1.2, Aw, KvOverth, "x", aSIF, wd, unit );
      applicableSections = applicableSections + ", G2.1b, G7";
    }
    else if ( sec.SecType == 17 ) //SecTypeDAngles
    {
      var wfd = (Aisc14SecDAngles) sec;

      KvOverth = wfd.GetTableB4d1a_hotw();
      Aw       = wfd.Depth * wfd.WebThicknessDouble;
      ProcessG0 ( resultsG, ccType, Math.Abs ( secForces.Shear3 ), youngsModulus, yieldStress, sec,
                  1.2, Aw, KvOverth, "y", aSIF, wd, unit );

      KvOverth = wfd.GetTableB4d1a_bot();
      Aw       = wfd.TopTotalFlangeWidth * wfd.FlangeThickness;
      ProcessG0 ( resultsG, ccType, Math.Abs ( secForces.Shear2 ), youngsModulus, yieldStress, sec,
                  1.2, Aw, KvOverth, "x", aSIF, wd, unit );
      applicableSections = applicableSections + ", G2.1b, G7";
    }
    else if ( sec.SecType == 3 ) //SecTypeAngle
    {
      var Angle = (SecAngle) sec;
      KvOverth = Angle.Depth / Angle.WebThickness;
      Aw       = Angle.Depth * Angle.WebThickness;
      ProcessG0 ( resultsG, ccType, Math.Abs ( secForces.Shear3 ), youngsModulus, yieldStress, sec,
                  1.2, Aw, KvOverth, "y", aSIF, wd, unit );

      KvOverth = Angle.FlangeWidth / Angle.FlangeThickness;
      Aw       = Angle.FlangeWidth * Angle.FlangeThickness;
      ProcessG0 ( resultsG, ccType, Math.Abs ( secForces.Shear2 ), youngsModulus, yieldStress, sec,
                  1.2, Aw, KvOverth, "x", aSIF, wd, unit );
      applicableSections = applicableSections + ", G2.1, G7";
    }
    else if ( sec.SecType == 4 ) //SecTypeBox
    {
      var sseBox = (SecBox) sec;

      var webThk   = sseBox.WebThickness;
      var flangeThk =  sseBox.FlangeThickness;
      // With SAW_ERW equal to 1, both wall thicknesses drop to 93% for area and slenderness; e.g.
      // 0.5 becomes 0.465.
      if ( sec.SAW_ERW == 1 ) {
        webThk *= 0.93;
        flangeThk *= 0.93;
      }
      // The clear web length subtracts one flange thickness from GetWebInnerDepth. Both webs
      // count, so Aw = 2*lWeb*webThk, and kv = 5 is passed for both directions.
      var lWeb   = sseBox.GetWebInnerDepth () - sseBox.FlangeThickness;
      Aw       = 2 * lWeb * webThk;
      KvOverth = lWeb / webThk;
      ProcessG0 ( resultsG, ccType, Math.Abs ( secForces.Shear3 ), youngsModulus, yieldStress, sec,
                  5, Aw, KvOverth, "y", aSIF, wd, unit );

      var lflange = sseBox.GetFlangeInnerWidth () - sseBox.WebThickness;
      Aw       = 2 * lflange * flangeThk;
      KvOverth = lflange / flangeThk;
      ProcessG0 ( resultsG, ccType, Math.Abs ( secForces.Shear2 ), youngsModulus, yieldStress, sec,
                  5, Aw, KvOverth, "x", aSIF, wd, unit );
      applicableSections = applicableSections + ", G5";
    }
    else if ( sec.SecType == 0 ) //SecTypePipe
    {
      // Pipes get a single check, using Shear3 only; the G6 keys carry no direction suffix.
      ProcessG6 ( resultsG, ccType, Math.Abs(secForces.Shear3), youngsModulus, yieldStress, Lv, Ag, 
                  sec.D, sec.Tw, aSIF, sec.SAW_ERW, wd, unit );
      applicableSections = applicableSections + ", G6";
    }
    else if ( sec.SecType != 7 ) //SecTypeBar
    {
      ShowThisWarningMessageOnlyOnce ( "AISC 2010 Code Check G for " + 
                                       SecAISC.TypeLabels[sec.SecType] + 
                                       " Sections is yet to be implemented." );
    }
    resultsG.Add ( "GApplicable", applicableSections );
  }

  /// <summary>
  /// WarningMessages is a shared static collection, so each distinct text is shown in a MessageBox
  /// at most once while the collection holds it.
  /// </summary>
  private static void ShowThisWarningMessageOnlyOnce ( string warningMessage ) {
    if ( !WarningMessages.Contains ( warningMessage ) ) {
      MessageBox.Show ( warningMessage );
      WarningMessages.Add ( warningMessage );
    }
  }

  /// <summary>
  /// Pipe shear: Fcr is the larger of the two buckling stresses, capped at 0.6*Fy, and Vn =
  /// Fcr*Ag/2. The Lv-based stress counts only when Lv &gt; 0.
  /// </summary>
  private static void ProcessG6 ( SortedList results, int ccType, double totalShear, double youngsModulus,
                                  double yieldStress, double Lv, double Ag,
                                  double od, double th0, double aSIF, int saw_erw, WriteData wd, UnitSystem unit ) {
    var th = th0;
    if ( saw_erw == 1 ) th *= 0.93;
    var lambda = od / th;
    var Vn = new DoubleString ( 0, "Vn(G6-1)" );
    // Example: E = 29000, D/t = 40 gives 40^1.5 ≈ 252.98 and fcr ≈ 22620/252.98 ≈ 89.4; with Fy =
    // 50 the 0.6*Fy cap of 30 wins below.
    var fcr = 0.78 * youngsModulus / Math.Pow ( lambda, 1.5 );
    var dataFcr = new DoubleString ( fcr, "Fcr(G6-2b)" );
    if ( wd != null ) wd.WriteLineWithTab ( "Fcr(G6-2b)", unit.FromDbForce ( fcr ).ToString(), "D/t", lambda.ToString () );
    // A non-positive Lv skips G6-2a, leaving G6-2b as the buckling stress.
    if ( Lv > 0 ) {
      var lambda2 = Lv / od;

      var fcr2 = 1.6 * youngsModulus / Math.Sqrt ( lambda2 ) / Math.Pow ( lambda, 1.25 );
      if ( wd != null ) wd.WriteLineWithTab ( "Fcr(G6-2a)",unit.FromDbForce ( fcr2 ).ToString() );
      if ( fcr2 > fcr ) {
        fcr = fcr2;
        dataFcr.Data    = fcr2;
        dataFcr.Comment = "Fcr(G6-2a)";
      }
    }

    var fcr1 = 0.6 * yieldStress;
    if ( fcr > fcr1 ) {
      fcr             = fcr1;
      dataFcr.Data    = fcr;
      dataFcr.Comment = "Fcr = 0.6*Fy";
    }

    // Vn uses half the gross area.
    Vn.Data = fcr * Ag / 2;
    results.Add ( "G6Vn", Vn );
    results.Add ( "G6Fcr", dataFcr );

    // For ccType 0 the ratio is multiplied by omega = 1.67/aSIF (1.67 when aSIF is 1); for any
    // other ccType it is divided by phi 0.9.
    var vrVc    = totalShear / Vn.Data;
    const double phiVn = 0.9;
    var omegaV = 1.67 / aSIF;
    if ( ccType == 0 ) vrVc *= omegaV;
    else vrVc /= phiVn;
    results.Add ( "GVrVc", vrVc );

    if ( wd != null ) {
      wd.WriteLineWithTab ( "Vn(G6)", unit.FromDbForce ( Vn.Data ).ToString(), dataFcr.Comment,
                            unit.FromDbForce ( dataFcr.Data ).ToString() );
      wd.WriteLineWithTab ( "Phiv", phiVn.ToString (),
                            "Omegav", omegaV.ToString () );
      wd.WriteLineWithTab ( "Vr/Vc", vrVc.ToString () );
    }
  }

  /// <summary>
  /// Computes Vn = 0.6*Fy*Aw*Cv for one direction and stores it with its factors under keys
  /// suffixed by shearDir. The "x" and "y" calls therefore share one list, but repeating a
  /// direction throws.
  /// </summary>
  private static void ProcessG0 ( SortedList results, int ccType, double totalShear, double youngsModulus,
                                  double yieldStress, SecAISC sec, double kv, double Aw,
                                  double KvOverth, String shearDir, double aSIF, WriteData wd, UnitSystem unit ) {
    double Cv = 1.0;
    double phiV = 0.9;
    double omegaV = 1.67 / aSIF;
    // a1 = sqrt(E/Fy); e.g. E = 29000, Fy = 50 gives a1 ≈ 24.08 and 2.24*a1 ≈ 53.9.
    var a1 = Math.Sqrt ( youngsModulus / yieldStress );
    var skip = false;
    // A WF or WFVar web that is not built-up, with KvOverth up to 2.24*a1, keeps Cv = 1 and
    // switches to phi 1.0 and omega 1.5/aSIF. With the numbers above, h/tw = 40 qualifies.
    if ( sec.SecType == 1 || sec.SecType == 16 ) {
      //SecTypeWFBase || SecTypeWFVar
      if ( !sec.IsBuiltupSec () ) {
        Cv = 1.0;
        if ( KvOverth <= 2.24 * a1 ) {
          phiV   = 1.0;
          omegaV = 1.5 / aSIF;
          skip   = true;
        }
      }
    }
    // All other cases except pipe and bar take Cv from G2Cv; pipe and bar keep Cv = 1.
    if ( !skip && sec.SecType != 0 && sec.SecType != 7 ) //SecTypePipe && SecTypeBar
    {
      Cv = Aisc14P16G_Shear.G2Cv ( kv, a1, KvOverth );
    }
    var vn = 0.6 * yieldStress * Aw * Cv;
    results.Add ( "G2Vn" + shearDir, vn );
    results.Add ( "G2VnLabel" + shearDir, "Vn(G2-1)" );
    results.Add ( "GPhiv" + shearDir, phiV );
    results.Add ( "GOmegav" + shearDir, omegaV );
    results.Add ( "GAw" + shearDir, Aw );
    results.Add ( "Cv" + shearDir, Cv );

    // Same demand-to-capacity form as ProcessG6: multiplied by omega for ccType 0, divided by phi
    // otherwise.
    var vrVc = totalShear / vn;
    if ( ccType == 0 ) vrVc *= omegaV;
    else vrVc /= phiV;
    results.Add ( "GVrVc" + shearDir, vrVc );

    if ( wd != null ) {
      wd.WriteLineWithTab ( "Vn" + shearDir + "(G2-1)",
                            unit.FromDbForce ( vn ).ToString(),
                            "Phiv" + shearDir, phiV.ToString () );
      wd.WriteLineWithTab ( "Omegav" + shearDir, omegaV.ToString(),
                            "GAw" + shearDir, unit.FromDbArea ( Aw ).ToString(),
                            "Cv" + shearDir, Cv.ToString () );
      wd.WriteLineWithTab ( "Vr/Vc" + shearDir, vrVc.ToString () );
    }
  }

  /// <summary>
  /// Returns the stored value unboxed as a double, or 0 when the label is absent. A stored
  /// non-double, such as a DoubleString, throws InvalidCastException.
  /// </summary>
  private static double GetDouble ( SortedList results, string label ) {
    if ( results.Contains ( label ) ) return (double) results[label];
    return 0;
  }
}
}
