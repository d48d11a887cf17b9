/*
 * Selects member loads by full name. The combo box is filled with names from the MLC helper, and
 * its text, which may hold a * wildcard, drives both selection and the target lookup. Picking an
 * entry highlights matches at once. The two buttons show or delete empty groups through the same
 * helper, and the combo is refilled after a delete.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.Select;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectMemLoadName.
	/// </summary>
	public class SelectMemLoadName : SelectMemLoad
	{
		private System.Windows.Forms.ComboBox cmbNodalLoad;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label11;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private DbForceLoadCase MLC = new DbForceLoadCase( 1, DbStatic.NFC );
		private System.Windows.Forms.Button btnDeleteEmpty;
		private System.Windows.Forms.Button btnShowEmpty;

		public SelectMemLoadName():base()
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
				if(components != null)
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
			this.cmbNodalLoad = new System.Windows.Forms.ComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.btnDeleteEmpty = new System.Windows.Forms.Button();
			this.btnShowEmpty = new System.Windows.Forms.Button();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.btnDeleteEmpty);
			this.grp.Controls.Add(this.btnShowEmpty);
			this.grp.Controls.Add(this.cmbNodalLoad);
			this.grp.Controls.Add(this.label19);
			this.grp.Controls.Add(this.label11);
			this.grp.Size = new System.Drawing.Size(305, 191);
			this.grp.Text = "Load Full Name";
			// 
			// cmbNodalLoad
			// 
			this.cmbNodalLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.cmbNodalLoad.Location = new System.Drawing.Point(125, 32);
			this.cmbNodalLoad.MaxDropDownItems = 20;
			this.cmbNodalLoad.Name = "cmbNodalLoad";
			this.cmbNodalLoad.Size = new System.Drawing.Size(154, 21);
			this.cmbNodalLoad.Sorted = true;
			this.cmbNodalLoad.TabIndex = 89;
			this.cmbNodalLoad.SelectedIndexChanged += new System.EventHandler(this.cmbNodalLoad_SelectedIndexChanged);
			// 
			// label19
			// 
			this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.label19.Location = new System.Drawing.Point(15, 64);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(278, 48);
			this.label19.TabIndex = 88;
			this.label19.Text = "Note: Use * key for a wild card. For example, \"*101\" is to match nodes ending with" +
				" \"101\", \"10*\" is to select nodes starting with \"10\". ";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(19, 37);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 13);
			this.label11.TabIndex = 87;
			this.label11.Text = "Full Name";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnDeleteEmpty
			// 
			this.btnDeleteEmpty.Location = new System.Drawing.Point(32, 152);
			this.btnDeleteEmpty.Name = "btnDeleteEmpty";
			this.btnDeleteEmpty.Size = new System.Drawing.Size(240, 23);
			this.btnDeleteEmpty.TabIndex = 97;
			this.btnDeleteEmpty.Text = "Delete All Empty Groups";
			this.btnDeleteEmpty.Click += new System.EventHandler(this.btnDeleteEmpty_Click);
			// 
			// btnShowEmpty
			// 
			this.btnShowEmpty.Location = new System.Drawing.Point(32, 120);
			this.btnShowEmpty.Name = "btnShowEmpty";
			this.btnShowEmpty.Size = new System.Drawing.Size(240, 23);
			this.btnShowEmpty.TabIndex = 96;
			this.btnShowEmpty.Text = "Show All Empty Groups";
			this.btnShowEmpty.Click += new System.EventHandler(this.btnShowEmpty_Click);
			// 
			// SelectMemLoadName
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(305, 191);
			this.Name = "SelectMemLoadName";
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

		public override void Init()
		{
			// Refills the combo each time the form is initialised, then lets the base finish its
			// own setup.
			MLC.PopulateComboEndWildcard( cmbNodalLoad );
			base.Init();
		}
		
		public override void SaveData()
		{
		}

		public override int SelectAction(int type)
		{
			// Uses the raw combo text, so a typed pattern works as well as a listed name.
			return selectCapId( type, cmbNodalLoad.Text );
		}

		protected override ArrayList GetTargets()
		{
			// Targets come from the same name text as selection, so both act on the same matches.
			return GetTargetsFromNameToMatch( cmbNodalLoad.Text );
		}

		private void btnDeleteEmpty_Click(object sender, System.EventArgs e)
		{
			MLC.DeleteEmptyGroups();
			// Refilled so the names of deleted groups no longer appear in the list.
			MLC.PopulateComboEndWildcard( cmbNodalLoad );
		}

		private void btnShowEmpty_Click(object sender, System.EventArgs e)
		{
			MLC.ShowEmptyGroups();
		}

		private void cmbNodalLoad_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}		
	}
}
