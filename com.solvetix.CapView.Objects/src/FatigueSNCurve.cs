/*
 * Builds and evaluates piecewise log-log fatigue S-N curves. Set(type) maps a curve code to
 * constants and passes them to one builder, which sizes the arrays with NewArrays, fills points
 * (Ca[i], Sa[i]) with negative slopes Slopea[i], sets the endurance stress Send and then calls
 * SetLog. Segment i starts at point i and runs toward more cycles, so the arrays rise in cycles
 * and fall in stress. GetStress and GetNoOfCycles read the plain arrays, while the thickness
 * routine reads SaLog and SendLog, so any edit to Sa, Ca or Send must be followed by SetLog.
 * Copying and display-level comparison of whole curves, or of the points alone, complete the
 * class.
 */
using System;
using com.solvetix.Objects ;
using System.Collections;
using System.Windows.Forms;

namespace com.solvetix.CapView.Objects
{
	public class FatigueSnCurve:CapObject
	{
		/// <summary>
		/// Stresses below Send get NoFailure from GetNoOfCycles. It is compared directly with Sa,
		/// so it must be stored in the same units, and SetLog keeps SendLog in step with it.
		/// </summary>
		public double Send;  //Stress at endurance limit;
    ///<summary> initially created in ksi. </summary>
    public double[] Sa=new double[0]; 
    /// <summary>
    /// Cycle count at the start of each segment. Ca[i] pairs with Sa[i], and the values rise with i
    /// so that GetStress can scan from the end.
    /// </summary>
    public double[] Ca=new double[0] ;
    /// <summary>
    /// Slope of each segment in log stress against log cycles, stored negative (-m). GetStress
    /// raises to 1/Slopea[i] and GetNoOfCycles raises to Slopea[i].
    /// </summary>
    public double[] Slopea=new double[0] ;
    public string Description="";

    /// <summary>
    /// Stresses are corrected for thickness only above this value. Set and the DNV builders
    /// overwrite it.
    /// </summary>
    public double Thicref;  //Reference thickness
    /// <summary>
    /// SaLog and CaLog hold the natural logs of Sa and Ca, filled by SetLog. The thickness routine
    /// reads SaLog instead of Sa, so these arrays go stale if Sa or Ca change without a SetLog
    /// call.
    /// </summary>
    public double[] SaLog=new double[0] ;
    public double[] CaLog=new double[0] ;
    public double SendLog;
    ///<summary> For thickness correction. 0: none </summary>
    public int Nthick=1;

    /// <summary>
    /// Returned by GetNoOfCycles for any stress below Send. It stands for an unlimited life.
    /// </summary>
    public const double NoFailure = 1.0e+30;

    /// <summary>
    /// Indexed by the curve codes below, so entry k names curve k. Entry 0 has no builder in Set.
    /// An index outside 0–49 makes Set throw IndexOutOfRangeException after Nthick and Thicref have
    /// already been reset.
    /// </summary>
    public static readonly string[] Descriptions=
        new string[]{"No Reset",
                     "API RP 2A Welded Joints", "API RP 2A Cast Joints",
                     "API RP 2A Cathodic Protection Joints", 
                     "API RP 2A Cathodic Protection Joints in Air",
                     "DNV B1 Curve in Air", "DNV B2 Curve in Air",
                     "DNV C Curve in Air", "DNV C1 Curve in Air", "DNV C2 Curve in Air", 
                     "DNV D Curve in Air", "DNV E Curve in Air",
                     "DNV F Curve in Air", "DNV F1 Curve in Air", "DNV F3 Curve in Air", 
                     "DNV G Curve in Air", 
                     "DNV W1 Curve in Air", "DNV W2 Curve in Air", "DNV W3 Curve in Air", 
                     "DNV T Curve in Air",
                     
                     "DNV B1 in Seawater w/ CathodicProtection",
                     "DNV B2 in Seawater w/ CathodicProtection",
                     "DNV C in Seawater w/ CathodicProtection",
                     "DNV C1 in Seawater w/ CathodicProtection",
                     "DNV C2 in Seawater w/ CathodicProtection",
                     "DNV D in Seawater w/ CathodicProtection",
                     "DNV E in Seawater w/ CathodicProtection",
                     "DNV F in Seawater w/ CathodicProtection",
                     "DNV F1 in Seawater w/ CathodicProtection",
                     "DNV F3 in Seawater w/ CathodicProtection",
                     "DNV G in Seawater w/ CathodicProtection",
                     "DNV W1 in Seawater w/ CathodicProtection",
                     "DNV W2 in Seawater w/ CathodicProtection",
                     "DNV W3 in Seawater w/ CathodicProtection",
                     "DNV T in Seawater w/ CathodicProtection",
                     
                     "DNV B1 for free corrosion",
                     "DNV B2 for free corrosion",
                     "DNV C for free corrosion",
                     "DNV C1 for free corrosion",
                     "DNV C2 for free corrosion",
                     "DNV D for free corrosion",
                     "DNV E for free corrosion",
                     "DNV F for free corrosion",
                     "DNV F1 for free corrosion",
                     "DNV F3 for free corrosion",
                     "DNV G for free corrosion",
                     "DNV W1 for free corrosion",
                     "DNV W2 for free corrosion",
                     "DNV W3 for free corrosion",
                     "DNV T for free corrosion"};
     
    /// <summary>
    /// Curve codes passed to Set. Each value is also its index into Descriptions, so a new code
    /// must be added at the matching position in that array.
    /// </summary>
    public const int API2005WeldedJoints=1;
    public const int API2005CastJoints=2;
    public const int API2005CathodicProtection=3;
    public const int API2005CathodicProtectionAir=4;
    public const int DNVB1Air=5;
    public const int DNVB3Air=6;
    public const int DNVCAir=7;
    public const int DNVC1Air=8;
    public const int DNVC2Air=9;
    public const int DNVDAir=10;
    public const int DNVE1Air=11;
    public const int DNVFAir=12;
    public const int DNVF1Air=13;
    public const int DNVF3Air=14;
    public const int DNVGAir=15;
    public const int DNVW1Air=16;
    public const int DNVW2Air=17;
    public const int DNVW3Air=18;
    public const int DNVTAir=19;
    public const int DNVB1SeawaterCathodicProtection=20;
    public const int DNVB2SeawaterCathodicProtection=21;
    public const int DNVCSeawaterCathodicProtection=22;
    public const int DNVC1SeawaterCathodicProtection=23;
    public const int DNVC2SeawaterCathodicProtection=24;
    public const int DNVDSeawaterCathodicProtection=25;
    public const int DNVESeawaterCathodicProtection=26;
    public const int DNVFSeawaterCathodicProtection=27;
    public const int DNVF1SeawaterCathodicProtection=28;
    public const int DNVF3SeawaterCathodicProtection=29;
    public const int DNVGSeawaterCathodicProtection=30;
    public const int DNVW1SeawaterCathodicProtection=31;
    public const int DNVW2SeawaterCathodicProtection=32;
    public const int DNVW3SeawaterCathodicProtection=33;
    public const int DNVTSeawaterCathodicProtection=34;
    public const int DNVB1FreeCorrosion=35;
    public const int DNVB2FreeCorrosion=36;
    public const int DNVCFreeCorrosion=37;
    public const int DNVC1FreeCorrosion=38;
    public const int DNVC2FreeCorrosion=39;
    public const int DNVDFreeCorrosion=40;
    public const int DNVEFreeCorrosion=41;
    public const int DNVFFreeCorrosion=42;
    public const int DNVF1FreeCorrosion=43;
    public const int DNVF3FreeCorrosion=44;
    public const int DNVGFreeCorrosion=45;
    public const int DNVW1FreeCorrosion=46;
    public const int DNVW2FreeCorrosion=47;
    public const int DNVW3FreeCorrosion=48;
    public const int DNVTFreeCorrosion=49;
   
    /// <summary>
    /// Leaves empty arrays and Send at 0. A curve must be built or copied in before GetStress or
    /// GetNoOfCycles, which fall back to element 0 and throw on empty arrays.
    /// </summary>
    public FatigueSnCurve ()
    {
    }
    public FatigueSnCurve (int type)
    {
      Set (type);
    }

    /// <summary>
    /// Resets Nthick to 1 and Thicref before choosing a builder. The DNV builders overwrite both
    /// fields, while the API ones keep them. With type 0 only these two fields and Description
    /// change, leaving the previous points, Send and logs in place.
    /// </summary>
    public void Set (int type)
    {
      Nthick=1;
      Thicref=0.052083333333333336;
      Description=Descriptions[type];
      if (type==API2005WeldedJoints)
      {
        CreateStandardCurveFromKsi(9.95, 1.0e+7, 3, 5);
      }
      else if (type==API2005CastJoints)
      {
        CreateStandardCurveFromKsi(11.8, 1.0e+7, 4, 5);
      }
      else if (type==API2005CathodicProtection)
      {
        // These two cases take a stress at the given cycle count rather than a log intercept.
        CreateStandardCurveFromMPa(94, 1.8e+6, 3, 5);
      }
      else if (type==API2005CathodicProtectionAir)
      {
        CreateStandardCurveFromMPa(67, 1.0e+7, 3, 5);
      }
      else if (type==DNVB1Air)
      {
        // DNV arguments are m1, the first log intercept, the knee cycle count, the log intercept
        // of the m = 5 segment and the Nthick code. Nthick 0, used for B1 and B2, turns thickness
        // correction off.
        CreateDNVStandardCurveFromMPa(4, 15.117, 1e+7, 17.146, 0);
      }
      else if (type==DNVB3Air)
      {
        CreateDNVStandardCurveFromMPa(4, 14.885, 1e+7, 16.856, 0);
      }
      else if (type==DNVCAir)
      {
        CreateDNVStandardCurveFromMPa(3, 12.592, 1e+7, 16.320, 3);
      }
      else if (type==DNVC1Air)
      {
        CreateDNVStandardCurveFromMPa(3, 12.449, 1e+7, 16.081, 3);
      }
      else if (type==DNVC2Air)
      {
        CreateDNVStandardCurveFromMPa(3, 12.301, 1e+7, 15.835, 3);
      }
      else if (type==DNVDAir)
      {
        CreateDNVStandardCurveFromMPa(3, 12.164, 1e+7, 15.606, 4);
      }
      else if (type==DNVE1Air)
      {
        CreateDNVStandardCurveFromMPa(3, 12.010, 1e+7, 15.350, 4);
      }
      else if (type==DNVFAir)
      {
        CreateDNVStandardCurveFromMPa(3, 11.855, 1e+7, 15.091, 5);
      }
      else if (type==DNVF1Air)
      {
        CreateDNVStandardCurveFromMPa(3, 11.699, 1e+7, 14.832, 5);
      }
      else if (type==DNVF3Air)
      {
        CreateDNVStandardCurveFromMPa(3, 11.546, 1e+7, 14.576, 5);
      }
      else if (type==DNVGAir)
      {
        CreateDNVStandardCurveFromMPa(3, 11.398, 1e+7, 14.330, 5);
      }
      else if (type==DNVW1Air)
      {
        CreateDNVStandardCurveFromMPa(3, 11.261, 1e+7, 14.101, 5);
      }
      else if (type==DNVW2Air)
      {
        CreateDNVStandardCurveFromMPa(3, 11.107, 1e+7, 13.845, 5);
      }
      else if (type==DNVW3Air)
      {
        CreateDNVStandardCurveFromMPa(3, 10.970, 1e+7, 13.617, 5);
      }
      else if (type==DNVTAir)
      {
        CreateDNVStandardCurveFromMPa(3, 12.164, 1e+7, 15.606, 6);
      }
      else if (type==DNVB1SeawaterCathodicProtection)
      {
        // The cathodic cases put the knee at 1e6 instead of 1e7, and their first intercepts are
        // lower than the in-air ones.
        CreateDNVStandardCurveFromMPa(4, 14.917, 1e+6, 17.146, 0);
      }
      else if (type==DNVB2SeawaterCathodicProtection)
      {
        CreateDNVStandardCurveFromMPa(4, 14.685, 1e+6, 16.856, 0);
      }
      else if (type==DNVCSeawaterCathodicProtection)
      {
        CreateDNVStandardCurveFromMPa(3, 12.192, 1e+6, 16.320, 3);
      }
      else if (type==DNVC1SeawaterCathodicProtection)
      {
        CreateDNVStandardCurveFromMPa(3, 12.049, 1e+6, 16.081, 3);
      }
      else if (type==DNVC2SeawaterCathodicProtection)
      {
        CreateDNVStandardCurveFromMPa(3, 11.901, 1e+6, 15.835, 3);
      }
      else if (type==DNVDSeawaterCathodicProtection)
      {
        CreateDNVStandardCurveFromMPa(3, 11.764, 1e+6, 15.606, 4);
      }
      else if (type==DNVESeawaterCathodicProtection)
      {
        CreateDNVStandardCurveFromMPa(3, 11.610, 1e+6, 15.350, 4);
      }
      else if (type==DNVFSeawaterCathodicProtection)
      {
        CreateDNVStandardCurveFromMPa(3, 11.455, 1e+6, 15.091, 5);
      }
      else if (type==DNVF1SeawaterCathodicProtection)
      {
        CreateDNVStandardCurveFromMPa(3, 11.299, 1e+6, 14.832, 5);
      }
      else if (type==DNVF3SeawaterCathodicProtection)
      {
        CreateDNVStandardCurveFromMPa(3, 11.146, 1e+6, 14.576, 5);
      }
      else if (type==DNVGSeawaterCathodicProtection)
      {
        CreateDNVStandardCurveFromMPa(3, 10.998, 1e+6, 14.330, 5);
      }
      else if (type==DNVW1SeawaterCathodicProtection)
      {
        CreateDNVStandardCurveFromMPa(3, 10.861, 1e+6, 14.101, 5);
      }
      else if (type==DNVW2SeawaterCathodicProtection)
      {
        CreateDNVStandardCurveFromMPa(3, 10.707, 1e+6, 13.846, 5);
      }
      else if (type==DNVW3SeawaterCathodicProtection)
      {
        CreateDNVStandardCurveFromMPa(3, 10.570, 1e+6, 13.617, 5);
      }
      else if (type==DNVTSeawaterCathodicProtection)
      {
        CreateDNVStandardCurveFromMPa(3, 11.764, 1e+6, 15.606, 6);
      }
      else if (type==DNVB1FreeCorrosion)
      {
        // Free-corrosion curves take only the intercept and the Nthick code. The slope and the
        // start cycle are fixed inside the builder.
        CreateDNVFreeCorrosionCurveFromMPa(12.436, 0);
      }
      else if (type==DNVB2FreeCorrosion)
      {
        CreateDNVFreeCorrosionCurveFromMPa(12.262, 0);
      }
      else if (type==DNVCFreeCorrosion)
      {
        CreateDNVFreeCorrosionCurveFromMPa(12.115, 3);
      }
      else if (type==DNVC1FreeCorrosion)
      {
        CreateDNVFreeCorrosionCurveFromMPa(11.972, 3);
      }
      else if (type==DNVC2FreeCorrosion)
      {
        CreateDNVFreeCorrosionCurveFromMPa(11.824, 3);
      }
      else if (type==DNVDFreeCorrosion)
      {
        CreateDNVFreeCorrosionCurveFromMPa(11.687, 4);
      }
      else if (type==DNVEFreeCorrosion)
      {
        CreateDNVFreeCorrosionCurveFromMPa(11.533, 4);
      }
      else if (type==DNVFFreeCorrosion)
      {
        CreateDNVFreeCorrosionCurveFromMPa(11.378, 5);
      }
      else if (type==DNVF1FreeCorrosion)
      {
        CreateDNVFreeCorrosionCurveFromMPa(11.222, 5);
      }
      else if (type==DNVF3FreeCorrosion)
      {
        CreateDNVFreeCorrosionCurveFromMPa(11.068, 5);
      }
      else if (type==DNVGFreeCorrosion)
      {
        CreateDNVFreeCorrosionCurveFromMPa(10.921, 5);
      }
      else if (type==DNVW1FreeCorrosion)
      {
        CreateDNVFreeCorrosionCurveFromMPa(10.784, 5);
      }
      else if (type==DNVW2FreeCorrosion)
      {
        CreateDNVFreeCorrosionCurveFromMPa(10.630, 5);
      }
      else if (type==DNVW3FreeCorrosion)
      {
        CreateDNVFreeCorrosionCurveFromMPa(10.493, 5);
      }
      else if (type==DNVTFreeCorrosion)
      {
        CreateDNVFreeCorrosionCurveFromMPa(11.687, 6);
      }
    }

    /// <summary>
    /// Copies only points and slopes from fat, keeping this curve's Send, Nthick, Thicref and
    /// Description, then rebuilds the logs. fat.Ca and fat.Slopea must be at least as long as
    /// fat.Sa.
    /// </summary>
    public void SetCurveOnly(FatigueSnCurve fat)
    {
      int n=fat.Sa.Length;
      NewArrays(n);
      for(int i=0;i<n;i++)
      {
        this.Sa[i]=fat.Sa[i];
        this.Ca[i]=fat.Ca[i];
        this.Slopea[i]=fat.Slopea[i];
      }
      this.SetLog();     
    }

    /// <summary>
    /// CreateStandardCurve sets the knee from the log intercept, and the knee stress is then scaled
    /// by 144. Point 0 is placed at stress 7200 on the first segment. Example for 9.95, 1e7 and m1
    /// = 3: 10^((9.95-7)/3) ≈ 9.62, times 144 ≈ 1385.7. Then 7200/1385.7 ≈ 5.196, cubed ≈ 140.3, so
    /// Ca[0] ≈ 71,300. m2 only reaches Slopea[1].
    /// </summary>
    public void CreateStandardCurveFromKsi(double log10K11, double noOfCycles, double m1, double m2)
    {
      CreateStandardCurve(log10K11, noOfCycles, m1, m2);
      this.Sa[1]*=144.0; //Convert from ksi to psf
      this.Sa[0]=7200.0; //2 Ksi Stress Cut-off
      // Moves along segment 0 from the knee to the cut-off stress. The negative exponent turns the
      // higher stress into fewer cycles.
      this.Ca[0]=Math.Pow(this.Sa[0]/this.Sa[1], -m1)*this.Ca[1];
      this.Send =288.00;  //Stress at endurance limit - 2 Ksi;
      this.SetLog();
    }
    /// <summary>
    /// Same layout as the ksi builder, but the knee stress is stressInMpa divided by p2Mpa. Example
    /// for 67 at 1e7 with m1 = 3: Sa[1] ≈ 1399.4, and Ca[0] = (7200/1399.4)^-3·1e7 ≈ 73,400.
    /// </summary>
    public void CreateStandardCurveFromMPa(double stressInMpa, double noOfCycles, double m1, double m2)
    {
      double p2Mpa=0.047877873533524844;
      double stressInStored=stressInMpa/p2Mpa;
      int n=2;
      this.NewArrays(n);
      this.Slopea[0]=-m1;
      this.Slopea[1]=-m2;  
      this.Ca[1]=noOfCycles;
      this.Sa[1]=stressInStored;
      this.Sa[0]=7200.0; //2 Ksi Stress Cut-off

      this.Ca[0]=Math.Pow(this.Sa[0]/this.Sa[1], -m1)*this.Ca[1];
      this.Send=288.00;  //Stress at endurance limit - 2 Ksi;

      this.SetLog();
    }

    /// <summary>
    /// Builds two segments: m1 from 1e4 cycles and m = 5 from noOfCycles. Each stress is taken from
    /// its own log a-bar intercept, so the knee is not forced to be continuous. This method calls
    /// SetLog at the end, so SaLog, CaLog and SendLog match the new curve.
    /// </summary>
    public void CreateDNVStandardCurveFromMPa(double m1, double log10A1Bar, double noOfCycles,  double log10A2Bar, int nThickType)
    {
      // The second slope is 5 for every DNV curve, whatever m1 is.
      double m2=5.0;
      this.Nthick=nThickType;
      this.Thicref=0.10498687664041995;
      double p2Mpa=0.047877873533524844;
      // The endurance stress is 10/p2Mpa ≈ 208.9 in stored units for every DNV curve.
      Send=10.0/p2Mpa;
      int n=2;
      this.NewArrays(n);
      this.Slopea[0]=-m1;
      this.Slopea[1]=-m2; 
      
      //Display in N
      this.Ca[0]=1.0e+4;
      // Point 0 sits at 1e4 cycles, and its stress is converted to stored units by the division.
      this.Sa[0]=GetStressFromLogNAxis(log10A1Bar, m1, Ca[0])/p2Mpa;

      this.Ca[1]=noOfCycles;
      // For DNV C in air, (16.320-7)/5 = 1.864 gives ≈ 73.1 before division. Segment 0 reaches the
      // same value at 1e7, since (12.592-7)/3 = 1.864, so for that curve the two segments meet at
      // the knee.
      this.Sa[1]=GetStressFromLogNAxis(log10A2Bar, m2, Ca[1])/p2Mpa;
      this.SetLog();
    }

    /// <summary>
    /// Builds a single segment with slope -3 and no endurance knee. Like the DNV builder, it sets
    /// the log arrays at the end.
    /// </summary>
    public void CreateDNVFreeCorrosionCurveFromMPa(double log10ABarFromMpa, int nThickType)
    {
      double m1=3.0;
      this.Nthick=nThickType;
      this.Thicref=0.10498687664041995;
      double p2Mpa=0.047877873533524844;
      Send=10.0/p2Mpa;
      int n=1;
      this.NewArrays(n);
      this.Slopea[0]=-m1;
     
      //Display in N
      this.Ca[0]=1.0e+4;
      // This one point at 1e4 cycles defines the whole curve. GetStress and GetNoOfCycles extend
      // it in both directions, and only Send cuts it off.
      this.Sa[0]=GetStressFromLogNAxis(log10ABarFromMpa, m1, Ca[0])/p2Mpa;     
      this.SetLog();
    }

    /// <summary>
    /// Solves log10 N = log10 a-bar − m·log10 S for S. Example: 12.592, m = 3 and N = 1e4 give
    /// 10^((12.592−4)/3) = 10^2.864 ≈ 731.
    /// </summary>
    public double GetStressFromLogNAxis(double log10ABar, double m1, double noOfCycles)
    {
      return Math.Pow(10, (log10ABar-Math.Log10(noOfCycles))/m1);
    }

    /// <summary>
    /// Sets only the knee point and both slopes. Sa[0], Ca[0], Send and the logs stay zero from
    /// NewArrays, so the caller must fill them and call SetLog, as CreateStandardCurveFromKsi does.
    /// </summary>
    public void CreateStandardCurve(double log10K11, double noOfCycles, double m1, double m2)
    {
      int n=2;
      this.NewArrays(n);
      this.Slopea[0]=-m1;
      this.Slopea[1]=-m2;  
      this.Ca[1]=noOfCycles;
      this.Sa[1]=Math.Pow(10, (log10K11-Math.Log10(noOfCycles))/m1);
    }

    /// <summary>
    /// CaLog, SaLog and SendLog all use natural logs. Send ≤ 0 gives 0.
    /// </summary>
    public void SetLog()
    {
      int n=Sa.Length;
      // Checks CaLog alone because within this class SaLog and CaLog are always allocated together
      // with the same length. Same-length arrays are overwritten in place.
      if (CaLog.Length!= n)
      {
        this.CaLog=new double[n];
        this.SaLog=new double[n];
      }
      for(int i=0;i<n;i++)
      {
        // Math.Log of a zero entry yields negative infinity, so the points must be filled before
        // this runs.
        CaLog[i]=Math.Log(Ca[i]);
        this.SaLog[i]=Math.Log(Sa[i]);
      }
      if (Send>0)
      {
        // A zero or negative Send would make Log return -infinity or NaN, so it is guarded by
        // the check above.
        SendLog=Math.Log(Send);
      }
      else
      {
        SendLog=0.0;
      }
    }

    /// <summary>
    /// Set(sn) copies sn's stored logs rather than recomputing them.
    /// </summary>
    public FatigueSnCurve(FatigueSnCurve sn)
    {
      Set(sn);   
    }

    /// <summary>
    /// Scans from the last segment and takes the first whose start Ca[i] is at or below noOfCycles,
    /// then S = Sa[i]·(N/Ca[i])^(1/Slopea[i]). Example for API welded joints at N = 1e8: segment 1
    /// applies, and 1385.7·10^(-1/5) ≈ 874.
    /// </summary>
    public double GetStress(double noOfCycles)
    {
      int i;
      for(i=this.Sa.Length-1;i>=0;i--)
      {
        if (noOfCycles>=this.Ca[i])
        {
          return this.Sa[i]*Math.Pow(noOfCycles/this.Ca[i], 1.0/this.Slopea[i]);
        }
      }
      // Reached for N below Ca[0]. Segment 0 is extended to higher stresses, so point 0 does not
      // cap the result.
      return this.Sa[0]*Math.Pow(noOfCycles/this.Ca[0], 1.0/this.Slopea[0]);
    }

    /// <summary>
    /// Inverse of GetStress, but chooses the segment by stress. Scanning from the last point, it
    /// uses the first i with stress ≤ Sa[i] and returns N = (S/Sa[i])^Slopea[i]·Ca[i]. Example for
    /// API welded joints at S = 1000: segment 1 gives (1000/1385.7)^-5·1e7 ≈ 5.1e7.
    /// </summary>
    public double GetNoOfCycles(double stress)
    {
      // A stress exactly equal to Send still gets a finite life, and GetBasicCurvePoints relies on
      // that for its end point.
      if (stress<this.Send)
      {
        return NoFailure;
      }
      for(int i=this.Sa.Length-1;i>=0;i--)
      {
        if (stress<=this.Sa[i])
        {
          return Math.Pow(stress/this.Sa[i],this.Slopea[i])*this.Ca[i];
        }
      }
      // A stress above Sa[0] extends segment 0 toward fewer cycles.
      return Math.Pow(stress/this.Sa[0],this.Slopea[0])*this.Ca[0];
    }

    /// <summary>
    /// Each element of cList is unboxed as double, so an element of any other boxed type throws
    /// InvalidCastException. The output order follows the input.
    /// </summary>
    public ArrayList GetStressPointsFromCycles(ArrayList cList)
    {
      ArrayList sList=new ArrayList();
      foreach(double inn in cList)
      {
        sList.Add(GetStress(inn));
      }
      return sList;
    }

    /// <summary>
    /// Returns the points to draw: curve points above Send in order, then the point where the curve
    /// reaches Send. Example for API welded joints: (≈71,300, 7200), (1e7, 1385.7) and (≈2.6e10,
    /// 288).
    /// </summary>
    public ArrayList GetBasicCurvePoints()
    {
      ArrayList pts=new ArrayList();
      int n=Sa.Length;
      int i=0;
      while(i<n)
      {
        // A point at or below Send is replaced by the endurance point and ends the walk, so any
        // later points are left out.
        if (Send<Sa[i])
        {
          Double2D d=new Double2D(Ca[i], Sa[i]);
          pts.Add(d);
        }
        else
        {
          Double2D d=new Double2D(GetNoOfCycles(Send), Send);
          pts.Add(d);
          break;
        }
        i++;
      }
      // When every point lies above Send, the loop ends with i == n and the endurance point is
      // appended here.
      if (i>0 && Send<Sa[i-1]) //Send<Sa[0] or Sa[1], no hanging point
      {
        Double2D d=new Double2D(GetNoOfCycles(Send), Send);
        pts.Add(d);
      }
      return pts;
    }

    /// <summary>
    /// Replaces all five arrays with zero-filled ones of length len, so they stay the same length.
    /// </summary>
    public void NewArrays(int len)
    {
      Sa=new double[len];
      Ca=new double[len];
      SaLog=new double[len];
      CaLog=new double[len];
      Slopea=new double[len];
    }

    /// <summary>
    /// Copies every field, including the stored logs as they are, so the copy matches sn even if
    /// sn's logs are stale. Nothing is copied when Equals(sn) returns true.
    /// </summary>
    public void Set(FatigueSnCurve sn)
    {
      if (Equals(sn))
        return;

      Description=sn.Description;
      Nthick=sn.Nthick;
      Send=sn.Send;
      Thicref=sn.Thicref;
      SendLog=sn.SendLog;
      NewArrays(sn.Sa.Length);
      for(int i=0;i<Sa.Length;i++)
      {
        Sa[i]=sn.Sa[i];
        Ca[i]=sn.Ca[i];

        SaLog[i]=sn.SaLog[i];
        CaLog[i]=sn.CaLog[i];

        Slopea[i]=sn.Slopea[i];
      }
    }
    /// <summary>
    /// Fills the caller's saLog with this curve's log stresses, shifted for thickness, and returns
    /// the matching log endurance stress. The curve's own fields are not changed. A shorter saLog
    /// is filled only up to its length, after a message box is shown.
    /// </summary>
    public double GetLogEnduranceAndSetLogSaForThicknessCorrection(double []saLog,  double thickness)
    {
      int l=this.SaLog.Length;
      if (saLog.Length<this.SaLog.Length)
      {
        l=saLog.Length;
        MessageBox.Show("Program error in SetSaLogForThicknessCorrection. Report the problem to SOLVETIX, Inc. Continue the analysis.");
      }
      double sendLog=SendLog;
      // Nthick 0, or a thickness not above Thicref, keeps the stored logs. For Nthick 2–6 the
      // curve factor is 1, so the logs are recomputed unchanged. Example with Nthick 1 and
      // thickness 2·Thicref: 2^-0.25 ≈ 0.841, so each log drops by about 0.173.
      if (Nthick !=0 && thickness>Thicref)
      {
        double thicor=thickness/Thicref;
        thicor=GetThicknessCorrectionForSNCurve(thicor, Nthick);
        // This uses a natural log, like the SendLog returned in the other branch.
        sendLog=Math.Log(Send*thicor);
        for(int i=0;i<l;i++)
        {
          saLog[i]=Math.Log(Sa[i]*thicor);
        }
      }
      else
      {
        for(int i=0;i<l;i++)
        {
          saLog[i]=SaLog[i];
        }   
      }
      return sendLog;
    }

    /// <summary>
    /// Only Nthick 1 with a ratio above 1 lowers the curve, by ratio^-0.25. Every other case
    /// returns 1.
    /// </summary>
    public static double GetThicknessCorrectionForSNCurve(double thicor, int nthick)
    {
      if (nthick==1 && thicor>1)
      {
        return Math.Pow(thicor, -0.25);
      }
      return 1.0;             
    }

    /// <summary>
    /// Counterpart of the curve factor: Nthick 2–6 raise the stress by ratio^0.10 up to ratio^0.30
    /// in steps of 0.05. Nthick 0, 1 or any other code, or a ratio of at most 1, gives 1. Example:
    /// ratio 2 with Nthick 5 gives 2^0.25 ≈ 1.189.
    /// </summary>
    public static double GetThicknessCorrectionForStress(double thicor, int nthick)
    {
      double thiCor=1.0;
      if (nthick !=1 && thicor>1)
      {
        if (nthick==2)
        {
          thiCor=Math.Pow(thicor, 0.10);
        }
        else if (nthick==3)
        {
          thiCor=Math.Pow(thicor, 0.15);
        }
        else if (nthick==4)
        {
          thiCor=Math.Pow(thicor, 0.20);
        }
        else if (nthick==5)
        {
          thiCor=Math.Pow(thicor, 0.25);
        }
        else if (nthick==6)
        {
          thiCor=Math.Pow(thicor, 0.30);
        }
      }    
      return thiCor;
    }


    /// <summary>
    /// Compares the point count, then Sa, Ca and Slopea one by one with EqualUnderDisplay. The log
    /// arrays, Send and the thickness fields are not part of this check.
    /// </summary>
    public bool EqualD_CurveOnly(FatigueSnCurve sn)
    {
      if (Sa.Length!=sn.Sa.Length)
      {
        return false;
      }
      for(int i=0;i<Sa.Length;i++)
      {
        if (!this.Sa[i].EqualUnderDisplay(sn.Sa[i]))
          return false;
        if (!this.Ca[i].EqualUnderDisplay(sn.Ca[i]))
          return false;
        if (!this.Slopea[i].EqualUnderDisplay(sn.Slopea[i]))
          return false;
      }
      return true;
    }
    /// <summary>
    /// Compares Nthick exactly, Send and Thicref with EqualUnderDisplay, then the points and
    /// finally Description. The log fields are left out; SetLog derives them from the compared
    /// values.
    /// </summary>
    public bool EqualD(FatigueSnCurve sn)
    {
      if (this.Nthick!=sn.Nthick)
      {
        return false;
      }
      if (!this.Send.EqualUnderDisplay(sn.Send))
        return false;

      if (!this.Thicref.EqualUnderDisplay(sn.Thicref))
        return false;

      if (!EqualD_CurveOnly(sn))
        return false;

      if (!CapObject.EqualD(this.Description,sn.Description))
        return false;

      return true;
    }
	}
}
