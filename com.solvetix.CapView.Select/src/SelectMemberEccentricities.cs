/*
 * Selects or changes member end eccentricities. Three text boxes per end hold X, Y and Z in the
 * display length unit. SetParametersIn converts them into eccI and eccJ in database units.
 * CompareParametersIn checks those values against each ticked end, and SetParameters writes them
 * to the ticked ends. RefreshUnit reads the boxes under the old unit and rewrites them under the
 * new one, so an unapplied entry keeps its physical length after a unit switch.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Select {
	/// <summary>
	/// End eccentricities of members. Members whose ticked end offsets equal the entered ones
	/// (within the display precision) match; a change writes the ticked ends, absolute or added.
	/// </summary>
	public class SelectMemberEccentricities : SelectMember {
		private CheckBox chkEndI;
		private CheckBox chkEndJ;
		private Label lblX, lblY, lblZ, lblUnit;
		private TextBox[] txtI;
		private TextBox[] txtJ;
		/// <summary>
		/// These are the entered offsets in database units, and they start at zero until
		/// SetParametersIn runs.
		/// </summary>
		private Double3D eccI = new Double3D(), eccJ = new Double3D();

		public SelectMemberEccentricities() {
			InitializeComponent();
		}

		private void InitializeComponent() {
			this.chkEndI = new System.Windows.Forms.CheckBox();
			this.chkEndJ = new System.Windows.Forms.CheckBox();
			this.lblX = new System.Windows.Forms.Label();
			this.lblY = new System.Windows.Forms.Label();
			this.lblZ = new System.Windows.Forms.Label();
			this.lblUnit = new System.Windows.Forms.Label();
			this.txtI = new TextBox[] { new TextBox(), new TextBox(), new TextBox() };
			this.txtJ = new TextBox[] { new TextBox(), new TextBox(), new TextBox() };
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.lblX);
			this.grp.Controls.Add(this.lblY);
			this.grp.Controls.Add(this.lblZ);
			this.grp.Controls.Add(this.lblUnit);
			this.grp.Controls.Add(this.chkEndI);
			this.grp.Controls.Add(this.chkEndJ);
			this.grp.Controls.AddRange(this.txtI);
			this.grp.Controls.AddRange(this.txtJ);
			this.grp.Size = new System.Drawing.Size(320, 120);
			this.grp.Text = "Member End Eccentricities";
			// 
			// lblX, lblY, lblZ, lblUnit
			// 
			this.lblX.Location = new System.Drawing.Point(88, 20);
			this.lblX.Size = new System.Drawing.Size(60, 16);
			this.lblX.Text = "X";
			this.lblY.Location = new System.Drawing.Point(156, 20);
			this.lblY.Size = new System.Drawing.Size(60, 16);
			this.lblY.Text = "Y";
			this.lblZ.Location = new System.Drawing.Point(224, 20);
			this.lblZ.Size = new System.Drawing.Size(60, 16);
			this.lblZ.Text = "Z";
			this.lblUnit.Location = new System.Drawing.Point(16, 92);
			this.lblUnit.Size = new System.Drawing.Size(200, 16);
			// 
			// chkEndI, chkEndJ
			// 
			this.chkEndI.AutoSize = true;
			this.chkEndI.Checked = true;
			this.chkEndI.Location = new System.Drawing.Point(16, 40);
			this.chkEndI.Name = "chkEndI";
			this.chkEndI.Text = "End I";
			this.chkEndJ.AutoSize = true;
			this.chkEndJ.Checked = true;
			this.chkEndJ.Location = new System.Drawing.Point(16, 66);
			this.chkEndJ.Name = "chkEndJ";
			this.chkEndJ.Text = "End J";
			// 
			// txtI, txtJ
			// 
			for (int k = 0; k < 3; k++) {
				this.txtI[k].Location = new System.Drawing.Point(88 + 68 * k, 38);
				this.txtI[k].Size = new System.Drawing.Size(60, 20);
				this.txtI[k].Text = "0.0";
				this.txtJ[k].Location = new System.Drawing.Point(88 + 68 * k, 64);
				this.txtJ[k].Size = new System.Drawing.Size(60, 20);
				this.txtJ[k].Text = "0.0";
			}
			// 
			// SelectMemberEccentricities
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 120);
			this.Name = "SelectMemberEccentricities";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public override string GrpName() { return grp.Text; }

		public override bool CanChange() { return true; }

		public override bool CanRelativeChange() { return true; }

		public override void Init() {
			lblUnit.Text = "Unit: " + unit.GetLengthUnit();
			base.Init();
		}

		/// <summary>
		/// The boxes are read under the previous unit and shown again under the new one.
		/// </summary>
		public override void RefreshUnit(int currentUnit, int prevUnit) {
			// The order matters: the unit is switched back before reading, otherwise the boxes
			// would be read in the new unit and the length would change. For example, 1000 typed
			// under a millimetre unit would become 1000 metres.
			unit.Current = prevUnit;
			SetParametersIn((DrGenericMember) null);
			unit.Current = currentUnit;
			lblUnit.Text = "Unit: " + unit.GetLengthUnit();
			double[] i = { eccI.X, eccI.Y, eccI.Z }, j = { eccJ.X, eccJ.Y, eccJ.Z };
			for (int k = 0; k < 3; k++) {
				txtI[k].Text = ToDisplay(unit.FromDbLength(i[k]));
				txtJ[k].Text = ToDisplay(unit.FromDbLength(j[k]));
			}
		}

		public override bool SetParametersIn(DrGenericMember target) {
			// Each box's text goes straight to ToDbLength, so the conversion works from the string
			// as typed.
			eccI = new Double3D(unit.ToDbLength(txtI[0].Text), unit.ToDbLength(txtI[1].Text), unit.ToDbLength(txtI[2].Text));
			eccJ = new Double3D(unit.ToDbLength(txtJ[0].Text), unit.ToDbLength(txtJ[1].Text), unit.ToDbLength(txtJ[2].Text));
			return true;
		}

		private bool Equal(Double3D a, Double3D b) {
			return EqualD(a.X, b.X) && EqualD(a.Y, b.Y) && EqualD(a.Z, b.Z);
		}

		public override bool CompareParametersIn(DrGenericMember target, DrGenericMember member) {
			// An unticked end always passes. With both boxes unticked, every member matches.
			return (!chkEndI.Checked || Equal(member.CanI.Eccentricity, eccI))
				&& (!chkEndJ.Checked || Equal(member.CanJ.Eccentricity, eccJ));
		}

		private bool Update(Double3D ecc, Double3D newEcc, bool radAbsolute) {
			// Each axis goes through updateData with radAbsolute, so the entered offset either
			// replaces the stored one or is added to it. isSet becomes true if any axis reports a
			// change.
			bool isSet = updateData(ref ecc.X, newEcc.X, radAbsolute);
			if (updateData(ref ecc.Y, newEcc.Y, radAbsolute)) isSet = true;
			if (updateData(ref ecc.Z, newEcc.Z, radAbsolute)) isSet = true;
			return isSet;
		}

		public override bool SetParameters(DrGenericMember from, DrGenericMember member, bool radAbsolute) {
			bool isSet = chkEndI.Checked && Update(member.CanI.Eccentricity, eccI, radAbsolute);
			if (chkEndJ.Checked && Update(member.CanJ.Eccentricity, eccJ, radAbsolute)) isSet = true;
			return isSet;
		}
	}
}
