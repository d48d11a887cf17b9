/*
 * The panel keeps one wanted tube section and an equality tolerance, both in database length
 * units, and moves them between its text boxes and the members it filters or edits. Init and unit
 * changes go through RefreshUnit0, which writes unit labels and converted values into the boxes.
 * SetParametersIn parses the boxes back into the fields. CompareParametersIn and SetParameters
 * then read only those fields and the checkboxes, so edited text takes effect only after
 * SetParametersIn has run. Both dimension boxes start checked and "=" starts selected, so by
 * default a member needs both dimensions equal within the tolerance.
 */
namespace com.solvetix.CapView.Select
{
	using System;
	using Objects = com.solvetix.CapView.Objects;
	using DrGenericMember = com.solvetix.CapView.DB.Objects.DrGenericMember;

	/// <summary>
	/// Panel that picks out tubular members (SecType 0) by outside diameter and wall thickness, and
	/// can write those values to many members at once.
	/// </summary>
	public class SelectMemberSecTube : SelectMember
	{
		private System.Windows.Forms.CheckBox chkTubeTh;
		private System.Windows.Forms.CheckBox chkTubeOD;
		private System.Windows.Forms.Label lblTubeUnit2;
		private System.Windows.Forms.Label lblTubeUnit1;
		private System.Windows.Forms.TextBox txtTubeTh;
		private System.Windows.Forms.TextBox txtTubeOD;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radGt;
		private System.Windows.Forms.RadioButton radEq;
		private System.Windows.Forms.RadioButton radLt;
		private System.Windows.Forms.TextBox txtAccuracy;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox txtLocationAccuracy;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// accuracy and secTube hold values in database length units; the text boxes show them in
		/// the current display unit.
		/// </summary>
		double accuracy = 0.001;
		/// <summary>
		/// This is a private holder for the wanted values, not a member's section. Every member
		/// that SetParameters updates receives the same two dimensions from it.
		/// </summary>
		Objects.SecTube secTube = new Objects.SecTube();


		public SelectMemberSecTube()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.chkTubeTh = new System.Windows.Forms.CheckBox();
			this.chkTubeOD = new System.Windows.Forms.CheckBox();
			this.lblTubeUnit2 = new System.Windows.Forms.Label();
			this.lblTubeUnit1 = new System.Windows.Forms.Label();
			this.txtTubeTh = new System.Windows.Forms.TextBox();
			this.txtTubeOD = new System.Windows.Forms.TextBox();
			this.radLt = new System.Windows.Forms.RadioButton();
			this.radEq = new System.Windows.Forms.RadioButton();
			this.radGt = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.txtAccuracy = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.txtLocationAccuracy = new System.Windows.Forms.TextBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.txtAccuracy);
			this.grp.Controls.Add(this.label18);
			this.grp.Controls.Add(this.txtLocationAccuracy);
			this.grp.Controls.Add(this.label1);
			this.grp.Controls.Add(this.radGt);
			this.grp.Controls.Add(this.radEq);
			this.grp.Controls.Add(this.radLt);
			this.grp.Controls.Add(this.chkTubeTh);
			this.grp.Controls.Add(this.chkTubeOD);
			this.grp.Controls.Add(this.lblTubeUnit2);
			this.grp.Controls.Add(this.lblTubeUnit1);
			this.grp.Controls.Add(this.txtTubeTh);
			this.grp.Controls.Add(this.txtTubeOD);
			this.grp.Size = new System.Drawing.Size(295, 185);
			this.grp.Text = "Section (Tubular)";
			// 
			// chkTubeTh
			// 
			this.chkTubeTh.AutoSize = true;
			this.chkTubeTh.Checked = true;
			this.chkTubeTh.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTubeTh.Location = new System.Drawing.Point(20, 71);
			this.chkTubeTh.Name = "chkTubeTh";
			this.chkTubeTh.Size = new System.Drawing.Size(63, 11);
			this.chkTubeTh.TabIndex = 57;
			this.chkTubeTh.Text = "Wall thickness";
			// 
			// chkTubeOD
			// 
			this.chkTubeOD.AutoSize = true;
			this.chkTubeOD.Checked = true;
			this.chkTubeOD.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTubeOD.Location = new System.Drawing.Point(20, 33);
			this.chkTubeOD.Name = "chkTubeOD";
			this.chkTubeOD.Size = new System.Drawing.Size(71, 11);
			this.chkTubeOD.TabIndex = 56;
			this.chkTubeOD.Text = "Outside Diameter";
			// 
			// lblTubeUnit2
			// 
			this.lblTubeUnit2.AutoSize = true;
			this.lblTubeUnit2.Location = new System.Drawing.Point(260, 79);
			this.lblTubeUnit2.Name = "lblTubeUnit2";
			this.lblTubeUnit2.Size = new System.Drawing.Size(11, 9);
			this.lblTubeUnit2.TabIndex = 55;
			this.lblTubeUnit2.Text = "Ft";
			// 
			// lblTubeUnit1
			// 
			this.lblTubeUnit1.AutoSize = true;
			this.lblTubeUnit1.Location = new System.Drawing.Point(260, 38);
			this.lblTubeUnit1.Name = "lblTubeUnit1";
			this.lblTubeUnit1.Size = new System.Drawing.Size(11, 9);
			this.lblTubeUnit1.TabIndex = 54;
			this.lblTubeUnit1.Text = "Ft";
			// 
			// txtTubeTh
			// 
			this.txtTubeTh.Location = new System.Drawing.Point(156, 75);
			this.txtTubeTh.Name = "txtTubeTh";
			this.txtTubeTh.Size = new System.Drawing.Size(88, 20);
			this.txtTubeTh.TabIndex = 53;
			this.txtTubeTh.Text = "0.0";
			this.txtTubeTh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtTubeOD
			// 
			this.txtTubeOD.Location = new System.Drawing.Point(156, 35);
			this.txtTubeOD.Name = "txtTubeOD";
			this.txtTubeOD.Size = new System.Drawing.Size(88, 20);
			this.txtTubeOD.TabIndex = 52;
			this.txtTubeOD.Text = "0.0";
			this.txtTubeOD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// radLt
			// 
			this.radLt.AutoSize = true;
			this.radLt.Location = new System.Drawing.Point(138, 113);
			this.radLt.Name = "radLt";
			this.radLt.Size = new System.Drawing.Size(31, 17);
			this.radLt.TabIndex = 58;
			this.radLt.Text = "<";
			this.radLt.UseVisualStyleBackColor = true;
			// 
			// radEq
			// 
			this.radEq.AutoSize = true;
			this.radEq.Checked = true;
			this.radEq.Location = new System.Drawing.Point(185, 113);
			this.radEq.Name = "radEq";
			this.radEq.Size = new System.Drawing.Size(31, 17);
			this.radEq.TabIndex = 59;
			this.radEq.TabStop = true;
			this.radEq.Text = "=";
			this.radEq.UseVisualStyleBackColor = true;
			// 
			// radGt
			// 
			this.radGt.AutoSize = true;
			this.radGt.Location = new System.Drawing.Point(240, 113);
			this.radGt.Name = "radGt";
			this.radGt.Size = new System.Drawing.Size(31, 17);
			this.radGt.TabIndex = 60;
			this.radGt.Text = ">";
			this.radGt.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(20, 113);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(98, 13);
			this.label1.TabIndex = 61;
			this.label1.Text = "Criteria of Seleciton";
			// 
			// txtAccuracy
			// 
			this.txtAccuracy.BackColor = System.Drawing.SystemColors.Control;
			this.txtAccuracy.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtAccuracy.Location = new System.Drawing.Point(262, 147);
			this.txtAccuracy.Name = "txtAccuracy";
			this.txtAccuracy.Size = new System.Drawing.Size(24, 13);
			this.txtAccuracy.TabIndex = 72;
			this.txtAccuracy.Text = "Ft";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(20, 144);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(55, 9);
			this.label18.TabIndex = 73;
			this.label18.Text = "Accuracy (for =)";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtLocationAccuracy
			// 
			this.txtLocationAccuracy.Location = new System.Drawing.Point(153, 144);
			this.txtLocationAccuracy.Name = "txtLocationAccuracy";
			this.txtLocationAccuracy.Size = new System.Drawing.Size(91, 20);
			this.txtLocationAccuracy.TabIndex = 71;
			this.txtLocationAccuracy.Text = "0.001";
			this.txtLocationAccuracy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// SelectMemberSecTube
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(295, 185);
			this.Name = "SelectMemberSecTube";
			this.Load += new System.EventHandler(this.SelectMemberSecTube_Load);
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		#region Abstract members
		public override string GrpName()
		{
			return grp.Text;
		}

		public override bool CanChange()
		{
			return true;
		}

		public override bool CanRelativeChange()
		{
			return true;
		}

		public override void Init()
		{
			// This converts the stored database values into the current display unit, so the boxes
			// match the unit labels set alongside them.
			RefreshUnit0();

			base.Init();
		}

		private void RefreshUnit0()
		{
			string lu = unit.GetLengthUnit();
			lblTubeUnit1.Text = lu;
			lblTubeUnit2.Text = lu;
			txtAccuracy.Text = lu;

			// The text boxes are only rewritten from the fields here. Text typed since the last
			// SetParametersIn is lost unless RefreshUnit has read it back first.
			txtTubeOD.Text = ToDisplay(unit.FromDbLength(secTube.OutsideDiameter));
			txtTubeTh.Text = ToDisplay(unit.FromDbLength(secTube.WallThickness));

			txtLocationAccuracy.Text = ToDisplay(unit.FromDbLength(accuracy));
		}

		public override void RefreshUnit(int currentUnit, int prevUnit)
		{
			// The text boxes still show values in the previous unit, so they are read back under
			// prevUnit before switching. Swapping the order would misread them in the new unit.
			unit.Current = prevUnit;
			// null is passed because SetParametersIn ignores its target here and only refreshes
			// secTube and accuracy from the boxes.
			SetParametersIn(null);
			unit.Current = currentUnit;

			RefreshUnit0();
		}

		public override bool SetParametersIn(DrGenericMember target)
		{
			// Each box is converted to database units, so later comparisons use the same units as
			// the member data.
			secTube.OutsideDiameter = unit.ToDbLength(txtTubeOD.Text);
			secTube.WallThickness = unit.ToDbLength(txtTubeTh.Text);

			accuracy = unit.ToDbLength(txtLocationAccuracy.Text);

			return true;
		}

		/// <summary>
		/// target is ignored; the wanted values come from the fields filled by SetParametersIn.
		/// Only SecType 0 members can match. If neither box is checked, every such member matches.
		/// The "=" test accepts any value within accuracy of the wanted one. For example, 1.0 with
		/// accuracy 0.001 matches 0.999 to 1.001. "&lt;" and "&gt;" are strict and ignore accuracy.
		/// </summary>
		public override bool CompareParametersIn(DrGenericMember target, DrGenericMember member)
		{
			bool res = false;
			// A member whose SecType is not 0 returns false, whatever the checkboxes say.
			if(((Objects.GenericMember)member).SecType == 0)
			{
				res = true;

				// The res guard means the thickness test runs only if the diameter test passed, so
				// checked dimensions combine with AND.
				if(res && chkTubeOD.Checked)
				{
					// The three radio buttons act as one criterion for both dimensions. Anything
					// other than "<" or ">" falls through to the tolerance test.
					if(radLt.Checked)
						res = ((Objects.GenericMember)member).Tube.OutsideDiameter < secTube.OutsideDiameter;
					else if(radGt.Checked)
						res = ((Objects.GenericMember)member).Tube.OutsideDiameter > secTube.OutsideDiameter;
					else
						res = ((Objects.GenericMember)member).Tube.OutsideDiameter + accuracy >= secTube.OutsideDiameter && ((Objects.GenericMember)member).Tube.OutsideDiameter - accuracy <= secTube.OutsideDiameter;
				}

				if(res && chkTubeTh.Checked)
				{
					if(radLt.Checked)
						res = ((Objects.GenericMember)member).Tube.WallThickness < secTube.WallThickness;
					else if(radGt.Checked)
						res = ((Objects.GenericMember)member).Tube.WallThickness > secTube.WallThickness;
					else
						res = ((Objects.GenericMember)member).Tube.WallThickness + accuracy >= secTube.WallThickness && ((Objects.GenericMember)member).Tube.WallThickness - accuracy <= secTube.WallThickness;
				}
			}

			return res;
		}

		public override bool SetParameters(DrGenericMember from, DrGenericMember member, bool radAbsolute)
		{
			// SecType is always set to 0. The result is true if the section type or any checked
			// dimension changed.
			bool res = updateData(ref ((Objects.GenericMember)member).SecType, 0);

			// Unchecked dimensions are left untouched. radAbsolute is passed through to updateData
			// for each checked one.
			if(chkTubeOD.Checked && updateData(ref ((Objects.GenericMember)member).Tube.Tube1.OutsideDiameter, secTube.OutsideDiameter, radAbsolute))
				res = true;

			if(chkTubeTh.Checked && updateData(ref ((Objects.GenericMember)member).Tube.Tube1.WallThickness, secTube.WallThickness, radAbsolute))
				res = true;

			return res;
		}
		#endregion

		private void SelectMemberSecTube_Load(object sender, System.EventArgs e)
		{
			HighlightAction();	
		}

	}
}
