/*
 * Shows a dialog where the user picks a PSAS curve type, a data type, a report unit and a depth
 * identifier. Plot and Table each hand the current choices to a new RptPsasForceDispCurves. The
 * choices are kept in static fields, so they carry over to later dialogs in the same process. They
 * are saved only when Done is clicked and restored when the form loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Report {
	/// <summary>
	/// Dialog for plotting or tabulating PSAS element force deformation curves.
	/// </summary>
	public class FrmRptPsasForceDeform	: FrmCapBase {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button		btnCancel;

		/// <summary>
		/// Remembered combo indices shared by every instance. A UnitType of -1 means no unit has
		/// been saved yet.
		/// </summary>
		private static int	CurveType  = 0;
		private static int	DataType   = 3;
		private static int	UnitType   = -1;
		private static int	IdType	   = 0;
		private System.Windows.Forms.ComboBox	cmbCurveType;
		private System.Windows.Forms.Label		lblCurveType;
		private System.Windows.Forms.Button btnPlot;
		private System.Windows.Forms.Button btnTable;
		private System.Windows.Forms.ComboBox cmbDataType;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbUnit;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cmbIdentifier;

		public FrmRptPsasForceDeform () {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Restores the saved indices. The unit list is refilled from UnitSystem.Names first, so a
		/// saved unit index refers to that list.
		/// </summary>
		private void FrmRptPsasForceDeform_Load(object sender, System.EventArgs e) {
			cmbCurveType.SelectedIndex	= CurveType;
			cmbDataType .SelectedIndex	= DataType;
			cmbIdentifier.SelectedIndex	= IdType;

			cmbUnit.Items.Clear();
			cmbUnit.Items.AddRange( UnitSystem.Names );
			// Until a unit has been saved, the unit box starts at the project's current unit
			// system.
			if (UnitType < 0) {
				UnitSystem	us	= new UnitSystem( GS.GetString(CapPropList.UNIT_SYSTEM) );
				cmbUnit.SelectedIndex = us.Current;
			} else {
				cmbUnit.SelectedIndex = UnitType;
			}

			UnitSystem	usDb = new UnitSystem( GS.GetString(CapPropList.UNIT_SYSTEM) );

			SetUnitAttribute();
		}

		/// <summary>
		/// Done saves all four selections before closing, and the next dialog starts from them.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e) {
			CurveType = cmbCurveType.SelectedIndex;
			DataType  = cmbDataType .SelectedIndex;
			UnitType  = cmbUnit     .SelectedIndex;
			IdType    = cmbIdentifier.SelectedIndex;

			Close();
		}

		/// <summary>
		/// Passes the unit by its display text but the other three choices by index, so their item
		/// order must match what RptPsasForceDispCurves expects.
		/// </summary>
		private void btnPlot_Click(object sender, System.EventArgs e) {
			RptPsasForceDispCurves	rpt = new RptPsasForceDispCurves();
			rpt.ProcessSelectedPsasAndPlot ( cmbCurveType.SelectedIndex, cmbDataType .SelectedIndex, cmbUnit.Text, cmbIdentifier.SelectedIndex);
		}

		private void btnTable_Click(object sender, System.EventArgs e) {
			RptPsasForceDispCurves	rpt = new RptPsasForceDispCurves();
			rpt.ProcessSelectedPsasAndTable( cmbCurveType.SelectedIndex, cmbDataType .SelectedIndex, cmbUnit.Text, cmbIdentifier.SelectedIndex);
		}

		private void cmbDataType_SelectedIndexChanged(object sender, System.EventArgs e) {
			SetUnitAttribute();
		}

		/// <summary>
		/// Indices 2 and 3 are the data types multiplied by the dimensional normalizing parameter,
		/// so only they enable unit selection. The dimensionless options 0 and 1 disable it.
		/// </summary>
		private void SetUnitAttribute()	{
			if ( cmbDataType.SelectedIndex > 1 ) {
				cmbUnit.Enabled = true;
			} else {
				cmbUnit.Enabled = false;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Releases the designer container only on an explicit dispose, then lets the base form
			// clean up.
			if( disposing ) {
				if(components != null) {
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
		private void InitializeComponent() {
			this.btnCancel = new System.Windows.Forms.Button();
			this.cmbCurveType = new System.Windows.Forms.ComboBox();
			this.lblCurveType = new System.Windows.Forms.Label();
			this.btnPlot = new System.Windows.Forms.Button();
			this.btnTable = new System.Windows.Forms.Button();
			this.cmbDataType = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbUnit = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbIdentifier = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(14, 176);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(427, 21);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "&Done";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// cmbCurveType
			// 
			this.cmbCurveType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbCurveType.FormattingEnabled = true;
			this.cmbCurveType.Items.AddRange(new object[] {
            "P-Y Virgin Curves",
            "P-Y Degraded Curves",
            "T-Z Virgin Curves",
            "T-Z Degraded Curves",
            "End-Bearing Virgin Curves",
            "End-Bearing Degraded Curves"});
			this.cmbCurveType.Location = new System.Drawing.Point(103, 12);
			this.cmbCurveType.Margin = new System.Windows.Forms.Padding(2);
			this.cmbCurveType.Name = "cmbCurveType";
			this.cmbCurveType.Size = new System.Drawing.Size(339, 21);
			this.cmbCurveType.TabIndex = 6;
			// 
			// lblCurveType
			// 
			this.lblCurveType.AutoSize = true;
			this.lblCurveType.Location = new System.Drawing.Point(12, 14);
			this.lblCurveType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblCurveType.Name = "lblCurveType";
			this.lblCurveType.Size = new System.Drawing.Size(62, 13);
			this.lblCurveType.TabIndex = 7;
			this.lblCurveType.Text = "Curve Type";
			// 
			// btnPlot
			// 
			this.btnPlot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPlot.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnPlot.Location = new System.Drawing.Point(14, 147);
			this.btnPlot.Margin = new System.Windows.Forms.Padding(2);
			this.btnPlot.Name = "btnPlot";
			this.btnPlot.Size = new System.Drawing.Size(182, 21);
			this.btnPlot.TabIndex = 8;
			this.btnPlot.Text = "&Plot";
			this.btnPlot.Click += new System.EventHandler(this.btnPlot_Click);
			// 
			// btnTable
			// 
			this.btnTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTable.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnTable.Location = new System.Drawing.Point(270, 147);
			this.btnTable.Margin = new System.Windows.Forms.Padding(2);
			this.btnTable.Name = "btnTable";
			this.btnTable.Size = new System.Drawing.Size(171, 21);
			this.btnTable.TabIndex = 9;
			this.btnTable.Text = "&Table";
			this.btnTable.Click += new System.EventHandler(this.btnTable_Click);
			// 
			// cmbDataType
			// 
			this.cmbDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbDataType.AutoCompleteCustomSource.AddRange(new string[] {
            "with Dimension",
            "without Dimension (backbone)"});
			this.cmbDataType.FormattingEnabled = true;
			this.cmbDataType.Items.AddRange(new object[] {
            "Material Backbone Data (Dimensionless)",
            "Backbone Data multiplied by Dimensionless Scael Factor (SF)",
            "Data multipled by SF and Dimensional Normalizing Parameter(NP)",
            "Data multipled by SF, NP, and Associated Tributary Length"});
			this.cmbDataType.Location = new System.Drawing.Point(103, 46);
			this.cmbDataType.Margin = new System.Windows.Forms.Padding(2);
			this.cmbDataType.Name = "cmbDataType";
			this.cmbDataType.Size = new System.Drawing.Size(339, 21);
			this.cmbDataType.TabIndex = 10;
			this.cmbDataType.SelectedIndexChanged += new System.EventHandler(this.cmbDataType_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 49);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(57, 13);
			this.label1.TabIndex = 11;
			this.label1.Text = "Data Type";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 84);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(61, 13);
			this.label2.TabIndex = 13;
			this.label2.Text = "Report Unit";
			// 
			// cmbUnit
			// 
			this.cmbUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbUnit.FormattingEnabled = true;
			this.cmbUnit.Location = new System.Drawing.Point(103, 80);
			this.cmbUnit.Margin = new System.Windows.Forms.Padding(2);
			this.cmbUnit.Name = "cmbUnit";
			this.cmbUnit.Size = new System.Drawing.Size(339, 21);
			this.cmbUnit.TabIndex = 12;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 116);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(82, 13);
			this.label3.TabIndex = 15;
			this.label3.Text = "Report Identifier";
			// 
			// cmbIdentifier
			// 
			this.cmbIdentifier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbIdentifier.FormattingEnabled = true;
			this.cmbIdentifier.Items.AddRange(new object[] {
            "Depth in Global Unit",
            "Pile Node Z Coordinate in Global Unit"});
			this.cmbIdentifier.Location = new System.Drawing.Point(103, 113);
			this.cmbIdentifier.Margin = new System.Windows.Forms.Padding(2);
			this.cmbIdentifier.Name = "cmbIdentifier";
			this.cmbIdentifier.Size = new System.Drawing.Size(339, 21);
			this.cmbIdentifier.TabIndex = 14;
			// 
			// FrmRptPsasForceDeform
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(454, 204);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbIdentifier);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbUnit);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbDataType);
			this.Controls.Add(this.btnTable);
			this.Controls.Add(this.btnPlot);
			this.Controls.Add(this.lblCurveType);
			this.Controls.Add(this.cmbCurveType);
			this.Controls.Add(this.btnCancel);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "FrmRptPsasForceDeform";
			this.Text = "PSAS Element Force Deformation Curve Report";
			this.Load += new System.EventHandler(this.FrmRptPsasForceDeform_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion



	}

}
