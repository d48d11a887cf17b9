/*
 * Edits a project's current settings: a default blockage factor, a stretching type and a history
 * of current profiles. On load it reads a history and builds a working history from it. The Edit,
 * Import, Export and E/I buttons all act on that working history. SetDataFromScreen parses the two
 * screen values into fields. IsDataModified compares those fields and the working history with the
 * stored values, and Save writes them back.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// Window to take current-related inputs.
	/// </summary>
	public class FrmCurrentData : FrmApplyCancel
	{
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.TextBox txtBlockage;
		private System.Windows.Forms.ComboBox cmbStretchingType;
		private System.Windows.Forms.Button btnCurrentImport;
		private System.Windows.Forms.Button btnCurrentExport;
		private System.Windows.Forms.Button btnEI;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cmbDirection;
		private System.Windows.Forms.Label label2;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// History as read on load; only used as the baseline that IsDataModified compares against.
		/// </summary>
		private DfCurrentHistory CurrentHistory0;
		/// <summary>
		/// Working history that every button acts on and that Save writes.
		/// </summary>
		private DfCurrentHistory CurrentHistoryNew;
		/// <summary>
		/// Holds the parsed blockage text only after SetDataFromScreen succeeds.
		/// </summary>
		private double brokageFactor;
		/// <summary>
		/// Zero-based combo index, while the stored property is one-based.
		/// </summary>
		private int stretchTypeSelectedIndex;

		/// <summary>
		/// Unit system whose default value is set by the unit system of the project.
		/// </summary>
		private UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

		/// <summary>
		/// Constructor
		/// </summary>
		public FrmCurrentData()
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbStretchingType = new System.Windows.Forms.ComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.txtBlockage = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnCurrentImport = new System.Windows.Forms.Button();
			this.btnCurrentExport = new System.Windows.Forms.Button();
			this.btnEI = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmbDirection = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(203, 212);
			this.btnCancel.Size = new System.Drawing.Size(160, 23);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(39, 212);
			this.btnApply.Size = new System.Drawing.Size(160, 23);
			// 
			// cmbStretchingType
			// 
			this.cmbStretchingType.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.cmbStretchingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStretchingType.Items.AddRange(new object[] {
																   "Vertical",
																   "Linear",
																   "Non-Linear"});
			this.cmbStretchingType.Location = new System.Drawing.Point(267, 48);
			this.cmbStretchingType.Name = "cmbStretchingType";
			this.cmbStretchingType.Size = new System.Drawing.Size(117, 21);
			this.cmbStretchingType.TabIndex = 33;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(8, 48);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(82, 13);
			this.label19.TabIndex = 32;
			this.label19.Text = "Stretching Type";
			// 
			// txtBlockage
			// 
			this.txtBlockage.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.txtBlockage.Location = new System.Drawing.Point(267, 16);
			this.txtBlockage.Name = "txtBlockage";
			this.txtBlockage.Size = new System.Drawing.Size(117, 20);
			this.txtBlockage.TabIndex = 37;
			this.txtBlockage.Text = "1.0";
			this.txtBlockage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(159, 13);
			this.label3.TabIndex = 36;
			this.label3.Text = "Default Current Blockage Factor";
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnEdit.Location = new System.Drawing.Point(26, 58);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(160, 23);
			this.btnEdit.TabIndex = 43;
			this.btnEdit.Text = "Edit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnCurrentImport
			// 
			this.btnCurrentImport.Location = new System.Drawing.Point(26, 87);
			this.btnCurrentImport.Name = "btnCurrentImport";
			this.btnCurrentImport.Size = new System.Drawing.Size(160, 23);
			this.btnCurrentImport.TabIndex = 54;
			this.btnCurrentImport.Text = "Import";
			this.btnCurrentImport.Click += new System.EventHandler(this.btnCurrentImport_Click);
			// 
			// btnCurrentExport
			// 
			this.btnCurrentExport.Location = new System.Drawing.Point(211, 87);
			this.btnCurrentExport.Name = "btnCurrentExport";
			this.btnCurrentExport.Size = new System.Drawing.Size(160, 23);
			this.btnCurrentExport.TabIndex = 53;
			this.btnCurrentExport.Text = "Export";
			this.btnCurrentExport.Click += new System.EventHandler(this.btnCurrentExport_Click);
			// 
			// btnEI
			// 
			this.btnEI.Location = new System.Drawing.Point(211, 58);
			this.btnEI.Name = "btnEI";
			this.btnEI.Size = new System.Drawing.Size(160, 23);
			this.btnEI.TabIndex = 55;
			this.btnEI.Text = "E/I";
			this.btnEI.Click += new System.EventHandler(this.btnEI_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.cmbDirection);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.btnEI);
			this.groupBox1.Controls.Add(this.btnCurrentExport);
			this.groupBox1.Controls.Add(this.btnCurrentImport);
			this.groupBox1.Controls.Add(this.btnEdit);
			this.groupBox1.Location = new System.Drawing.Point(13, 80);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(398, 122);
			this.groupBox1.TabIndex = 56;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Current Profile Data";
			// 
			// cmbDirection
			// 
			this.cmbDirection.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.cmbDirection.Items.AddRange(new object[] {
															  "X-Y Plane Angle",
															  "Vector Components"});
			this.cmbDirection.Location = new System.Drawing.Point(211, 24);
			this.cmbDirection.Name = "cmbDirection";
			this.cmbDirection.Size = new System.Drawing.Size(160, 21);
			this.cmbDirection.TabIndex = 57;
			this.cmbDirection.Text = "Vector Components";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(26, 27);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(133, 13);
			this.label2.TabIndex = 56;
			this.label2.Text = "Current Direction Definition";
			// 
			// FrmCurrentData
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(420, 246);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.txtBlockage);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbStretchingType);
			this.Controls.Add(this.label19);
			this.Name = "FrmCurrentData";
			this.Text = "Current Data";
			this.Load += new System.EventHandler(this.FrmCurrentData_Load);
			this.Controls.SetChildIndex(this.label19, 0);
			this.Controls.SetChildIndex(this.cmbStretchingType, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.txtBlockage, 0);
			this.Controls.SetChildIndex(this.btnApply, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// The edit window is given the working history itself, so records it changes belong to
			// CurrentHistoryNew.
			FrmCurrentHistory edit=new FrmCurrentHistory(CurrentHistoryNew,cmbDirection.SelectedIndex);
			edit.ShowAt(this);
		}

		private void FrmCurrentData_Load(object sender, System.EventArgs e)
		{
			cmbDirection.SelectedIndex=CurrentProfile.VELO_COMP_MODE;
			CurrentHistory0=new DfCurrentHistory();
			CurrentHistory0.Read();
			// Built from the history just read, so the two start equal and IsDataModified reports
			// no history change until an edit.
			CurrentHistoryNew=new DfCurrentHistory(CurrentHistory0);
			
			SetToScreen();
		}

		/// <summary>
		/// Method to return a string expression for display from data.
		/// </summary>
		/// <param name="data">Data whose display expression is calculated.</param>
		/// <returns>Calculated string expression.</returns>
		public string ToDisplayString(object data)
		{
			return ObjectUtil.ToDisplayString(data);
		}

		private void SetToScreen()
		{
			// The stored type is one-based with a default of 1, so stored 3 selects index 2
			// ("Non-Linear") and a missing value selects index 0.
			cmbStretchingType.SelectedIndex=GS.GetInt(CapPropList.CURRENT_STRETCH_TYPE,1)-1;
			// A stored 0 gives index -1, which is reset to the first entry.
			if(cmbStretchingType.SelectedIndex<0)
			{
				cmbStretchingType.SelectedIndex=0;
			}
			txtBlockage.Text=GS.GetDouble(CapPropList.CURRENT_BROKAGE_FACTOR,1).ToString();		
		}

		/// <summary>
		/// Method to check if any modification is made.
		/// </summary>
		/// <returns>Boolean expression indicating whether any modification was made or not.</returns>
		protected override bool IsDataModified()
		{
			// Undoes the one-based offset: index 2 matches stored 3.
			if(stretchTypeSelectedIndex!=GS.GetInt(CapPropList.CURRENT_STRETCH_TYPE,1)-1) return true;
			if(brokageFactor!=GS.GetDouble(CapPropList.CURRENT_BROKAGE_FACTOR,1)) return true;
			if(!CurrentHistoryNew.EqualD(CurrentHistory0)) return true;
			return false;
		}

		/// <summary>
		/// Method to set data from the screen.
		/// </summary>
		/// <returns>Boolean expression indicating whether data could be set from the screen or not.</returns>
		protected override bool SetDataFromScreen()
		{
			try
			{
				// Text such as "abc" makes Double.Parse throw, which is caught below and leaves
				// both fields unchanged.
				brokageFactor=Double.Parse(txtBlockage.Text);
				stretchTypeSelectedIndex=cmbStretchingType.SelectedIndex;
			}
			catch(Exception ex)
			{
				MessageUtil.NotSaveBadData(ex);
				// Returning false reports that the screen could not be read.
				return false;
			}
			return true;
		}
	
		protected override void Save()
		{
			GS.ProjProp.Put(CapPropList.CURRENT_BROKAGE_FACTOR,brokageFactor);
			// Adds 1 back so the stored type stays one-based.
			GS.ProjProp.Put(CapPropList.CURRENT_STRETCH_TYPE,stretchTypeSelectedIndex+1);
			CurrentHistoryNew.Write();
		}

		/// <summary>
		/// Passed by ref to export so that call can replace it; import receives its current value.
		/// </summary>
		string FileLocation;

		private void btnCurrentExport_Click(object sender, System.EventArgs e)
		{
			DfCurrentHistory.SaveCurrentProfileTextData(ref FileLocation,
				CurrentHistoryNew.Profiles,Unit,cmbDirection.SelectedIndex);			
		}

		private void btnCurrentImport_Click(object sender, System.EventArgs e)
		{
			ArrayList profiles=DfCurrentHistory.ReadCurrentProfileTextData(FileLocation,Unit,cmbDirection.SelectedIndex);
			// A null result leaves the working profiles as they were.
			if(profiles!=null)
			{
				CurrentHistoryNew.Profiles=profiles;
			}
		}

		private void btnEI_Click(object sender, System.EventArgs e)
		{
			// Passes the working history, the project unit system and the chosen direction mode.
			CurrentHistory.CallEI(CurrentHistoryNew,Unit,this,cmbDirection.SelectedIndex);
		}
	}
}
