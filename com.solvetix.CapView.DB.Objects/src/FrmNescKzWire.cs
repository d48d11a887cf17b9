/*
 * Plots or tabulates the conductor exposure coefficient Kz against height for a range the user
 * enters. Each button calls CreateKz, which samples the height range into the shared xData and
 * yData arrays. It then opens a plot or table form on those arrays. The formula curve is always
 * included; the table curve is added when the checkbox is set. Changing the unit combo box
 * re-expresses the entered heights in the new unit.
 */
namespace com.solvetix.CapView.DB.Objects;
using System;
using System.Collections.Generic;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
public class FrmNescKzWire: FrmNesc
{
    protected UnitSystemLength LengthUnit = new UnitSystemLength(1);
    float[] xData; // in the current length unit
    /// <summary>
    /// Column 0 holds the formula Kz and, when two curves are requested, column 1 holds the table
    /// Kz for the same height.
    /// </summary>
    float[,] yData;
    private IContainer components;
    private Button btnPlot;
    private Label label1;
    private Label label2;
    private TextBox txtLH;
    private ComboBox cmbLengthUnit;
    private TextBox txtHH;
    private Label label3;
    private Label label4;
    private NumericUpDown nudNop;
    private Button btnTable;
    private Label label5;
    private CheckBox chkAll;
    public FrmNescKzWire()
    {
        this.InitializeComponent();
    }
    public FrmNescKzWire(xNESC250BCD nesc): base(nesc)
    {
        this.InitializeComponent();
        this.cmbLengthUnit.Items.AddRange(this.LengthUnit.GetLabels());
        // Assigning SelectedIndex fires the change handler, which reformats the default heights in
        // the chosen unit.
        this.cmbLengthUnit.SelectedIndex = this.LengthUnit.Current;
    }
    private void FrmNescKzWire_Load(System.Object sender, System.EventArgs e)
    {
    }
    private void cmbLengthUnit_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    {
        // The heights must be parsed before Current is updated; otherwise the displayed numbers
        // would be reinterpreted in the new unit rather than converted.
        var LH = this.LengthUnit.ToDb(this.txtLH.Text);
        var HH = this.LengthUnit.ToDb(this.txtHH.Text);
        this.LengthUnit.Current = this.cmbLengthUnit.SelectedIndex;
        this.txtLH.Text = this.LengthUnit.FromDbToDisplayString(LH);
        this.txtHH.Text = this.LengthUnit.FromDbToDisplayString(HH);
    }
    private void btnPlot_Click(System.Object sender, System.EventArgs e)
    {
        // Two columns when checked, else one; yts entries line up with the yData columns by index.
        var noc = this.chkAll.Checked?2:1;
        this.CreateKz(noc);
        var title = "Kz for Wire or Conductor";
        title += "(" + Nesc0.GetCodeYearName() + ", " + Nesc0.GetLoadRuleName() + ")";
        var xt = this.LengthUnit.GetLengthUnit();
        var yts = new string[noc];
        yts[0] = "Kz(Equation)";
        if (noc > 1)
        {
            yts[1] = "Kz(Table)";
        }

        new FrmShowCapView2DPlots(this.xData, this.yData, yts, "Height -vs- Kz", "Height", "Kz", xt, "", title).ShowFirst(this);
    }
    /// <summary>
    /// Builds nop evenly spaced heights from lh to hh, both ends included. For example, lh 0, hh
    /// 300, nop 3 gives dh 150 and heights 0, 150, 300; nop 1 skips the division and yields only
    /// lh. Kz is computed from the unscaled h, and xData holds h multiplied into the display unit.
    /// </summary>
    private void CreateKz(int noc)
    {
        var lh = this.LengthUnit.ToDb(this.txtLH.Text);
        var hh = this.LengthUnit.ToDb(this.txtHH.Text);
        var nop = (int)this.nudNop.Value;
        var dh = hh - lh;
        if (nop > 1)
        {
            dh /= nop - 1;
        }

        xData = new float[nop];
        yData = new float[nop, noc];
        var h = lh;
        var mult = this.LengthUnit.GetMultiplier();
        for (var i = 0; i < nop; i++)
        {
            this.xData[i] = (float)(h * mult);
            var kz = Nesc0.GetKz_WireUsingFormula(h);
            this.yData[i, 0] = (float)kz;
            if (noc > 1)
            {
                // The table value is taken at the same unscaled height as the formula value, so
                // both columns share one x axis.
                var kzt = Nesc0.GetKz_WireUsingTable(h);
                this.yData[i, 1] = (float)kzt;
            }

            h += dh;
        }
    }
    private void btnTable_Click(System.Object sender, System.EventArgs e)
    {
        var noc = this.chkAll.Checked?2:1;
        this.CreateKz(noc);
        var x1 = "Height" + "(" + this.LengthUnit.GetLengthUnit() + ")";
        var title = x1 + " -vs- Kz(Wrie)";
        title += " for " + Nesc0.GetCodeYearName() + " and " + Nesc0.GetLoadRuleName();
        var columnHeaders = new string[noc];
        columnHeaders[0] = "Kz(Equation)";
        if (noc > 1)
        {
            columnHeaders[1] = "Kz(Table)";
        }

        new FrmViewTable(this.xData, this.yData, x1, columnHeaders, title, "").ShowTable(this);
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }
    /// <summary>
    /// nudNop runs from 1 to 1000 with a default of 100, which keeps the point count at one or more
    /// for CreateKz.
    /// </summary>
    private void InitializeComponent()
    {
        this.btnPlot = new Button();
        this.label1 = new Label();
        this.label2 = new Label();
        this.txtLH = new TextBox();
        this.cmbLengthUnit = new ComboBox();
        this.txtHH = new TextBox();
        this.label3 = new Label();
        this.label4 = new Label();
        this.nudNop = new NumericUpDown();
        this.btnTable = new Button();
        this.label5 = new Label();
        this.chkAll = new CheckBox();
        ((ISupportInitialize)this.nudNop).BeginInit();
        this.SuspendLayout();
        this.btnPlot.Location = new Point(15, 235);
        this.btnPlot.Name = "btnPlot";
        this.btnPlot.Size = new Size(122, 23);
        this.btnPlot.TabIndex = 0;
        this.btnPlot.Text = "Plot";
        this.btnPlot.UseVisualStyleBackColor = true;
        this.btnPlot.Click += new EventHandler(this.btnPlot_Click);
        this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.label1.Location = new Point(12, 9);
        this.label1.Name = "label1";
        this.label1.Size = new Size(267, 44);
        this.label1.TabIndex = 1;
        this.label1.Text = "The values of velocity pressure exposure coefficient kz for conductor are calculated from the cusomary equation of Table 250-2.";
        this.label2.AutoSize = true;
        this.label2.Location = new Point(12, 100);
        this.label2.Name = "label2";
        this.label2.Size = new Size(127, 13);
        this.label2.TabIndex = 2;
        this.label2.Text = "Lowest Height for Display";
        this.txtLH.Location = new Point(179, 97);
        this.txtLH.Name = "txtLH";
        this.txtLH.Size = new Size(100, 20);
        this.txtLH.TabIndex = 3;
        this.txtLH.Text = "0.0";
        this.txtLH.TextAlign = HorizontalAlignment.Center;
        this.cmbLengthUnit.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cmbLengthUnit.FormattingEnabled = true;
        this.cmbLengthUnit.Location = new Point(179, 65);
        this.cmbLengthUnit.Name = "cmbLengthUnit";
        this.cmbLengthUnit.Size = new Size(100, 21);
        this.cmbLengthUnit.TabIndex = 4;
        this.cmbLengthUnit.SelectedIndexChanged += new EventHandler(this.cmbLengthUnit_SelectedIndexChanged);
        this.txtHH.Location = new Point(179, 130);
        this.txtHH.Name = "txtHH";
        this.txtHH.Size = new Size(100, 20);
        this.txtHH.TabIndex = 6;
        this.txtHH.Text = "300.0";
        this.txtHH.TextAlign = HorizontalAlignment.Center;
        this.label3.AutoSize = true;
        this.label3.Location = new Point(12, 133);
        this.label3.Name = "label3";
        this.label3.Size = new Size(129, 13);
        this.label3.TabIndex = 5;
        this.label3.Text = "Highest Height for Display";
        this.label4.AutoSize = true;
        this.label4.Location = new Point(12, 169);
        this.label4.Name = "label4";
        this.label4.Size = new Size(125, 13);
        this.label4.TabIndex = 7;
        this.label4.Text = "Number of Display Points";
        this.nudNop.Location = new Point(179, 167);
        this.nudNop.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
        this.nudNop.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudNop.Name = "nudNop";
        this.nudNop.Size = new Size(100, 20);
        this.nudNop.TabIndex = 8;
        this.nudNop.TextAlign = HorizontalAlignment.Center;
        this.nudNop.Value = new decimal(new int[] { 100, 0, 0, 0 });
        this.btnTable.Location = new Point(157, 235);
        this.btnTable.Name = "btnTable";
        this.btnTable.Size = new Size(122, 23);
        this.btnTable.TabIndex = 9;
        this.btnTable.Text = "To Table";
        this.btnTable.UseVisualStyleBackColor = true;
        this.btnTable.Click += new EventHandler(this.btnTable_Click);
        this.label5.AutoSize = true;
        this.label5.Location = new Point(14, 68);
        this.label5.Name = "label5";
        this.label5.Size = new Size(60, 13);
        this.label5.TabIndex = 10;
        this.label5.Text = "Height Unit";
        this.chkAll.AutoSize = true;
        this.chkAll.Location = new Point(15, 201);
        this.chkAll.Name = "chkAll";
        this.chkAll.Size = new Size(156, 17);
        this.chkAll.TabIndex = 12;
        this.chkAll.Text = "Show All Reference Curves";
        this.chkAll.UseVisualStyleBackColor = true;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(291, 265);
        this.Controls.Add(this.chkAll);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.btnTable);
        this.Controls.Add(this.nudNop);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.txtHH);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.cmbLengthUnit);
        this.Controls.Add(this.txtLH);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.btnPlot);
        this.Name = "FrmNescKzWire";
        this.Text = "Kz for Conductor";
        this.Load += new EventHandler(this.FrmNescKzWire_Load);
        ((ISupportInitialize)this.nudNop).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
