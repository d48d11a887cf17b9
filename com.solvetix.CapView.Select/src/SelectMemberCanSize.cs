using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
  public class SelectMemberCanSize : SelectMember
  {
    private System.Windows.Forms.CheckBox chkCanILen;
    private System.Windows.Forms.CheckBox chkCanITh;
    private System.Windows.Forms.CheckBox chkCanIOD;
    private System.Windows.Forms.CheckBox chkCanJLen;
    private System.Windows.Forms.CheckBox chkCanJTh;
    private System.Windows.Forms.CheckBox chkCanJOD;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.TextBox txtCanJLen;
    private System.Windows.Forms.TextBox txtCanILen;
    private System.Windows.Forms.TextBox txtCanJTh;
    private System.Windows.Forms.TextBox txtCanITh;
    private System.Windows.Forms.TextBox txtCanJOD;
    private System.Windows.Forms.TextBox txtCanIOD;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.Label label23;
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// RefreshUnit0 must follow InitializeComponent because it writes into the created controls.
    /// The fields are still 0 here, so each box shows zero and the caption gets its unit suffix.
    /// </summary>
    public SelectMemberCanSize()
    {
      InitializeComponent();
      RefreshUnit0();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.chkCanILen = new System.Windows.Forms.CheckBox();
      this.chkCanITh = new System.Windows.Forms.CheckBox();
      this.chkCanIOD = new System.Windows.Forms.CheckBox();
      this.chkCanJLen = new System.Windows.Forms.CheckBox();
      this.chkCanJTh = new System.Windows.Forms.CheckBox();
      this.chkCanJOD = new System.Windows.Forms.CheckBox();
      this.label13 = new System.Windows.Forms.Label();
      this.label15 = new System.Windows.Forms.Label();
      this.label21 = new System.Windows.Forms.Label();
      this.txtCanJLen = new System.Windows.Forms.TextBox();
      this.txtCanILen = new System.Windows.Forms.TextBox();
      this.txtCanJTh = new System.Windows.Forms.TextBox();
      this.txtCanITh = new System.Windows.Forms.TextBox();
      this.txtCanJOD = new System.Windows.Forms.TextBox();
      this.txtCanIOD = new System.Windows.Forms.TextBox();
      this.label22 = new System.Windows.Forms.Label();
      this.label23 = new System.Windows.Forms.Label();
      this.grp.SuspendLayout();
      this.SuspendLayout();
      // 
      // grp
      // 
      this.grp.Controls.Add(this.chkCanILen);
      this.grp.Controls.Add(this.chkCanITh);
      this.grp.Controls.Add(this.chkCanIOD);
      this.grp.Controls.Add(this.chkCanJLen);
      this.grp.Controls.Add(this.chkCanJTh);
      this.grp.Controls.Add(this.chkCanJOD);
      this.grp.Controls.Add(this.label13);
      this.grp.Controls.Add(this.label15);
      this.grp.Controls.Add(this.label21);
      this.grp.Controls.Add(this.txtCanJLen);
      this.grp.Controls.Add(this.txtCanILen);
      this.grp.Controls.Add(this.txtCanJTh);
      this.grp.Controls.Add(this.txtCanITh);
      this.grp.Controls.Add(this.txtCanJOD);
      this.grp.Controls.Add(this.txtCanIOD);
      this.grp.Controls.Add(this.label22);
      this.grp.Controls.Add(this.label23);
      this.grp.Size = new System.Drawing.Size(311, 167);
      this.grp.Text = "Can Size (";
      // 
      // chkCanILen
      // 
      this.chkCanILen.Location = new System.Drawing.Point(76, 127);
      this.chkCanILen.Name = "chkCanILen";
      this.chkCanILen.Size = new System.Drawing.Size(16, 24);
      this.chkCanILen.TabIndex = 96;
      // 
      // chkCanITh
      // 
      this.chkCanITh.Location = new System.Drawing.Point(76, 95);
      this.chkCanITh.Name = "chkCanITh";
      this.chkCanITh.Size = new System.Drawing.Size(16, 24);
      this.chkCanITh.TabIndex = 95;
      // 
      // chkCanIOD
      // 
      this.chkCanIOD.Location = new System.Drawing.Point(76, 63);
      this.chkCanIOD.Name = "chkCanIOD";
      this.chkCanIOD.Size = new System.Drawing.Size(16, 25);
      this.chkCanIOD.TabIndex = 94;
      // 
      // chkCanJLen
      // 
      this.chkCanJLen.Location = new System.Drawing.Point(197, 127);
      this.chkCanJLen.Name = "chkCanJLen";
      this.chkCanJLen.Size = new System.Drawing.Size(15, 23);
      this.chkCanJLen.TabIndex = 93;
      // 
      // chkCanJTh
      // 
      this.chkCanJTh.Location = new System.Drawing.Point(197, 94);
      this.chkCanJTh.Name = "chkCanJTh";
      this.chkCanJTh.Size = new System.Drawing.Size(15, 24);
      this.chkCanJTh.TabIndex = 92;
      // 
      // chkCanJOD
      // 
      this.chkCanJOD.Location = new System.Drawing.Point(197, 62);
      this.chkCanJOD.Name = "chkCanJOD";
      this.chkCanJOD.Size = new System.Drawing.Size(15, 25);
      this.chkCanJOD.TabIndex = 91;
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point(12, 96);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(37, 9);
      this.label13.TabIndex = 90;
      this.label13.Text = "Thickness";
      this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Location = new System.Drawing.Point(12, 128);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(27, 9);
      this.label15.TabIndex = 89;
      this.label15.Text = "Length";
      this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label21
      // 
      this.label21.AutoSize = true;
      this.label21.Location = new System.Drawing.Point(12, 64);
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size(15, 9);
      this.label21.TabIndex = 88;
      this.label21.Text = "OD";
      this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtCanJLen
      // 
      this.txtCanJLen.Location = new System.Drawing.Point(221, 128);
      this.txtCanJLen.Name = "txtCanJLen";
      this.txtCanJLen.Size = new System.Drawing.Size(75, 20);
      this.txtCanJLen.TabIndex = 87;
      this.txtCanJLen.Text = "0.0";
      this.txtCanJLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // txtCanILen
      // 
      this.txtCanILen.Location = new System.Drawing.Point(102, 128);
      this.txtCanILen.Name = "txtCanILen";
      this.txtCanILen.Size = new System.Drawing.Size(75, 20);
      this.txtCanILen.TabIndex = 86;
      this.txtCanILen.Text = "0.0";
      this.txtCanILen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // txtCanJTh
      // 
      this.txtCanJTh.Location = new System.Drawing.Point(221, 96);
      this.txtCanJTh.Name = "txtCanJTh";
      this.txtCanJTh.Size = new System.Drawing.Size(75, 20);
      this.txtCanJTh.TabIndex = 85;
      this.txtCanJTh.Text = "0.0";
      this.txtCanJTh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // txtCanITh
      // 
      this.txtCanITh.Location = new System.Drawing.Point(102, 96);
      this.txtCanITh.Name = "txtCanITh";
      this.txtCanITh.Size = new System.Drawing.Size(75, 20);
      this.txtCanITh.TabIndex = 84;
      this.txtCanITh.Text = "0.0";
      this.txtCanITh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // txtCanJOD
      // 
      this.txtCanJOD.Location = new System.Drawing.Point(221, 64);
      this.txtCanJOD.Name = "txtCanJOD";
      this.txtCanJOD.Size = new System.Drawing.Size(75, 20);
      this.txtCanJOD.TabIndex = 83;
      this.txtCanJOD.Text = "0.0";
      this.txtCanJOD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // txtCanIOD
      // 
      this.txtCanIOD.Location = new System.Drawing.Point(102, 64);
      this.txtCanIOD.Name = "txtCanIOD";
      this.txtCanIOD.Size = new System.Drawing.Size(75, 20);
      this.txtCanIOD.TabIndex = 82;
      this.txtCanIOD.Text = "0.0";
      this.txtCanIOD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label22
      // 
      this.label22.AutoSize = true;
      this.label22.Location = new System.Drawing.Point(195, 32);
      this.label22.Name = "label22";
      this.label22.Size = new System.Drawing.Size(37, 9);
      this.label22.TabIndex = 81;
      this.label22.Text = "End J Can";
      this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label23
      // 
      this.label23.AutoSize = true;
      this.label23.Location = new System.Drawing.Point(75, 32);
      this.label23.Name = "label23";
      this.label23.Size = new System.Drawing.Size(36, 9);
      this.label23.TabIndex = 80;
      this.label23.Text = "End I Can";
      this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // SelectMemberCanSize
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(311, 167);
      this.Name = "SelectMemberCanSize";
      this.grp.ResumeLayout(false);
      this.grp.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    #region override methods
    public override string GrpName()
    {
      return grp.Text;
    }

    public override bool CanChange()
    {
      return true;
    }

    /// <summary>
    /// Allows relative updates; SetParameters hands radAbsolute on to updateData for every checked
    /// value.
    /// </summary>
    public override bool CanRelativeChange()
    {
      return true;
    }

    /// <summary>
    /// Replaces the designer caption with one ending in the current length unit, and rewrites every
    /// box from its field, overwriting whatever was typed.
    /// </summary>
    private void RefreshUnit0()
    {
      grp.Text = "Can Sizes (" + unit.GetLengthUnit() + ")";
      txtCanIOD.Text = ToDisplay(unit.FromDbLength(odI));
      txtCanITh.Text = ToDisplay(unit.FromDbLength(thI));
      txtCanILen.Text = ToDisplay(unit.FromDbLength(lenI));
      txtCanJOD.Text = ToDisplay(unit.FromDbLength(odJ));
      txtCanJTh.Text = ToDisplay(unit.FromDbLength(thJ));
      txtCanJLen.Text = ToDisplay(unit.FromDbLength(lenJ));
    }

    /// <summary>
    /// The boxes still hold numbers in the previous unit, so they are parsed with unit.Current set
    /// to prevUnit first. Switching to currentUnit before parsing would read them in the wrong
    /// unit.
    /// </summary>
    public override void RefreshUnit(int currentUnit, int prevUnit)
    {
      // update original with unit change
      unit.Current = prevUnit;
      // This override does not use target, so null is passed.
      SetParametersIn(null);
      // display unit change
      unit.Current =  currentUnit;
      RefreshUnit0();
    }

    /// <summary>
    /// Ignores target and stores every box, checked or not, into the fields in database units.
    /// </summary>
    public override bool SetParametersIn(DrGenericMember target)
    {
      odI = unit.ToDbLength(txtCanIOD.Text);
      thI = unit.ToDbLength(txtCanITh.Text);
      lenI = unit.ToDbLength(txtCanILen.Text);
      odJ = unit.ToDbLength(txtCanJOD.Text);
      thJ = unit.ToDbLength(txtCanJTh.Text);
      lenJ = unit.ToDbLength(txtCanJLen.Text);

      return true;
    }

    /// <summary>
    /// Compare new parameters with dialog's; return true if same;
    /// </summary>
    public override bool CompareParametersIn(DrGenericMember target, DrGenericMember e)
    {
      // Compares against the shared SelectMember.member rather than either argument.
      GenericMember member = (GenericMember)SelectMember.member;
      bool OK = chkCanIOD.Checked || chkCanITh.Checked || chkCanILen.Checked ||
        chkCanJOD.Checked || chkCanJTh.Checked || chkCanJLen.Checked;
      // Each later comparison runs only while OK is still true, so the first mismatch fixes the
      // result.
      if (OK)
      {
        if (chkCanIOD.Checked) OK = EqualD(member.CanI.Tube.OutsideDiameter, odI);
      }
      if (OK)
      {
        if (chkCanITh.Checked) OK = EqualD(member.CanI.Tube.WallThickness, thI);
      }
      if (OK)
      {
        if (chkCanILen.Checked) OK = EqualD(member.CanI.Length, lenI);
      }
      if (OK)
      {
        if (chkCanJOD.Checked) OK = EqualD(member.CanJ.Tube.OutsideDiameter, odJ);
      }
      if (OK)
      {
        if (chkCanJTh.Checked) OK = EqualD(member.CanJ.Tube.WallThickness, thJ);
      }
      if (OK)
      {
        if (chkCanJLen.Checked) OK = EqualD(member.CanJ.Length, lenJ);
      }

      return OK;
    }

    /// <summary>
    /// Set paramters to selected/related members
    /// </summary>
    /// <param name="from">source object, where to get data from</param>
    /// <param name="member">target object, where to set data</param>
    public override bool SetParameters(DrGenericMember from, DrGenericMember member, bool radAbsolute)
    {
      // Each checked value is written through updateData with the caller's radAbsolute, and
      // unchecked values are left alone. changed becomes true if any update reports a change.
      DrGenericMember mbr = member;
      bool changed = false;
      if (chkCanIOD.Checked && updateData(ref ((GenericMember)mbr).CanI.Tube.Tube1.OutsideDiameter, odI, radAbsolute)) 
        changed = true;
      if (chkCanITh.Checked && updateData(ref ((GenericMember)mbr).CanI.Tube.Tube1.WallThickness, thI, radAbsolute)) 
        changed = true; 
      if (chkCanILen.Checked && updateData(ref ((GenericMember)mbr).CanI.Length, lenI, radAbsolute)) 
        changed = true; 
      if (chkCanJOD.Checked && updateData(ref ((GenericMember)mbr).CanJ.Tube.Tube1.OutsideDiameter, odJ, radAbsolute)) 
        changed = true; 
      if (chkCanJTh.Checked && updateData(ref ((GenericMember)mbr).CanJ.Tube.Tube1.WallThickness, thJ, radAbsolute)) 
        changed = true; 
      if (chkCanJLen.Checked && updateData(ref ((GenericMember)mbr).CanJ.Length, lenJ, radAbsolute)) 
        changed = true; 

      return changed;
    }
    #endregion

    #region local data

/// <summary>
/// Can sizes in database length units, starting at 0. SetParametersIn writes them, and
/// RefreshUnit0, CompareParametersIn and SetParameters read them.
/// </summary>
private double odI = 0;
private double thI = 0;
private double lenI = 0;
private double odJ = 0;
private double thJ = 0;
private double lenJ = 0;
 
    #endregion


  }
}
