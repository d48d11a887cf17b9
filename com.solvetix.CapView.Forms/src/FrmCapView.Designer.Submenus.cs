/*
 * Sets each submenu item's position, localized resources and click handler, then loads the status
 * panel with view-navigation buttons and hooks the form's load, resize, drag and key events.
 */
using System;
using System.IO.Compression;
using System.Windows.Forms;
using System.Data;
using Microsoft.DirectX.Direct3D;
using com.solvetix.CapView;
using com.solvetix.CapView.CodeCheck;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Rendering3D;
using com.solvetix.CapView.Results;
using com.solvetix.CapView.Select;
using com.solvetix.CapView.Import;
using com.solvetix.LicenseControl;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms {
  public partial class FrmCapView : Form, IAddAction, IRefresh {

    #region Initialize Components (snip)

    /// <summary>
    /// Ends by resuming layout and calling EndInit on the picture boxes, so it must run last of the
    /// initialization parts.
    /// </summary>
    private void InitializeComponentPart3() {
      // 
      // mniReview
      // 
      this.mniReview.Index = 0;
      this.mniReview.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniReviewInput, this.mniReviewOutput,
                    this.mniReviewStatus});
      System.ComponentModel.ComponentResourceManager resources = // ApplyResources needs access to the designer's resource manager
        new System.ComponentModel.ComponentResourceManager(typeof(FrmCapView));
      resources.ApplyResources(this.mniReview, "mniReview");
      // 
      // mniReviewInput
      // 
      this.mniReviewInput.Index = 0;
      resources.ApplyResources(this.mniReviewInput, "mniReviewInput");
      this.mniReviewInput.Click +=
		new System.EventHandler(this.mniReviewInput_Click);
      // 
      // mniReviewOutput
      // 
      this.mniReviewOutput.Index = 1;
      resources.ApplyResources(this.mniReviewOutput, "mniReviewOutput");
      this.mniReviewOutput.Click +=
		new System.EventHandler(this.mniReviewOutput_Click);
      // 
      // mniReviewStatus
      // 
      this.mniReviewStatus.Index = 2;
      resources.ApplyResources(this.mniReviewStatus, "mniReviewStatus");
      this.mniReviewStatus.Click +=
		new System.EventHandler(this.mniReviewStatus_Click);
      // 
      // menuItem29
      // 
      this.menuItem29.Index = 1;
      resources.ApplyResources(this.menuItem29, "menuItem29");
      // 
      // mniDeflected
      // 
      this.mniDeflected.Index = 2;
      this.mniDeflected.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniDeflectedPlot, this.mniAnimate});
      resources.ApplyResources(this.mniDeflected, "mniDeflected");
      // 
      // mniDeflectedPlot
      // 
      this.mniDeflectedPlot.Index = 0;
      resources.ApplyResources(this.mniDeflectedPlot, "mniDeflectedPlot");
      this.mniDeflectedPlot.Click +=
		new System.EventHandler(this.mniDeflectedPlot_Click);
      // 
      // mniAnimate
      // 
      this.mniAnimate.Index = 1;
      resources.ApplyResources(this.mniAnimate, "mniAnimate");
      this.mniAnimate.Click += new System.EventHandler(this.mniAnimate_Click);
      // 
      // mniLoadStep
      // 
      this.mniLoadStep.Index = 3;
      this.mniLoadStep.MenuItems.AddRange(
                new System.Windows.Forms.MenuItem[] {
                        this.menuItem35, this.menuItem37, this.menuItem2,
                        this.menuItem30, this.menuItem48, this.menuItem49,
                        this.menuItem83, this.mniLSPileCapacity,
                        this.mniLSCutPlane, this.mniResultingForces,
                        this.mniLSElevationUp, this.mniLSPushoverLRatio,
                        this.mniLSUnbalanceForce, this.mniMemberCC });
      resources.ApplyResources(this.mniLoadStep, "mniLoadStep");
      this.mniLoadStep.Click +=
		new System.EventHandler(this.mniLoadStep_Click);
      // 
      // menuItem35
      // 
      this.menuItem35.Index = 0;
      this.menuItem35.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniNodalDispl, this.mniNodalAccel,
                    this.mniBoundaryReactions, this.mniNodeOffset,
                    this.chkRelDisp});
      resources.ApplyResources(this.menuItem35, "menuItem35");
      // 
      // mniNodalDispl
      // 
      this.mniNodalDispl.Index = 0;
      resources.ApplyResources(this.mniNodalDispl, "mniNodalDispl");
      this.mniNodalDispl.Click +=
		new System.EventHandler(this.mniNodalDispl_Click);
      // 
      // mniNodalAccel
      // 
      this.mniNodalAccel.Index = 1;
      resources.ApplyResources(this.mniNodalAccel, "mniNodalAccel");
      this.mniNodalAccel.Click +=
		new System.EventHandler(this.mniNodalAccel_Click);
      // 
      // mniBoundaryReactions
      // 
      this.mniBoundaryReactions.Index = 2;
      resources.ApplyResources(this.mniBoundaryReactions,
		"mniBoundaryReactions");
      this.mniBoundaryReactions.Click +=
		new System.EventHandler(this.mniBoundaryReactions_Click);
      // 
      // mniNodeOffset
      // 
      this.mniNodeOffset.Index = 3;
      resources.ApplyResources(this.mniNodeOffset, "mniNodeOffset");
      this.mniNodeOffset.Click +=
		new System.EventHandler(this.mniNodeOffset_Click);
      // 
      // chkRelDisp
      // 
      this.chkRelDisp.Index = 4;
      resources.ApplyResources(this.chkRelDisp, "chkRelDisp");
      this.chkRelDisp.Click += new System.EventHandler(this.chkRelDisp_Click);
      // 
      // menuItem37
      // 
      this.menuItem37.Index = 1;
      this.menuItem37.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniLSMemberDeformation, this.mniLSMemberForce,
                    this.mniLSBeamCInteraction, this.mniMemberDispl,
                    this.mniMsFailure, this.mniMSDutility});
      resources.ApplyResources(this.menuItem37, "menuItem37");
      // 
      // mniLSMemberDeformation
      // 
      this.mniLSMemberDeformation.Index = 0;
      resources.ApplyResources(this.mniLSMemberDeformation,
		"mniLSMemberDeformation");
      this.mniLSMemberDeformation.Click +=
		new System.EventHandler(this.mniLSMemberDeformation_Click);
      // 
      // mniLSMemberForce
      // 
      this.mniLSMemberForce.Index = 1;
      resources.ApplyResources(this.mniLSMemberForce, "mniLSMemberForce");
      this.mniLSMemberForce.Click +=
		new System.EventHandler(this.mniLSMemberForce_Click);
      // 
      // mniLSBeamCInteraction
      // 
      this.mniLSBeamCInteraction.Index = 2;
      resources.ApplyResources(this.mniLSBeamCInteraction,
		"mniLSBeamCInteraction");
      this.mniLSBeamCInteraction.Click +=
		new System.EventHandler(this.mniLSBeamCInteraction_Click);
      // 
      // mniMemberDispl
      // 
      this.mniMemberDispl.Index = 3;
      resources.ApplyResources(this.mniMemberDispl, "mniMemberDispl");
      this.mniMemberDispl.Click +=
		new System.EventHandler(this.mniMemberDispl_Click);
      // 
      // mniMsFailure
      // 
      this.mniMsFailure.Index = 4;
      resources.ApplyResources(this.mniMsFailure, "mniMsFailure");
      this.mniMsFailure.Click +=
		new System.EventHandler(this.mniMsFailure_Click);
      // 
      // mniMSDutility
      // 
      this.mniMSDutility.Index = 5;
      resources.ApplyResources(this.mniMSDutility, "mniMSDutility");
      this.mniMSDutility.Click +=
		new System.EventHandler(this.mniMSDutility_Click);
      // 
      // menuItem2
      // 
      this.menuItem2.Index = 2;
      this.menuItem2.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniLSPlateForce, this.mniLSPlateStress,
                    this.mniLSQuadForce});
      resources.ApplyResources(this.menuItem2, "menuItem2");
      // 
      // mniLSPlateForce
      // 
      this.mniLSPlateForce.Index = 0;
      resources.ApplyResources(this.mniLSPlateForce, "mniLSPlateForce");
      this.mniLSPlateForce.Click +=
		new System.EventHandler(this.mniLSPlateForce_Click);
      // 
      // mniLSPlateStress
      // 
      this.mniLSPlateStress.Index = 1;
      resources.ApplyResources(this.mniLSPlateStress, "mniLSPlateStress");
      this.mniLSPlateStress.Click +=
		new System.EventHandler(this.mniLSPlateStress_Click);
      // 
      // mniLSQuadForce
      // 
      this.mniLSQuadForce.Index = 2;
      resources.ApplyResources(this.mniLSQuadForce, "mniLSQuadForce");
      this.mniLSQuadForce.Click +=
		new System.EventHandler(this.mniLSQuadForce_Click);
      // 
      // menuItem30
      // 
      this.menuItem30.Index = 3;
      this.menuItem30.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniPsasForce});
      resources.ApplyResources(this.menuItem30, "menuItem30");
      // 
      // mniPsasForce
      // 
      this.mniPsasForce.Index = 0;
      resources.ApplyResources(this.mniPsasForce, "mniPsasForce");
      this.mniPsasForce.Click +=
		new System.EventHandler(this.mniPsasForce_Click);
      // 
      // menuItem48
      // 
      this.menuItem48.Index = 4;
      this.menuItem48.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniRstCableAxialForce});
      resources.ApplyResources(this.menuItem48, "menuItem48");
      // 
      // mniRstCableAxialForce
      // 
      this.mniRstCableAxialForce.Index = 0;
      resources.ApplyResources(this.mniRstCableAxialForce,
	"mniRstCableAxialForce");
      this.mniRstCableAxialForce.Click +=
		new System.EventHandler(this.mniRstCableAxialForce_Click);
      // 
      // menuItem49
      // 
      this.menuItem49.Index = 5;
      this.menuItem49.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniRstGapForce});
      resources.ApplyResources(this.menuItem49, "menuItem49");
      // 
      // mniRstGapForce
      // 
      this.mniRstGapForce.Index = 0;
      resources.ApplyResources(this.mniRstGapForce, "mniRstGapForce");
      this.mniRstGapForce.Click +=
		new System.EventHandler(this.mniRstGapForce_Click);
      // 
      // menuItem83
      // 
      this.menuItem83.Index = 6;
      this.menuItem83.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniResultLN});
      resources.ApplyResources(this.menuItem83, "menuItem83");
      // 
      // mniResultLN
      // 
      this.mniResultLN.Index = 0;
      resources.ApplyResources(this.mniResultLN, "mniResultLN");
      this.mniResultLN.Click +=
		new System.EventHandler(this.mniResultLN_Click);
      // 
      // mniLSPileCapacity
      // 
      this.mniLSPileCapacity.Index = 7;
      resources.ApplyResources((object)this.mniLSPileCapacity,
		"mniLSPileCapacity");
      this.mniLSPileCapacity.Click +=
		new System.EventHandler(this.mniLSPileCapacity_Click);
      // 
      // mniLSCutPlane
      // 
      this.mniLSCutPlane.Index = 8;
      resources.ApplyResources((object)this.mniLSCutPlane, "mniLSCutPlane");
      this.mniLSCutPlane.Click +=
		new System.EventHandler(this.mniLSCutPlane_Click);
      // 
      // mniResultingForces
      // 
      this.mniResultingForces.Index = 9;
      resources.ApplyResources(this.mniResultingForces, "mniResultingForces");
      this.mniResultingForces.Click +=
		new System.EventHandler(this.mniResultingForces_Click);
      // 
      // mniLSElevationUp
      // 
      this.mniLSElevationUp.Index = 10;
      resources.ApplyResources(this.mniLSElevationUp, "mniLSElevationUp");
      this.mniLSElevationUp.Click +=
		new System.EventHandler(this.mniLSElevationUp_Click);
      // 
      // mniLSPushoverLRatio
      // 
      this.mniLSPushoverLRatio.Index = 11;
      resources.ApplyResources((object)this.mniLSPushoverLRatio,
		"mniLSPushoverLRatio");
      this.mniLSPushoverLRatio.Click +=
		new System.EventHandler(this.mniLSPushoverLRatio_Click);
      // 
      // mniLSUnbalanceForce
      // 
      this.mniLSUnbalanceForce.Index = 12;
      resources.ApplyResources((object)this.mniLSUnbalanceForce,
		"mniLSUnbalanceForce");
      this.mniLSUnbalanceForce.Click +=
		new System.EventHandler(this.mniLSUnbalanceForce_Click);
      // 
      // mniMemberCC
      // 
      this.mniMemberCC.Index = 13;
      this.mniMemberCC.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniMemerIR, this.mniBraceJointIR,
                    this.mniJointIR});
      resources.ApplyResources(this.mniMemberCC, "mniMemberCC");
      this.mniMemberCC.Click += new System.EventHandler(this.mniMemberCC_Click);
      // 
      // mniMemerIR
      // 
      this.mniMemerIR.Index = 0;
      resources.ApplyResources((object)this.mniMemerIR, "mniMemerIR");
      this.mniMemerIR.Click += new System.EventHandler(this.mniMemerIR_Click);
      // 
      // mniBraceJointIR
      // 
      this.mniBraceJointIR.Index = 1;
      resources.ApplyResources(this.mniBraceJointIR, "mniBraceJointIR");
      this.mniBraceJointIR.Click +=
		new System.EventHandler(this.mniBraceJointIR_Click);
      // 
      // mniJointIR
      // 
      this.mniJointIR.Index = 2;
      resources.ApplyResources((object)this.mniJointIR, "mniJointIR");
      this.mniJointIR.Click += new System.EventHandler(this.mniJointIR_Click_1);
      // 
      // menuItem78
      // 
      this.menuItem78.Index = 5;
      this.menuItem78.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
              this.mniSORptNode, this.menuItem79, this.menuItem86, this.menuItem16});
      resources.ApplyResources(this.menuItem78, "menuItem78");
      // 
      // mniSORptNode
      // 
      this.mniSORptNode.Index = 0;
      resources.ApplyResources((object)this.mniSORptNode, "mniSORptNode");
      this.mniSORptNode.Click +=
		new System.EventHandler(this.mniSORptNode_Click);
      // 
      // menuItem79
      // 
      this.menuItem79.Index = 1;
      this.menuItem79.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniSOMemberForce, this.mniSOMemberLocal, this.mniSOMemberStrain});
      resources.ApplyResources(this.menuItem79, "menuItem79");
      // 
      // mniSOMemberForce
      // 
      this.mniSOMemberForce.Index = 0;
      resources.ApplyResources(this.mniSOMemberForce, "mniSOMemberForce");
      this.mniSOMemberForce.Click +=
		new System.EventHandler(this.mniSOMemberForce_Click);
      // 
      // mniSOMemberLocal
      // 
      this.mniSOMemberLocal.Index = 1;
      resources.ApplyResources(this.mniSOMemberLocal, "mniSOMemberLocal");
      this.mniSOMemberLocal.Click +=
		new System.EventHandler(this.mniLSMemberLocal_Click);
      // 
      // mniSOMemberStrain
      // 
      this.mniSOMemberStrain.Index = 2;
      resources.ApplyResources(this.mniSOMemberStrain, "mniSOMemberStrain");
      this.mniSOMemberStrain.Click +=
		new System.EventHandler(this.mniSOMemberStrain_Click);
      // 
      // menuItem86
      // 
      this.menuItem86.Index = 2;
      this.menuItem86.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniSOPlateStress});
      resources.ApplyResources(this.menuItem86, "menuItem86");
      // 
      // mniSOPlateStress
      // 
      this.mniSOPlateStress.Index = 0;
      resources.ApplyResources((object)this.mniSOPlateStress,
		"mniSOPlateStress");
      this.mniSOPlateStress.Click +=
		new System.EventHandler(this.mniSOPlateStress_Click);
      // 
      // menuItem16
      // 
      this.menuItem16.Index = 3;
      this.menuItem16.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniSOGapForces, this.mniSOGapDisplacements});
      resources.ApplyResources(this.menuItem16, "menuItem16");
      // 
      // mniSOGapForces
      // 
      this.mniSOGapForces.Index = 0;
      resources.ApplyResources(this.mniSOGapForces, "mniSOGapForces");
      this.mniSOGapForces.Click +=
		new System.EventHandler(this.mniSOGapForces_Click);
      // 
      // mniSOGapDisplacements
      // 
      this.mniSOGapDisplacements.Index = 1;
      resources.ApplyResources(this.mniSOGapDisplacements,
		"mniSOGapDisplacements");
      this.mniSOGapDisplacements.Click +=
		new System.EventHandler(this.mniSOGapDisplacements_Click);
      // 
      // menuItem31
      // 
      this.menuItem31.Index = 6;
      resources.ApplyResources(this.menuItem31, "menuItem31");
      // 
      // mniInelasticPlot
      // 
      this.mniInelasticPlot.Index = 7;
      this.mniInelasticPlot.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniInelastic, this.mniMaxIR, this.mniFatiguePlot,
                    this.mniResultSpectrum, this.mniProfileMember,
                    this.mniLSForceProfile});
      resources.ApplyResources(this.mniInelasticPlot, "mniInelasticPlot");
      // 
      // mniInelastic
      // 
      this.mniInelastic.Index = 0;
      resources.ApplyResources((object)this.mniInelastic, "mniInelastic");
      this.mniInelastic.Click +=
		new System.EventHandler(this.mniInelasticPlot_Click);
      // 
      // mniMaxIR
      // 
      this.mniMaxIR.Index = 1;
      resources.ApplyResources(this.mniMaxIR, "mniMaxIR");
      this.mniMaxIR.Click += new System.EventHandler(this.mniMaxIR_Click);
      // 
      // mniFatiguePlot
      // 
      this.mniFatiguePlot.Index = 2;
      resources.ApplyResources(this.mniFatiguePlot, "mniFatiguePlot");
      this.mniFatiguePlot.Click +=
		new System.EventHandler(this.mniFatiguePlot_Click);
      // 
      // mniResultSpectrum
      // 
      this.mniResultSpectrum.Index = 3;
      resources.ApplyResources(this.mniResultSpectrum, "mniResultSpectrum");
      this.mniResultSpectrum.Click +=
		new System.EventHandler(this.mniResultSpectrum_Click);
      // 
      // mniProfileMember
      // 
      this.mniProfileMember.Index = 4;
      resources.ApplyResources(this.mniProfileMember, "mniProfileMember");
      this.mniProfileMember.Click +=
		new System.EventHandler(this.mniProfileMember_Click);
      // 
      // mniLSForceProfile
      // 
      this.mniLSForceProfile.Index = 5;
      resources.ApplyResources(this.mniLSForceProfile, "mniLSForceProfile");
      this.mniLSForceProfile.Click +=
		new System.EventHandler(this.mniLSForceProfile_Click);
      // 
      // menuItem44
      // 
      this.menuItem44.Index = 8;
      this.menuItem44.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.menuItem77, this.menuItem51, this.menuItem76,
                    this.menuItem67, this.menuItem89});
      resources.ApplyResources(this.menuItem44, "menuItem44");
      // 
      // menuItem77
      // 
      this.menuItem77.Index = 0;
      this.menuItem77.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniMassSummary, this.mniResultMass,
                    this.mniRptMassDiff, this.RptRptMassSeaStarDOF});
      resources.ApplyResources(this.menuItem77, "menuItem77");
      // 
      // mniMassSummary
      // 
      this.mniMassSummary.Index = 0;
      resources.ApplyResources((object)this.mniMassSummary, "mniMassSummary");
      this.mniMassSummary.Click +=
		new System.EventHandler(this.mniMassSummary_Click);
      // 
      // mniResultMass
      // 
      this.mniResultMass.Index = 1;
      resources.ApplyResources(this.mniResultMass, "mniResultMass");
      this.mniResultMass.Click +=
		new System.EventHandler(this.mniResultMass_Click);
      // 
      // mniRptMassDiff
      // 
      this.mniRptMassDiff.Index = 2;
      resources.ApplyResources((object)this.mniRptMassDiff, "mniRptMassDiff");
      this.mniRptMassDiff.Click +=
		new System.EventHandler(this.mniRptMassDiff_Click);
      //
      // RptRptMassSeaStarDOF
      //
      this.RptRptMassSeaStarDOF.Index = 3;
      resources.ApplyResources(this.RptRptMassSeaStarDOF, "RptRptMassSeaStarDOF");
      this.RptRptMassSeaStarDOF.Click +=
        new System.EventHandler(this.RptRptMassSeaStarDOF_Click);
      // 
      // menuItem51
      // 
      this.menuItem51.Index = 1;
      this.menuItem51.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.menuItem109, this.menuItem111,
                    this.menuItem112});
      resources.ApplyResources(this.menuItem51, "menuItem51");
      // 
      // menuItem109
      // 
      this.menuItem109.Index = 0;
      this.menuItem109.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniRptMassWeight, this.mniRptMassTotal,
                    this.mniRptMassAdded, this.mniRptMassEntrapped,
                    this.mniRptMassMG});
      resources.ApplyResources(this.menuItem109, "menuItem109");
      // 
      // mniRptMassWeight
      // 
      this.mniRptMassWeight.Index = 0;
      resources.ApplyResources((object)this.mniRptMassWeight, "mniRptMassWeight");
      this.mniRptMassWeight.Click +=
		new System.EventHandler(this.mniRptMassWeight_Click);
      // 
      // mniRptMassTotal
      // 
      this.mniRptMassTotal.Index = 1;
      resources.ApplyResources((object)this.mniRptMassTotal, "mniRptMassTotal");
      this.mniRptMassTotal.Click +=
		new System.EventHandler(this.mniRptMassTotal_Click);
      // 
      // mniRptMassAdded
      // 
      this.mniRptMassAdded.Index = 2;
      resources.ApplyResources(this.mniRptMassAdded, "mniRptMassAdded");
      this.mniRptMassAdded.Click +=
		new System.EventHandler(this.mniRptMassAdded_Click);
      // 
      // mniRptMassEntrapped
      // 
      this.mniRptMassEntrapped.Index = 3;
      resources.ApplyResources(this.mniRptMassEntrapped, "mniRptMassEntrapped");
      this.mniRptMassEntrapped.Click +=
		new System.EventHandler(this.mniRptMassEntrapped_Click);
      // 
      // mniRptMassMG
      // 
      this.mniRptMassMG.Index = 4;
      resources.ApplyResources((object)this.mniRptMassMG, "mniRptMassMG");
      this.mniRptMassMG.Click +=
		new System.EventHandler(this.mniRptMassMG_Click);
      // 
      // menuItem111
      // 
      this.menuItem111.Index = 1;
      this.menuItem111.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniRstSummaryWeight});
      resources.ApplyResources(this.menuItem111, "menuItem111");
      // 
      // mniRstSummaryWeight
      // 
      this.mniRstSummaryWeight.Index = 0;
      resources.ApplyResources(this.mniRstSummaryWeight, "mniRstSummaryWeight");
      this.mniRstSummaryWeight.Click +=
		new System.EventHandler(this.mniRstSummaryWeight_Click);
      // 
      // menuItem112
      // 
      this.menuItem112.Index = 2;
      this.menuItem112.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniRstRptMemberForce, this.mniRptDefForces});
      resources.ApplyResources(this.menuItem112, "menuItem112");
      // 
      // mniRstRptMemberForce
      // 
      this.mniRstRptMemberForce.Index = 0;
      resources.ApplyResources(this.mniRstRptMemberForce,
	"mniRstRptMemberForce");
      this.mniRstRptMemberForce.Click +=
		new System.EventHandler(this.mniRstRptMemberForce_Click);
      // 
      // mniRptDefForces
      // 
      this.mniRptDefForces.Index = 1;
      resources.ApplyResources((object)this.mniRptDefForces, "mniRptDefForces");
      this.mniRptDefForces.Click +=
		new System.EventHandler(this.mniRptDefForces_Click);
      // 
      // menuItem76
      // 
      this.menuItem76.Index = 2;
      this.menuItem76.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniRptMassNode});
      resources.ApplyResources(this.menuItem76, "menuItem76");
      // 
      // mniRptMassNode
      // 
      this.mniRptMassNode.Index = 0;
      resources.ApplyResources((object)this.mniRptMassNode, "mniRptMassNode");
      this.mniRptMassNode.Click +=
		new System.EventHandler(this.mniRptMassNode_Click);
      // 
      // menuItem67
      // 
      this.menuItem67.Index = 3;
      this.menuItem67.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniRptLnForces});
      resources.ApplyResources(this.menuItem67, "menuItem67");
      // 
      // mniRptLnForces
      // 
      this.mniRptLnForces.Index = 0;
      resources.ApplyResources((object)this.mniRptLnForces, "mniRptLnForces");
      this.mniRptLnForces.Click +=
		new System.EventHandler(this.mniRptLnForces_Click);
      // 
      // menuItem89
      // 
      this.menuItem89.Index = 4;
      this.menuItem89.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniRptPlateVM, this.rptPlatesMass, this.rptPlateWeight});
      resources.ApplyResources(this.menuItem89, "menuItem89");
      // 
      // mniRptPlateVM
      // 
      this.mniRptPlateVM.Index = 0;
      resources.ApplyResources((object)this.mniRptPlateVM, "mniRptPlateVM");
      this.mniRptPlateVM.Click +=
		new System.EventHandler(this.mniRptPlateVM_Click);
      // 
      // rptPlatesMass
      // 
      this.rptPlatesMass.Index = 1;
      resources.ApplyResources(this.rptPlatesMass, "rptPlatesMass");
      this.rptPlatesMass.Click +=
		new System.EventHandler(this.rptPlatesMass_Click);
      // 
      // rptPlateWeight
      // 
      this.rptPlateWeight.Index = 2;
      resources.ApplyResources(this.rptPlateWeight, "rptPlateWeight");
      this.rptPlateWeight.Click +=
		new System.EventHandler(this.rptPlateWeight_Click);
      // 
      // menuItem32
      // 
      this.menuItem32.Index = 9;
      resources.ApplyResources(this.menuItem32, "menuItem32");
      // 
      // menuItem72
      // 
      this.menuItem72.Index = 10;
      this.menuItem72.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniModeShape, this.mniFrequencies, this.mniMPF,
                    this.mniModalAcc, this.mniModalFroces, this.mniNodalRSP, this.mniEnvelopeIRPlot,
                this.mniEnvelopeIRReport, this.mniRSMemReport, this.mniRSNodeReport,
                this.mniModeShapeFile, this.mniMS2Loads, this.mniSSModelFreq,
                        this.mniPerformRSA });
      resources.ApplyResources(this.menuItem72, "menuItem72");
      // 
      // mniModeShape
      // 
      this.mniModeShape.Index = 0;
      resources.ApplyResources((object)this.mniModeShape, "mniModeShape");
      this.mniModeShape.Click +=
		new System.EventHandler(this.mniModeShape_Click);
      // 
      // mniFrequencies
      // 
      this.mniFrequencies.Index = 1;
      resources.ApplyResources(this.mniFrequencies, "mniFrequencies");
      this.mniFrequencies.Click +=
		new System.EventHandler(this.mniFrequencies_Click);
      // 
      // mniMPF
      // 
      this.mniMPF.Index = 2;
      resources.ApplyResources((object)this.mniMPF, "mniMPF");
      this.mniMPF.Click += new System.EventHandler(this.mniMPF_Click);
      // 
      // mniModalAcc
      // 
      this.mniModalAcc.Index = 3;
      resources.ApplyResources((object)this.mniModalAcc, "mniModalAcc");
      this.mniModalAcc.Click += new System.EventHandler(this.mniModalAcc_Click);
      // 
      // mniModalFroces
      // 
      this.mniModalFroces.Index = 4;
      resources.ApplyResources(this.mniModalFroces, "mniModalFroces");
      this.mniModalFroces.Click +=
		new System.EventHandler(this.mniModalFroces_Click);
      // 
      // mniNodalRSP
      // 
      this.mniNodalRSP.Index = 5;
      resources.ApplyResources(this.mniNodalRSP, "mniNodalRSP");
      this.mniNodalRSP.Click += new System.EventHandler(this.mniNodalRSP_Click);
      // 
      // mniEnvelopeIRPlot
      // 
      this.mniEnvelopeIRPlot.Index = 6;
      resources.ApplyResources(this.mniEnvelopeIRPlot, "mniEnvelopeIRPlot");
      this.mniEnvelopeIRPlot.Click +=
		new System.EventHandler(this.mniEnvelopeIRPlot_Click);
      // 
      // mniEnvelopeIRReport
      // 
      this.mniEnvelopeIRReport.Index = 7;
      resources.ApplyResources(this.mniEnvelopeIRReport, "mniEnvelopeIRReport");
      this.mniEnvelopeIRReport.Click +=
		new System.EventHandler(this.mniEnvelopeIRReport_Click);
      // 
      // mniRSMemReport
      // 
      this.mniRSMemReport.Index = 8;
      resources.ApplyResources(this.mniRSMemReport, "mniRSMemReport");
      this.mniRSMemReport.Click +=
		new System.EventHandler(this.mniRSMemReport_Click);
      // 
      // mniRSNodeReport
      // 
      this.mniRSNodeReport.Index = 9;
      resources.ApplyResources(this.mniRSNodeReport, "mniRSNodeReport");
      this.mniRSNodeReport.Click +=
		new System.EventHandler(this.mniRSNodeReport_Click);
      // 
      // mniModeShapeFile
      // 
      this.mniModeShapeFile.Index = 10;
      resources.ApplyResources((object)this.mniModeShapeFile,
	"mniModeShapeFile");
      this.mniModeShapeFile.Click +=
		new System.EventHandler(this.mniModeShapeFile_Click);
      // 
      // mniMS2Loads
      // 
      this.mniMS2Loads.Index = 11;
      resources.ApplyResources(this.mniMS2Loads, "mniMS2Loads");
      this.mniMS2Loads.Click += new System.EventHandler(this.mniMS2Loads_Click);
      // 
      // mniSSModelFreq
      // 
      this.mniSSModelFreq.Index = 12;
      resources.ApplyResources(this.mniSSModelFreq, "mniSSModelFreq");
      this.mniSSModelFreq.Click +=
		new System.EventHandler(this.mniSSModelFreq_Click);
      //
      // mniPerformRSA
      //
      this.mniPerformRSA.Index = 13;
      resources.ApplyResources(this.mniPerformRSA, "mniPerformRSA");
      this.mniPerformRSA.Click +=
        new System.EventHandler(this.mniPerformRSA_Click);
      // 
      // mniFatigueAnalysis
      // 
      this.mniFatigueAnalysis.Index = 11;
      this.mniFatigueAnalysis.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniResultSpectrumGroup, this.mniResultFat});
      resources.ApplyResources(this.mniFatigueAnalysis, "mniFatigueAnalysis");
      // 
      // mniResultSpectrumGroup
      // 
      this.mniResultSpectrumGroup.Index = 0;
      resources.ApplyResources(this.mniResultSpectrumGroup,
	"mniResultSpectrumGroup");
      this.mniResultSpectrumGroup.Click +=
		new System.EventHandler(this.mniResultSpectrumGroup_Click);
      // 
      // mniResultFat
      // 
      this.mniResultFat.Index = 1;
      resources.ApplyResources((object)this.mniResultFat, "mniResultFat");
      this.mniResultFat.Click += new System.EventHandler(this.mniResultFat_Click);
      // 
      // menuItem21
      // 
      this.menuItem21.Index = 12;
      resources.ApplyResources(this.menuItem21, "menuItem21");
      // 
      // mniPushoveLoad
      // 
      this.mniPushoveLoad.Index = 13;
      this.mniPushoveLoad.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniCreateMaxWaveLoad,
                    this.mniCreateWaveKinematics,
                    this.mniCreateMassInertiaLoad});
      resources.ApplyResources(this.mniPushoveLoad, "mniPushoveLoad");
      // 
      // mniCreateMaxWaveLoad
      // 
      this.mniCreateMaxWaveLoad.Index = 0;
      resources.ApplyResources((object)this.mniCreateMaxWaveLoad,
	"mniCreateMaxWaveLoad");
      this.mniCreateMaxWaveLoad.Click +=
		new System.EventHandler(this.mniCreateMaxWaveLoad_Click);
      // 
      // mniCreateWaveKinematics
      // 
      this.mniCreateWaveKinematics.Index = 1;
      resources.ApplyResources(this.mniCreateWaveKinematics,
	"mniCreateWaveKinematics");
      this.mniCreateWaveKinematics.Click +=
		new System.EventHandler(this.mniCreateWaveKinematics_Click);
      // 
      // mniCreateMassInertiaLoad
      // 
      this.mniCreateMassInertiaLoad.Index = 2;
      resources.ApplyResources(this.mniCreateMassInertiaLoad,
	"mniCreateMassInertiaLoad");
      this.mniCreateMassInertiaLoad.Click +=
		new System.EventHandler(this.mniCreateMassInertiaLoad_Click);
      // 
      // menuItem56
      // 
      this.menuItem56.Index = 14;
      this.menuItem56.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.menuItem94, this.menuItem95});
      resources.ApplyResources(this.menuItem56, "menuItem56");
      // 
      // menuItem94
      // 
      this.menuItem94.Index = 0;
      this.menuItem94.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniWaveKineSACS, this.mniWaveKineCommon
                    });
      resources.ApplyResources(this.menuItem94, "menuItem94");
      // 
      // mniWaveKineSACS
      // 
      this.mniWaveKineSACS.Index = 0;
      resources.ApplyResources(this.mniWaveKineSACS, "mniWaveKineSACS");
      this.mniWaveKineSACS.Click +=
		new System.EventHandler(this.mniWaveKineSACS_Click);
      // 
      // mniWaveKineCommon
      // 
      this.mniWaveKineCommon.Index = 1;
      resources.ApplyResources(this.mniWaveKineCommon, "mniWaveKineCommon");
      this.mniWaveKineCommon.Click +=
		new System.EventHandler(this.mniWaveKineCommon_Click);
      // 
      // menuItem95
      // 
      this.menuItem95.Index = 1;
      this.menuItem95.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniMassInertiaSACS, this.mniMassInertiaCommon
            });
      resources.ApplyResources(this.menuItem95, "menuItem95");
      // 
      // mniMassInertiaSACS
      // 
      this.mniMassInertiaSACS.Index = 0;
      resources.ApplyResources(this.mniMassInertiaSACS, "mniMassInertiaSACS");
      this.mniMassInertiaSACS.Click +=
		new System.EventHandler(this.mniMassInertiaSACS_Click);
      // 
      // mniMassInertiaCommon
      // 
      this.mniMassInertiaCommon.Index = 1;
      resources.ApplyResources(this.mniMassInertiaCommon, "mniMassInertiaCommon");
      this.mniMassInertiaCommon.Click +=
		new System.EventHandler(this.mniMassInertiaCommon_Click);

      // 
      // menuItem60
      // 
      this.menuItem60.Index = 15;
      resources.ApplyResources(this.menuItem60, "menuItem60");
      // 
      // mniGrprResults
      // 
      this.mniGrprResults.Index = 16;
      this.mniGrprResults.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.menuItem66, this.menuItem59, this.mniGroupMaxIR,
                    this.mniGrpConvertMF, this.menuItem123});
      resources.ApplyResources(this.mniGrprResults, "mniGrprResults");
      // 
      // menuItem66
      // 
      this.menuItem66.Index = 0;
      this.menuItem66.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniGroupNodalDisp, this.mniGroupNodalAcc});
      resources.ApplyResources(this.menuItem66, "menuItem66");
      // 
      // mniGroupNodalDisp
      // 
      this.mniGroupNodalDisp.Index = 0;
      resources.ApplyResources(this.mniGroupNodalDisp, "mniGroupNodalDisp");
      this.mniGroupNodalDisp.Click +=
		new System.EventHandler(this.mniGroupNodalDisp_Click);
      // 
      // mniGroupNodalAcc
      // 
      this.mniGroupNodalAcc.Index = 1;
      resources.ApplyResources(this.mniGroupNodalAcc, "mniGroupNodalAcc");
      this.mniGroupNodalAcc.Click +=
		new System.EventHandler(this.mniGroupNodalAcc_Click);
      // 
      // menuItem59
      // 
      this.menuItem59.Index = 1;
      this.menuItem59.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniGrpRptND, this.mniGrpRptMF, this.mniGrpRptCPF});
      resources.ApplyResources(this.menuItem59, "menuItem59");
      // 
      // mniGrpRptND
      // 
      this.mniGrpRptND.Index = 0;
      resources.ApplyResources((object)this.mniGrpRptND, "mniGrpRptND");
      this.mniGrpRptND.Click +=
		new System.EventHandler(this.mniGrpRptND_Click);
      // 
      // mniGrpRptMF
      // 
      this.mniGrpRptMF.Index = 1;
      resources.ApplyResources((object)this.mniGrpRptMF, "mniGrpRptMF");
      this.mniGrpRptMF.Click +=
		new System.EventHandler(this.mniGrpRptMF_Click);
      // 
      // mniGrpRptCPF
      // 
      this.mniGrpRptCPF.Index = 2;
      resources.ApplyResources((object)this.mniGrpRptCPF, "mniGrpRptCPF");
      this.mniGrpRptCPF.Click +=
		new System.EventHandler(this.mniGrpRptCPF_Click);
      // 
      // mniGroupMaxIR
      // 
      this.mniGroupMaxIR.Index = 2;
      resources.ApplyResources(this.mniGroupMaxIR, "mniGroupMaxIR");
      this.mniGroupMaxIR.Click +=
		new System.EventHandler(this.mniGroupMaxIR_Click);
      // 
      // mniGrpConvertMF
      // 
      this.mniGrpConvertMF.Index = 3;
      resources.ApplyResources(this.mniGrpConvertMF, "mniGrpConvertMF");
      this.mniGrpConvertMF.Click +=
		new System.EventHandler(this.mniGrpConvertMF_Click);
      //
      // menuItem123
      //
      this.menuItem123.Index = 4;
      this.menuItem123.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniOCPRpt});
      resources.ApplyResources(this.menuItem123, "menuItem123");
      //
      // mniOCPRpt
      //
      this.mniOCPRpt.Index = 0;
      resources.ApplyResources((object)this.mniOCPRpt, "mniOCPRpt");
      this.mniOCPRpt.Click +=
        new System.EventHandler(this.mniOCPRpt_Click);
      // 
      // menuItem101
      // 
      this.menuItem101.Index = 17;
      resources.ApplyResources(this.menuItem101, "menuItem101");
      // 
      // menuItem102
      // 
      this.menuItem102.Index = 18;
      this.menuItem102.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniUnlink, this.mniSS2CAP, this.menuItem104, this.menuItem136});
      resources.ApplyResources(this.menuItem102, "menuItem102");
      // 
      // mniUnlink
      // 
      this.mniUnlink.Index = 0;
      resources.ApplyResources((object)this.mniUnlink, "mniUnlink");
      this.mniUnlink.Click += new System.EventHandler(this.mniUnlink_Click);
      // 
      // mniSS2CAP
      // 
      this.mniSS2CAP.Index = 1;
      resources.ApplyResources((object)this.mniSS2CAP, "mniSS2CAP");
      this.mniSS2CAP.Click +=
		new System.EventHandler(this.mniSS2CAP_Click);
      // 
      // menuItem104
      // 
      this.menuItem104.Index = 2;
      this.menuItem104.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniConvertMemberForces, this.mniConvertDofDisp});
      resources.ApplyResources(this.menuItem104, "menuItem104");
      // 
      // mniConvertMemberForces
      // 
      this.mniConvertMemberForces.Index = 0;
      resources.ApplyResources((object)this.mniConvertMemberForces,
	"mniConvertMemberForces");
      this.mniConvertMemberForces.Click +=
		new System.EventHandler(this.mniConvertMemberForces_Click);
      // 
      // mniConvertDofDisp
      // 
      this.mniConvertDofDisp.Index = 1;
      resources.ApplyResources((object)this.mniConvertDofDisp,
	"mniConvertDofDisp");
      this.mniConvertDofDisp.Click +=
		new System.EventHandler(this.mniConvertDofDisp_Click);
      // 
      // menuItem136
      // 
      this.menuItem136.Index = 3;
      this.menuItem136.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniConverEqNum});
      resources.ApplyResources(this.menuItem136, "menuItem136");
      // 
      // mniConverEqNum
      // 
      this.mniConverEqNum.Index = 0;
      resources.ApplyResources(this.mniConverEqNum, "mniConverEqNum");
      this.mniConverEqNum.Click +=
		new System.EventHandler(this.mniConverEqNum_Click);
      // 
      // mniOptions
      // 
      this.mniOptions.Index = 7;
      this.mniOptions.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniProjPref, this.menuItem75, this.mniToolbox,
                    this.menuItem13, this.mniPenAttributes,
                    this.mniPenSelection, this.mniTest});
      resources.ApplyResources(this.mniOptions, "mniOptions");
      // 
      // mniProjPref
      // 
      this.mniProjPref.Index = 0;
      this.mniProjPref.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniPrefUser, this.mniPrefProj});
      resources.ApplyResources(this.mniProjPref, "mniProjPref");
      // 
      // mniPrefUser
      // 
      this.mniPrefUser.Index = 0;
      resources.ApplyResources((object)this.mniPrefUser, "mniPrefUser");
      this.mniPrefUser.Click +=
		new System.EventHandler(this.mniPrefUser_Click);
      // 
      // mniPrefProj
      // 
      this.mniPrefProj.Index = 1;
      resources.ApplyResources((object)this.mniPrefProj, "mniPrefProj");
      this.mniPrefProj.Click += new System.EventHandler(this.mniPrefProj_Click);
      // 
      // menuItem75
      // 
      this.menuItem75.Index = 1;
      this.menuItem75.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                this.mniViewLicense, this.mniOffline, this.mniCompanyID, this.mniRemoveCompany, this.mniCompany, this.mniLicenseAccessCheck,
                        this.mniRegister, this.mniDisplayLicenseID});
      resources.ApplyResources(this.menuItem75, "menuItem75");
      // 
      // mniViewLicense
      // 
      this.mniViewLicense.Index = 0;
      resources.ApplyResources((object)this.mniViewLicense, "mniViewLicense");
      this.mniViewLicense.Click +=
		new System.EventHandler(this.mniLicense_Click);
      // 
      // mniOffline
      // 
      resources.ApplyResources((object)this.mniOffline, "mniOffline");
      this.mniOffline.Index = 1;
      this.mniOffline.Click +=
          new System.EventHandler(this.mniOffline_Click);
      // 
      // mniCompanyID
      // 
      this.mniCompanyID.Index = 2;
      resources.ApplyResources(this.mniCompanyID, "mniCompanyID");
      this.mniCompanyID.Click +=
		new System.EventHandler(this.mniCompanyID_Click);
      //
      // mniRemoveCompany
      //
      this.mniRemoveCompany.Index = 3;
      resources.ApplyResources(this.mniRemoveCompany, "mniRemoveCompany");
      this.mniRemoveCompany.Click +=
        new System.EventHandler(this.mniRemoveCompany_Click);
      //
      // mniCompany
      //
      resources.ApplyResources((object)this.mniCompany, "mniCompany");
      this.mniCompany.Index = 4;
      //
      // mnitCurrentUsers, mniPasscode
      //
      this.mniCompany.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
              this.mnitCurrentUsers, this.mniPasscode
                      });
      // 
      // mnitCurrentUsers
      // 
      this.mnitCurrentUsers.Index = 0;
      resources.ApplyResources((object)this.mnitCurrentUsers, "mnitCurrentUsers");
      this.mnitCurrentUsers.Click +=
      new System.EventHandler(this.mnitCurrentUsers_Click);
      // 
      // mniPasscode
      // 
      this.mniPasscode.Index = 1;
      resources.ApplyResources((object)this.mniPasscode, "mniPasscode");
      this.mniPasscode.Click +=
      new System.EventHandler(this.mniPasscode_Click);

      // 
      // mniLicenseAccessCheck
      // 
      this.mniLicenseAccessCheck.Index = 5;
      resources.ApplyResources(this.mniLicenseAccessCheck, "mniLicenseAccessCheck");
      this.mniLicenseAccessCheck.Click +=
          new System.EventHandler(this.mniLicenseAccessCheck_Click);
      //
      // mniRegister
      //
      this.mniRegister.Index = 6;
      this.mniRegister.MenuItems.AddRange(
                new System.Windows.Forms.MenuItem[] {
                        this.mniRegClient, this.mniRegServer
                });
      resources.ApplyResources(this.mniRegister, "mniRegister");
      this.mniRegister.Click +=
          new System.EventHandler(this.mniRegister_Click);
      // 
      // mniRegClient
      // 
      this.mniRegClient.Index = 0;
      resources.ApplyResources(this.mniRegClient, "mniRegClient");
      this.mniRegClient.Click +=
          new System.EventHandler(this.mniRegClient_Click);
      // 
      // mniRegServer
      // 
      this.mniRegServer.Index = 1;
      resources.ApplyResources(this.mniRegServer, "mniRegServer");
      this.mniRegServer.Click +=
          new System.EventHandler(this.mniRegServer_Click);
      // 
      // mniDisplayLicenseID
      // 
      this.mniDisplayLicenseID.Index = 7;
      resources.ApplyResources(this.mniDisplayLicenseID, "mniDisplayLicenseID");
      this.mniDisplayLicenseID.Click +=
          new System.EventHandler(this.mniDisplayLicenseID_Click);
      // 
      // mniToolbox
      // 
      resources.ApplyResources(this.mniToolbox, "mniToolbox");
      this.mniToolbox.Index = 2;
      this.mniToolbox.MenuItems.AddRange(
             new System.Windows.Forms.MenuItem[] {
                    this.mniToolboxView, this.mniToolboxModel,
                    this.mniToolboxLoads});
      this.mniToolbox.Click +=
          new System.EventHandler(this.mniToolbox_Click);
      // 
      // mniToolboxView
      // 
      this.mniToolboxView.Index = 0;
      resources.ApplyResources(this.mniToolboxView, "mniToolboxView");
      this.mniToolboxView.Click +=
          new System.EventHandler(this.mniViewToolbox_Click);
      //
      // mniToolboxModel
      //
      this.mniToolboxModel.Index = 1;
      resources.ApplyResources(this.mniToolboxModel, "mniToolboxModel");
      // 
      // mniToolboxLoads
      // 
      this.mniToolboxLoads.Index = 2;
      resources.ApplyResources(this.mniToolboxLoads, "mniToolboxLoads");
      // 
      // menuItem13
      // 
      this.menuItem13.Index = 3;
      resources.ApplyResources(this.menuItem13, "menuItem13");
      // 
      // mniPenAttributes
      // 
      resources.ApplyResources(this.mniPenAttributes, "mniPenAttributes");
      this.mniPenAttributes.Index = 4;
      this.mniPenAttributes.Click +=
          new System.EventHandler(this.mniPenAttributes_Click);
      // 
      // mniPenSelection
      // 
      resources.ApplyResources(this.mniPenSelection, "mniPenSelection");
      this.mniPenSelection.Index = 5;
      this.mniPenSelection.MenuItems.AddRange(
                new System.Windows.Forms.MenuItem[] {
                        this.mniPenSelectionObjects, this.mniPenSelectionInelastic,
                        this.mniPenSelectionIR
                });
      this.mniPenSelectionObjects.Index = 0;
      resources.ApplyResources(this.mniPenSelectionObjects, "mniPenSelectionObjects");
      this.mniPenSelectionObjects.Click +=
          new System.EventHandler(this.mniPenSelectionObjects_Click);
      // 
      // mniPenSelectionInelastic
      // 
      this.mniPenSelectionInelastic.Index = 1;
      resources.ApplyResources(this.mniPenSelectionInelastic, "mniPenSelectionInelastic");
      this.mniPenSelectionInelastic.Click +=
          new System.EventHandler(this.mniPenSelectionInelastic_Click);
      // 
      // mniPenSelectionIR
      // 
      this.mniPenSelectionIR.Index = 2;
      resources.ApplyResources(this.mniPenSelectionIR, "mniPenSelectionIR");
      this.mniPenSelectionIR.Click +=
          new System.EventHandler(this.mniPenSelectionIR_Click);
      // 
      // mniTest
      // 
      this.mniTest.Index = 6;
      resources.ApplyResources(this.mniTest, "mniTest");
      this.mniTest.Click +=
          new System.EventHandler(this.mniTest_Click);
      // 
      // mniTools
      // 
      this.mniTools.Index = 8;
      this.mniTools.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.menuItem113, this.menuItem96,
                    this.menuItem3, this.mniOCPDataProc, this.mniTest1});
      resources.ApplyResources(this.mniTools, "mniTools");
      // 
      // menuItem113
      // 
      this.menuItem113.Index = 0;
      this.menuItem113.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.menuItem8, this.menuItem85,
                    this.menuItem84, this.mniRunSeaStar,
                    this.menuItem64, this.menuItem114});
      resources.ApplyResources(this.menuItem113, "menuItem113");
      // 
      // menuItem8
      // 
      this.menuItem8.Index = 0;
      this.menuItem8.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.miAiscLib});
      resources.ApplyResources(this.menuItem8, "menuItem8");
      // 
      // miAiscLib
      // 
      this.miAiscLib.Index = 0;
      resources.ApplyResources(this.miAiscLib, "miAiscLib");
      this.miAiscLib.Click += new System.EventHandler(this.miAiscLib_Click);
      // 
      // menuItem85
      // 
      this.menuItem85.Index = 1;
      this.menuItem85.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniExplorerLCF,
                    this.mniExplorer, this.mniExplorerProgram, this.mniUserFolder});
      resources.ApplyResources(this.menuItem85, "menuItem85");
      // 
      // mniExplorerLCF
      // 
      this.mniExplorerLCF.Index = 0;
      resources.ApplyResources(this.mniExplorerLCF, "mniExplorerLCF");
      this.mniExplorerLCF.Click +=
		new System.EventHandler(this.mniExplorerLCF_Click);
      // 
      // mniExplorer
      // 
      this.mniExplorer.Index = 1;
      resources.ApplyResources(this.mniExplorer, "mniExplorer");
      this.mniExplorer.Click +=
		new System.EventHandler(this.mniExplorer_Click);
      // 
      // mniExplorerProgram
      // 
      this.mniExplorerProgram.Index = 2;
      resources.ApplyResources(this.mniExplorerProgram, "mniExplorerProgram");
      this.mniExplorerProgram.Click +=
		new System.EventHandler(this.mniExplorerProgram_Click);
      // 
      // mniUserFolder
      // 
      this.mniUserFolder.Index = 3;
      resources.ApplyResources(this.mniUserFolder, "mniUserFolder");
      // 
      // menuItem84
      // 
      this.menuItem84.Index = 2;
      this.menuItem84.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniCmd, this.mniCmdProjFolder});
      resources.ApplyResources(this.menuItem84, "menuItem84");
      // 
      // mniCmd
      // 
      this.mniCmd.Index = 0;
      resources.ApplyResources(this.mniCmd, "mniCmd");
      this.mniCmd.Click += new System.EventHandler(this.mniCmd_Click);
      // 
      // mniCmdProjFolder
      // 
      this.mniCmdProjFolder.Index = 1;
      resources.ApplyResources(this.mniCmdProjFolder, "mniCmdProjFolder");
      this.mniCmdProjFolder.Click +=
		new System.EventHandler(this.mniCmdProjFolder_Click);
      // 
      // mniRunSeaStar
      // 
      this.mniRunSeaStar.Index = 3;
      resources.ApplyResources(this.mniRunSeaStar, "mniRunSeaStar");
      this.mniRunSeaStar.Click +=
		new System.EventHandler(this.mniRunSeaStar_Click);
      // 
      // menuItem64
      // 
      this.menuItem64.Index = 4;
      this.menuItem64.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniQACopyProjectFiles, this.mniQABasicProject,
                    this.mniQACopyAllLoadCase, this.mniQABackup, this.mniQACompare,
                this.mniCompareQAModels, this.mniCompareModels});
      resources.ApplyResources(this.menuItem64, "menuItem64");
      // 
      // mniQACopyProjectFiles
      // 
      this.mniQACopyProjectFiles.Index = 0;
      resources.ApplyResources(this.mniQACopyProjectFiles,
	"mniQACopyProjectFiles");
      this.mniQACopyProjectFiles.Click +=
		new System.EventHandler(this.mniQACopyProjectFiles_Click);
      // 
      // mniQABasicProject
      // 
      this.mniQABasicProject.Index = 1;
      resources.ApplyResources(this.mniQABasicProject, "mniQABasicProject");
      this.mniQABasicProject.Click +=
		new System.EventHandler(this.mniQABasicProject_Click);
      // 
      // mniQACopyAllLoadCase
      // 
      this.mniQACopyAllLoadCase.Index = 2;
      resources.ApplyResources(this.mniQACopyAllLoadCase,
	"mniQACopyAllLoadCase");
      this.mniQACopyAllLoadCase.Click +=
		new System.EventHandler(this.mniQACopyAllLoadCase_Click);
      // 
      // mniQABackup
      // 
      this.mniQABackup.Index = 3;
      resources.ApplyResources(this.mniQABackup, "mniQABackup");
      this.mniQABackup.Click +=
		new System.EventHandler(this.mniQABackup_Click);
      // 
      // mniQACompare
      // 
      this.mniQACompare.Index = 4;
      resources.ApplyResources(this.mniQACompare, "mniQACompare");
      this.mniQACompare.Click +=
		new System.EventHandler(this.mniQACompare_Click);
      // 
      // mniCompareQAModels
      // 
      this.mniCompareQAModels.Index = 5;
      resources.ApplyResources(this.mniCompareQAModels, "mniCompareQAModels");
      this.mniCompareQAModels.Click +=
          new System.EventHandler(this.mniCompareQAModels_Click);
      // 
      // mniCompareModels
      // 
      this.mniCompareModels.Index = 6;
      resources.ApplyResources(this.mniCompareModels, "mniCompareModels");
      this.mniCompareModels.Click +=
          new System.EventHandler(this.mniCompareModels_Click);
      // 
      // menuItem114
      // 
      this.menuItem114.Index = 5;
      this.menuItem114.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniCleanupAllSub});
      resources.ApplyResources(this.menuItem114, "menuItem114");
      // 
      // mniCleanupAllSub
      // 
      this.mniCleanupAllSub.Index = 0;
      resources.ApplyResources(this.mniCleanupAllSub, "mniCleanupAllSub");
      this.mniCleanupAllSub.Click +=
		new System.EventHandler(this.mniCleanupAllSub_Click);
      // 
      // menuItem96
      // 
      this.menuItem96.Index = 1;
      this.menuItem96.MenuItems.AddRange(
              new System.Windows.Forms.MenuItem[] {
                    this.mniMSxF, this.mniMSxMass, this.mniMassxMS, this.mniMSTxMS});
      resources.ApplyResources(this.menuItem96, "menuItem96");
      // 
      // mniMSxF
      // 
      this.mniMSxF.Index = 0;
      resources.ApplyResources(this.mniMSxF, "mniMSxF");
      this.mniMSxF.Click +=
		new System.EventHandler(this.mniMSxF_Click);
      // 
      // mniMSxMass
      // 
      this.mniMSxMass.Index = 1;
      resources.ApplyResources(this.mniMSxMass, "mniMSxMass");
      this.mniMSxMass.Click +=
        new System.EventHandler(this.mniMSxMass_Click);
      // 
      // mniMassxMS
      // 
      this.mniMassxMS.Index = 2;
      resources.ApplyResources(this.mniMassxMS, "mniMassxMS");
      this.mniMassxMS.Click +=
        new System.EventHandler(this.mniMassxMS_Click);
      // 
      // mniMSTxMS
      // 
      this.mniMSTxMS.Index = 3;
      resources.ApplyResources(this.mniMSTxMS, "mniMSTxMS");
      this.mniMSTxMS.Click +=
        new System.EventHandler(this.mniMSTxMS_Click);
      // 
      // menuItem3
      // 
      this.menuItem3.Index = 2;
      this.menuItem3.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniRemoveBLines, this.mniCompressJPG, this.menuItem6});
      resources.ApplyResources(this.menuItem3, "menuItem3");
      // 
      // mniRemoveBLines
      // 
      this.mniRemoveBLines.Index = 0;
      resources.ApplyResources(this.mniRemoveBLines, "mniRemoveBLines");
      this.mniRemoveBLines.Click +=
		new System.EventHandler(this.mniRemoveBLines_Click);
      // 
      // mniCompressJPG
      // 
      this.mniCompressJPG.Index = 1;
      resources.ApplyResources(this.mniCompressJPG, "mniCompressJPG");
      this.mniCompressJPG.Click +=
		new System.EventHandler(this.mniCompressJPG_Click);
      // 
      // menuItem6
      // 
      this.menuItem6.Index = 2;
      this.menuItem6.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniFFT, this.mmoIFFT});
      resources.ApplyResources(this.menuItem6, "menuItem6");
      // 
      // mniFFT
      // 
      this.mniFFT.Index = 0;
      resources.ApplyResources(this.mniFFT, "mniFFT");
      this.mniFFT.Click += new System.EventHandler(this.mniFFT_Click);
      // 
      // mmoIFFT
      // 
      this.mmoIFFT.Index = 1;
      resources.ApplyResources(this.mmoIFFT, "mmoIFFT");
      this.mmoIFFT.Click += new System.EventHandler(this.mmoIFFT_Click);
      //
      // mniOCPDataProc
      //
      this.mniOCPDataProc.Index = 3;
      this.mniOCPDataProc.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniOCP2CAP, this.mniPPLX});
      resources.ApplyResources(this.mniOCPDataProc, "mniOCPDataProc");
      // 
      // mniOCP2CAP
      // 
      this.mniOCP2CAP.Index = 0;
      resources.ApplyResources(this.mniOCP2CAP, "mniOCP2CAP");
      this.mniOCP2CAP.Click +=
		new System.EventHandler(this.mniOCP2CAP_Click);
      // 
      // mniPPLX
      // 
      this.mniPPLX.Index = 1;
      resources.ApplyResources(this.mniPPLX, "mniPPLX");
      this.mniPPLX.Click +=
        new System.EventHandler(this.mniPPLX_Click);
      // 
      // mniTest1
      // 
      this.mniTest1.Index = 4;
      this.mniTest1.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniTest2, this.mnitest3, this.mniRunPMBSheel, this.mniGetWebContent, this.mniOsmose, this.mnuTestFunction});
      resources.ApplyResources(this.mniTest1, "mniTest1");
      this.mniTest1.Click +=
		new System.EventHandler(this.mniTest1_Click);
      // 
      // mniTest2
      // 
      this.mniTest2.Index = 0;
      resources.ApplyResources((object)this.mniTest2, "mniTest2");
      this.mniTest2.Click +=
		new System.EventHandler(this.mniTest2_Click);
      // 
      // mnitest3
      // 
      this.mnitest3.Index = 1;
      resources.ApplyResources((object)this.mnitest3, "mnitest3");
      this.mnitest3.Click +=
		new System.EventHandler(this.mnitest3_Click);
      // 
      // mniRunPMBSheel
      // 
      this.mniRunPMBSheel.Index = 2;
      resources.ApplyResources((object)this.mniRunPMBSheel, "mniRunPMBSheel");
      this.mniRunPMBSheel.Click +=
        new System.EventHandler(this.mniRunPMBSheel_Click);
      //
      // mniGetWebContent
      // 
      this.mniGetWebContent.Index = 3;
      resources.ApplyResources(this.mniGetWebContent, "mniGetWebContent");
      this.mniGetWebContent.Click +=
        new System.EventHandler(this.mniGetWebContent_Click);
      //
      // mniOsmose
      // 
      this.mniOsmose.Index = 4;
      resources.ApplyResources(this.mniOsmose, "mniOsmose");
      this.mniOsmose.Click +=
          new System.EventHandler(this.mniOsmose_Click);
      // 
      // mnuTestFunction
      // 
      this.mnuTestFunction.Index = 5;
      resources.ApplyResources(this.mnuTestFunction, "mnuTestFunction");
      this.mnuTestFunction.Click +=
          new System.EventHandler(this.mnuTestFunction_Click);
      // 
      // mniHelp
      // 
      this.mniHelp.Index = 9;
      this.mniHelp.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.mniHelpCapView, this.menuItem25,
                    this.mniTechnical, this.menuItem23,
                    this.mniAboutCAP});
      resources.ApplyResources(this.mniHelp, "mniHelp");
      // 
      // mniHelpCapView
      // 
      this.mniHelpCapView.Index = 0;
      resources.ApplyResources(this.mniHelpCapView, "mniHelpCapView");
      this.mniHelpCapView.Click +=
		new System.EventHandler(this.mniHelpCapView_Click);
      // 
      // menuItem25
      // 
      this.menuItem25.Index = 1;
      resources.ApplyResources(this.menuItem25, "menuItem25");
      // 
      // mniTechnical
      // 
      this.mniTechnical.Index = 2;
      resources.ApplyResources(this.mniTechnical, "mniTechnical");
      this.mniTechnical.Click +=
		new System.EventHandler(this.mniTechnical_Click);
      // 
      // menuItem23
      // 
      this.menuItem23.Index = 3;
      resources.ApplyResources(this.menuItem23, "menuItem23");
      //
      // mniAboutCAP
      //
      this.mniAboutCAP.Index = 4;
      resources.ApplyResources(this.mniAboutCAP, "mniAboutCAP");
      this.mniAboutCAP.Click +=
          new System.EventHandler(this.mniAboutCAP_Click);
      //
      // menuItem120
      //
      this.menuItem120.Index = 10;
      this.menuItem120.MenuItems.AddRange(
            new System.Windows.Forms.MenuItem[] {
                    this.menuItem121, this.mniRemoveControls, this.mniCloseChildren,
                this.mniCloseAllkDiaglogues, this.mniCatalog, this.mniCatalog0});
      resources.ApplyResources(this.menuItem120, "menuItem120");
      //
      // menuItem121
      //
      this.menuItem121.Index = 0;
      resources.ApplyResources(this.menuItem121, "menuItem121");
      //
      // mniRemoveControls
      //
      this.mniRemoveControls.Index = 1;
      resources.ApplyResources(this.mniRemoveControls, "mniRemoveControls");
      this.mniRemoveControls.Click +=
          new System.EventHandler(this.mniRemoveControls_Click);
      //
      // mniCloseChildren
      //
      this.mniCloseChildren.Index = 2;
      resources.ApplyResources(this.mniCloseChildren, "mniCloseChildren");
      this.mniCloseChildren.Click +=
          new System.EventHandler(this.mniCloseChildren_Click);
      //
      // mniCloseAllkDiaglogues
      //
      this.mniCloseAllkDiaglogues.Index = 3;
      resources.ApplyResources(this.mniCloseAllkDiaglogues, "mniCloseAllkDiaglogues");
      this.mniCloseAllkDiaglogues.Click +=
          new System.EventHandler(this.mniCloseAllkDiaglogues_Click);
      //
      // mniCatalog
      //
      this.mniCatalog.Index = 4;
      resources.ApplyResources(this.mniCatalog, "mniCatalog");
      this.mniCatalog.Click +=
          new System.EventHandler(this.mniCatalog_Click);
      //
      // mniCatalog0
      //
      this.mniCatalog0.Index = 5;
      resources.ApplyResources(this.mniCatalog0, "mniCatalog0");
      this.mniCatalog0.Click +=
          new System.EventHandler(this.mniCatalog0_Click);

      // 
      // btnClear
      // 
      resources.ApplyResources(this.btnClear, "btnClear");
      this.btnClear.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnClear.Name = "btnClear";
      this.tipCapView.SetToolTip(this.btnClear,
				resources.GetString("btnClear.ToolTip"));
      this.btnClear.Click += new System.EventHandler(this.mniClearQuery_Click);
      // 
      // btnZrn
      // 
      resources.ApplyResources(this.btnZrn, "btnZrn");
      this.btnZrn.Name = "btnZrn";
      this.tipCapView.SetToolTip(this.btnZrn,
				resources.GetString("btnZrn.ToolTip"));
      this.btnZrn.Click += new System.EventHandler(this.mniRotationZn_Click);
      // 
      // btnZrp
      // 
      resources.ApplyResources(this.btnZrp, "btnZrp");
      this.btnZrp.Name = "btnZrp";
      this.tipCapView.SetToolTip(this.btnZrp,
				resources.GetString("btnZrp.ToolTip"));
      this.btnZrp.Click += new System.EventHandler(this.mniRotationZp_Click);
      // 
      // btnZoomIn
      // 
      resources.ApplyResources(this.btnZoomIn, "btnZoomIn");
      this.btnZoomIn.Name = "btnZoomIn";
      this.tipCapView.SetToolTip(this.btnZoomIn,
		resources.GetString("btnZoomIn.ToolTip"));
      this.btnZoomIn.Click += new System.EventHandler(this.mniIn_Click);
      // 
      // btnXrn
      // 
      resources.ApplyResources(this.btnXrn, "btnXrn");
      this.btnXrn.Name = "btnXrn";
      this.tipCapView.SetToolTip(this.btnXrn,
				resources.GetString("btnXrn.ToolTip"));
      this.btnXrn.Click += new System.EventHandler(this.mniRotationXn_Click);
      // 
      // btnXrp
      // 
      resources.ApplyResources(this.btnXrp, "btnXrp");
      this.btnXrp.Name = "btnXrp";
      this.tipCapView.SetToolTip(this.btnXrp,
				resources.GetString("btnXrp.ToolTip"));
      this.btnXrp.Click += new System.EventHandler(this.mniRotationXp_Click);
      // 
      // btnLeft
      // 
      resources.ApplyResources(this.btnLeft, "btnLeft");
      this.btnLeft.Name = "btnLeft";
      this.tipCapView.SetToolTip(this.btnLeft,
			resources.GetString("btnLeft.ToolTip"));
      this.btnLeft.Click += new System.EventHandler(
            this.mniTranslationLeft_Click);
      // 
      // btnO
      // 
      resources.ApplyResources(this.btnO, "btnO");
      this.btnO.Name = "btnO";
      this.tipCapView.SetToolTip(this.btnO,
			resources.GetString("btnO.ToolTip"));
      this.btnO.Click += new System.EventHandler(this.mniOriginal_Click);
      this.btnO.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnO_MouseClick);
      this.btnO.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnO_MouseUp);
      // 
      // btnRight
      // 
      resources.ApplyResources(this.btnRight, "btnRight");
      this.btnRight.Name = "btnRight";
      this.tipCapView.SetToolTip(this.btnRight,
			resources.GetString("btnRight.ToolTip"));
      this.btnRight.Click += new System.EventHandler(
            this.mniTranslationRight_Click);
      // 
      // btnDown
      // 
      resources.ApplyResources(this.btnDown, "btnDown");
      this.btnDown.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnDown.Name = "btnDown";
      this.tipCapView.SetToolTip(this.btnDown,
			resources.GetString("btnDown.ToolTip"));
      this.btnDown.Click += new System.EventHandler(
            this.mniTranslationDown_Click);
      // 
      // btnUp
      // 
      resources.ApplyResources(this.btnUp, "btnUp");
      this.btnUp.Name = "btnUp";
      this.tipCapView.SetToolTip(this.btnUp,
			resources.GetString("btnUp.ToolTip"));
      this.btnUp.Click += new System.EventHandler(
            this.mniTranslationUp_Click);
      // 
      // btnZoomOut
      // 
      resources.ApplyResources(this.btnZoomOut, "btnZoomOut");
      this.btnZoomOut.Name = "btnZoomOut";
      this.tipCapView.SetToolTip(this.btnZoomOut,
		resources.GetString("btnZoomOut.ToolTip"));
      this.btnZoomOut.Click += new System.EventHandler(this.mniOut_Click);
      // 
      // btnC
      // 
      resources.ApplyResources(this.btnC, "btnC");
      this.btnC.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnC.Name = "btnC";
      this.tipCapView.SetToolTip(this.btnC,
			resources.GetString("btnC.ToolTip"));
      this.btnC.Click += new System.EventHandler(this.mniCenter_Click);
      // 
      // btnView
      // 
      resources.ApplyResources(this.btnView, "btnView");
      this.btnView.Name = "btnView";
      this.tipCapView.SetToolTip(this.btnView,
			resources.GetString("btnView.ToolTip"));
      this.btnView.Click += new System.EventHandler(this.btnView_Click);
      // 
      // btnExit
      // 
      resources.ApplyResources(this.btnExit, "btnExit");
      this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnExit.Name = "btnExit";
      this.tipCapView.SetToolTip(this.btnExit,
			resources.GetString("btnExit.ToolTip"));
      this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
      // 
      // pnlStatus
      // 
      resources.ApplyResources(this.pnlStatus, "pnlStatus");
      this.pnlStatus.Controls.Add(this.btnExit); 
      this.pnlStatus.Controls.Add(this.btnView);  
      this.pnlStatus.Controls.Add(this.btnClear); 
      this.pnlStatus.Controls.Add(this.btnZrn); 
      this.pnlStatus.Controls.Add(this.btnZrp); 
      this.pnlStatus.Controls.Add(this.btnZoomIn); 
      this.pnlStatus.Controls.Add(this.btnXrn); 
      this.pnlStatus.Controls.Add(this.btnXrp); 
      this.pnlStatus.Controls.Add(this.btnLeft); 
      this.pnlStatus.Controls.Add(this.btnO);
      this.pnlStatus.Controls.Add(this.btnRight); 
      this.pnlStatus.Controls.Add(this.btnDown); 
      this.pnlStatus.Controls.Add(this.btnUp); 
      this.pnlStatus.Controls.Add(this.btnZoomOut); 
      this.pnlStatus.Controls.Add(this.btnC);
      this.pnlStatus.Controls.Add(this.lblStatus); 
      this.pnlStatus.Name = "pnlStatus";
      // 
      // lblStatus
      // 
      resources.ApplyResources(this.lblStatus, "lblStatus");
      this.lblStatus.Name = "lblStatus";
      this.lblStatus.Click += new System.EventHandler(this.lblStatus_Click);
      // 
      // FrmCapView
      // 
      this.AllowDrop = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.btnExit;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.pnlStatus);
      this.Controls.Add(this.pnlMain);
      this.KeyPreview = true;
      this.Menu = this.mnuCapview;
      this.Name = "FrmCapView";
      this.Load += new System.EventHandler(this.FrmCapView_Load);
      this.ResizeEnd += new System.EventHandler(this.FrmCapView_ResizeEnd);
      this.DragDrop += new DragEventHandler(FrmCapView_DragDrop);
      this.DragEnter += new DragEventHandler(FrmCapView_DragEnter);
      this.DragOver += new DragEventHandler(FrmCapView_DragOver);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(FrmCapView_KeyDown);
      this.KeyUp += new System.Windows.Forms.KeyEventHandler(FrmCapView_KeyUp);
      this.Resize += new System.EventHandler(this.FrmCapView_Resize);
      this.pnlMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.pnlStatus.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
