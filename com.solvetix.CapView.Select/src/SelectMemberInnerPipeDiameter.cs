/*
 * Group panel for a member's inner pipe diameter, handled as a length even though its unit label
 * is named lblForce. The field innerPipeDiam keeps the value in stored units so the text box can
 * be rebuilt for any display unit, and RefreshUnit0 writes the length unit and the converted value
 * into the panel. SetParametersIn, CompareParametersIn and SetParameters read and write
 * GenericMember.InnerPipeDiam through ToDbLength, EqualD and updateData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	public class SelectMemberInnerPipeDiameter : SelectMember
	{
		private System.Windows.Forms.Label lblForce;
		private System.Windows.Forms.TextBox txtInnerPipeDiam;
		private System.Windows.Forms.Label label5;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Diameter in stored length units; it starts at 0 and is refreshed from the text box only
		/// in RefreshUnit.
		/// </summary>
		private double innerPipeDiam;
		private Label label1;
		
		public SelectMemberInnerPipeDiameter()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblForce = new System.Windows.Forms.Label();
			this.txtInnerPipeDiam = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label1);
			this.grp.Controls.Add(this.lblForce);
			this.grp.Controls.Add(this.txtInnerPipeDiam);
			this.grp.Controls.Add(this.label5);
			this.grp.Size = new System.Drawing.Size(296, 135);
			this.grp.Text = "Inner Pipe Diameter";
			// 
			// lblForce
			// 
			this.lblForce.AutoSize = true;
			this.lblForce.Location = new System.Drawing.Point(246, 35);
			this.lblForce.Name = "lblForce";
			this.lblForce.Size = new System.Drawing.Size(22, 13);
			this.lblForce.TabIndex = 24;
			this.lblForce.Text = "Kip";
			this.lblForce.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtInnerPipeDiam
			// 
			this.txtInnerPipeDiam.Location = new System.Drawing.Point(134, 32);
			this.txtInnerPipeDiam.Name = "txtInnerPipeDiam";
			this.txtInnerPipeDiam.Size = new System.Drawing.Size(106, 20);
			this.txtInnerPipeDiam.TabIndex = 23;
			this.txtInnerPipeDiam.Text = "0.0";
			this.txtInnerPipeDiam.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtInnerPipeDiam.TextChanged += new System.EventHandler(this.txtInnerPipeDiam_TextChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(14, 36);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 13);
			this.label5.TabIndex = 22;
			this.label5.Text = "Inner Pipe Diameter";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(14, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(268, 68);
			this.label1.TabIndex = 25;
			this.label1.Text = "*Note :  This parameter will reduce member entrapped fluid mass only. It does not" +
    " affect buoancy force.";
			// 
			// SelectMemberInnerPipeDiameter
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(296, 135);
			this.Name = "SelectMemberInnerPipeDiameter";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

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

		/// <summary>
		/// Before any RefreshUnit call innerPipeDiam is still 0, so Init fills the box with the
		/// displayed form of 0, replacing the designer's "0.0".
		/// </summary>
		public override void Init()
		{
            RefreshUnit0();
			base.Init();
		}
        private void RefreshUnit0()
        {
            lblForce.Text = unit.GetLengthUnit();
            txtInnerPipeDiam.Text = ToDisplay(unit.FromDbLength(innerPipeDiam));
        }
		/// <summary>
		/// Reads the box under prevUnit into innerPipeDiam first, then switches to currentUnit and
		/// redisplays, so the length itself is kept across the switch.
		/// </summary>
		public override void RefreshUnit(int currentUnit, int prevUnit)
		{
			unit.Current = prevUnit;
            innerPipeDiam = unit.ToDbLength(txtInnerPipeDiam.Text);
            
			unit.Current = currentUnit;
            RefreshUnit0();
		}

		public override bool SetParametersIn(DrGenericMember target)
		{
			((GenericMember)target).InnerPipeDiam = unit.ToDbLength(
				txtInnerPipeDiam.Text);


			return true;
		}

		public override bool CompareParametersIn(DrGenericMember target, DrGenericMember member)
		{
			return EqualD(((GenericMember)target).InnerPipeDiam, 
				((GenericMember)member).InnerPipeDiam);
		}

		public override bool SetParameters(DrGenericMember from,
			DrGenericMember to, bool radAbsolute)
		{
			return updateData(ref ((GenericMember)to).InnerPipeDiam, 
				((GenericMember)from).InnerPipeDiam, radAbsolute);
		}

		private void SelectMemberInnerPipeDiameter_Load(object sender, EventArgs e)
		{
		}

		private void txtInnerPipeDiam_TextChanged(object sender, EventArgs e)
		{
			HighlightAction();
		}
		
	}
}
