/*
 * Holds the member data and helpers for an ASCE 10 code check of one member: geometry, unbraced
 * lengths, yield stress, modulus, section radii, net areas and end-moment ratios. A constructor or
 * SetData fills it from a DrGenericMember, its material and an AISC section; SetData must run with
 * a nonzero Fy before the section radii are set. The other methods derive slenderness ratios,
 * allowable compression and tension stresses, and net areas at each end. Net areas are cached in
 * AnI and AnJ and cleared by SetData. Write prints a property summary.
 */
using System.Collections;

using com.solvetix.Objects;


using com.solvetix.CapView.DB.Objects;

using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;
using System;


using System.Windows.Forms;


namespace com.solvetix.CapView.CodeCheck {
  public class ASCE10MemberCCData : xGenericMemberASCE10 {
    public double MemberLength;

    public double UnbraceL22x;
    public double UnbraceL33y;

    public double Fy;
    public double YoungsModulus;

    public double Ag;
    public double r22x;
    public double r33y;
    public double rz;

    public double AnI;
    public double AnJ;

    public double Mx1oM2;
    public double My1oM2;
    public double KLr22x;
    public double KLr33y;

    public bool IsExposedToSoil;

    public SecAISC SecAISC1;


    public ArrayList MemberLoads;

    public Double12D GravityForces;
    public RotationMatrix RotMatrix;

    public bool IsXBraceConnected = true;
    public DrGenericMember AssociatedXBrace;
    public double AssociatedMemberAxialForce;

    public bool IsUnbracedLengthShorterThanMemberLength() {
      return UnbraceL22x < MemberLength || UnbraceL33y < MemberLength;
    }
    public bool IsUnbracedLengthLongerThanMemberLength() {
      return UnbraceL22x > MemberLength || UnbraceL33y > MemberLength;
    }

    /// <summary>
    /// An unbraced length of zero counts as unset and falls back to MemberLength; the smaller
    /// length is returned. For example, L22x 0, L33y 8 and length 12 give min(12, 8) = 8.
    /// </summary>
    public double GetUnbracedLWarping() {
      double l1 = UnbraceL22x == 0 ? MemberLength : UnbraceL22x;
      double l2 = UnbraceL33y == 0 ? MemberLength : UnbraceL33y;
      return (l1 > l2 ? l2 : l1);
    }

    public ASCE10MemberCCData(xGenericMemberASCE10 memCC) : base(memCC) { }
    /// <summary>
    /// Set loads the section and material first; a stored record for the same name, if found, then
    /// overwrites the basic settings through SetBasic.
    /// </summary>
    public ASCE10MemberCCData(DrGenericMember member) : base(member.Name) {
      Set(member, null);

      var cc = (xGenericMemberASCE10)DbScreen.DxMemberASCE10.Get(member.Name);
      if (cc != null) {
        SetBasic(cc);
      }
    }

    public void Set(Double12D memSeaStarForces, double angleInDegMSR) {
      var d = memSeaStarForces;

      // A nonzero angle rotates a new Double12D built from the input, not the caller's object.
      if (angleInDegMSR != 0) {
        d = new Double12D(memSeaStarForces);
        d.Rotate(angleInDegMSR);
      }

      // Entries 4 and 10, and 5 and 11, are the same component six places apart, so each pair
      // gives one ratio.
      Mx1oM2 = GetM1OM2(d.Data[4], d.Data[10]);
      My1oM2 = GetM1OM2(d.Data[5], d.Data[11]);
    }

    public void Write(WriteData wd, UnitSystem unit) {
      if (wd == null) {
        return;
      }

      wd.WriteLine("***Member Properties***");
      wd.WriteLineWithTab("E", unit.FromDbStress(YoungsModulus).ToDisplayStringShort(), "Young Modulus");
      wd.WriteLineWithTab("Fy", unit.FromDbStress(Fy).ToDisplayStringShort(), "Fu", unit.FromDbStress(GetFu()).ToDisplayStringShort(), "Yield and Tesnile Stresses");
      wd.WriteLineWithTab("AISC Section", SecAISC1?.Name ?? "");
      // The net area shown is ConnectionI.An2Ag times Ag, not the value from GetAnI.
      wd.WriteLineWithTab("Ag", unit.FromDbArea(Ag).ToDisplayStringShort(), "An", unit.FromDbArea(ConnectionI.An2Ag * Ag).ToDisplayStringShort(), "Gross and Net Area at I End");
      wd.WriteLineWithTab("KLr22x", KLr22x.ToDisplayStringShort(), "KLr33y", KLr33y.ToDisplayStringShort());
      wd.WriteLineWithTab("Mx1/Mx2", Mx1oM2.ToDisplayStringShort(), "My1/My2 ", My1oM2.ToDisplayStringShort());
    }

    /// <summary>
    /// Divides the smaller magnitude by the larger and keeps the sign. For example, m1 = 10 and m2
    /// = -5 give -0.5; two zero moments give 0 instead of a division by zero.
    /// </summary>
    public static double GetM1OM2(double m1, double m2) {
      double r = 0;

      if (Math.Abs(m1) >= Math.Abs(m2)) {
        if (m1 != 0) {
          r = m2 / m1;
        }
      } else {
        if (m2 != 0) {
          r = m1 / m2;
        }
      }
      return r;
    }

    /// <summary>
    /// A passed section wins. Otherwise a member with SecType 1 looks its section up in the
    /// libraries and expands it. A failed lookup shows a message and leaves SecAISC1 null.
    /// </summary>
    public void Set(DrGenericMember member, SecAISC sec) {
      SecAISC1 = null;
      if (sec != null) {
        SecAISC1 = sec;
      } else if (member.SecType == 1) {
        var secAisc0 = DbScreen.AiscProject.GetFrom3Libs(member.SecName);
        if (secAisc0 != null) {
          SecAISC1 = ASCE10Util.GetExpandedASCE10Secion(secAisc0);
        } else {
          MessageBox.Show("Cannot find the AISC section, " + member.SecName);
        }
      }

      var mat = DbScreen.GenMat.GetMaterial(member.MaterialName);
      SetData(member, mat, SecAISC1);
    }

    public ASCE10MemberCCData(DrGenericMember mem, DrGenericMaterial mat, SecAISC sec) : base(mem.Name) {
      SecAISC1 = sec;
      SetData(mem, mat, sec);
    }


    void SetMemberData(DrGenericMember mem) {
      Ag = mem.GetAxialArea();
      Fy = mem.GetCcYieldStress();

      UnbraceL22x = mem.GetUnbracedLengthY();
      UnbraceL33y = mem.GetUnbracedLengthZ();
      MemberLength = mem.GetMemberTrueLength();

      MemberLoads = DbMemberLoad.GetMemberLoads(mem.Name);
      RotMatrix = mem.GetLocalAxes();

      AssociatedXBrace = null;
      // A brace name equal to this member's own name is ignored, so a member is never paired with
      // itself.
      if (AssociatedXBraceName != null && !AssociatedXBraceName.Equals(mem.Name)) {
        AssociatedXBrace = GetAssociatedXBrace();
      }

      IsXBraceConnected = false;
      if (AssociatedXBrace != null) {
        IsXBraceConnected = AreTwoMembersConnected(mem, AssociatedXBrace);
      }
    }

    /// <summary>
    /// Two members count as connected when any end node of one equals any end node of the other.
    /// </summary>
    static bool AreTwoMembersConnected(DrGenericMember m1, DrGenericMember m2) {
      if (m1.NodeI.Equals(m2.NodeI)) {
        return true;
      }
      if (m1.NodeI.Equals(m2.NodeJ)) {
        return true;
      }
      if (m1.NodeJ.Equals(m2.NodeI)) {
        return true;
      }
      if (m1.NodeJ.Equals(m2.NodeJ)) {
        return true;
      }
      var eqi1 = DbEQSlave.GetEQList(m1.NodeI);
      return false;
    }

    public double GetFu() {
      // When the base Fu2Fy ratio is positive, it is used; otherwise Fu is 1.4 Fy. For example, Fy
      // = 36 with no ratio gives 50.4.
      return Fu2Fy > 0 ? Fu2Fy * Fy : 1.4 * Fy;
    }

    void SetMaterialData(DrGenericMaterial mat) {
      if (mat == null) {
        return;
      }

      YoungsModulus = mat.YoungsModulus;
    }
    public void SetData(DrGenericMember mem0, DrGenericMaterial mat, SecAISC sec) {
      // The section and material name overrides go on a new DrGenericMember built from mem0, and
      // member data is read from that instance.
      var mem = new DrGenericMember(mem0);
      if (sec != null) {
        mem.SecName = sec.Name;
      }
      if (mat != null) {
        mem.MaterialName = mat.Name;
      }
      SetMemberData(mem);

      SetMaterialData(mat);
      // A zero Fy stops here, leaving the radii and rz at their earlier values.
      if (Fy == 0) {
        MessageBox.Show("Need to do AiscMemberCCData.MemberData() and AiscMemberCCData.SetMaterialData() first.");
        return;
      }

      // Clearing these makes GetAnI and GetAnJ recompute instead of returning cached values.
      AnI = 0;
      AnJ = 0;

      if (sec == null) {
        return;
      }

      r22x = sec.GetRadiusOfGyration22();
      r33y = sec.GetRadiusOfGyration33();

      // rz is the smallest radius available: the smaller of the two axis radii, and for angles
      // also the minor principal radius.
      rz = r33y;
      if (rz > r22x) {
        rz = r22x;
      }
      if (sec is SecAngle sa) {
        var rp = sa.GetRadiusOfGyrationMinorPrincipal();
        if (rz > rp) {
          rz = rp;
        }
      }
    }

    /// <summary>
    /// Returns the larger L/r over the two axes. With MemberType 1 and unequal lengths, both ratios
    /// are scaled by 1.2. For example, L22x 100, r22x 1, L33y 120 and r33y 2 give 100, then 120.
    /// Angles also compare the shorter length over rz.
    /// </summary>
    public double GetLrmax() {
      double l1 = UnbraceL22x / r22x;
      double l3 = UnbraceL33y / r33y;
      var r = l1 > l3 ? l1 : l3;
      if (MemberType == 1 && UnbraceL33y != UnbraceL22x) {
        l1 = 1.2 * UnbraceL22x / r22x;
        l3 = 1.2 * UnbraceL33y / r33y;
        r = l1 > l3 ? l1 : l3;
      }

      if (SecAISC1 is SecAngle) {
        var u = UnbraceL22x > UnbraceL33y ? UnbraceL33y : UnbraceL22x;
        var r3 = u / rz;
        if (r3 > r) {
          r = r3;
        }
      }

      return r;
    }

    public double GeCcE3d6d3() {
      // With E = 29000 and Fy = 36 this gives about 126.1.
      return Math.PI * Math.Sqrt(2 * YoungsModulus / Fy);
    }

    /// <summary>
    /// The parabolic formula applies up to Cc and the elastic formula beyond it. At kL/r = Cc both
    /// give Fy/2, so the curve is continuous.
    /// </summary>
    public double GetFaS3d6(double fy, double kLr, double cc) {
      if (kLr <= cc) {
        return GetE3d6d1(fy, kLr, cc);
      }
      return GetE3d6d2(kLr);
    }

    public double GetE3d6d1(double fy, double kLr, double cc) {
      var r = kLr / cc;
      return (1 - r * r / 2) * fy;
    }

    public double GetE3d6d2(double kLr) {
      return Math.PI * Math.PI * YoungsModulus / kLr / kLr;
    }

    public double GetFt() {
      double fti = GetFtI();
      double ftj = GetFtJ();
      // The lower tension stress of the two ends governs.
      return fti < ftj ? fti : ftj;
    }

    // E3.10
    public double GetFt(GenericMemberASCE10Connect connection) {
      return GetFt(connection, Fy);
    }

    public double GetRuptureForce(GenericMemberASCE10Connect connection) {
      return GenericMemberASCE10Connect.GetRuptureForceE3d10d1(connection.Av, connection.At, Fu2Fy, Fy);
    }

    public double GetFtI() {
      return GetFt(ConnectionI);
    }

    public double GetFtJ() {
      return GetFt(ConnectionJ);
    }

    //Sec.XYZ is a section to use.
    public double GetAnI(SecAISC sec) {
      int code = GetConnectionSideI();
      // Code 4 returns the gross area without caching it.
      if (code == 4) {
        return Ag;
      }


      if (AnI > 0) {
        return AnI;
      }

      // A positive An/Ag ratio on the connection takes priority over the section-based deduction.
      if (ConnectionI.An2Ag > 0) {
        AnI = ConnectionI.An2Ag * Ag;
        return AnI;
      }

      AnI = Ag;
      // Only this path reads sec, so sec must be non-null when no cached value or ratio applies.
      // The deduction is |D - Tf| times Tf.
      if (sec.SecType == 3 && code == 0 && sec.D != sec.Tf) {
        //Rectangle with no web holes.
        AnI -= Math.Abs(sec.D - sec.Tf) * sec.Tf;
      }

      return AnI;
    }
    public double GetAnJ(SecAISC sec) {
      int code = GetConnectionSideJ();
      if (code == 4) {
        return Ag;
      }


      if (AnJ > 0) {
        return AnJ;
      }

      if (ConnectionJ.An2Ag > 0) {
        AnJ = ConnectionJ.An2Ag * Ag;
        return AnJ;
      }

      AnJ = Ag;
      if (sec.SecType == 3 && code == 0 && sec.D != sec.Tf) {
        //Rectangle with no web holes.
        AnJ -= Math.Abs(sec.D - sec.Tf) * sec.Tf;
      }

      return AnJ;
    }

    /// <summary>
    /// Returns the largest of the full length over rz and the two stored KL/r values.
    /// </summary>
    public double GetL2rMax() {
      double l2 = MemberLength / rz;

      if (l2 < KLr22x) {
        l2 = KLr22x;
      }
      if (l2 < KLr33y) {
        l2 = KLr33y;
      }
      return l2;
    }

    public bool EqualUnderDisplay(ASCE10MemberCCData gmc) {
      if (gmc == null) {
        return false;
      }

      // MemberType and soil exposure are compared here before the base class compares its own
      // fields.
      if (MemberType != gmc.MemberType) {
        return false;
      }

      if (IsExposedToSoil != gmc.IsExposedToSoil) {
        return false;
      }

      return base.EqualUnderDisplay(gmc);
    }

    //AISC 14.1.b.
    // Three Same Area Braces on a same plane.
    DrGenericMember GetAssociatedXBrace(DrGenericMember member, IList members) {
      // Needs exactly four members in the set, including this member.
      if (members.Count != 4) {
        return null;
      }

      var d31 = member.GetLocal1Dir();
      var axialArea = member.GetAxialArea();

      var otherMembers = new ArrayList();
      foreach (DrGenericMember m in members) {
        if (m.Name.Equals(member.Name)) {
          continue;
        }

        var dp = Math.Abs(m.GetLocal1Dir().DotProduct(d31));
        // A |dot| above 0.95 means roughly parallel, within about 18 degrees. A parallel member is
        // allowed only if its area is within 5 percent of this member's area; otherwise no brace
        // is found.
        if (dp > 0.95) {
          if (Math.Abs(1 - m.GetAxialArea() / axialArea) < 0.05) {
            continue;
          }

          return null;
        } else {
          otherMembers.Add(m);
        }
      }

      // The non-parallel members must be exactly two, parallel to each other with areas within 5
      // percent. The first of the two is returned.
      if (otherMembers.Count != 2) {
        return null;
      }

      var m1 = (DrGenericMember)otherMembers[0];
      var m2 = (DrGenericMember)otherMembers[1];

      var d1 = m1.GetLocal1Dir();
      var d2 = m2.GetLocal1Dir();

      if (Math.Abs(d1.DotProduct(d2)) > 0.95 && Math.Abs(1 - m1.GetAxialArea() / m2.GetAxialArea()) < 0.05) {
        return m1;
      }

      return null;
    }

    public DrGenericMember GetAssociatedXBrace() {
      if (AssociatedXBraceName == null) {
        return null;
      }

      // A cached brace is reused only while its name still matches AssociatedXBraceName.
      if (AssociatedXBrace != null && AssociatedXBrace.Name.Equals(AssociatedXBraceName)) {
        return AssociatedXBrace;
      }

      // Get reports success, and the found member is then read from GenMember.
      if (DbScreen.GenericMember.Get(AssociatedXBraceName)) {
        return DbScreen.GenericMember.GenMember;
      }

      return null;
    }

    public void UpdateConnectionIAnAvAt() {
      ConnectionI.UpdateAnAvAt(Fy, GetFtI(), SecAISC1, this, ConnectionI.AutoComputeCode == 1);
    }

    public void UpdateConnectionJAnAvAt() {
      bool isAutoCompute = (JMirrorToI == 0 && ConnectionJ.AutoComputeCode == 1);
      ConnectionJ.UpdateAnAvAt(Fy, GetFtJ(), SecAISC1, this, isAutoCompute);
    }
  }
}
