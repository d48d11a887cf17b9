/*
 * Edits one gap material record in a form: normal stiffnesses and yield forces, tangential
 * stiffness and friction terms, rotational stiffnesses, and a display color. ConvertFromDB reads
 * the record held in DB and SetToScreen converts each value from database units to display units.
 * ConvertToDB and SetFromScreen run the other way, parsing the text boxes back into database
 * units. Add and Replace go ahead only after IsDataGood parses the screen into a scratch object,
 * and CallEI opens the import dialog only when the screen matches the stored record.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Forms
{
  public class FrmDbGapMaterial : FrmDb
  {
    private GroupBox grpNormalDir;
    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label6;
    private GroupBox groupBox1;
    private Label label9;
    private Label label10;
    private Label label7;
    private Label label5;
    private Label label8;
    private TextBox txtK1;
    private TextBox txtYF1;
    private TextBox txtYF2;
    private TextBox txtK2;
    private TextBox txtK3;
    private TextBox txtCoeff;
    private TextBox txtKt;
    private TextBox txtKrx;
    private TextBox txtKry;
    private TextBox txtKrz;
    private GroupBox grpRotation;
    private Label lblKtUnit;
    private Label lblK1Unit;
    private Label lblK2Unit;
    private Label lblK3Unit;
    private Label lblYF1Unit;
    private Label lblYF2Unit;
    private Label label11;
    private TextBox txtCoeffV;
    private TextBox txtARate;
    private Label lblARate;
    private Button btnReset;
    private Button btnColor;
    private Label label12;
    private Button btnEIMat;
    private System.ComponentModel.Container components = null;

    public FrmDbGapMaterial()
    {
      Initialization(null);
    }
    public FrmDbGapMaterial(string name)
    {
      Initialization(name);
    }

    /// <summary>
    /// Both constructors run this. The controls are built first, then the same name, which is null
    /// for the parameterless constructor, becomes both the entity name and the key for the
    /// DbGapMaterial.
    /// </summary>
    private void Initialization(string matName)
    {
      InitializeComponent();

      EntityName = matName;

      DB = new DbGapMaterial(matName);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      this.grpNormalDir = new System.Windows.Forms.GroupBox();
      this.lblYF2Unit = new System.Windows.Forms.Label();
      this.lblYF1Unit = new System.Windows.Forms.Label();
      this.lblK3Unit = new System.Windows.Forms.Label();
      this.lblK2Unit = new System.Windows.Forms.Label();
      this.lblK1Unit = new System.Windows.Forms.Label();
      this.txtK3 = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.txtYF2 = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.txtK2 = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.txtYF1 = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.txtK1 = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.txtARate = new System.Windows.Forms.TextBox();
      this.lblARate = new System.Windows.Forms.Label();
      this.txtCoeffV = new System.Windows.Forms.TextBox();
      this.label11 = new System.Windows.Forms.Label();
      this.lblKtUnit = new System.Windows.Forms.Label();
      this.txtCoeff = new System.Windows.Forms.TextBox();
      this.label9 = new System.Windows.Forms.Label();
      this.txtKt = new System.Windows.Forms.TextBox();
      this.label10 = new System.Windows.Forms.Label();
      this.grpRotation = new System.Windows.Forms.GroupBox();
      this.txtKrz = new System.Windows.Forms.TextBox();
      this.label8 = new System.Windows.Forms.Label();
      this.txtKry = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.txtKrx = new System.Windows.Forms.TextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.btnReset = new System.Windows.Forms.Button();
      this.btnColor = new System.Windows.Forms.Button();
      this.label12 = new System.Windows.Forms.Label();
      this.btnEIMat = new System.Windows.Forms.Button();
      this.grpNormalDir.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.grpRotation.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlDbButtons
      // 
      this.pnlDbButtons.Location = new System.Drawing.Point(0, 378);
      this.pnlDbButtons.Size = new System.Drawing.Size(506, 64);
      // 
      // cmbNames
      // 
      this.cmbNames.Location = new System.Drawing.Point(52, 10);
      this.cmbNames.Size = new System.Drawing.Size(143, 21);
      // 
      // lblName
      // 
      this.lblName.Location = new System.Drawing.Point(7, 7);
      this.lblName.Size = new System.Drawing.Size(40, 21);
      // 
      // btnQuery
      // 
      this.btnQuery.Location = new System.Drawing.Point(200, 9);
      this.btnQuery.Size = new System.Drawing.Size(24, 23);
      this.btnQuery.TabIndex = 27;
      this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
      // 
      // grpNormalDir
      // 
      this.grpNormalDir.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
      this.grpNormalDir.Controls.Add(this.lblYF2Unit);
      this.grpNormalDir.Controls.Add(this.lblYF1Unit);
      this.grpNormalDir.Controls.Add(this.lblK3Unit);
      this.grpNormalDir.Controls.Add(this.lblK2Unit);
      this.grpNormalDir.Controls.Add(this.lblK1Unit);
      this.grpNormalDir.Controls.Add(this.txtK3);
      this.grpNormalDir.Controls.Add(this.label6);
      this.grpNormalDir.Controls.Add(this.txtYF2);
      this.grpNormalDir.Controls.Add(this.label3);
      this.grpNormalDir.Controls.Add(this.txtK2);
      this.grpNormalDir.Controls.Add(this.label4);
      this.grpNormalDir.Controls.Add(this.txtYF1);
      this.grpNormalDir.Controls.Add(this.label2);
      this.grpNormalDir.Controls.Add(this.txtK1);
      this.grpNormalDir.Controls.Add(this.label1);
      this.grpNormalDir.Location = new System.Drawing.Point(8, 40);
      this.grpNormalDir.Name = "grpNormalDir";
      this.grpNormalDir.Size = new System.Drawing.Size(490, 128);
      this.grpNormalDir.TabIndex = 28;
      this.grpNormalDir.TabStop = false;
      this.grpNormalDir.Text = "Normal (Bearing) Resistance";
      // 
      // lblYF2Unit
      // 
      this.lblYF2Unit.Location = new System.Drawing.Point(400, 53);
      this.lblYF2Unit.Name = "lblYF2Unit";
      this.lblYF2Unit.Size = new System.Drawing.Size(40, 23);
      this.lblYF2Unit.TabIndex = 41;
      this.lblYF2Unit.Text = "Kip";
      this.lblYF2Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblYF1Unit
      // 
      this.lblYF1Unit.Location = new System.Drawing.Point(400, 24);
      this.lblYF1Unit.Name = "lblYF1Unit";
      this.lblYF1Unit.Size = new System.Drawing.Size(40, 23);
      this.lblYF1Unit.TabIndex = 40;
      this.lblYF1Unit.Text = "Kip";
      this.lblYF1Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblK3Unit
      // 
      this.lblK3Unit.Location = new System.Drawing.Point(160, 88);
      this.lblK3Unit.Name = "lblK3Unit";
      this.lblK3Unit.Size = new System.Drawing.Size(48, 23);
      this.lblK3Unit.TabIndex = 39;
      this.lblK3Unit.Text = "Kip/Ft";
      this.lblK3Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblK2Unit
      // 
      this.lblK2Unit.Location = new System.Drawing.Point(160, 56);
      this.lblK2Unit.Name = "lblK2Unit";
      this.lblK2Unit.Size = new System.Drawing.Size(48, 23);
      this.lblK2Unit.TabIndex = 38;
      this.lblK2Unit.Text = "Kip/Ft";
      this.lblK2Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblK1Unit
      // 
      this.lblK1Unit.Location = new System.Drawing.Point(160, 24);
      this.lblK1Unit.Name = "lblK1Unit";
      this.lblK1Unit.Size = new System.Drawing.Size(48, 23);
      this.lblK1Unit.TabIndex = 37;
      this.lblK1Unit.Text = "Kip/Ft";
      this.lblK1Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtK3
      // 
      this.txtK3.Location = new System.Drawing.Point(64, 88);
      this.txtK3.Name = "txtK3";
      this.txtK3.Size = new System.Drawing.Size(88, 20);
      this.txtK3.TabIndex = 36;
      this.txtK3.Text = "0.000";
      this.txtK3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label6
      // 
      this.label6.Location = new System.Drawing.Point(16, 88);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(48, 23);
      this.label6.TabIndex = 35;
      this.label6.Text = "K3";
      this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtYF2
      // 
      this.txtYF2.Location = new System.Drawing.Point(304, 56);
      this.txtYF2.Name = "txtYF2";
      this.txtYF2.Size = new System.Drawing.Size(88, 20);
      this.txtYF2.TabIndex = 34;
      this.txtYF2.Text = "0.000";
      this.txtYF2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label3
      // 
      this.label3.Location = new System.Drawing.Point(216, 56);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(80, 23);
      this.label3.TabIndex = 33;
      this.label3.Text = "Yield Force 2";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtK2
      // 
      this.txtK2.Location = new System.Drawing.Point(64, 56);
      this.txtK2.Name = "txtK2";
      this.txtK2.Size = new System.Drawing.Size(88, 20);
      this.txtK2.TabIndex = 32;
      this.txtK2.Text = "0.000";
      this.txtK2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label4
      // 
      this.label4.Location = new System.Drawing.Point(16, 56);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(48, 23);
      this.label4.TabIndex = 31;
      this.label4.Text = "K2";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtYF1
      // 
      this.txtYF1.Location = new System.Drawing.Point(304, 24);
      this.txtYF1.Name = "txtYF1";
      this.txtYF1.Size = new System.Drawing.Size(88, 20);
      this.txtYF1.TabIndex = 30;
      this.txtYF1.Text = "0.000";
      this.txtYF1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(216, 21);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(80, 23);
      this.label2.TabIndex = 29;
      this.label2.Text = "Yield Force 1";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtK1
      // 
      this.txtK1.Location = new System.Drawing.Point(64, 24);
      this.txtK1.Name = "txtK1";
      this.txtK1.Size = new System.Drawing.Size(88, 20);
      this.txtK1.TabIndex = 28;
      this.txtK1.Text = "0.000";
      this.txtK1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(16, 21);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(48, 23);
      this.label1.TabIndex = 27;
      this.label1.Text = "K1";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
      this.groupBox1.Controls.Add(this.txtARate);
      this.groupBox1.Controls.Add(this.lblARate);
      this.groupBox1.Controls.Add(this.txtCoeffV);
      this.groupBox1.Controls.Add(this.label11);
      this.groupBox1.Controls.Add(this.lblKtUnit);
      this.groupBox1.Controls.Add(this.txtCoeff);
      this.groupBox1.Controls.Add(this.label9);
      this.groupBox1.Controls.Add(this.txtKt);
      this.groupBox1.Controls.Add(this.label10);
      this.groupBox1.Location = new System.Drawing.Point(8, 176);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(490, 130);
      this.groupBox1.TabIndex = 29;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Tangential (Friction) Resistance";
      // 
      // txtARate
      // 
      this.txtARate.Location = new System.Drawing.Point(379, 104);
      this.txtARate.Name = "txtARate";
      this.txtARate.Size = new System.Drawing.Size(88, 20);
      this.txtARate.TabIndex = 36;
      this.txtARate.Text = "0.000";
      this.txtARate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lblARate
      // 
      this.lblARate.Location = new System.Drawing.Point(90, 97);
      this.lblARate.Name = "lblARate";
      this.lblARate.Size = new System.Drawing.Size(275, 27);
      this.lblARate.TabIndex = 35;
      this.lblARate.Text = "A Rate that controls damping w.r.t. velocity (sec/";
      this.lblARate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtCoeffV
      // 
      this.txtCoeffV.Location = new System.Drawing.Point(379, 64);
      this.txtCoeffV.Name = "txtCoeffV";
      this.txtCoeffV.Size = new System.Drawing.Size(88, 20);
      this.txtCoeffV.TabIndex = 34;
      this.txtCoeffV.Text = "0.000";
      this.txtCoeffV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label11
      // 
      this.label11.Location = new System.Drawing.Point(243, 56);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(136, 27);
      this.label11.TabIndex = 33;
      this.label11.Text = "Velocity-dependent Friction Coefficient (Uk-Us)";
      this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblKtUnit
      // 
      this.lblKtUnit.Location = new System.Drawing.Point(168, 24);
      this.lblKtUnit.Name = "lblKtUnit";
      this.lblKtUnit.Size = new System.Drawing.Size(48, 23);
      this.lblKtUnit.TabIndex = 32;
      this.lblKtUnit.Text = "Kip/Ft";
      this.lblKtUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtCoeff
      // 
      this.txtCoeff.Location = new System.Drawing.Point(379, 24);
      this.txtCoeff.Name = "txtCoeff";
      this.txtCoeff.Size = new System.Drawing.Size(88, 20);
      this.txtCoeff.TabIndex = 30;
      this.txtCoeff.Text = "0.000";
      this.txtCoeff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label9
      // 
      this.label9.Location = new System.Drawing.Point(243, 21);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(136, 27);
      this.label9.TabIndex = 29;
      this.label9.Text = "Displacement-dependent Friction Coefficient (Us)";
      this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtKt
      // 
      this.txtKt.Location = new System.Drawing.Point(64, 24);
      this.txtKt.Name = "txtKt";
      this.txtKt.Size = new System.Drawing.Size(88, 20);
      this.txtKt.TabIndex = 28;
      this.txtKt.Text = "0.000";
      this.txtKt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label10
      // 
      this.label10.Location = new System.Drawing.Point(16, 21);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(40, 23);
      this.label10.TabIndex = 27;
      this.label10.Text = "Kt";
      this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // grpRotation
      // 
      this.grpRotation.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
      this.grpRotation.Controls.Add(this.txtKrz);
      this.grpRotation.Controls.Add(this.label8);
      this.grpRotation.Controls.Add(this.txtKry);
      this.grpRotation.Controls.Add(this.label5);
      this.grpRotation.Controls.Add(this.txtKrx);
      this.grpRotation.Controls.Add(this.label7);
      this.grpRotation.Location = new System.Drawing.Point(8, 312);
      this.grpRotation.Name = "grpRotation";
      this.grpRotation.Size = new System.Drawing.Size(490, 56);
      this.grpRotation.TabIndex = 30;
      this.grpRotation.TabStop = false;
      this.grpRotation.Text = "Rotational Stiffness  (";
      // 
      // txtKrz
      // 
      this.txtKrz.Location = new System.Drawing.Point(360, 24);
      this.txtKrz.Name = "txtKrz";
      this.txtKrz.Size = new System.Drawing.Size(88, 20);
      this.txtKrz.TabIndex = 32;
      this.txtKrz.Text = "0.000";
      this.txtKrz.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label8
      // 
      this.label8.Location = new System.Drawing.Point(320, 24);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(24, 23);
      this.label8.TabIndex = 31;
      this.label8.Text = "Krz";
      this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtKry
      // 
      this.txtKry.Location = new System.Drawing.Point(208, 24);
      this.txtKry.Name = "txtKry";
      this.txtKry.Size = new System.Drawing.Size(88, 20);
      this.txtKry.TabIndex = 30;
      this.txtKry.Text = "0.000";
      this.txtKry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(168, 24);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(28, 23);
      this.label5.TabIndex = 29;
      this.label5.Text = "Kry";
      this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtKrx
      // 
      this.txtKrx.Location = new System.Drawing.Point(64, 24);
      this.txtKrx.Name = "txtKrx";
      this.txtKrx.Size = new System.Drawing.Size(88, 20);
      this.txtKrx.TabIndex = 28;
      this.txtKrx.Text = "0.000";
      this.txtKrx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label7
      // 
      this.label7.Location = new System.Drawing.Point(16, 21);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(40, 23);
      this.label7.TabIndex = 27;
      this.label7.Text = "Krx";
      this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btnReset
      // 
      this.btnReset.Location = new System.Drawing.Point(376, 12);
      this.btnReset.Name = "btnReset";
      this.btnReset.Size = new System.Drawing.Size(56, 23);
      this.btnReset.TabIndex = 33;
      this.btnReset.Text = "Reset";
      this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
      // 
      // btnColor
      // 
      this.btnColor.BackColor = System.Drawing.Color.Black;
      this.btnColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnColor.Location = new System.Drawing.Point(320, 12);
      this.btnColor.Name = "btnColor";
      this.btnColor.Size = new System.Drawing.Size(40, 24);
      this.btnColor.TabIndex = 32;
      this.btnColor.UseVisualStyleBackColor = false;
      this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
      // 
      // label12
      // 
      this.label12.Location = new System.Drawing.Point(272, 16);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(43, 16);
      this.label12.TabIndex = 31;
      this.label12.Text = "Color";
      // 
      // btnEIMat
      // 
      this.btnEIMat.Location = new System.Drawing.Point(452, 11);
      this.btnEIMat.Name = "btnEIMat";
      this.btnEIMat.Size = new System.Drawing.Size(46, 24);
      this.btnEIMat.TabIndex = 125;
      this.btnEIMat.Text = "E/I";
      this.btnEIMat.Click += new System.EventHandler(this.btnEIMat_Click);
      // 
      // FrmDbGapMaterial
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(506, 442);
      this.Controls.Add(this.btnEIMat);
      this.Controls.Add(this.btnReset);
      this.Controls.Add(this.btnColor);
      this.Controls.Add(this.label12);
      this.Controls.Add(this.grpRotation);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.grpNormalDir);
      this.Name = "FrmDbGapMaterial";
      this.Text = "Gap Material Information";
      this.Load += new System.EventHandler(this.FrmDbGapMaterial_Load);
      this.Controls.SetChildIndex(this.cmbNames, 0);
      this.Controls.SetChildIndex(this.lblName, 0);
      this.Controls.SetChildIndex(this.pnlDbButtons, 0);
      this.Controls.SetChildIndex(this.btnQuery, 0);
      this.Controls.SetChildIndex(this.grpNormalDir, 0);
      this.Controls.SetChildIndex(this.groupBox1, 0);
      this.Controls.SetChildIndex(this.grpRotation, 0);
      this.Controls.SetChildIndex(this.label12, 0);
      this.Controls.SetChildIndex(this.btnColor, 0);
      this.Controls.SetChildIndex(this.btnReset, 0);
      this.Controls.SetChildIndex(this.btnEIMat, 0);
      this.grpNormalDir.ResumeLayout(false);
      this.grpNormalDir.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.grpRotation.ResumeLayout(false);
      this.grpRotation.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion

    private void FrmDbGapMaterial_Load(object sender, System.EventArgs e)
    {
      RenewUnitLabels();
    }

    /// <summary>
    /// Replaces the designer's fixed unit labels with the units currently selected. The rotation
    /// group and A-rate captions end with an open parenthesis, so the unit is appended; for example
    /// the rotation caption becomes "Rotational Stiffness  (" plus the moment unit plus "/Rad)".
    /// </summary>
    public override void RenewUnitLabels()
    {
      string unitForceLength = Unit.GetForcePerLengthUnit();
      lblK1Unit.Text = unitForceLength;
      lblK2Unit.Text = unitForceLength;
      lblK3Unit.Text = unitForceLength;
      lblKtUnit.Text = unitForceLength;

      string unitForce = Unit.GetForceUnit();
      lblYF1Unit.Text = unitForce;
      lblYF2Unit.Text = unitForce;

      grpRotation.Text += Unit.GetMomentUnit() + "/Rad)";

      lblARate.Text += Unit.GetLengthUnit() + ")";
    }

    public DbGapMaterial GapMatDB
    {
      get { return (DbGapMaterial)DB; }
    }
    /// <summary>
    /// Returns false when no DB object is present or when any field fails to parse. The name is
    /// copied before the values are written.
    /// </summary>
    public override bool ConvertToDB()
    {
      DbGapMaterial gapDB = (DbGapMaterial)DB;
      if (gapDB == null)
        return false;

      gapDB.Name = EntityName;
      return SetFromScreen(gapDB.GapMat);
    }

    /// <summary>
    /// The two friction coefficients are unitless and are parsed directly, while every other field
    /// goes through a Unit conversion. On the first exception the method shows the message and
    /// returns false, and fields assigned before the failing one stay changed on obj.
    /// </summary>
    protected override bool SetFromScreen(Object obj)
    {
      GapMaterial gapMat = (GapMaterial)obj;

      try
      {
        gapMat.K1 = Unit.ToDbForcePerLength(txtK1.Text);
        gapMat.YF1 = Unit.ToDbForce(txtYF1.Text);
        gapMat.K2 = Unit.ToDbForcePerLength(txtK2.Text);
        gapMat.YF2 = Unit.ToDbForce(txtYF2.Text);
        gapMat.K3 = Unit.ToDbForcePerLength(txtK3.Text);
        gapMat.Ktang = Unit.ToDbForcePerLength(txtKt.Text);
        gapMat.FCoeff = double.Parse(txtCoeff.Text);
        gapMat.Krx = Unit.ToDbMoment(txtKrx.Text);
        gapMat.Kry = Unit.ToDbMoment(txtKry.Text);
        gapMat.Krz = Unit.ToDbMoment(txtKrz.Text);
        gapMat.FCoeffV = double.Parse(txtCoeffV.Text);
        gapMat.FCoeffVelContact = Unit.FromDbLength(txtARate.Text);
        gapMat.ColorRep = btnColor.BackColor;

        return true;
      }
      catch (Exception ex)
      {
        MessageBox.Show("Skip bad input data: " + ex.ToString(),
            "Bad Data");
        return false;
      }
    }

    /// <summary>
    /// Does nothing when DB is missing. Otherwise it shows the stored name and values.
    /// </summary>
    public override void ConvertFromDB()
    {
      DbGapMaterial gapDB = (DbGapMaterial)DB;
      if (gapDB == null)
        return;

      EntityName = gapDB.Name;

      GapMaterial gapMat = gapDB.GapMat;
      SetToScreen(gapMat);
    }

    /// <summary>
    /// Each stored value is converted to display units and formatted by ToDisplayString. The color
    /// is shown as the button's background.
    /// </summary>
    protected override void SetToScreen(Object obj)
    {
      GapMaterial gapMat = (GapMaterial)obj;

      txtK1.Text = ToDisplayString(Unit.FromDbForcePerLength(gapMat.K1));
      txtK2.Text = ToDisplayString(Unit.FromDbForcePerLength(gapMat.K2));
      txtK3.Text = ToDisplayString(Unit.FromDbForcePerLength(gapMat.K3));
      txtYF1.Text = ToDisplayString(Unit.FromDbForce(gapMat.YF1));
      txtYF2.Text = ToDisplayString(Unit.FromDbForce(gapMat.YF2));
      txtKt.Text = ToDisplayString(Unit.FromDbForcePerLength(gapMat.Ktang));
      txtCoeff.Text = ToDisplayString(gapMat.FCoeff);
      txtKrx.Text = ToDisplayString(Unit.FromDbMoment(gapMat.Krx));
      txtKry.Text = ToDisplayString(Unit.FromDbMoment(gapMat.Kry));
      txtKrz.Text = ToDisplayString(Unit.FromDbMoment(gapMat.Krz));

      txtCoeffV.Text = ToDisplayString(gapMat.FCoeffV);
      txtARate.Text = ToDisplayString(Unit.ToDbLength(gapMat.FCoeffVelContact));
      btnColor.BackColor = gapMat.ColorRep;
    }

    /// <summary>
    /// Copies the stored material, overlays the screen values on the copy, and compares the two
    /// with EqualD, so a change exists only where an edited field differs. A parse error also shows
    /// the bad-data message.
    /// </summary>
    override public bool IsDataChanged(bool showDifference)
    {
      DbGapMaterial gapDB = (DbGapMaterial)DB;
      if (gapDB == null)
      {
        return false;
      }

      DrGapMaterial gapDbCompare = gapDB.GapMat;

      DrGapMaterial gapScreenCompare = new DrGapMaterial(gapDbCompare);

      SetFromScreen(gapScreenCompare);

      return !gapScreenCompare.EqualD(gapDbCompare);
    }

    /// <summary>
    /// Runs the base add only when every field parses.
    /// </summary>
    protected override void btnAdd_Click(object sender, EventArgs e)
    {
      if (IsDataGood())
        base.btnAdd_Click(sender, e);
    }

    protected override void btnReplace_Click(object sender, EventArgs e)
    {
      if (IsDataGood())
        base.btnReplace_Click(sender, e);
    }
    
    /// <summary>
    /// Parses into a fresh DrGapMaterial so the stored record is not touched. On failure,
    /// SetFromScreen has already shown the error.
    /// </summary>
    public bool IsDataGood()
    {
      DrGapMaterial gapMat = new DrGapMaterial();
      if (!SetFromScreen(gapMat))
      {
        return false;
      }

      return true;
    }

    private void btnQuery_Click(object sender, EventArgs e)
    {
      NameQuery_Click(sender, e);
    }

    /// <summary>
    /// Passes every gap material in the list together with this entity's name so ResetColor can
    /// restore a color for the color button.
    /// </summary>
    private void btnReset_Click(object sender, EventArgs e)
    {
      ResetColor(DbGapMaterial.List.GetValueList(), EntityName, btnColor);
    }

    private void btnColor_Click(object sender, EventArgs e)
    {
      SetColor(btnColor);
    }

    private void btnEIMat_Click(object sender, EventArgs e)
    {
      CallEI(CapPropList.IEF_GAP_MATERIAL);
    }
    /// <summary>
    /// Any unsaved edit blocks the dialog, so the copy it receives, the stored record overlaid with
    /// the screen, matches what is stored. After the dialog closes, the current name is selected
    /// again and the screen is reloaded from DB.
    /// </summary>
    private void CallEI(string label)
    {
      if (IsDataChanged(true))
      {
        MessageBox.Show("Data have been modified. You must save or discard the modified data before you can use this option.");
        return;
      }

      DbGapMaterial gapDB = (DbGapMaterial)DB;
      if (gapDB == null)
      {
        return;
      }

      DrGapMaterial gapMat = new DrGapMaterial(gapDB.GapMat);

      SetFromScreen(gapMat);

      new FrmImportComponent(7, label, gapMat).ShowDialog(this);

      Set(EntityName);
      ConvertFromDB();
    }

  }
}
