/*
 * Group panel for a member's initial axial force. The text box holds the force in the current
 * display unit, Init labels it with the force unit, and RefreshUnit re-expresses it when the unit
 * changes. SetParametersIn writes the parsed value into a GenericMember's InitialForce.
 * CompareParametersIn checks two members' values with EqualD, and SetParameters copies
 * InitialForce from one member to another through updateData with the absolute/relative flag.
 * Editing the text calls HighlightAction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	public class SelectMemberInitialForce : SelectMember
	{
		private System.Windows.Forms.Label lblForce;
		private System.Windows.Forms.TextBox txtInitialAxial;
		private System.Windows.Forms.Label label5;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public SelectMemberInitialForce()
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
			this.txtInitialAxial = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.lblForce);
			this.grp.Controls.Add(this.txtInitialAxial);
			this.grp.Controls.Add(this.label5);
			this.grp.Size = new System.Drawing.Size(278, 111);
			this.grp.Text = "Initial Force";
			// 
			// lblForce
			// 
			this.lblForce.AutoSize = true;
			this.lblForce.Location = new System.Drawing.Point(240, 44);
			this.lblForce.Name = "lblForce";
			this.lblForce.Size = new System.Drawing.Size(22, 13);
			this.lblForce.TabIndex = 24;
			this.lblForce.Text = "Kip";
			this.lblForce.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtInitialAxial
			// 
			this.txtInitialAxial.Location = new System.Drawing.Point(112, 40);
			this.txtInitialAxial.Name = "txtInitialAxial";
			this.txtInitialAxial.Size = new System.Drawing.Size(112, 20);
			this.txtInitialAxial.TabIndex = 23;
			this.txtInitialAxial.Text = "0.0";
			this.txtInitialAxial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtInitialAxial.TextChanged += new System.EventHandler(this.txtInitialAxial_TextChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(11, 43);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(84, 13);
			this.label5.TabIndex = 22;
			this.label5.Text = "Inital Axial Force";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SelectMemberInitialForce
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(278, 111);
			this.Name = "SelectMemberInitialForce";
			this.Load += new System.EventHandler(this.SelectMemberInitialForce_Load);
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

		public override void Init()
		{
			lblForce.Text = unit.GetForceUnit();
			base.Init();
		}

		/// <summary>
		/// Order matters: the text is parsed while unit.Current is still prevUnit, which gives the
		/// stored force. Only then is the unit switched and the same force shown again, so the
		/// number on screen changes but the force does not.
		/// </summary>
		public override void RefreshUnit(int currentUnit, int prevUnit)
		{
			unit.Current = prevUnit;
            
			double initAxial = unit.ToDbForce(txtInitialAxial.Text);

			unit.Current = currentUnit;
			lblForce.Text = unit.GetForceUnit();
            
			txtInitialAxial.Text = ToDisplay(unit.FromDbForce(initAxial));
		}

		/// <summary>
		/// Casts the target to GenericMember, so any other DrGenericMember type throws
		/// InvalidCastException; otherwise it returns true whatever the text held.
		/// </summary>
		public override bool SetParametersIn(DrGenericMember target)
		{
			((GenericMember)target).InitialForce = unit.ToDbForce(
				txtInitialAxial.Text);


			return true;
		}

		public override bool CompareParametersIn(DrGenericMember target, DrGenericMember member)
		{
			return EqualD(((GenericMember)target).InitialForce, 
				((GenericMember)member).InitialForce);
		}

		public override bool SetParameters(DrGenericMember from,
			DrGenericMember member, bool radAbsolute)
		{
			return updateData(ref ((GenericMember)member).InitialForce, 
				((GenericMember)from).InitialForce, radAbsolute);
		}

		private void txtInitialAxial_TextChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}

		private void SelectMemberInitialForce_Load(object sender, EventArgs e)
		{
		}
		
	}
}
