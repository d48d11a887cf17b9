/*
 * Provides a panel that cannot change materials and instead selects by the materials of the
 * members currently selected. SelectAction and GetTargets both first collect the MaterialName of
 * each member in DbScreen.GenericMember.GetSelectedList. SelectAction hands those names to
 * SelectMembers, while GetTargets returns every member in the full list whose material is one of
 * them. SaveData and ClearAllSelectionBeforeReselect are overridden to do nothing.
 */
namespace com.solvetix.CapView.Select
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using com.solvetix.CapView.DB.Objects;
	using com.solvetix.CapView.Objects;

	/// <summary>
	/// Summary description for SelectMaterialCurrentlySelected.
	/// </summary>
	public class SelectMaterialCurrentlySelected : SelectMaterial
	{
		private System.Windows.Forms.Label label18;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public override string GrpName()
		{
			return this.grp.Text;
		}

		public SelectMaterialCurrentlySelected()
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectMaterialCurrentlySelected));
			this.label18 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label18);
			this.grp.Size = new System.Drawing.Size(278, 168);
			this.grp.Text = "Currently Selected";
			// 
			// label18
			// 
			this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.label18.Location = new System.Drawing.Point(12, 39);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(250, 120);
			this.label18.TabIndex = 73;
			this.label18.Text = resources.GetString("label18.Text");
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SelectMaterialCurrentlySelected
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(278, 168);
			this.Name = "SelectMaterialCurrentlySelected";
			this.Text = "Currently Selected";
			this.Load += new System.EventHandler(this.SelectMaterialCurrentlySelected_Load);
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override void SaveData()
		{
		}

		public override bool CanChange()
		{
			return false;
		}

		public override bool CanRelativeChange()
		{
			return false;
		}

		private void SelectMaterialCurrentlySelected_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Passes the type through unchanged and returns whatever SelectMembers returns for the
		/// collected names.
		/// </summary>
		public override int SelectAction(int type)
		{
			ArrayList matNames = new ArrayList();
			foreach (DrGenericMember m in DbScreen.GenericMember.GetSelectedList())
			{
				matNames.Add(m.MaterialName);
			}

			return SelectMembers(matNames, type);
		}

		public override void ClearAllSelectionBeforeReselect()
		{
		}

		protected override ArrayList GetTargets()
		{
			ArrayList result = new ArrayList();
			ArrayList matNames = new ArrayList();
			foreach (DrGenericMember m in DbScreen.GenericMember.GetSelectedList())
			{
				matNames.Add(m.MaterialName);
			}

			// Each member is compared with every collected name, so when several selected members
			// share a material, a matching member is added once per such name; with nothing
			// selected the result is empty.
			foreach (DrGenericMember target in DbScreen.GenericMember.GetList().GetValueList())
			{
				foreach (string name in matNames)
				{
					if (name.Equals(target.MaterialName))
					{
						result.Add(target);
					}
				}
			}
			return result;	
		}
	}
}
