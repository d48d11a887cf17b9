/*
 * Holds one element's data as class-wide static parameters and per-instance tables, and copies
 * that data from another CsPsas in layers. SetAll runs the base Set, then SetPsasState (node
 * names, ITIP, KOUT, ndkodlm and the 9-point tables), which ends by calling UpdateState (the 3-
 * and 2-element per-step arrays). Last it runs UpdateStiffness (KST and SKP). The copy constructor
 * keeps the same order after the base copy. Static fields are shared by every instance, and none
 * of these methods copy them.
 */
using com.solvetix.CapStar.Util;
using System;

namespace com.solvetix.CapStar.Objects {
  public class CsPsas : CsObject {

    /// <summary>
    /// This is the row count of the 9-point tables YZV, PTC and PTD and of the static arrays YV to
    /// TD, but those sizes are written as a literal 9, so changing this constant alone resizes
    /// nothing.
    /// </summary>
    public const int NoPoints = 9;
    public const int ThisNDF = 6;

    /// <summary>
    /// These are static, so one array serves every instance, and no copy method here touches it.
    /// </summary>
    public static double[] FLPAR = new double[2];
    public static int[] LPAR = new int[12];

    public static int IPG;
    public static int IPMAX;
    public static int LPRINT;
    public static int KODIN=1;
    public static int NOSPR=0;
    public static int LPT;
    public static int MPT;

    public static int IZML=-3;
    public const int IPO=0;
    public const int ITO=1;
    public const int INO=0;
    public const int INONE=0;
    public const int IFREE=1;
    public const int IDFLTT=0;
    public const int IPART=1;
    public const int IFULL=2;
    public const int ISAND=0;
    public const int IGNRL=1;
    public const int IDEG=1;
    public const int LAT1=1;
    public const int LAT2=2;
    public static double ZML;

    /// <summary>
    /// These static 9-element arrays are shared across instances and sized to match NoPoints.
    /// </summary>
    public static double[] YV = new double[9];
    public static double[] PV = new double[9];
    public static double[] PD = new double[9];
    public static double[] ZV = new double[9];
    public static double[] TV = new double[9];
    public static double[] TD = new double[9];

    public static double DLG;
    public static double DAG;
    public static double DTG;
    public static double THETNF;
    public static int KDEG=1;

    public static double GRAV=32.2;
    public static double GAMWAT=0.0;
    public static double PU;
    public static double YC;
    public static double TUC;
    public static double ZC;
    public static double TUT;

    public static int ICODE = 3;
    public static int MAT = 3;
    public static int NPY = 3;
    public static int NTZ = 3;
    public static int KGAPA = 3;
    public static double GAP;
    public static double DMPL;
    public static double DMPA;
    public static double BETAL=0.0;
    public static double BETATA;
    public static double BETAQA;
    public static double PUCAP=0.0;
    public static double TQUCAP=0.0;

    public string INODE;
    public string JNODE;
    public string KNODE;
    public int ITIP;
    public int KOUT;
    /// <summary>
    /// These per-instance tables have NoPoints rows; YZV and PTD have two columns and PTC has
    /// three. SetPsasState copies all three tables, while UpdateState copies only PTC.
    /// </summary>
    public double[,] YZV = new double[9, 2];
    public double[,] PTC = new double[9, 3];
    public double[,] PTD = new double[9, 2];
    /// <summary>
    /// Each accessor passes its table, the row count 9 and the requested column to CsUtil.ToVector.
    /// </summary>
    public double[] YZV1(int columnNumber) { return com.solvetix.CapStar.Util.CsUtil.ToVector(YZV, 9, columnNumber); }
    public double[] PTC1(int columnNumber) { return com.solvetix.CapStar.Util.CsUtil.ToVector(PTC, 9, columnNumber); }
    public double[] PTD1(int columnNumber) { return com.solvetix.CapStar.Util.CsUtil.ToVector(PTD, 9, columnNumber); }


    public double TUTR;

    public int LDUM1;
    /// <summary>
    /// UpdateState assigns this by reference, so after a copy both objects hold the same LDUM2
    /// array and a change made through one shows in the other.
    /// </summary>
    public int[] LDUM2;

    public int[] NPTS = new int[3];
    public int[] LINE = new int[3];
    public int[] LUP = new int[3];
    public int[] LLOW = new int[3];
    public int[] LCLOSE = new int[3];
    public int[] LINT = new int[3];
    public int[] IPRIM = new int[3];
    public int[] KGAP = new int[3];
    /// <summary>
    /// JSOIL and INTERP are static even though they sit among the instance arrays, so UpdateState
    /// leaves them unchanged.
    /// </summary>
    public static int JSOIL;
    public static int INTERP;
    public int[] NCYC = new int[3];

    public double[,] XYZ = new double[3, 2];
    public double[,] DCOS = new double[3, 3];
    public double[] ORIG = new double[3];
    public double[] ORIGN = new double[3];
    public double[] REV = new double[3];
    public double[] SGAP = new double[2];
    public double[] QUAD = new double[3];
    public double[] VUP = new double[3];
    public double[] VLOW = new double[3];
    public double[] VCLOSE = new double[3];
    public double[] VINT = new double[3];
    public double[] VGAP = new double[3];
    public double[] DLAM = new double[2];
    public double[] VSIG = new double[2];
    public double[] VSUMP = new double[3];
    public double[] VSUMN = new double[3];
    public double[] STOT = new double[3];
    public double[] VTOT = new double[3];
    public double[] VMAX = new double[3];
    public double[] VMIN = new double[3];
    public double[] SMAX = new double[3];
    public double[] SMIN = new double[3];
    public double[] TVMAX = new double[3];
    public double[] TVMIN = new double[3];
    public double[] TSMAX = new double[3];
    public double[] TSMIN = new double[3];
    public double[] DASH = new double[2];
    public double[] DAMP = new double[3];
    public double[] VSIGN = new double[2];
    public double[] DLAM1 = new double[2];
    public double[] VSIG1 = new double[2];
    public double[] SCAL1 = new double[2];

    public int[] KD = new int[3];
    public int[] LSDR = new int[3];

    public double[] VSUMP1 = new double[3];
    public double[] VSUMN1 = new double[3];

    public double[] XKP = new double[3];
    /// <summary>
    /// SKP has 21 entries, and UpdateStiffness copies all of them through SKP.Length.
    /// </summary>
    public double[] SKP = new double[21];

    public static double STRA;
    public static double STRB;
    public static double GAMMAA;
    public static double GAMMAB;
    public static double CUBARA;
    public static double SIGBAA;
    public static double DEPTHA;

    public CsPsas(CsGroup group) :
        base(group) {
    }

    /// <summary>
    /// The base constructor copies the CsObject part first; then state and stiffness are copied,
    /// which matches SetAll without a second base Set.
    /// </summary>
    public CsPsas(CsPsas sp)
      : base((CsObject)sp) {
      SetPsasState(sp);
      UpdateStiffness(sp);
    }

    /// <summary>
    /// Copies base data and element state but leaves KST and SKP as they were. If o is a CsObject
    /// but not a CsPsas, Set has already run before the cast in SetPsasState throws
    /// InvalidCastException.
    /// </summary>
    public void SetStatOnly(object o) {
      Set((CsObject)o);
      SetPsasState(o);
    }

    public void SetAll(object o) {
      SetStatOnly(o);
      UpdateStiffness(o);
    }

    /// <summary>
    /// Copies the fields fixed per element and then hands over to UpdateState for the per-step
    /// arrays. ndkodlm goes through CsUtil.NewCopy rather than plain assignment.
    /// </summary>
    public void SetPsasState(object o) {
      CsPsas a=(CsPsas)o;
      IMEM=a.IMEM;
      ndkodlm=CsUtil.NewCopy(a.ndkodlm);
      INODE =a.INODE ;
      JNODE=a.JNODE;
      KNODE=a.KNODE;
      ITIP=a.ITIP;
      KOUT=a.KOUT;

      CsUtil.CopyTo(YZV,a.YZV,9,2);
      CsUtil.CopyTo(PTC,a.PTC,9,3);
      CsUtil.CopyTo(PTD,a.PTD,9,2);

      UpdateState(a);
    }

    /// <summary>
    /// Refreshes the per-step state and stiffness only. Node names, ITIP, KOUT and the 9-point
    /// tables but PTC, the force curve that cyclic degradation changes, are not copied here.
    /// </summary>
    public void Update(object b) {
      UpdateState(b);
      UpdateStiffness(b);
    }
    /// <summary>
    /// Copies every per-step array with its declared length (3, 2, or 9 by 3 for PTC), plus TUTR,
    /// LDUM1 and LDUM2. The stiffness fields KST and SKP are left for UpdateStiffness.
    /// </summary>
    public void UpdateState(object o) {
      CsPsas a=(CsPsas)o;

      CsUtil.CopyTo(NPTS,a.NPTS,3);
      CsUtil.CopyTo(LINE,a.LINE,3);
      CsUtil.CopyTo(LUP,a.LUP,3);
      CsUtil.CopyTo(LLOW,a.LLOW,3);
      CsUtil.CopyTo(LCLOSE,a.LCLOSE,3);
      CsUtil.CopyTo(LINT,a.LINT,3);
      CsUtil.CopyTo(IPRIM,a.IPRIM,3);
      CsUtil.CopyTo(KGAP,a.KGAP,3);
      CsUtil.CopyTo(NCYC,a.NCYC,3);
      CsUtil.CopyTo(PTC,a.PTC,9,3);
      CsUtil.CopyTo(XYZ,a.XYZ,3,2);
      CsUtil.CopyTo(DCOS,a.DCOS,3,3);
      TUTR=a.TUTR;
      CsUtil.CopyTo(ORIG,a.ORIG,3);
      CsUtil.CopyTo(ORIGN,a.ORIGN,3);
      CsUtil.CopyTo(REV,a.REV,3);
      CsUtil.CopyTo(SGAP,a.SGAP,2);
      CsUtil.CopyTo(QUAD,a.QUAD,3);
      CsUtil.CopyTo(VUP,a.VUP,3);
      CsUtil.CopyTo(VLOW,a.VLOW,3);
      CsUtil.CopyTo(VCLOSE,a.VCLOSE,3);
      CsUtil.CopyTo(VINT,a.VINT,3);
      CsUtil.CopyTo(VGAP,a.VGAP,3);
      CsUtil.CopyTo(DLAM,a.DLAM,2);
      CsUtil.CopyTo(VSIG,a.VSIG,2);
      CsUtil.CopyTo(VSUMP,a.VSUMP,3);
      CsUtil.CopyTo(VSUMN,a.VSUMN,3);
      CsUtil.CopyTo(STOT,a.STOT,3);
      CsUtil.CopyTo(VTOT,a.VTOT,3);
      CsUtil.CopyTo(VMAX,a.VMAX,3);
      CsUtil.CopyTo(VMIN,a.VMIN,3);
      CsUtil.CopyTo(SMAX,a.SMAX,3);
      CsUtil.CopyTo(SMIN,a.SMIN,3);
      CsUtil.CopyTo(TVMAX,a.TVMAX,3);
      CsUtil.CopyTo(TVMIN,a.TVMIN,3);
      CsUtil.CopyTo(TSMAX,a.TSMAX,3);
      CsUtil.CopyTo(TSMIN,a.TSMIN,3);
      CsUtil.CopyTo(DASH,a.DASH,2);
      CsUtil.CopyTo(DAMP,a.DAMP,3);
      CsUtil.CopyTo(VSIGN,a.VSIGN,2);

      CsUtil.CopyTo(DLAM1,a.DLAM1,2);
      CsUtil.CopyTo(VSIG1,a.VSIG1,2);
      CsUtil.CopyTo(SCAL1,a.SCAL1,2);
      CsUtil.CopyTo(KD,a.KD,3);
      CsUtil.CopyTo(LSDR,a.LSDR,3);
      CsUtil.CopyTo(VSUMP1,a.VSUMP1,3);
      CsUtil.CopyTo(VSUMN1,a.VSUMN1,3);
      // The length comes from XKP.Length (3) instead of a literal, in the same way SKP is copied
      // in UpdateStiffness.
      CsUtil.CopyTo(XKP,a.XKP,XKP.Length);

      LDUM1=a.LDUM1;
      LDUM2=a.LDUM2;
    }
    /// <summary>
    /// KST is declared in CsObject, and together with SKP it is the only data this method copies,
    /// so Update and SetAll call it separately from the state copy.
    /// </summary>
    public void UpdateStiffness(object o) {
      CsPsas a=(CsPsas)o;
      KST=a.KST;
      CsUtil.CopyTo(SKP,a.SKP,SKP.Length);
    }
  }
}
