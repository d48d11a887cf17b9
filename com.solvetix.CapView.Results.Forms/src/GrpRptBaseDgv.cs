/*
 * Base form for grid reports of results, holding the load step range, unit system and load case
 * name shared by derived reports. Derived forms use its helpers to fill an analysis case combo,
 * build a case's full path and pick the participating members. They also size the form to the grid
 * within screen limits. MaxLoadStep is filled at construction from the current load case and may
 * be overwritten by a derived form once a case is chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.ComponentModel;

using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Base form for result reports shown in a grid.
	/// </summary>
	public class GrpRptBaseDgv : FrmDataGridViewBase
	{
		protected int MaxLoadStep;
        /// <summary>
        /// Unit system read from the project settings when the form is created.
        /// </summary>
        protected UnitSystem LocalUnit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		protected string LoadCaseShortNameWithoutAnalysis;
        // =============================================================


		protected  int MaxRptDialogueHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height*9/10;
		protected int MinRptDialogueHeight = 100;
		private System.ComponentModel.IContainer components;

		// =============================================================
		
		#region CONSTRUCTION
		public GrpRptBaseDgv()
		{
			InitializeComponent();
			InitializeBase();
        }

		public void InitializeBase()
		{
			// Step count of the current load case; a derived form can replace it with the count
			// for a chosen analysis case.
			this.MaxLoadStep = LoadCaseUtil.GetMaxLoadStep();
		}
		#endregion

		#region EVENT_HANDLING
		protected System.Drawing.Size GetDisplayFormSize(System.Windows.Forms.DataGridView dgv1)
		{
			int dWidth = DataGridViewUtil.GetWidth(dgv1, 38);
			int dHeight = DataGridViewUtil.GetHeight(dgv1);
			// Height is clamped into the range from MinRptDialogueHeight to MaxRptDialogueHeight.
			// With a 900 cap, a 1200 pixel grid gives 900 and a 50 pixel grid gives 100.
			if (dHeight > MaxRptDialogueHeight) dHeight = MaxRptDialogueHeight;
			if (dHeight < MinRptDialogueHeight) dHeight = MinRptDialogueHeight ;
			return new System.Drawing.Size(dWidth, dHeight);
		}

		private void GrpRptBaseDgv_Load(object sender, System.EventArgs e)
		{
		}
		#endregion


		#region COLLECT_DATA

		protected int SetAnalysisCaseData(System.Windows.Forms.ComboBox cmbAFC, System.Windows.Forms.Label lblAC, string analysisCaseName)
		{
			string[] s = LoadCaseUtil.GetAnalysisFolderShortNames();
			// A null list counts as zero cases; the combo and label are then hidden and 0 is
			// returned.
			int i = (s == null? 0 : s.Length);
			cmbAFC.Items.Clear();
			if (i == 0)
			{
				lblAC.Visible = false;
				cmbAFC.Visible = false;
				return i;
			}

			lblAC.Visible = true;
			cmbAFC.Visible = true;
			cmbAFC.Items.AddRange(s);
			// The combo's Text is set only when a case name is given; otherwise it keeps no
			// choice.
			if (analysisCaseName != null)
				cmbAFC.Text = analysisCaseName;
							
			return i;
		}

		protected string GetAnalysisCaseFullName(string analysisCaseName)
		{
			
			// Path is project location, then load case name, then the analysis case if one is
			// given. For example "P", "LC1" and "AC2" give P\LC1\AC2, while an empty case name
			// gives P\LC1.
			string analysisCaseFullName = GS.GetString(CapPropList.PROJECT_LOCATION) + @"\" + LoadCaseShortNameWithoutAnalysis;
			if (analysisCaseName != null && analysisCaseName.Length > 0)
				analysisCaseFullName += "\\" + analysisCaseName;
			return analysisCaseFullName;
		}

		protected static IList GetParticipatedGenericMembers(bool selectedOnly, string analysisCaseFullName)
		{
			IList selectedList = new ArrayList();

            // Same choice as for nodes: sub model members when a sub model exists, otherwise model
            // members, each either selected only or all.
            xSubModel subModel = new DfEditMacro(analysisCaseFullName).GetSubModel();
            if (selectedOnly)
            {
                if (subModel != null)
                    selectedList = subModel.GetSelectedParticipatedMemberList();
                else selectedList = DbScreen.GenericMember.GetSelectedList();
            }
            else
            {
                if (subModel != null)
                    selectedList = subModel.GetParticipatedGenericMemberList().GetValueList();
                else selectedList = DbScreen.GenericMember.GetList().GetValueList();
            }
            return selectedList;


		}
		#endregion COLLECT_DATA
		
		#region WINDOWS_DESIGNER_GENERATED_CODE

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// GrpRptBaseDgv
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.Name = "GrpRptBaseDgv";
			this.Text = "GrpRptBaseDgv";
			this.Load += new System.EventHandler(this.GrpRptBaseDgv_Load);
			this.ResumeLayout(false);

		}
        #endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
