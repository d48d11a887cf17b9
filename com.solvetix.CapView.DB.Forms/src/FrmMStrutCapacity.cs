/*
 * A Windows Forms dialog that shows the Marshall strut capacity properties of one member and plots
 * compressive force-deformation curves for it. Compute builds the properties MS from the member,
 * its material and the current load-case deduction parameters. DisplayResults then writes them to
 * the text boxes as forces in LocalUnit, along with their ratios. The Display button reads those
 * boxes back and builds several curves over one sorted set of deformation ratios: the selected
 * curve, API and ISO curves, and optional no-lateral-load and hydrostatic variants. It then opens
 * a plot window. The material and load editors and the unit combo box feed back into the display
 * through Recompute and LocalUnitChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.UtilG.Plots;

namespace com.solvetix.CapView.DB.Forms
{
  /// <summary>
  /// Summary description for FrmMStrutCapacity.
  /// </summary>
  public class FrmMStrutCapacity : com.solvetix.UtilG.FrmCapBase
  {
    // Object variables

    // variables
    private com.solvetix.CapView.Objects.MatMarshallStrut MS = new com.solvetix.CapView.Objects.MatMarshallStrut();

    /// <summary>
    /// Material whose YieldStress, StrainHM and YoungsModulus feed every computation here; its Name
    /// also opens the material editor. It is dereferenced without a null check.
    /// </summary>
    private com.solvetix.CapView.Objects.GenericMaterial GMat = null;

    /// <summary>
    /// Member being rated. Load and Recompute run Compute only when it is non-null.
    /// </summary>
    private com.solvetix.CapView.DB.Objects.DrGenericMember Mem = null;

    // variable
    protected com.solvetix.UtilG.UnitSystem Unit = new com.solvetix.UtilG.UnitSystem(com.solvetix.UtilG.GS.GetString(com.solvetix.CapView.Util.CapPropList.UNIT_SYSTEM));

    /// <summary>
    /// Unit system for the text boxes and their labels. Values are converted through it on display
    /// and on reading back, while the plot axis uses Unit.
    /// </summary>
    private com.solvetix.UtilG.UnitSystem LocalUnit = new com.solvetix.UtilG.UnitSystem(com.solvetix.UtilG.GS.GetString(com.solvetix.CapView.Util.CapPropList.UNIT_SYSTEM));

    /// <summary>
    /// Stays null unless components are added to it; Dispose checks for that.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    // UI
    private System.Windows.Forms.TextBox txtTyieR;

    private System.Windows.Forms.Label lblTyieR;

    private System.Windows.Forms.TextBox txtCyieR;

    private System.Windows.Forms.Label lblCyieR;

    private System.Windows.Forms.TextBox txtCbukR;

    private System.Windows.Forms.Label lblCbukR;

    private System.Windows.Forms.TextBox txtTbukR;

    private System.Windows.Forms.Label lblTbukR;

    /// <summary>
    /// Shows yield stress times area, so btnCurve reads a force back from it, not a stress.
    /// </summary>
    private System.Windows.Forms.TextBox txtFyt;

    private System.Windows.Forms.Label lblFyt;

    private System.Windows.Forms.Button btnEditMat;

    /// <summary>
    /// Shows GMat.StrainHM; btnCurve parses it back as the strain-hardening ratio SHM without unit
    /// conversion.
    /// </summary>
    private System.Windows.Forms.TextBox txtEhardR;

    private System.Windows.Forms.Label label2;

    private System.Windows.Forms.TextBox txtTyie;

    private System.Windows.Forms.Label lblTyie;

    private System.Windows.Forms.TextBox txtCyie;

    private System.Windows.Forms.Label lblCyie;

    private System.Windows.Forms.TextBox txtCbuk;

    private System.Windows.Forms.Label lblCbuk;

    private System.Windows.Forms.TextBox txtTbuk;

    private System.Windows.Forms.Label lblTbuk;

    private System.Windows.Forms.TextBox txtSMD1;

    private System.Windows.Forms.Label label5;

    private System.Windows.Forms.TextBox txtSMD2;

    private System.Windows.Forms.Label label6;

    private System.Windows.Forms.TextBox txtEurler;

    private System.Windows.Forms.Label lblEurler;

    private System.Windows.Forms.Button btnCurve;

    private System.Windows.Forms.TextBox txtPcr;

    private System.Windows.Forms.Label lblPcr;

    private System.Windows.Forms.TextBox txtNotes;

    private System.Windows.Forms.GroupBox groupBox1;
    /// <summary>
    /// Upper bound of the plotted deformation ratios, 1.5 by default; it must exceed txtFDMin.
    /// </summary>
    private System.Windows.Forms.TextBox txtFDMax;
    /// <summary>
    /// Lower bound of the plotted deformation ratios, -6.0 by default; the compressive point loop
    /// runs down to it.
    /// </summary>
    private System.Windows.Forms.TextBox txtFDMin;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button btnLoad;
    private System.Windows.Forms.Button btnDone;
    /// <summary>
    /// Its item index is the unit system index, so SelectedIndex and LocalUnit.Current are
    /// interchangeable.
    /// </summary>
    private System.Windows.Forms.ComboBox cmbLocalUnit;
    private System.Windows.Forms.Label label18;

    /// <summary>
    /// Only stores the member and material. No values are computed until the Load event fires.
    /// </summary>
    public FrmMStrutCapacity(com.solvetix.CapView.DB.Objects.DrGenericMember member, com.solvetix.CapView.Objects.GenericMaterial gmat)
    {
      //
      // Required for Windows Form Designer support
      //
      Mem = member;
      GMat = gmat;
      InitializeComponent();
      // LocalUnit starts equal to the global Unit and afterwards changes only through the unit
      // combo box.
      LocalUnit.Current = Unit.Current;
    } // constructor

    /// <summary>
    /// The order matters. The labels get their unit suffix first, and the combo must hold its items
    /// before SelectedIndex is set, since a DropDownList rejects an index beyond its items.
    /// </summary>
    private void FrmMStrutCapacity_Load(object sender, System.EventArgs e)
    {
      // refresh unit labels using local unit preferences
      refreshUnitLabels();

      // Add unit selections
      cmbLocalUnit.Items.AddRange(com.solvetix.UtilG.UnitSystem.Names);
      // Setting SelectedIndex raises the change handler. It returns at once because the index
      // already equals LocalUnit.Current, so nothing is displayed before Compute.
      cmbLocalUnit.SelectedIndex = LocalUnit.Current;

      if (Mem != null)
      {
        // Without a member the boxes keep their designer default of "0.0".
        Compute();
      }
    }
    #region refreshUnitLabels

    /// <summary>
    /// The designer label texts end with an open parenthesis, and this method completes them. For
    /// example, if GetForceUnit returns "kN", lblPcr reads "Pcr (kN)". It must run again whenever
    /// LocalUnit changes.
    /// </summary>
    private void refreshUnitLabels()
    {
      string fUnit = LocalUnit.GetForceUnit() + ")";
      lblCyie.Text = "CYIE*Area (" + fUnit;
      lblTbuk.Text = "TBUK*Area (" + fUnit;
      lblTyie.Text = "TYIE*Area (" + fUnit;
      lblCbuk.Text = "CBUK*Area (" + fUnit;
      lblEurler.Text = "Eurler's Elastic Buckling Force (" + fUnit;
      lblPcr.Text = "Pcr (" + fUnit;
      lblFyt.Text = "Fy (" + fUnit;
    }
    #endregion
    #region Compute

    /// <summary>
    /// Rebuilds MS from scratch, sets the notes text and displays the result. The Load event and
    /// Recompute call it.
    /// </summary>
    private void Compute()
    {
      // Deduction parameters are read from the current load-case water and wave data on every
      // call, so edits from the load reduction editor take effect on recompute.
      MStructDeductionPars ded = DbScreen.LoadCaseEditMacro.GetDeductionPars(DbScreen.LoadCaseWaterData, DbScreen.LoadCaseWaveData);
      // MS is replaced, not updated, so an earlier Override does not carry over into this result.
      MS = DbGenericMember.GetMarshallStrutDefaultProperties(Mem, GMat, ded);

      // API and ISO strength types show the generated properties as they are. Any other type lets
      // material properties override them.
      if (((GenericMember)Mem).StrengthType == com.solvetix.CapView.Objects.MStrutStrength.API || ((GenericMember)Mem).StrengthType == com.solvetix.CapView.Objects.MStrutStrength.ISO)
      {
        txtNotes.Text = "Notes: The properties here are generated based on member section properties and material yield stress. ";
        txtNotes.Text += "The effect of lateral load is considered if the corresponding flag in 'Analysis>Edit Analysis Options' is checked.";
      }
      else
      {
        txtNotes.Text = "Notes: The generated properties may be overridden by those defined in member material properties.";
        // Override changes MS in place after the defaults are generated, so the display below
        // shows the overridden values.
        MS.Override(GMat);
      }
      // LocalUnitChanged passes the same two arguments, so both display paths agree.
      DisplayResults(Mem.GetAxialArea(), GMat.YieldStress);
    }
    /// <summary>
    /// Shows whatever MS currently holds. Before the first Compute that is the default-constructed
    /// object from the field initializer.
    /// </summary>
    private void DisplayResults(double area, double Fyt)
    {
      // MS values are per unit area; multiplying by area gives forces, which are converted from
      // database units to the local unit. EBB1, EBB2 and StrainHM are ratios and need no
      // conversion.
      txtTyie.Text = ObjectUtil.ToDisplayString(LocalUnit.FromDbForce(MS.TYIE * area));
      txtTbuk.Text = ObjectUtil.ToDisplayString(LocalUnit.FromDbForce(MS.TBUK * area));
      txtCyie.Text = ObjectUtil.ToDisplayString(LocalUnit.FromDbForce(MS.CYIE * area));
      txtCbuk.Text = ObjectUtil.ToDisplayString(LocalUnit.FromDbForce(MS.CBUK * area));
      txtSMD1.Text = ObjectUtil.ToDisplayString(MS.EBB1);
      txtSMD2.Text = ObjectUtil.ToDisplayString(MS.EBB2);
      txtEurler.Text = ObjectUtil.ToDisplayString(LocalUnit.FromDbForce(MS.FEE * area));
      txtPcr.Text = ObjectUtil.ToDisplayString(LocalUnit.FromDbForce(MS.FCR * area));
      // Yield stress times area gives a yield force; btnCurve divides forces by this same force.
      txtFyt.Text = ObjectUtil.ToDisplayString(LocalUnit.FromDbForce(GMat.YieldStress * area));
      txtEhardR.Text = ObjectUtil.ToDisplayString(GMat.StrainHM);
      // Both terms are stresses, so these ratios do not depend on the unit system.
      txtTyieR.Text = ObjectUtil.ToDisplayString(MS.TYIE / Fyt);
      // With doubles, a zero TYIE or CYIE yields infinity or NaN in the box, not an exception.
      txtTbukR.Text = ObjectUtil.ToDisplayString(MS.TBUK / MS.TYIE);
      txtCyieR.Text = ObjectUtil.ToDisplayString(MS.CYIE / Fyt);
      txtCbukR.Text = ObjectUtil.ToDisplayString(MS.CBUK / MS.CYIE);
    }
    #endregion
    /// <summary>
    /// Adds ratio as a key only if it lies within [minRatio, maxRatio], bounds included, and is not
    /// already present. SortedList.Add throws on a duplicate key, so the Contains check is
    /// required. Returns whether the key was added; only the keys are used.
    /// </summary>
    private bool Add(System.Collections.SortedList xList, double ratio, double maxRatio, double minRatio)
    {
      // Both bounds are inclusive, so Range1 and Range2 themselves pass.
      if ((ratio > maxRatio) || (ratio < minRatio))
      {
        return false;
      }

      if (xList.Contains(ratio))
      {
        return false;
      }
      // Only keys are used, so the value is left null.
      xList.Add(ratio, null);
      return true;
    } // Add

    #region btnCurve_Click
    /// <summary>
    /// Builds every curve from scratch on each click. The Selected curve comes from the text boxes,
    /// so user edits affect it. The other curves come from the member, the material and the load
    /// case.
    /// </summary>
    private void btnCurve_Click(object sender, System.EventArgs e)
    {
      // Get material-level properties from the inputs
      double CYIE = LocalUnit.ToDbForce(txtCyie.Text);
      // This check also bounds the loop below. A zero CYIE would leave roomR at zero, which stays
      // above a negative Range1 on every pass.
      if (CYIE <= 0)
      {
        MessageBox.Show("CYIE must be greater than zero.");
        return;
      }

      // Force boxes are converted from LocalUnit back to database units, the reverse of
      // DisplayResults.
      double CBUK = LocalUnit.ToDbForce(txtCbuk.Text);
      // SMD1, SMD2 and SHM are ratios and are parsed without unit conversion.
      double SMD1 = double.Parse(txtSMD1.Text);
      double SMD2 = double.Parse(txtSMD2.Text);

      double Pcr = LocalUnit.ToDbForce(txtPcr.Text);

      double Fyt = LocalUnit.ToDbForce(txtFyt.Text);
      double SHM = double.Parse(txtEhardR.Text);
      double TYIE = LocalUnit.ToDbForce(txtTyie.Text);
      double TBUK = LocalUnit.ToDbForce(txtTbuk.Text);

      // Read again here, as in Compute, so load-reduction edits made since opening are used.
      MStructDeductionPars ded = DbScreen.LoadCaseEditMacro.GetDeductionPars(DbScreen.LoadCaseWaterData, DbScreen.LoadCaseWaveData);
      // The "Selected" curve, column 0 of the plot.
      MarshallStrutCurve msPropCurve = new com.solvetix.CapView.Objects.MarshallStrutCurve(Fyt, TYIE, SHM, TBUK, CYIE, CBUK, SMD1, SMD2);
      ArrayList names = new ArrayList();
      names.Add("Selected");

      // The API and ISO curves below use this equivalent tube for non-tube sections too, hence the
      // "EqTube" series names.
      SecTube tube = Mem.GetEquivalentWeakerTube();
      double fixedMoment = DbGenericMember.GetLocalForceFixedMoment(Mem, GMat, ded);
      // Bending stress at the outer fibre, M * (D/2) / I. For example, M = 100, D = 2 and I = 50
      // give 2.
      double FlexStress = fixedMoment * tube.OutsideDiameter / 2 / (tube.GetMomentOfInertia());

      // Get necessary information about ranges of force, ratio, yieldstress
      SortedList xDeformationRatioPoints = new SortedList();

      //! To make the requested scales are all included, the ordered inclusion is needed. 
      //! Some requested values make too wide scalees that prevent drawing others. 

      double Range1 = double.Parse(txtFDMin.Text);
      double Range2 = double.Parse(txtFDMax.Text);
      // Equal bounds are rejected as well, since they would leave a single plotted ratio.
      if (Range1 >= Range2)
      {
        MessageBox.Show("The first value of the deformation ratio ranges must be smaller than the second value.", "Input Data Error");
        return;
      }

      // The range ends themselves are added so the plot spans exactly [Range1, Range2].
      Add(xDeformationRatioPoints, Range2, Range2, Range1);
      // Fixed reference points at 1.0 (the yield deformation) and 0.0, each kept only if inside
      // the range. With the defaults -6 and 1.5 both are kept.
      Add(xDeformationRatioPoints, 1.0, Range2, Range1);
      // Tensile yield ratio of the selected curve, the same value DisplayResults shows as TYIE/Fy.
      Add(xDeformationRatioPoints, TYIE / Fyt, Range2, Range1);
      Add(xDeformationRatioPoints, 0.0, Range2, Range1);
      // Add points growing by 10% each on the compressive side
      double roomR = -CYIE / Fyt;
      // roomR starts at -CYIE/Fyt and is negative, so multiplying by 1.1 moves it further from
      // zero each pass until it reaches Range1. For example, CYIE/Fyt = 0.8 and Range1 = -6 give
      // -0.8, -0.88, -0.968 and so on: 22 points in all.
      for (; roomR > Range1; roomR *= 1.1)
      {
        Add(xDeformationRatioPoints, roomR, Range2, Range1);
      }

      // The loop stops before reaching Range1, so the lower bound is added here.
      Add(xDeformationRatioPoints, Range1, Range2, Range1);
      // Zero-force point of the selected curve, so that point appears on the plot.
      Add(xDeformationRatioPoints, msPropCurve.GetZeroForceStrainPerFyPstrain(), Range2, Range1);

      // A zero length makes ReductionFactor infinite or NaN under double division.
      double iLength = Mem.GetMemberTrueLength();
      // Ratio of soft KL to true length. For example, KL = 12 and length 20 give 0.6.
      double ReductionFactor = Mem.GetSoftKL() / iLength;

      double iArea = Mem.GetAxialArea();
      // Uses fixedMoment, so this API curve includes any lateral-load moment.
      com.solvetix.CapView.Objects.MatMarshallStrut apiMS = DbGenericMember.GetMSDefaultForTubular(iLength, ReductionFactor, tube, GMat.YieldStress, GMat.YoungsModulus, fixedMoment);
      // apiMS holds per-area values, so each is multiplied by iArea to give forces like those of
      // msPropCurve.
      com.solvetix.CapView.Objects.MarshallStrutCurve apiMSCurve = new com.solvetix.CapView.Objects.MarshallStrutCurve(Fyt, apiMS.TYIE * iArea, SHM, apiMS.TBUK * iArea, apiMS.CYIE * iArea, apiMS.CBUK * iArea, apiMS.EBB1, apiMS.EBB2);
      // The characteristic deformations of the curve are added as x points so its breakpoints fall
      // on plotted positions.
      Add(xDeformationRatioPoints, apiMSCurve.GetTyieStrainPerFyPstrain(), Range2, Range1);
      Add(xDeformationRatioPoints, apiMSCurve.GetPcrStrainPerFyPstrain(), Range2, Range1);
      Add(xDeformationRatioPoints, apiMSCurve.GetCbukStrainPerFyPstrain(), Range2, Range1);
      Add(xDeformationRatioPoints, apiMSCurve.GetZeroForceStrainPerFyPstrain(), Range2, Range1);

      // API MStruc
      string cName = null;
      // The series name records whether the member is a true tube or an equivalent one.
      if (((GenericMember)Mem).SecType == com.solvetix.CapView.Objects.MStrutSection.TUBE)
      {
        cName = "API-MS";
      }
      else
      {
        cName = "API-EqTube";
      }

      // An exact zero fixed moment marks the curves "-NL", and the extra no-lateral-load ISO and
      // API curves below are skipped.
      if (FlexStress == 0)
        cName += "-NL";
      else
        cName += "-LL";

      // names[1] is always the API curve, matching column 1 in the fill loop.
      names.Add(cName);

      // These stay null unless their curve is built below. The fill loop tests each one to decide
      // whether it has a column.
      com.solvetix.CapView.Objects.MarshallStrutCurve apiMSCurveNoLoad = null;
      com.solvetix.CapView.Objects.MarshallStrutCurve isoMSCurveWithLoad = null;
      com.solvetix.CapView.Objects.MarshallStrutCurve isoMSCurveHydro = null;

      // ISO
      StrutCapacityISO iso = new StrutCapacityISO(tube.OutsideDiameter, tube.WallThickness, GMat.YoungsModulus, GMat.YieldStress, Mem.GetUnbracedLengthLongest(), Mem.GetEquivalentkUnbraceLengthRatio_WRT_LongestUnbracedLength());
      MarshallStrutEnvelope envISO = new com.solvetix.CapView.Objects.MarshallStrutEnvelope();


      // Zeta and alpha are shared by every ISO curve built below.
      double ISOZeta = envISO.Zeta(iso.D, iso.t);
      double ISOAlpha = envISO.Alpha(Mem.GetUnbracedLengthLongest(), iso.D);

      // A stress: the ISO Pcr factor at slenderness squared, times yield stress. For example, a
      // factor of 0.5 and yield 300 give 150.
      double dCalPcrISO = MemberCapacityUtil.GetPcrISO(iso.lambdayy * iso.lambdayy) * GMat.YieldStress;
      // GetMaxSigmaC1 yields a stress; multiplying by iArea gives the force the curve expects.
      com.solvetix.CapView.Objects.MarshallStrutCurve isoMSCurveNoLoad = new com.solvetix.CapView.Objects.MarshallStrutCurve(envISO, Fyt, iso.GetMaxSigmaC1(0.85, FlexStress, dCalPcrISO) * iArea, ISOZeta, ISOAlpha);

      // The breakpoints of the ISO curve join the shared x set.
      Add(xDeformationRatioPoints, isoMSCurveNoLoad.GetTyieStrainPerFyPstrain(), Range2, Range1);
      Add(xDeformationRatioPoints, isoMSCurveNoLoad.GetPcrStrainPerFyPstrain(), Range2, Range1);
      Add(xDeformationRatioPoints, isoMSCurveNoLoad.GetCbukStrainPerFyPstrain(), Range2, Range1);
      Add(xDeformationRatioPoints, isoMSCurveNoLoad.GetZeroForceStrainPerFyPstrain(), Range2, Range1);

      // names[2] is always this ISO curve, since it is built unconditionally.
      if (((GenericMember)Mem).SecType == com.solvetix.CapView.Objects.MStrutSection.TUBE)
      {
        cName = "ISO-Tube";
      }
      else
      {
        cName = "ISO-EqTube";
      }

      if (FlexStress == 0)
        cName += "-NL";
      else
        cName += "-LL";
      names.Add(cName);

      // ISO without lateral load
      if (FlexStress != 0)
      {
        // Unlike dCalPcrISO, this value already includes the area, so it is a force and goes into
        // the curve directly.
        double dCalPcrISOLL = MemberCapacityUtil.GetPcrISO(iso.lambdayy * iso.lambdayy) * iArea * GMat.YieldStress;
        // Despite its name, this curve uses a Pcr without FlexStress, which is why it is labelled
        // "-NL".
        isoMSCurveWithLoad = new com.solvetix.CapView.Objects.MarshallStrutCurve(envISO, Fyt, dCalPcrISOLL, ISOZeta, ISOAlpha);

        // Breakpoints of the no-lateral-load ISO curve.
        Add(xDeformationRatioPoints, isoMSCurveWithLoad.GetTyieStrainPerFyPstrain(), Range2, Range1);
        Add(xDeformationRatioPoints, isoMSCurveWithLoad.GetPcrStrainPerFyPstrain(), Range2, Range1);
        Add(xDeformationRatioPoints, isoMSCurveWithLoad.GetCbukStrainPerFyPstrain(), Range2, Range1);
        Add(xDeformationRatioPoints, isoMSCurveWithLoad.GetZeroForceStrainPerFyPstrain(), Range2, Range1);

        if (((GenericMember)Mem).SecType == com.solvetix.CapView.Objects.MStrutSection.TUBE)
        {
          cName = "ISO-Tube-NL";
        }
        else
        {
          cName = "ISO-EqTube-NL";
        }
        // The ISO-NL name is added before API-NL, matching the fill loop, which writes
        // isoMSCurveWithLoad before apiMSCurveNoLoad.
        names.Add(cName);

        // API without lateral load
        com.solvetix.CapView.Objects.MatMarshallStrut m2ndMember = DbGenericMember.GetMSDefaultForTubular(iLength, ReductionFactor, tube, GMat.YieldStress, GMat.YoungsModulus, 0);

        // Same construction as apiMSCurve, except that m2ndMember was generated with zero moment.
        apiMSCurveNoLoad = new com.solvetix.CapView.Objects.MarshallStrutCurve(Fyt, m2ndMember.TYIE * iArea, SHM, m2ndMember.TBUK * iArea, m2ndMember.CYIE * iArea, m2ndMember.CBUK * iArea, m2ndMember.EBB1, m2ndMember.EBB2);
        if (((GenericMember)Mem).SecType == com.solvetix.CapView.Objects.MStrutSection.TUBE)
        {
          cName = "API-MS-NL";
        }
        else
        {
          cName = "API-EqTube-NL";
        }
        names.Add(cName);
      }

      #region hydrostatic ISO calculation
      // ISO with hydrostatic pressure
      double memMidZ = Mem.GetZCoordinateAtMidPoint();
      // Water surface elevation used for the hydrostatic head.
      double waterSurfaceZ = DbScreen.LoadCaseWaterData.GetWaterSurfaceFullElevation();
      double waveHeight = 0.0;
      double seaLevel = 0.0;
      double waveLength = 0.0;

      // Wave terms are used only when a wave period is set. Otherwise height, length and sea level
      // stay zero for the head calculation.
      if (ded.twave > 0)
      {
        // Wave height, water depth and the wave length for that period and depth.
        waveHeight = ded.Hug;
        seaLevel = ded.wdepth;
        waveLength = WaveUtil.GetWaveLength(ded.twave, ded.grav, seaLevel);
      }

      if (((GenericMember)Mem).SecType == com.solvetix.CapView.Objects.MStrutSection.TUBE)
      {
        // Effective head at the member mid-point, combining still-water depth with the wave terms.
        double HydroStaticHead = WaveUtil.GetEffectiveHydrostaticHead(memMidZ, waterSurfaceZ, waveHeight, waveLength, seaLevel);
        // The hydrostatic curve exists only for tube sections with a positive effective head.
        // Other sections never get an "ISO-Hydro" column.
        if (HydroStaticHead > 0)
        {
          // Thin-wall hoop stress from pressure WeightDensity * head: p * D / (2t). For example,
          // density 10, head 20, D = 1 and t = 0.02 give 5000.
          double HStress = (DbScreen.LoadCaseWaterData.WeightDensity * HydroStaticHead / 2) * tube.OutsideDiameter / tube.WallThickness;

          // Takes its dimensions from Mem.Tube, with HStress as the hoop stress and the member's
          // ring spacing.
          StrutCapacityHydroISO StCa = new StrutCapacityHydroISO(Mem.Tube.OutsideDiameter, Mem.Tube.WallThickness, GMat.YoungsModulus, GMat.YieldStress, Mem.GetUnbracedLengthLongest(), Mem.GetEquivalentkUnbraceLengthRatio_WRT_LongestUnbracedLength(), HStress, Mem.RingSpacing);
          // The capacity stress from GetMaxSigmaC1 times the area gives the force the curve
          // expects, as for the ISO curve above.
          isoMSCurveHydro = new com.solvetix.CapView.Objects.MarshallStrutCurve(envISO, Fyt, StCa.GetMaxSigmaC1(0.85, FlexStress) * iArea, ISOZeta, ISOAlpha);

          Add(xDeformationRatioPoints, isoMSCurveHydro.GetTyieStrainPerFyPstrain(), Range2, Range1);
          Add(xDeformationRatioPoints, isoMSCurveHydro.GetPcrStrainPerFyPstrain(), Range2, Range1);
          Add(xDeformationRatioPoints, isoMSCurveHydro.GetCbukStrainPerFyPstrain(), Range2, Range1);
          Add(xDeformationRatioPoints, isoMSCurveHydro.GetZeroForceStrainPerFyPstrain(), Range2, Range1);

          // Always the last name, matching the final optional column.
          names.Add("ISO-Hydro");
        }
      }
      #endregion
      // Now it can display all curves from Min to Max
      int nCurves = names.Count;
      // At least 2, because Range1 and Range2 always pass Add once Range1 < Range2.
      int nRatios = xDeformationRatioPoints.Count;
      // Filled in key order in the loop below, one entry per ratio.
      double[] xRatios = new double[nRatios];
      // Column order must match the order of names. Columns 0 and 1 are Selected and API. Then
      // come the curve built with FlexStress, the two curves built without it (only when
      // FlexStress is nonzero), and the hydrostatic curve (only when it was created).
      double[,] yForces = new double[nRatios, nCurves];
      // Plot title passed to the plot window.
      string Title = "Compressive Force Deformation Curves";
      string[] seriesNames = new string[nCurves];
      for (int ii = 0; ii < nCurves; ii++)
        seriesNames[ii] = (string)names[ii];

      // Curves return forces in database units; fMult scales them to the unit named on the force
      // axis.
      double fMult = Unit.GetForceMultiplier();
      // Calculate for each ratio
      double ossR = Math.Sqrt(Mem.Tube.GetMomentOfInertia() / Mem.Tube.GetAreaNet());
      // Slenderness as soft KL over the radius of gyration sqrt(I/A) of the member tube. For
      // example, I = 50 and A = 2 give r = 5, and KL = 100 gives 20. Only the API curves take it.
      double KLoR = Mem.GetSoftKL() / ossR;

      // Each row is one deformation ratio, and each column holds one curve's force at that ratio.
      for (int ii = 0; ii < nRatios; ii++)
      {
        // SortedList keys come out ascending, so xRatios increases along the plot.
        double itemp = (double)xDeformationRatioPoints.GetKey(ii);
        // The ascending keys become the x axis.
        xRatios[ii] = itemp;
        yForces[ii, 0] = fMult * msPropCurve.GetForcePerFyStrain(xRatios[ii]); // Selected
        // The API curve's force calculation also takes the slenderness KLoR.
        yForces[ii, 1] = fMult * apiMSCurve.GetForcePerFyStrain(xRatios[ii], KLoR); // API
        // Optional columns are filled from index 2 in the same order their names were added,
        // skipping any curve that was not created.
        int jj = 2;

        // This curve is always built, so the check always passes and column 2 is ISO.
        if (isoMSCurveNoLoad != null)
        {
          yForces[ii, jj] = fMult * isoMSCurveNoLoad.GetForcePerFyStrain(xRatios[ii]); // ISO
          jj++;
        }
        if (isoMSCurveWithLoad != null)
        {
          yForces[ii, jj] = fMult * isoMSCurveWithLoad.GetForcePerFyStrain(xRatios[ii]); // ISO without lateral load
          jj++;
        }
        if (apiMSCurveNoLoad != null)
        {
          yForces[ii, jj] = fMult * apiMSCurveNoLoad.GetForcePerFyStrain(xRatios[ii], KLoR); // API without lateral load
          jj++;
        }
        if (isoMSCurveHydro != null)
        {
          yForces[ii, jj] = fMult * isoMSCurveHydro.GetForcePerFyStrain(xRatios[ii]); // ISO hydrostatic
          jj++;
        }
      } // X-Points

      // Opens the plot window with the x ratios, the force matrix, the series names and the axis
      // labels. The force axis uses the unit of Unit, not LocalUnit, matching fMult.
      FrmShowCapView2DPlots frm = new com.solvetix.CapView.Util.FrmShowCapView2DPlots(xRatios, yForces, seriesNames, Title, "Deformation", "Force", "Ratio", Unit.GetForceUnit(), "", PlotUtil.CurveUnits.None);
      frm.ShowFirst(this);
    } // btnCurve
    #endregion

    #region btnEditMat_Click
    /// <summary>
    /// Opens the material editor for GMat by name, then offers to recompute.
    /// </summary>
    private void btnEditMat_Click(object sender, System.EventArgs e)
    {
      FrmDbGenericMaterial frm = new FrmDbGenericMaterial(GMat.Name);
      // Modal, so Recompute runs only after the editor closes.
      frm.ShowDialog();
      Recompute();
    } // btnEditMat

    /// <summary>
    /// Runs after the material or load editors, since either may change the inputs. It recomputes
    /// only if the user confirms and a member is present.
    /// </summary>
    private void Recompute()
    {
      // Recompute if user wants
      if (DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you want to recompute the parameters?")) && Mem != null)
      {
        // Reruns the full computation, replacing MS and every displayed value.
        Compute();
      }
    } // Recompute

    #endregion

    #region btnLoad_Click
    /// <summary>
    /// Opens the load-case macro editor, then offers to recompute, because the deduction parameters
    /// depend on the load case.
    /// </summary>
    private void btnLoad_Click(object sender, System.EventArgs e)
    {
      string fileFullName = LoadCaseUtil.GetLoadCaseFullName();
      // With no load-case folder the handler returns without any message.
      if (!LoadCaseUtil.doesLoadCaseFolderExist(fileFullName)) return;

      DfEditMacro f = new DfEditMacro();
      try
      {
        // Read can throw; the catch below reports the error.
        f.Read(fileFullName);
        FrmEditMacroOptions frm = new FrmEditMacroOptions(f, false);
        frm.ShowDialog();
        Recompute();
      }
      catch (System.Exception ex)
      {
        // After a failed read, neither the editor nor Recompute runs; the displayed values stay as
        // they were.
        MessageBox.Show("Continue even after it failed to read Macro data:" + ex.Message, "Error");
      }
    }
    #endregion

    #region btnDone_Click
    /// <summary>
    /// btnDone is also the form's CancelButton, so Escape acts the same way.
    /// </summary>
    private void btnDone_Click(object sender, System.EventArgs e)
    {
      this.Close();
    } // btnDone
    #endregion

    #region cmbMassUnit_SelectedIndexChanged
    /// <summary>
    /// Wired to cmbLocalUnit.SelectedIndexChanged in InitializeComponent; it forwards the new
    /// index.
    /// </summary>
    private void cmbMassUnit_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      LocalUnitChanged(cmbLocalUnit.SelectedIndex);
    } // cmbMassUnit_SelectedIndexChanged
    #endregion

    #region LocalUnitChanged

    /// <summary>
    /// Changes only the units shown. MS is redisplayed without recomputing, so any values typed
    /// into the boxes are overwritten.
    /// </summary>
    private void LocalUnitChanged(int newUnit)
    {
      // Returning here also keeps the initial SelectedIndex assignment from redisplaying results.
      if (LocalUnit.Current == newUnit) return;

      LocalUnit.Current = newUnit;
      refreshUnitLabels();
      // The same arguments as in Compute, so values match those shown before the change, in new
      // units.
      DisplayResults(Mem.GetAxialArea(), GMat.YieldStress);
    }
    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Managed components are disposed only on an explicit Dispose, not from a finalizer.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.txtTyie = new System.Windows.Forms.TextBox();
      this.lblTyie = new System.Windows.Forms.Label();
      this.txtCyie = new System.Windows.Forms.TextBox();
      this.lblCyie = new System.Windows.Forms.Label();
      this.txtCbuk = new System.Windows.Forms.TextBox();
      this.lblCbuk = new System.Windows.Forms.Label();
      this.txtTbuk = new System.Windows.Forms.TextBox();
      this.lblTbuk = new System.Windows.Forms.Label();
      this.txtSMD1 = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.txtSMD2 = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.txtEurler = new System.Windows.Forms.TextBox();
      this.lblEurler = new System.Windows.Forms.Label();
      this.btnCurve = new System.Windows.Forms.Button();
      this.txtPcr = new System.Windows.Forms.TextBox();
      this.lblPcr = new System.Windows.Forms.Label();
      this.txtNotes = new System.Windows.Forms.TextBox();
      this.txtTyieR = new System.Windows.Forms.TextBox();
      this.lblTyieR = new System.Windows.Forms.Label();
      this.txtCyieR = new System.Windows.Forms.TextBox();
      this.lblCyieR = new System.Windows.Forms.Label();
      this.txtCbukR = new System.Windows.Forms.TextBox();
      this.lblCbukR = new System.Windows.Forms.Label();
      this.txtTbukR = new System.Windows.Forms.TextBox();
      this.lblTbukR = new System.Windows.Forms.Label();
      this.txtFyt = new System.Windows.Forms.TextBox();
      this.lblFyt = new System.Windows.Forms.Label();
      this.btnEditMat = new System.Windows.Forms.Button();
      this.txtEhardR = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.txtFDMax = new System.Windows.Forms.TextBox();
      this.txtFDMin = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.btnLoad = new System.Windows.Forms.Button();
      this.btnDone = new System.Windows.Forms.Button();
      this.cmbLocalUnit = new System.Windows.Forms.ComboBox();
      this.label18 = new System.Windows.Forms.Label();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // txtTyie
      // 
      this.txtTyie.Location = new System.Drawing.Point(146, 104);
      this.txtTyie.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtTyie.Name = "txtTyie";
      this.txtTyie.Size = new System.Drawing.Size(91, 20);
      this.txtTyie.TabIndex = 22;
      this.txtTyie.Text = "0.0";
      this.txtTyie.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lblTyie
      // 
      this.lblTyie.Location = new System.Drawing.Point(19, 104);
      this.lblTyie.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblTyie.Name = "lblTyie";
      this.lblTyie.Size = new System.Drawing.Size(122, 22);
      this.lblTyie.TabIndex = 21;
      this.lblTyie.Text = "TYIE*Area (";
      // 
      // txtCyie
      // 
      this.txtCyie.Location = new System.Drawing.Point(143, 169);
      this.txtCyie.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtCyie.Name = "txtCyie";
      this.txtCyie.Size = new System.Drawing.Size(91, 20);
      this.txtCyie.TabIndex = 20;
      this.txtCyie.Text = "0.0";
      this.txtCyie.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lblCyie
      // 
      this.lblCyie.Location = new System.Drawing.Point(16, 169);
      this.lblCyie.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblCyie.Name = "lblCyie";
      this.lblCyie.Size = new System.Drawing.Size(122, 22);
      this.lblCyie.TabIndex = 19;
      this.lblCyie.Text = "CYIE*Area (";
      // 
      // txtCbuk
      // 
      this.txtCbuk.Location = new System.Drawing.Point(143, 202);
      this.txtCbuk.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtCbuk.Name = "txtCbuk";
      this.txtCbuk.Size = new System.Drawing.Size(91, 20);
      this.txtCbuk.TabIndex = 18;
      this.txtCbuk.Text = "0.0";
      this.txtCbuk.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lblCbuk
      // 
      this.lblCbuk.Location = new System.Drawing.Point(16, 202);
      this.lblCbuk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblCbuk.Name = "lblCbuk";
      this.lblCbuk.Size = new System.Drawing.Size(122, 22);
      this.lblCbuk.TabIndex = 17;
      this.lblCbuk.Text = "CBUK*Area (";
      // 
      // txtTbuk
      // 
      this.txtTbuk.Location = new System.Drawing.Point(144, 136);
      this.txtTbuk.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtTbuk.Name = "txtTbuk";
      this.txtTbuk.Size = new System.Drawing.Size(91, 20);
      this.txtTbuk.TabIndex = 16;
      this.txtTbuk.Text = "0.0";
      this.txtTbuk.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lblTbuk
      // 
      this.lblTbuk.Location = new System.Drawing.Point(17, 136);
      this.lblTbuk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblTbuk.Name = "lblTbuk";
      this.lblTbuk.Size = new System.Drawing.Size(122, 22);
      this.lblTbuk.TabIndex = 15;
      this.lblTbuk.Text = "TBUK*Area (";
      // 
      // txtSMD1
      // 
      this.txtSMD1.Location = new System.Drawing.Point(145, 34);
      this.txtSMD1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtSMD1.Name = "txtSMD1";
      this.txtSMD1.Size = new System.Drawing.Size(91, 20);
      this.txtSMD1.TabIndex = 24;
      this.txtSMD1.Text = "0.0";
      this.txtSMD1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(18, 34);
      this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(122, 22);
      this.label5.TabIndex = 23;
      this.label5.Text = "SMD1 (ESoft1/E)";
      // 
      // txtSMD2
      // 
      this.txtSMD2.Location = new System.Drawing.Point(145, 67);
      this.txtSMD2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtSMD2.Name = "txtSMD2";
      this.txtSMD2.Size = new System.Drawing.Size(91, 20);
      this.txtSMD2.TabIndex = 26;
      this.txtSMD2.Text = "0.0";
      this.txtSMD2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label6
      // 
      this.label6.Location = new System.Drawing.Point(18, 67);
      this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(122, 22);
      this.label6.TabIndex = 25;
      this.label6.Text = "SMD2 (ESoft2/E)";
      // 
      // txtEurler
      // 
      this.txtEurler.Location = new System.Drawing.Point(379, 234);
      this.txtEurler.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtEurler.Name = "txtEurler";
      this.txtEurler.ReadOnly = true;
      this.txtEurler.Size = new System.Drawing.Size(91, 20);
      this.txtEurler.TabIndex = 28;
      this.txtEurler.Text = "0.0";
      this.txtEurler.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lblEurler
      // 
      this.lblEurler.Location = new System.Drawing.Point(252, 227);
      this.lblEurler.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblEurler.Name = "lblEurler";
      this.lblEurler.Size = new System.Drawing.Size(120, 32);
      this.lblEurler.TabIndex = 27;
      this.lblEurler.Text = "Eurler\'s Elastic Buckling Force (";
      // 
      // btnCurve
      // 
      this.btnCurve.Location = new System.Drawing.Point(386, 17);
      this.btnCurve.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.btnCurve.Name = "btnCurve";
      this.btnCurve.Size = new System.Drawing.Size(74, 27);
      this.btnCurve.TabIndex = 29;
      this.btnCurve.Text = "Display";
      this.btnCurve.UseVisualStyleBackColor = true;
      this.btnCurve.Click += new System.EventHandler(this.btnCurve_Click);
      // 
      // txtPcr
      // 
      this.txtPcr.Location = new System.Drawing.Point(143, 234);
      this.txtPcr.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtPcr.Name = "txtPcr";
      this.txtPcr.Size = new System.Drawing.Size(91, 20);
      this.txtPcr.TabIndex = 31;
      this.txtPcr.Text = "0.0";
      this.txtPcr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lblPcr
      // 
      this.lblPcr.Location = new System.Drawing.Point(16, 236);
      this.lblPcr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblPcr.Name = "lblPcr";
      this.lblPcr.Size = new System.Drawing.Size(122, 22);
      this.lblPcr.TabIndex = 30;
      this.lblPcr.Text = "Pcr (";
      // 
      // txtNotes
      // 
      this.txtNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtNotes.Location = new System.Drawing.Point(7, 366);
      this.txtNotes.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtNotes.Multiline = true;
      this.txtNotes.Name = "txtNotes";
      this.txtNotes.ReadOnly = true;
      this.txtNotes.Size = new System.Drawing.Size(467, 50);
      this.txtNotes.TabIndex = 32;
      // 
      // txtTyieR
      // 
      this.txtTyieR.Location = new System.Drawing.Point(381, 103);
      this.txtTyieR.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtTyieR.Name = "txtTyieR";
      this.txtTyieR.ReadOnly = true;
      this.txtTyieR.Size = new System.Drawing.Size(91, 20);
      this.txtTyieR.TabIndex = 40;
      this.txtTyieR.Text = "0.0";
      this.txtTyieR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lblTyieR
      // 
      this.lblTyieR.Location = new System.Drawing.Point(251, 103);
      this.lblTyieR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblTyieR.Name = "lblTyieR";
      this.lblTyieR.Size = new System.Drawing.Size(121, 22);
      this.lblTyieR.TabIndex = 39;
      this.lblTyieR.Text = "TYIE/Fy";
      // 
      // txtCyieR
      // 
      this.txtCyieR.Location = new System.Drawing.Point(379, 168);
      this.txtCyieR.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtCyieR.Name = "txtCyieR";
      this.txtCyieR.ReadOnly = true;
      this.txtCyieR.Size = new System.Drawing.Size(91, 20);
      this.txtCyieR.TabIndex = 38;
      this.txtCyieR.Text = "0.0";
      this.txtCyieR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lblCyieR
      // 
      this.lblCyieR.Location = new System.Drawing.Point(249, 168);
      this.lblCyieR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblCyieR.Name = "lblCyieR";
      this.lblCyieR.Size = new System.Drawing.Size(122, 22);
      this.lblCyieR.TabIndex = 37;
      this.lblCyieR.Text = "CYIE/Fy";
      // 
      // txtCbukR
      // 
      this.txtCbukR.Location = new System.Drawing.Point(379, 201);
      this.txtCbukR.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtCbukR.Name = "txtCbukR";
      this.txtCbukR.ReadOnly = true;
      this.txtCbukR.Size = new System.Drawing.Size(91, 20);
      this.txtCbukR.TabIndex = 36;
      this.txtCbukR.Text = "0.0";
      this.txtCbukR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lblCbukR
      // 
      this.lblCbukR.Location = new System.Drawing.Point(249, 201);
      this.lblCbukR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblCbukR.Name = "lblCbukR";
      this.lblCbukR.Size = new System.Drawing.Size(122, 22);
      this.lblCbukR.TabIndex = 35;
      this.lblCbukR.Text = "CBUK/CYIE";
      // 
      // txtTbukR
      // 
      this.txtTbukR.Location = new System.Drawing.Point(380, 136);
      this.txtTbukR.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtTbukR.Name = "txtTbukR";
      this.txtTbukR.ReadOnly = true;
      this.txtTbukR.Size = new System.Drawing.Size(91, 20);
      this.txtTbukR.TabIndex = 34;
      this.txtTbukR.Text = "0.0";
      this.txtTbukR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lblTbukR
      // 
      this.lblTbukR.Location = new System.Drawing.Point(250, 136);
      this.lblTbukR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblTbukR.Name = "lblTbukR";
      this.lblTbukR.Size = new System.Drawing.Size(122, 22);
      this.lblTbukR.TabIndex = 33;
      this.lblTbukR.Text = "TBUK/TYIE";
      // 
      // txtFyt
      // 
      this.txtFyt.Location = new System.Drawing.Point(380, 67);
      this.txtFyt.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtFyt.Name = "txtFyt";
      this.txtFyt.Size = new System.Drawing.Size(91, 20);
      this.txtFyt.TabIndex = 42;
      this.txtFyt.Text = "0.0";
      this.txtFyt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lblFyt
      // 
      this.lblFyt.Location = new System.Drawing.Point(250, 67);
      this.lblFyt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblFyt.Name = "lblFyt";
      this.lblFyt.Size = new System.Drawing.Size(122, 22);
      this.lblFyt.TabIndex = 41;
      this.lblFyt.Text = "Fy (";
      // 
      // btnEditMat
      // 
      this.btnEditMat.Location = new System.Drawing.Point(52, 327);
      this.btnEditMat.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.btnEditMat.Name = "btnEditMat";
      this.btnEditMat.Size = new System.Drawing.Size(152, 28);
      this.btnEditMat.TabIndex = 45;
      this.btnEditMat.Text = "Edit Material ";
      this.btnEditMat.UseVisualStyleBackColor = true;
      this.btnEditMat.Click += new System.EventHandler(this.btnEditMat_Click);
      // 
      // txtEhardR
      // 
      this.txtEhardR.Location = new System.Drawing.Point(379, 34);
      this.txtEhardR.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtEhardR.Name = "txtEhardR";
      this.txtEhardR.Size = new System.Drawing.Size(91, 20);
      this.txtEhardR.TabIndex = 47;
      this.txtEhardR.Text = "0.0";
      this.txtEhardR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(252, 34);
      this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(122, 22);
      this.label2.TabIndex = 46;
      this.label2.Text = "Eharden/E";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.txtFDMax);
      this.groupBox1.Controls.Add(this.txtFDMin);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.btnCurve);
      this.groupBox1.Location = new System.Drawing.Point(7, 266);
      this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.groupBox1.Size = new System.Drawing.Size(464, 51);
      this.groupBox1.TabIndex = 49;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Force-Deformation Curves Display";
      // 
      // txtFDMax
      // 
      this.txtFDMax.Location = new System.Drawing.Point(288, 21);
      this.txtFDMax.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtFDMax.Name = "txtFDMax";
      this.txtFDMax.Size = new System.Drawing.Size(78, 20);
      this.txtFDMax.TabIndex = 32;
      this.txtFDMax.Text = "1.5";
      this.txtFDMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // txtFDMin
      // 
      this.txtFDMin.Location = new System.Drawing.Point(192, 21);
      this.txtFDMin.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.txtFDMin.Name = "txtFDMin";
      this.txtFDMin.Size = new System.Drawing.Size(78, 20);
      this.txtFDMin.TabIndex = 31;
      this.txtFDMin.Text = "-6.0";
      this.txtFDMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(8, 24);
      this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(179, 20);
      this.label1.TabIndex = 30;
      this.label1.Text = "Deformation Ratio Ranges:";
      // 
      // btnLoad
      // 
      this.btnLoad.Location = new System.Drawing.Point(273, 327);
      this.btnLoad.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.btnLoad.Name = "btnLoad";
      this.btnLoad.Size = new System.Drawing.Size(152, 28);
      this.btnLoad.TabIndex = 50;
      this.btnLoad.Text = "Edit Load Reduction";
      this.btnLoad.UseVisualStyleBackColor = true;
      this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
      // 
      // btnDone
      // 
      this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnDone.Location = new System.Drawing.Point(124, 421);
      this.btnDone.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.btnDone.Name = "btnDone";
      this.btnDone.Size = new System.Drawing.Size(214, 21);
      this.btnDone.TabIndex = 51;
      this.btnDone.Text = "Done";
      this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
      // 
      // cmbLocalUnit
      // 
      this.cmbLocalUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbLocalUnit.FormattingEnabled = true;
      this.cmbLocalUnit.Location = new System.Drawing.Point(146, 6);
      this.cmbLocalUnit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.cmbLocalUnit.Name = "cmbLocalUnit";
      this.cmbLocalUnit.Size = new System.Drawing.Size(176, 21);
      this.cmbLocalUnit.TabIndex = 53;
      this.cmbLocalUnit.SelectedIndexChanged += new System.EventHandler(this.cmbMassUnit_SelectedIndexChanged);
      // 
      // label18
      // 
      this.label18.Location = new System.Drawing.Point(20, 8);
      this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(44, 15);
      this.label18.TabIndex = 52;
      this.label18.Text = "Unit:";
      this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // FrmMStrutCapacity
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnDone;
      this.ClientSize = new System.Drawing.Size(482, 445);
      this.Controls.Add(this.cmbLocalUnit);
      this.Controls.Add(this.label18);
      this.Controls.Add(this.btnDone);
      this.Controls.Add(this.btnLoad);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.txtEhardR);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.btnEditMat);
      this.Controls.Add(this.txtFyt);
      this.Controls.Add(this.lblFyt);
      this.Controls.Add(this.txtTyieR);
      this.Controls.Add(this.lblTyieR);
      this.Controls.Add(this.txtCyieR);
      this.Controls.Add(this.lblCyieR);
      this.Controls.Add(this.txtCbukR);
      this.Controls.Add(this.lblCbukR);
      this.Controls.Add(this.txtTbukR);
      this.Controls.Add(this.lblTbukR);
      this.Controls.Add(this.txtPcr);
      this.Controls.Add(this.lblPcr);
      this.Controls.Add(this.txtEurler);
      this.Controls.Add(this.lblEurler);
      this.Controls.Add(this.txtSMD2);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.txtSMD1);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.txtTyie);
      this.Controls.Add(this.lblTyie);
      this.Controls.Add(this.txtCyie);
      this.Controls.Add(this.lblCyie);
      this.Controls.Add(this.txtCbuk);
      this.Controls.Add(this.lblCbuk);
      this.Controls.Add(this.txtTbuk);
      this.Controls.Add(this.lblTbuk);
      this.Controls.Add(this.txtNotes);
      this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.Name = "FrmMStrutCapacity";
      this.Text = "Marshall Strut Capacities";
      this.Load += new System.EventHandler(this.FrmMStrutCapacity_Load);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  } // FrmMStrutCapacity
}
