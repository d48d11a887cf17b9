using System;
using System.Windows.Forms;

namespace com.solvetix.CapView.Select {
	/// <summary>
	/// The controls and test of a panel that selects by one number: the value with its unit, "&lt;",
	/// "=" (within the accuracy) or "&gt;", and the accuracy. Value and Accuracy are in database
	/// units once read.
	/// </summary>
	internal class NumberCriterion {
		private TextBox txtValue;
		private TextBox txtAccuracy;
		private Label lblValue;
		private Label lblUnit;
		private Label lblAccuracy;
		private RadioButton radLt;
		private RadioButton radEq;
		private RadioButton radGt;
		public double Value, Accuracy;

		/// <summary>
		/// Places the controls in grp below its first line, which the panel may use.
		/// </summary>
		public NumberCriterion(GroupBox grp, EventHandler valueChanged) {
			this.lblValue = new System.Windows.Forms.Label();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.lblUnit = new System.Windows.Forms.Label();
			this.radLt = new System.Windows.Forms.RadioButton();
			this.radEq = new System.Windows.Forms.RadioButton();
			this.radGt = new System.Windows.Forms.RadioButton();
			this.lblAccuracy = new System.Windows.Forms.Label();
			this.txtAccuracy = new System.Windows.Forms.TextBox();
			// 
			// lblValue
			// 
			this.lblValue.AutoSize = true;
			this.lblValue.Location = new System.Drawing.Point(16, 56);
			this.lblValue.Name = "lblValue";
			this.lblValue.Text = "Value";
			// 
			// txtValue
			// 
			this.txtValue.Location = new System.Drawing.Point(88, 53);
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(120, 20);
			this.txtValue.Text = "0.0";
			this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtValue.TextChanged += valueChanged;
			// 
			// lblUnit
			// 
			this.lblUnit.AutoSize = true;
			this.lblUnit.Location = new System.Drawing.Point(216, 56);
			this.lblUnit.Name = "lblUnit";
			// 
			// radLt, radEq, radGt
			// 
			this.radLt.AutoSize = true;
			this.radLt.Location = new System.Drawing.Point(88, 84);
			this.radLt.Name = "radLt";
			this.radLt.Text = "<";
			this.radEq.AutoSize = true;
			this.radEq.Checked = true;
			this.radEq.Location = new System.Drawing.Point(128, 84);
			this.radEq.Name = "radEq";
			this.radEq.Text = "=";
			this.radGt.AutoSize = true;
			this.radGt.Location = new System.Drawing.Point(168, 84);
			this.radGt.Name = "radGt";
			this.radGt.Text = ">";
			// 
			// lblAccuracy
			// 
			this.lblAccuracy.AutoSize = true;
			this.lblAccuracy.Location = new System.Drawing.Point(16, 118);
			this.lblAccuracy.Name = "lblAccuracy";
			this.lblAccuracy.Text = "Accuracy (for =)";
			// 
			// txtAccuracy
			// 
			this.txtAccuracy.Location = new System.Drawing.Point(128, 115);
			this.txtAccuracy.Name = "txtAccuracy";
			this.txtAccuracy.Size = new System.Drawing.Size(80, 20);
			this.txtAccuracy.Text = "0.001";
			this.txtAccuracy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			grp.Controls.AddRange(new Control[] { lblValue, txtValue, lblUnit, radLt, radEq, radGt, lblAccuracy, txtAccuracy });
			grp.Size = new System.Drawing.Size(300, 150);
		}

		/// <summary>
		/// double.Parse throws on text that is not a number.
		/// </summary>
		public void Read(Converter<double, double> toDb) {
			Value = toDb(double.Parse(txtValue.Text));
			Accuracy = toDb(double.Parse(txtAccuracy.Text));
		}

		public void Show(string unitLabel, Converter<double, double> fromDb) {
			lblUnit.Text = unitLabel;
			txtValue.Text = com.solvetix.Objects.ObjectUtil.ToDisplayStringShort(fromDb(Value));
			txtAccuracy.Text = com.solvetix.Objects.ObjectUtil.ToDisplayStringShort(fromDb(Accuracy));
		}

		public void ShowUnit(string unitLabel) {
			lblUnit.Text = unitLabel;
		}

		/// <summary>
		/// "=" accepts values within the accuracy; "&lt;" and "&gt;" are strict.
		/// </summary>
		public bool Matches(double v) {
			if (radLt.Checked) return v < Value;
			if (radGt.Checked) return v > Value;
			return v >= Value - Accuracy && v <= Value + Accuracy;
		}
	}
}
