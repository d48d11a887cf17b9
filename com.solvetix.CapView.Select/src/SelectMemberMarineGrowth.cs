/*
 * Filters members by their marine growth setting and can also write that setting back onto
 * members. The Local check box and the thickness box feed SetParametersIn, which stores the
 * thickness in database length units in mg. CompareParametersIn and SetParameters then read mg
 * together with the check box. RefreshUnit reconverts the typed thickness when the length unit
 * changes.
 */
using com.solvetix.CapView.DB.Objects;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectMemberMarineGrowth.
	/// </summary>
	public class SelectMemberMarineGrowth : SelectMember
	{
		private System.Windows.Forms.Label lblMarineGrowth;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtMarineGrowth;
		private System.Windows.Forms.CheckBox chkMarineGrowth;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Local thickness in database length units; SetParametersIn sets it to 0 when Local is
		/// unticked.
		/// </summary>
		private double mg;

		public SelectMemberMarineGrowth()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
            this.lblMarineGrowth = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtMarineGrowth = new System.Windows.Forms.TextBox();
            this.chkMarineGrowth = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.label1);
            this.grp.Controls.Add(this.lblMarineGrowth);
            this.grp.Controls.Add(this.label14);
            this.grp.Controls.Add(this.txtMarineGrowth);
            this.grp.Controls.Add(this.chkMarineGrowth);
            this.grp.Size = new System.Drawing.Size(268, 176);
            this.grp.Text = "Marine Growth";
            // 
            // lblMarineGrowth
            // 
            this.lblMarineGrowth.AutoSize = true;
            this.lblMarineGrowth.Location = new System.Drawing.Point(224, 64);
            this.lblMarineGrowth.Name = "lblMarineGrowth";
            this.lblMarineGrowth.Size = new System.Drawing.Size(16, 13);
            this.lblMarineGrowth.TabIndex = 41;
            this.lblMarineGrowth.Text = "Ft";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(16, 64);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 13);
            this.label14.TabIndex = 40;
            this.label14.Text = "Local Value";
            // 
            // txtMarineGrowth
            // 
            this.txtMarineGrowth.Location = new System.Drawing.Point(112, 64);
            this.txtMarineGrowth.Name = "txtMarineGrowth";
            this.txtMarineGrowth.Size = new System.Drawing.Size(88, 20);
            this.txtMarineGrowth.TabIndex = 39;
            this.txtMarineGrowth.Text = "0.0";
            this.txtMarineGrowth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMarineGrowth.TextChanged += new System.EventHandler(this.txtMarineGrowth_TextChanged);
            // 
            // chkMarineGrowth
            // 
            this.chkMarineGrowth.AutoSize = true;
            this.chkMarineGrowth.Checked = true;
            this.chkMarineGrowth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMarineGrowth.Location = new System.Drawing.Point(24, 24);
            this.chkMarineGrowth.Name = "chkMarineGrowth";
            this.chkMarineGrowth.Size = new System.Drawing.Size(52, 17);
            this.chkMarineGrowth.TabIndex = 38;
            this.chkMarineGrowth.Text = "Local";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(8, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(253, 71);
            this.label1.TabIndex = 42;
            this.label1.Text = "Note: This is based on the increase value of diameter which is twice of the marin" +
    "e growth thickness.";
            // 
            // SelectMemberMarineGrowth
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(268, 176);
            this.Name = "SelectMemberMarineGrowth";
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		#region public interface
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
			base.Init ();
		}

		/// <summary>
		/// Shows the unit name and replaces the typed thickness with mg converted to the current
		/// unit.
		/// </summary>
		private void RefreshUnit0()
		{
			string curUnit=unit.GetLengthUnit();
			this.lblMarineGrowth.Text=curUnit;
			this.txtMarineGrowth.Text=ToDisplay(unit.FromDbLength(mg));
		}

		public override void RefreshUnit(int currentUnit, int prevUnit)
		{
			unit.Current=prevUnit;
			//store the current setting;
			mg=unit.ToDbLength(this.txtMarineGrowth.Text);
			unit.Current=currentUnit;

			RefreshUnit0();
		}
		
		public override bool SetParametersIn(DrGenericMember target)
		{
			mg = chkMarineGrowth.Checked?unit.ToDbLength(txtMarineGrowth.Text):0;
			return true;
		}

		public override bool CompareParametersIn(DrGenericMember target, DrGenericMember member)
		{
			// The member's local flag must equal the Local box; thickness is compared only when
			// Local is ticked.
			bool isSame=(member.IsMarineGrowthLocal == this.chkMarineGrowth.Checked);
			// With Local ticked, a member whose flag is false fails whatever its thickness. With
			// Local unticked, any member whose flag is false matches regardless of thickness.
			if (isSame && chkMarineGrowth.Checked)
			{
				isSame=EqualD(member.MarineGrowth,mg); 
			}
			return isSame;
		}
		public override bool SetParameters(DrGenericMember from, DrGenericMember member, bool radAbsolute)
		{
			// The local flag is always written; thickness is written only when Local is ticked, as
			// absolute or relative per radAbsolute. The result is true if either write reports a
			// change.
			bool updated=updateData(ref member.IsMarineGrowthLocal,chkMarineGrowth.Checked);
			// The && keeps the thickness write from running at all when Local is unticked.
			if (chkMarineGrowth.Checked && updateData(ref member.MarineGrowth,mg, radAbsolute))
				updated=true;
			return updated;
		}

		#endregion

		/// <summary>
		/// Any change of the text, including the rewrite done by RefreshUnit0, calls
		/// HighlightAction.
		/// </summary>
		private void txtMarineGrowth_TextChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}

	}
}
