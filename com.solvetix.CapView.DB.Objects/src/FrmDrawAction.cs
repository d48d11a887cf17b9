/*
 * Base form for drawing dialogs that owns child dialogs. Subclasses add them to DialogueList, and
 * they are closed when this form is disposed. It adds its own unit system to the two-node
 * selection behaviour it inherits.
 */
using System;
using com.solvetix.Objects;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;

using com.solvetix.UtilG;
using com.solvetix.CapView.Util;  

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Summary description for FrmDrawAction.
	/// </summary>
	public class FrmDrawAction : com.solvetix.CapView.DB.Objects.FrmDrawNodeToNode
	{
		private System.ComponentModel.IContainer components;
		protected ArrayList DialogueList=new ArrayList();
		/// <summary>
		/// Built from the unit-system property each time an instance is created, so a form keeps
		/// the units in force when it opened.
		/// </summary>
		public UnitSystem LocalUnit=new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

		public FrmDrawAction():base()
		{
			InitializeComponent();
		}

		public FrmDrawAction(Form iR):base(iR)
		{
			InitializeComponent();
		}

		private void FrmDrawAction_Load(object sender, System.EventArgs e)
		{
			
		}

		public void SetAfter()
		{
		}

		/// <summary>
		/// Skips children that are already disposed, then empties the list, so a second call does
		/// nothing.
		/// </summary>
		public virtual void CloseChildrenDialogues()
		{
			foreach (FrmCapBase f in DialogueList) {
				if (!f.IsDisposed) {
					f.Close();
				}
			}
			DialogueList.Clear();
		}

		public static string ToDisplayString(object data)
		{
			return ObjectUtil.ToDisplayString(data);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{ 
			// Runs before the disposing check, so children are closed whether disposal comes from
			// Dispose or from a finalizer.
			CloseChildrenDialogues();
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
      
			// 
			// FrmDrawAction
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(535, 450);
			this.Name = "FrmDrawAction";
			this.Text = "FrmDrawAction";
			this.Load += new System.EventHandler(this.FrmDrawAction_Load);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
