/*
 * Edits the lateral load strength reduction settings of the macro passed to the constructor. On
 * Load it reads the water data, copies the macro's values into the controls, sets the length unit
 * labels and shows either the wave group or the seismic group. Each wave override checkbox
 * switches its text box between an editable override and a read-only default, taken from the macro
 * or from the load case wave data. Done writes the controls back into the macro and closes the
 * form; a parse or conversion error shows a message and keeps the form open.
 */
namespace com.solvetix.CapView.DB.Forms
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
	using com.solvetix.UtilG;
	using com.solvetix.CapView.Objects;
	using com.solvetix.CapView.DB.Objects;
	
/// <summary>
/// Dialog for editing the lateral load strength reduction of a macro.
/// </summary>
public class FrmEditMacroReduction : System.Windows.Forms.Form
{
	private System.ComponentModel.Container components;
	private System.Windows.Forms.Button btnDone;
	private System.Windows.Forms.GroupBox grpReductionType;
	private System.Windows.Forms.RadioButton radWave;
	private System.Windows.Forms.GroupBox grpWave;
	private System.Windows.Forms.GroupBox grpSeismic;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.TextBox txtSeismic;
	private System.Windows.Forms.CheckBox chkDepth;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Label lblDepth;
	private System.Windows.Forms.Label lblHeight;
	private System.Windows.Forms.Label lblPeriod;
	private System.Windows.Forms.TextBox txtDepth;
	private System.Windows.Forms.TextBox txtHeight;
	private System.Windows.Forms.TextBox txtPeriod;
	private System.Windows.Forms.RadioButton radSeismic;
	private System.Windows.Forms.CheckBox chkPeriod;
	private System.Windows.Forms.CheckBox chkHeight;
	/// <summary>
	/// Set by the constructor; every macro value the form reads or writes goes through this field.
	/// </summary>
	private DfEditMacro editMacro;
	/// <summary>
	/// Converts lengths between stored units and display units in both directions, and supplies the
	/// label text for length fields.
	/// </summary>
	protected UnitSystem Unit = new UnitSystem(GS.GetString(CapView.Util.CapPropList.UNIT_SYSTEM));
    /// <summary>
    /// Taken from DbScreen when the form is constructed; it supplies default depth, height and
    /// period when the macro gives none.
    /// </summary>
    private DrWaveData waveData = DbScreen.LoadCaseWaveData;
    /// <summary>
    /// Empty until Read is called in the Load handler.
    /// </summary>
    private DfWaterData waterData = new DfWaterData();

	public FrmEditMacroReduction(DfEditMacro editMacro)
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
		this.editMacro = editMacro;
	}

	/// <summary>
    /// Clean up any resources being used.
    /// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.btnDone = new System.Windows.Forms.Button();
        this.grpReductionType = new System.Windows.Forms.GroupBox();
        this.radSeismic = new System.Windows.Forms.RadioButton();
        this.radWave = new System.Windows.Forms.RadioButton();
        this.grpWave = new System.Windows.Forms.GroupBox();
        this.txtPeriod = new System.Windows.Forms.TextBox();
        this.txtHeight = new System.Windows.Forms.TextBox();
        this.txtDepth = new System.Windows.Forms.TextBox();
        this.lblPeriod = new System.Windows.Forms.Label();
        this.lblHeight = new System.Windows.Forms.Label();
        this.lblDepth = new System.Windows.Forms.Label();
        this.chkPeriod = new System.Windows.Forms.CheckBox();
        this.chkHeight = new System.Windows.Forms.CheckBox();
        this.label3 = new System.Windows.Forms.Label();
        this.chkDepth = new System.Windows.Forms.CheckBox();
        this.grpSeismic = new System.Windows.Forms.GroupBox();
        this.txtSeismic = new System.Windows.Forms.TextBox();
        this.label2 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.grpReductionType.SuspendLayout();
        this.grpWave.SuspendLayout();
        this.grpSeismic.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnDone
        // 
        this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnDone.Location = new System.Drawing.Point(112, 242);
        this.btnDone.Name = "btnDone";
        this.btnDone.Size = new System.Drawing.Size(75, 22);
        this.btnDone.TabIndex = 7;
        this.btnDone.Text = "Done";
        this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
        // 
        // grpReductionType
        // 
        this.grpReductionType.Controls.Add(this.radSeismic);
        this.grpReductionType.Controls.Add(this.radWave);
        this.grpReductionType.Location = new System.Drawing.Point(8, 16);
        this.grpReductionType.Name = "grpReductionType";
        this.grpReductionType.Size = new System.Drawing.Size(312, 56);
        this.grpReductionType.TabIndex = 8;
        this.grpReductionType.TabStop = false;
        this.grpReductionType.Text = "Reduction Type";
        // 
        // radSeismic
        // 
        this.radSeismic.Location = new System.Drawing.Point(168, 24);
        this.radSeismic.Name = "radSeismic";
        this.radSeismic.Size = new System.Drawing.Size(104, 24);
        this.radSeismic.TabIndex = 1;
        this.radSeismic.Text = "Seismic Load";
        this.radSeismic.CheckedChanged += new System.EventHandler(this.radSeismic_CheckedChanged);
        // 
        // radWave
        // 
        this.radWave.Checked = true;
        this.radWave.Location = new System.Drawing.Point(40, 24);
        this.radWave.Name = "radWave";
        this.radWave.Size = new System.Drawing.Size(104, 24);
        this.radWave.TabIndex = 0;
        this.radWave.TabStop = true;
        this.radWave.Text = "Wave Load";
        // 
        // grpWave
        // 
        this.grpWave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.grpWave.Controls.Add(this.txtPeriod);
        this.grpWave.Controls.Add(this.txtHeight);
        this.grpWave.Controls.Add(this.txtDepth);
        this.grpWave.Controls.Add(this.lblPeriod);
        this.grpWave.Controls.Add(this.lblHeight);
        this.grpWave.Controls.Add(this.lblDepth);
        this.grpWave.Controls.Add(this.chkPeriod);
        this.grpWave.Controls.Add(this.chkHeight);
        this.grpWave.Controls.Add(this.label3);
        this.grpWave.Controls.Add(this.chkDepth);
        this.grpWave.Location = new System.Drawing.Point(8, 80);
        this.grpWave.Name = "grpWave";
        this.grpWave.Size = new System.Drawing.Size(336, 144);
        this.grpWave.TabIndex = 9;
        this.grpWave.TabStop = false;
        this.grpWave.Text = "Wave Load Reduction";
        // 
        // txtPeriod
        // 
        this.txtPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
        this.txtPeriod.Location = new System.Drawing.Point(136, 112);
        this.txtPeriod.Name = "txtPeriod";
        this.txtPeriod.Size = new System.Drawing.Size(100, 20);
        this.txtPeriod.TabIndex = 9;
        this.txtPeriod.Text = "0.0";
        this.txtPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // txtHeight
        // 
        this.txtHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
        this.txtHeight.Location = new System.Drawing.Point(136, 80);
        this.txtHeight.Name = "txtHeight";
        this.txtHeight.Size = new System.Drawing.Size(100, 20);
        this.txtHeight.TabIndex = 8;
        this.txtHeight.Text = "0.0";
        this.txtHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // txtDepth
        // 
        this.txtDepth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
        this.txtDepth.Location = new System.Drawing.Point(136, 52);
        this.txtDepth.Name = "txtDepth";
        this.txtDepth.Size = new System.Drawing.Size(100, 20);
        this.txtDepth.TabIndex = 7;
        this.txtDepth.Text = "0.0";
        this.txtDepth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // lblPeriod
        // 
        this.lblPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lblPeriod.Location = new System.Drawing.Point(264, 120);
        this.lblPeriod.Name = "lblPeriod";
        this.lblPeriod.Size = new System.Drawing.Size(48, 16);
        this.lblPeriod.TabIndex = 6;
        this.lblPeriod.Text = "Sec";
        // 
        // lblHeight
        // 
        this.lblHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lblHeight.Location = new System.Drawing.Point(264, 88);
        this.lblHeight.Name = "lblHeight";
        this.lblHeight.Size = new System.Drawing.Size(48, 16);
        this.lblHeight.TabIndex = 5;
        this.lblHeight.Text = "Ft";
        // 
        // lblDepth
        // 
        this.lblDepth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lblDepth.Location = new System.Drawing.Point(264, 56);
        this.lblDepth.Name = "lblDepth";
        this.lblDepth.Size = new System.Drawing.Size(48, 16);
        this.lblDepth.TabIndex = 4;
        this.lblDepth.Text = "Ft";
        // 
        // chkPeriod
        // 
        this.chkPeriod.Location = new System.Drawing.Point(16, 112);
        this.chkPeriod.Name = "chkPeriod";
        this.chkPeriod.Size = new System.Drawing.Size(104, 24);
        this.chkPeriod.TabIndex = 3;
        this.chkPeriod.Text = "Wave Period";
        this.chkPeriod.CheckedChanged += new System.EventHandler(this.chkPeriod_CheckedChanged);
        // 
        // chkHeight
        // 
        this.chkHeight.Location = new System.Drawing.Point(16, 80);
        this.chkHeight.Name = "chkHeight";
        this.chkHeight.Size = new System.Drawing.Size(104, 24);
        this.chkHeight.TabIndex = 2;
        this.chkHeight.Text = "Wave Height";
        this.chkHeight.CheckedChanged += new System.EventHandler(this.chkHeight_CheckedChanged);
        // 
        // label3
        // 
        this.label3.Location = new System.Drawing.Point(16, 24);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(80, 16);
        this.label3.TabIndex = 1;
        this.label3.Text = "Local";
        // 
        // chkDepth
        // 
        this.chkDepth.Location = new System.Drawing.Point(16, 48);
        this.chkDepth.Name = "chkDepth";
        this.chkDepth.Size = new System.Drawing.Size(104, 24);
        this.chkDepth.TabIndex = 0;
        this.chkDepth.Text = "Water Depth";
        this.chkDepth.CheckedChanged += new System.EventHandler(this.chkDepth_CheckedChanged);
        // 
        // grpSeismic
        // 
        this.grpSeismic.Controls.Add(this.txtSeismic);
        this.grpSeismic.Controls.Add(this.label2);
        this.grpSeismic.Controls.Add(this.label1);
        this.grpSeismic.Location = new System.Drawing.Point(8, 104);
        this.grpSeismic.Name = "grpSeismic";
        this.grpSeismic.Size = new System.Drawing.Size(336, 96);
        this.grpSeismic.TabIndex = 10;
        this.grpSeismic.TabStop = false;
        this.grpSeismic.Text = "Seismic Load Reduction";
        this.grpSeismic.Visible = false;
        // 
        // txtSeismic
        // 
        this.txtSeismic.Location = new System.Drawing.Point(184, 32);
        this.txtSeismic.Name = "txtSeismic";
        this.txtSeismic.Size = new System.Drawing.Size(88, 20);
        this.txtSeismic.TabIndex = 2;
        this.txtSeismic.Text = "1.0";
        this.txtSeismic.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // label2
        // 
        this.label2.Location = new System.Drawing.Point(296, 32);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(24, 23);
        this.label2.TabIndex = 1;
        this.label2.Text = "g";
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(16, 32);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(152, 23);
        this.label1.TabIndex = 0;
        this.label1.Text = "Lateral Seismic Acceleration";
        // 
        // FrmEditMacroReduction
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.CancelButton = this.btnDone;
        this.ClientSize = new System.Drawing.Size(352, 275);
        this.Controls.Add(this.grpReductionType);
        this.Controls.Add(this.btnDone);
        this.Controls.Add(this.grpWave);
        this.Controls.Add(this.grpSeismic);
        this.Name = "FrmEditMacroReduction";
        this.Text = "Lateral Load Strength Reduction";
        this.Load += new System.EventHandler(this.FrmEditMacroReduction_Load);
        this.grpReductionType.ResumeLayout(false);
        this.grpWave.ResumeLayout(false);
        this.grpWave.PerformLayout();
        this.grpSeismic.ResumeLayout(false);
        this.grpSeismic.PerformLayout();
        this.ResumeLayout(false);

    }
	#endregion

	private void FrmEditMacroReduction_Load(object sender, System.EventArgs e)
	{
		// This must be read before restoring, because the depth default uses it.
		waterData.Read();
		RestoreDataToScreen();
		// Only the length labels are replaced; the period label keeps its designer text because
		// the period is never unit-converted.
		lblDepth.Text = Unit.GetLengthUnit();
		lblHeight.Text = Unit.GetLengthUnit();
        // This is called explicitly because restoring wave type fires no CheckedChanged when wave
        // is already checked.
        SetReductionType();
	}

	private void SetReductionType()
	{
		// Both radio buttons sit in grpReductionType, so only radWave needs testing: when it is
		// unchecked, seismic is the selected one.
		if(radWave.Checked)
		{
			grpWave.Visible = true;
			grpSeismic.Visible = false;
		}
		else
		{
			grpSeismic.Visible = true;
			grpWave.Visible = false;
		}
	}

	/// <summary>
	/// The Done button is also the CancelButton, so Escape runs this too and saves. ShowDialog
	/// returns Cancel either way.
	/// </summary>
	private void btnDone_Click(object sender, System.EventArgs e)
	{
		try
		{
			RecoverData();
			Close();
		}
		catch(Exception ex)
		{ 
			MessageUtil.NotSaveBadData(ex);
			// btnDone carries DialogResult.Cancel, which would close the modal form; resetting to
			// None keeps it open so the user can correct the entry.
			this.DialogResult = System.Windows.Forms.DialogResult.None;
		}
	}

	private void RecoverData()
	{
		// 0 means wave and 1 means seismic. The restore step treats any nonzero value as seismic.
		editMacro.StrengthRType = (radWave.Checked)? 0 : 1;
		// This is parsed even when wave is chosen. If it fails to parse, the exception reaches
		// btnDone_Click and the form stays open, but StrengthRType has already been written.
		editMacro.SeismicALSR = double.Parse(txtSeismic.Text);

		// Each flag is stored as char 1 or 0, and the restore step reads any nonzero char as set.
		editMacro.WaterDepthLSRFlag = (char)((chkDepth.Checked)? 1 : 0);
		// Without an override only the flag is cleared, and the stored value is kept.
		if(chkDepth.Checked)
		{ editMacro.WaterDepthLSR = Unit.ToDbLength(txtDepth.Text); }

		editMacro.WaveHeightLSRFlag = (char)((chkHeight.Checked)? 1 : 0);
		if(chkHeight.Checked)
		{ editMacro.WaveHeightLSR = Unit.ToDbLength(txtHeight.Text); }
		
		editMacro.WavePeriodLSRFlag = (char)((chkPeriod.Checked)? 1 : 0);
		// The period is parsed as a plain number with no unit conversion, unlike depth and height.
		if(chkPeriod.Checked)
		{ editMacro.WavePeriodLSR = double.Parse(txtPeriod.Text); }
	}

	private void RestoreDataToScreen()
	{
        try
        {
        // Any value other than 0, e.g. 2, shows seismic and is saved back as 1.
        if(editMacro.StrengthRType == 0)
		{ radWave.Checked = true; }
		else
		{ radSeismic.Checked = true; }

		// ToString and the later double.Parse both use the current culture, so the value
		// round-trips.
		txtSeismic.Text = editMacro.SeismicALSR.ToString();

		chkDepth.Checked = (editMacro.WaterDepthLSRFlag != 0);
		// Checked only raises CheckedChanged when it changes, so the attributes are set explicitly
		// here.
		SetDepthAttributes();
		
		chkHeight.Checked = (editMacro.WaveHeightLSRFlag != 0);
		SetHeightAttributes();

		chkPeriod.Checked = (editMacro.WavePeriodLSRFlag != 0);
		SetPeriodAttributes();
        }
        catch (Exception e)
        {
            // After this error, the controls not yet restored keep their designer defaults.
            MessageBox.Show("Bad Macro Data: " + e.Message, "Bad Data");
        }
	}

	private void radSeismic_CheckedChanged(object sender, System.EventArgs e)
	{
		SetReductionType();
	}

	private void chkDepth_CheckedChanged(object sender, System.EventArgs e)
	{
		SetDepthAttributes();
	}

	private void chkHeight_CheckedChanged(object sender, System.EventArgs e)
	{
		SetHeightAttributes();
	}

	private void chkPeriod_CheckedChanged(object sender, System.EventArgs e)
	{
		SetPeriodAttributes();
	}

	private void SetDepthAttributes()
	{
		if(chkDepth.Checked)
		{
			// Only a positive override replaces the text. Otherwise the box keeps the default
			// value already shown, which the user can then edit.
			if(editMacro.WaterDepthLSR > 0.0)
			{ txtDepth.Text = Unit.FromDbLength(editMacro.WaterDepthLSR).ToString(); } 
			txtDepth.Enabled = true;
		}
		else
		{
			// When the depth is not overridden, it comes from the load case if positive. Otherwise
			// it is the mean depth plus this macro's surge, e.g. 100 + 2 = 102 in stored units.
			double depth = waveData.Depth;
			// A load-case depth of 0 or less counts as not given.
			if(depth <= 0.0)
			{ depth = waterData.GetMeanWaterDepthWithoutSurge() + editMacro.StormSurge; }
			txtDepth.Text = Unit.FromDbLength(depth).ToString();
			txtDepth.Enabled = false;
		}
	}

	private void SetHeightAttributes()
	{
		if(chkHeight.Checked)
		{
			// Same override rule as depth: only a positive stored override replaces the text.
			if(editMacro.WaveHeightLSR > 0.0)
			{ txtHeight.Text = Unit.FromDbLength(editMacro.WaveHeightLSR).ToString(); }
			txtHeight.Enabled = true;
		}
		else
		{ 
			// Unlike depth, the macro's own value wins here; e.g. a macro height of 0 with a
			// load-case height of 20 shows 20, converted to display units.
			if(editMacro.WaveHeight > 0)
			{ txtHeight.Text = Unit.FromDbLength(editMacro.WaveHeight).ToString(); }
			else
			{ txtHeight.Text = Unit.FromDbLength(waveData.Height).ToString(); }
			txtHeight.Enabled = false;
		}
	}

	private void SetPeriodAttributes()
	{
		if(chkPeriod.Checked)
		{
			if(editMacro.WavePeriodLSR > 0.0)
			{ txtPeriod.Text = editMacro.WavePeriodLSR.ToString(); }
			txtPeriod.Enabled = true;
		}
		else
		{
			// Same order as height, the macro first and then the load case, but with no unit
			// conversion.
			if(editMacro.WavePeriod > 0.0)
			{ txtPeriod.Text = editMacro.WavePeriod.ToString(); }
			else
			{ txtPeriod.Text = waveData.Period.ToString(); }
			txtPeriod.Enabled = false;
		}
	}
}
}
