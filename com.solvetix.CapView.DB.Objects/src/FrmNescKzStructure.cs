/*
 * Plots or tabulates the structure exposure coefficient Kz against height over a range the user
 * enters. Both buttons first call CreateKz, which reads the height boxes, the point count and the
 * checkbox and refills the shared xData and yData arrays. The arrays are then passed to a plot
 * form or a table form. The unit combo box re-expresses the displayed heights whenever the unit
 * changes.
 */
namespace com.solvetix.CapView.DB.Objects;
using System;
using System.Collections.Generic;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
public class FrmNescKzStructure: FrmNesc
{
    protected UnitSystemLength LengthUnit = new UnitSystemLength(1);
    /// <summary>
    /// Sample heights, already scaled into the unit selected when CreateKz last ran; each call
    /// replaces the array.
    /// </summary>
    float[] xData;
    /// <summary>
    /// One row per sample and one column per curve: effective height first, then tower height and
    /// 0.67 of height when all curves are asked for.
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
    public FrmNescKzStructure()
    {
        this.InitializeComponent();
    }
    public FrmNescKzStructure(xNESC250BCD nesc): base(nesc)
    {
        this.InitializeComponent();
        this.cmbLengthUnit.Items.AddRange(this.LengthUnit.GetLabels());
        // Setting the index raises SelectedIndexChanged, which rewrites the default height texts
        // in the selected unit.
        this.cmbLengthUnit.SelectedIndex = this.LengthUnit.Current;
    }
    private void FrmNescKzStructure_Load(System.Object sender, System.EventArgs e)
    {
    }
    private void cmbLengthUnit_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    {
        // Both texts are read with the old unit before Current changes, so the same heights are
        // re-displayed; reversing the order would read the old numbers as if they were in the new
        // unit.
        var LH = this.LengthUnit.ToDb(this.txtLH.Text);
        var HH = this.LengthUnit.ToDb(this.txtHH.Text);
        this.LengthUnit.Current = this.cmbLengthUnit.SelectedIndex;
        this.txtLH.Text = this.LengthUnit.FromDbToDisplayString(LH);
        this.txtHH.Text = this.LengthUnit.FromDbToDisplayString(HH);
    }
    private void btnPlot_Click(System.Object sender, System.EventArgs e)
    {
        // Three curves when the box is checked, else one; the labels below must keep the column
        // order that CreateKz fills.
        var noc = this.chkAll.Checked?3:1;
        this.CreateKz(noc);
        var title = "Kz for Structure";
        title += "(" + Nesc0.GetCodeYearName() + ", " + Nesc0.GetLoadRuleName() + ")";
        var xt = this.LengthUnit.GetLengthUnit();
        var yts = new string[noc];
        yts[0] = "H = Effective H";
        if (noc > 1)
        {
            yts[1] = "H = Tower H (T)";
            yts[2] = "H = 0.67 * eH (F)";
        }

        new FrmShowCapView2DPlots(this.xData, this.yData, yts, "Height -vs- Kz", "Height", "Kz", xt, "", title).ShowFirst(this);
    }
    /// <summary>
    /// Spaces nop heights evenly from lh to hh inclusive, e.g. lh 0, hh 300, nop 4 gives dh 100 and
    /// heights 0, 100, 200, 300. With nop 1 the step is not divided and only lh is sampled. Kz uses
    /// the unscaled h, while xData stores h times the unit multiplier.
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
            var kz = Nesc0.GetKz_StructureFromEffectiveHeight(h);
            this.yData[i, 0] = (float)kz;
            if (noc > 1)
            {
                var kzt = Nesc0.GetKz_StructureFromTowerHeight(h);
                // The third curve reuses the effective-height function at 0.67 of the sampled
                // height.
                var kzf = Nesc0.GetKz_StructureFromEffectiveHeight(0.67 * h);
                this.yData[i, 1] = (float)kzt;
                this.yData[i, 2] = (float)kzf;
            }

            h += dh;
        }
    }
    private void btnTable_Click(System.Object sender, System.EventArgs e)
    {
        var noc = this.chkAll.Checked?3:1;
        this.CreateKz(noc);
        var x1 = "Height" + "(" + this.LengthUnit.GetLengthUnit() + ")";
        var title = x1 + " -vs- Kz(Structrure)";
        title += " for " + Nesc0.GetCodeYearName() + " and " + Nesc0.GetLoadRuleName();
        var columnHeaders = new string[noc];
        columnHeaders[0] = "Kz(effective height)";
        if (noc > 1)
        {
            columnHeaders[1] = "Kz(tower height)";
            columnHeaders[2] = "Kz(H=0.67*eH)";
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
    /// nudNop is limited to 1..1000 and starts at 100, so CreateKz always has at least one point;
    /// the heights start at 0.0 and 300.0.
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
        this.btnPlot.Location = new Point(15, 234);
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
        this.label1.Text = "The values of velocity pressure exposure coefficient kz for structure are calculated from the cusomary equations of Table 250-2.";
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
        this.btnTable.Location = new Point(157, 234);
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
        this.chkAll.Location = new Point(17, 200);
        this.chkAll.Name = "chkAll";
        this.chkAll.Size = new Size(156, 17);
        this.chkAll.TabIndex = 11;
        this.chkAll.Text = "Show All Reference Curves";
        this.chkAll.UseVisualStyleBackColor = true;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(291, 269);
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
        this.Name = "FrmNescKzStructure";
        this.Text = "Kz for Structure";
        this.Load += new EventHandler(this.FrmNescKzStructure_Load);
        ((ISupportInitialize)this.nudNop).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
