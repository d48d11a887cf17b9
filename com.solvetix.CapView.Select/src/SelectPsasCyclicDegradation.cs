/*
 * Edits the cyclic degradation data of pile elements through three tick boxes, for lateral spring
 * 1, lateral spring 2 and axial spring, each paired with a number box. Select goes through the
 * elements from GetList and hands each one to select with a flag saying whether all ticked numbers
 * match. Change goes through ListToChange, asks UpdateThisRecord about each element that would
 * differ, writes the ticked numbers and saves the element with DbScreen.PileElem.Replace. Both
 * paths stop at once when no box is ticked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select {
	public partial class SelectPsasCyclicDegradation : SelectPsas {


		private System.Windows.Forms.Label label49;
		private CheckBox chkLatSpring2;
		private CheckBox chkLatSpring1;
		private CheckBox chkAxialSpring;
		private NumericUpDown nudAxialSpring;
		private NumericUpDown nudLatSpring2;
		private NumericUpDown nudLatSpring1;
		/// <summary>
		/// InitializeComponent never assigns components, so Dispose hands straight on to the base
		/// class.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SelectPsasCyclicDegradation() { InitializeComponent(); }

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.label49 = new System.Windows.Forms.Label();
            this.chkLatSpring1 = new System.Windows.Forms.CheckBox();
            this.chkLatSpring2 = new System.Windows.Forms.CheckBox();
            this.chkAxialSpring = new System.Windows.Forms.CheckBox();
            this.nudLatSpring1 = new System.Windows.Forms.NumericUpDown();
            this.nudLatSpring2 = new System.Windows.Forms.NumericUpDown();
            this.nudAxialSpring = new System.Windows.Forms.NumericUpDown();
            this.grp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLatSpring1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLatSpring2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAxialSpring)).BeginInit();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.nudAxialSpring);
            this.grp.Controls.Add(this.nudLatSpring2);
            this.grp.Controls.Add(this.nudLatSpring1);
            this.grp.Controls.Add(this.chkAxialSpring);
            this.grp.Controls.Add(this.chkLatSpring2);
            this.grp.Controls.Add(this.chkLatSpring1);
            this.grp.Controls.Add(this.label49);
            this.grp.Size = new System.Drawing.Size(264, 145);
            this.grp.Text = "Cyclic Degradation Data";
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(10, 632);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(117, 22);
            this.label49.TabIndex = 26;
            this.label49.Text = "Applicable Flag";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkLatSpring1
            // 
            this.chkLatSpring1.AutoSize = true;
            this.chkLatSpring1.Checked = true;
            this.chkLatSpring1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLatSpring1.Location = new System.Drawing.Point(19, 33);
            this.chkLatSpring1.Name = "chkLatSpring1";
            this.chkLatSpring1.Size = new System.Drawing.Size(100, 17);
            this.chkLatSpring1.TabIndex = 27;
            this.chkLatSpring1.Text = "Lateral Spring 1";
            this.chkLatSpring1.UseVisualStyleBackColor = true;
            // 
            // chkLatSpring2
            // 
            this.chkLatSpring2.AutoSize = true;
            this.chkLatSpring2.Checked = true;
            this.chkLatSpring2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLatSpring2.Location = new System.Drawing.Point(20, 72);
            this.chkLatSpring2.Name = "chkLatSpring2";
            this.chkLatSpring2.Size = new System.Drawing.Size(100, 17);
            this.chkLatSpring2.TabIndex = 29;
            this.chkLatSpring2.Text = "Lateral Spring 2";
            this.chkLatSpring2.UseVisualStyleBackColor = true;
            // 
            // chkAxialSpring
            // 
            this.chkAxialSpring.AutoSize = true;
            this.chkAxialSpring.Checked = true;
            this.chkAxialSpring.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAxialSpring.Location = new System.Drawing.Point(21, 111);
            this.chkAxialSpring.Name = "chkAxialSpring";
            this.chkAxialSpring.Size = new System.Drawing.Size(81, 17);
            this.chkAxialSpring.TabIndex = 31;
            this.chkAxialSpring.Text = "Axial Spring";
            this.chkAxialSpring.UseVisualStyleBackColor = true;
            // 
            // nudLatSpring1
            // 
            this.nudLatSpring1.Location = new System.Drawing.Point(145, 29);
            this.nudLatSpring1.Margin = new System.Windows.Forms.Padding(7);
            this.nudLatSpring1.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudLatSpring1.Name = "nudLatSpring1";
            this.nudLatSpring1.Size = new System.Drawing.Size(90, 20);
            this.nudLatSpring1.TabIndex = 59;
            this.nudLatSpring1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nudLatSpring2
            // 
            this.nudLatSpring2.Location = new System.Drawing.Point(146, 69);
            this.nudLatSpring2.Margin = new System.Windows.Forms.Padding(7);
            this.nudLatSpring2.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudLatSpring2.Name = "nudLatSpring2";
            this.nudLatSpring2.Size = new System.Drawing.Size(90, 20);
            this.nudLatSpring2.TabIndex = 60;
            this.nudLatSpring2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nudAxialSpring
            // 
            this.nudAxialSpring.Location = new System.Drawing.Point(147, 109);
            this.nudAxialSpring.Margin = new System.Windows.Forms.Padding(7);
            this.nudAxialSpring.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudAxialSpring.Name = "nudAxialSpring";
            this.nudAxialSpring.Size = new System.Drawing.Size(90, 20);
            this.nudAxialSpring.TabIndex = 61;
            this.nudAxialSpring.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SelectPsasCyclicDegradation
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(264, 145);
            this.Name = "SelectPsasCyclicDegradation";
            this.Load += new System.EventHandler(this.SelectPsasCyclicDegradation_Load);
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLatSpring1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLatSpring2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAxialSpring)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

		/// <summary>
		/// Returns the group box caption, "Cyclic Degradation Data".
		/// </summary>
		public override string GrpName() { return grp.Text; }

		public override bool CanChange() { return true; }

		private void SelectPsasCyclicDegradation_Load(object sender, System.EventArgs e) { }

		/// <summary>
		/// Adds nothing to the base setup.
		/// </summary>
		public override void Init() { base.Init(); }

		/// <summary>
		/// Nothing is stored in pe, so ticks and spring numbers are not restored by a later Init.
		/// </summary>
		public override void SaveData() { }

		/// <summary>
		/// The returned number is the count of elements for which select reported true.
		/// </summary>
		public override int SelectAction(int type) { return selectPsasFromSpring(type); }

		public override bool Change(bool radAbsolute) { return changePsasCyclicDegradation();	}

		/// <summary>
		/// Every ticked spring number must match and unticked ones are ignored. For example, with
		/// lateral spring 1 ticked at 5 and axial ticked at 3, an element with LsDLat1 5 and
		/// LsDAxial 3 matches whatever its LsDLat2.
		/// </summary>
		private int selectPsasFromSpring(int type) {
            // With nothing ticked every element would match, so the search is refused and reports
            // zero selected.
            if (!CheckIfAnySelected())
				return 0;

			// The up-down boxes run from 0 to 99999 with no decimals, so the cast to int keeps the
			// whole value.
			int lsd1 = (int) nudLatSpring1.Value;
			int lsd2 = (int) nudLatSpring2.Value;
			int lsda = (int) nudAxialSpring.Value;
	
			int nSelected = 0;

			foreach(DrPileElem de in GetList()) {
				
				// Starts true so that the first ticked check decides. Later checks run only while
				// the element still matches.
				bool matched = true;

				if (chkLatSpring1.Checked) 
					matched = lsd1.Equals(de.LsDLat1);

				if (matched && chkLatSpring2.Checked) 
					matched = lsd2.Equals(de.LsDLat2);

				if (matched && chkAxialSpring.Checked) 
					matched = lsda.Equals(de.LsDAxial);

				// Every element goes to select, matched or not, and the count grows only when
				// select returns true.
				if (select(de, matched, type))
					nSelected ++;
			}
			return nSelected;
		}
		
		/// <summary>
		/// Writes the ticked spring numbers to the elements in ListToChange.
		/// </summary>
		private bool changePsasCyclicDegradation() {
			if (!CheckIfAnySelected())
				return false;
			bool changed = false;
			foreach (DrPileElem de in ListToChange) {
				// Unticked springs keep the element's own value, so only ticked fields change. For
				// example, with only lateral 1 ticked at 5, an element holding 2, 7 and 3 becomes
				// 5, 7 and 3.
				int lsd1 = chkLatSpring1.Checked ? (int) nudLatSpring1.Value : de.LsDLat1;
				int lsd2 = chkLatSpring2.Checked ? (int) nudLatSpring2.Value : de.LsDLat2;
				int lsda = chkAxialSpring.Checked ? (int) nudAxialSpring.Value : de.LsDAxial;
				// Elements that already hold these values are skipped without a prompt and do not
				// count as changed.
				if (lsd1 == de.LsDLat1 && lsd2 == de.LsDLat2 && lsda == de.LsDAxial)
					continue;
				int updateThis = UpdateThisRecord(de.Name);
				// NO_UPDATE_ALL stops the loop, which leaves later elements untouched and keeps
				// the ones already written, while NO_UPDATE_THIS skips only this element.
				if (updateThis == NO_UPDATE_ALL)
					break;
				if (updateThis == NO_UPDATE_THIS)
					continue;
				de.LsDLat1 = lsd1;
				de.LsDLat2 = lsd2;
				de.LsDAxial = lsda;
				// The element is written back after all three fields are set, and a single write
				// is enough to make the method return true.
				DbScreen.PileElem.Replace(de);
				changed = true;
			}
			return changed;
		}

		/// <summary>
		/// Shows a message and returns false when no box is ticked.
		/// </summary>
		private bool CheckIfAnySelected() {
			
			if (chkLatSpring2.Checked || 
				chkLatSpring1.Checked || 
				chkAxialSpring.Checked)
				return true;
			
			MessageBox.Show("At least one applicable item need to be selected.");
			return false;
		
		}
	}
}
