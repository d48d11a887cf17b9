/*
 * Lets the user pick plates by their end eccentricities and then clear or copy those
 * eccentricities. SelectPlate casts each element to DrQuadElem and calls the overloads here. A
 * plate matches when whether it has any eccentricity agrees with the chosen cmbEcc entry. Setting
 * clears all eight slots for the first entry, and copying takes every eccentricity from the
 * reference plate. Highlighting is refreshed whenever the choice changes.
 */
namespace com.solvetix.CapView.Select
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using com.solvetix.CapView.Objects;
	using com.solvetix.CapView.DB.Objects;

	/// <summary>
	/// Summary description for SelectPlateEccentricities.
	/// </summary>
	public class SelectPlateEccentricities : SelectPlate
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox cmbRenderOption;
		/// <summary>
		/// The DropDownList style allows only its two entries: index 0 means without eccentricities
		/// and index 1 means with them.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbEcc;

		public SelectPlateEccentricities()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void SelectPlateEccentricities_Load(object sender, System.EventArgs e)
		{
	
		}

		/// <summary>
		/// The title is the group caption, "End Eccentricities".
		/// </summary>
		public override string GrpName()
		{
			return grp.Text;
		}

		public override bool CanChange()
		{
			return true;
		}

		public override bool SetParametersIn(DrQuadElem target)
		{
			// Index 0 clears all eight eccentricity slots; index 1 leaves the target unchanged.
			if (cmbEcc.SelectedIndex == 0)
			{
				for (int i = 0; i < 8; i++)
				{
					(target as QuadElem).Eccs[i] = null;
				}
			}
			return true;
		}

		/// <summary>
		/// The reference plate target is not read, so the match depends only on elem and the
		/// drop-down.
		/// </summary>
		public override bool CompareParametersIn(DrQuadElem target, DrQuadElem elem)
		{
			// While nothing is picked, SelectedIndex is -1, so plates without eccentricities
			// match.
			return (elem as QuadElem).IsAnyEccentricty() == (cmbEcc.SelectedIndex == 1);
		}

		/// <summary>
		/// Copies every eccentricity whatever radAbsolute is. Both arguments must be QuadElem, or
		/// the as cast yields null and the call throws.
		/// </summary>
		public override bool SetParameters(DrQuadElem from, DrQuadElem to, bool radAbsolute)
		{
			(to as QuadElem).SetEccentricities(from as QuadElem);
			return true;
		}

		public override bool UpdateRequired()
		{
			// Only index 0 goes on to the base update; any other choice shows a message and
			// returns false.
			if (cmbEcc.SelectedIndex == 0)
			{
				return base.UpdateRequired();
			}
			else
			{
				MessageBox.Show("This option is not yet implemented.");
			}
			return false;
		}

		private void cmbEcc_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Highlighting is redone whenever the choice changes.
			HighlightAction();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is only disposed when it exists and only from Dispose(true).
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
		private void InitializeComponent()
		{
			this.cmbRenderOption = new System.Windows.Forms.ComboBox();
			this.cmbEcc = new System.Windows.Forms.ComboBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.cmbEcc);
			this.grp.Margin = new System.Windows.Forms.Padding(2);
			this.grp.Padding = new System.Windows.Forms.Padding(2);
			this.grp.Size = new System.Drawing.Size(252, 161);
			this.grp.Text = "End Eccentricities";
			// 
			// cmbRenderOption
			// 
			this.cmbRenderOption.FormattingEnabled = true;
			this.cmbRenderOption.Items.AddRange(new object[] {
			"Without Eccentricities",
			"With Eccentricities"});
			this.cmbRenderOption.Location = new System.Drawing.Point(29, 37);
			this.cmbRenderOption.Margin = new System.Windows.Forms.Padding(2);
			this.cmbRenderOption.Name = "cmbRenderOption";
			this.cmbRenderOption.Size = new System.Drawing.Size(176, 21);
			this.cmbRenderOption.TabIndex = 89;
			this.cmbRenderOption.Text = "Without Eccentricities";
			// 
			// cmbEcc
			// 
			this.cmbEcc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbEcc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbEcc.FormattingEnabled = true;
			this.cmbEcc.Items.AddRange(new object[] {
			"Without Any Eccenctricities",
			"With Any Eccenctricities"});
			this.cmbEcc.Location = new System.Drawing.Point(20, 37);
			this.cmbEcc.Margin = new System.Windows.Forms.Padding(2);
			this.cmbEcc.Name = "cmbEcc";
			this.cmbEcc.Size = new System.Drawing.Size(203, 21);
			this.cmbEcc.TabIndex = 89;
			this.cmbEcc.SelectedIndexChanged += new System.EventHandler(this.cmbEcc_SelectedIndexChanged);
			// 
			// SelectPlateEccentricities
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(252, 161);
			this.Controls.Add(this.cmbRenderOption);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "SelectPlateEccentricities";
			this.Text = "Select Plate Eccentricities";
			this.Load += new System.EventHandler(this.SelectPlateEccentricities_Load);
			this.Controls.SetChildIndex(this.cmbRenderOption, 0);
			this.Controls.SetChildIndex(this.grp, 0);
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
