using System;
using System.ComponentModel;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// Window to take current profiles changing over time.
	/// </summary>
	public class FrmCurrentHistory : FrmDataRecords
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox txtTimeStart;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.TextBox txtNoOfElev;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cmbDirection;
		private System.Windows.Forms.Label label2;

		CurrentHistory CHistory;
		CurrentProfile CProfile=new CurrentProfile();
		CurrentProfile CProfileScreen=new CurrentProfile();

		/// <summary>
		/// Unit system whose default value is set by the unit system of the project.
		/// </summary>
		public UnitSystem unit=new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="cHistory">Current history whose profiles are edited.</param>
		/// <param name="dirType">Type of the current direction definition.</param>
		public FrmCurrentHistory(CurrentHistory cHistory,int dirType):base(cHistory.Profiles)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The profiles are edited in place on this history object; this form does not copy
			// them.
			CHistory=cHistory;	
			// Setting the index here raises SelectedIndexChanged, whose handler does nothing.
			cmbDirection.SelectedIndex=dirType;
			
		}

		/// <summary>
		/// Method to set the current record.
		/// </summary>
		/// <param name="obj">Record set to the current record.</param>
		public override void SetCurrentRecord(object obj)
		{
			CProfile=(CurrentProfile)obj;
		}

		/// <summary>
		/// Methdo to return a current record.
		/// </summary>
		/// <returns>A current record.</returns>
		public override object GetCurrentRecord()
		{
			return CProfile;
		}

		/// <summary>
		/// Method to return a new record.
		/// </summary>
		/// <returns>A new record.</returns>
		public override object NewRecord()
		{
			return new CurrentProfile();
		}

		/// <summary>
		/// Method to return a new record where the original record is given.
		/// </summary>
		/// <param name="obj">Original record.</param>
		/// <returns>A new record.</returns>
		public override object NewRecord(object obj)
		{
			return new CurrentProfile((CurrentProfile)obj);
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
			this.txtTimeStart = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnEdit = new System.Windows.Forms.Button();
			this.txtNoOfElev = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cmbDirection = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txtTimeStart
			// 
			this.txtTimeStart.Location = new System.Drawing.Point(260, 16);
			this.txtTimeStart.Name = "txtTimeStart";
			this.txtTimeStart.Size = new System.Drawing.Size(182, 20);
			this.txtTimeStart.TabIndex = 25;
			this.txtTimeStart.Text = "0.0";
			this.txtTimeStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(220, 23);
			this.label1.TabIndex = 24;
			this.label1.Text = "Time at which Current Profile Occurs (sec)";
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(8, 112);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(434, 23);
			this.btnEdit.TabIndex = 44;
			this.btnEdit.Text = "Edit this Current Profile";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// txtNoOfElev
			// 
			this.txtNoOfElev.Location = new System.Drawing.Point(260, 80);
			this.txtNoOfElev.Name = "txtNoOfElev";
			this.txtNoOfElev.ReadOnly = true;
			this.txtNoOfElev.Size = new System.Drawing.Size(178, 20);
			this.txtNoOfElev.TabIndex = 46;
			this.txtNoOfElev.Text = "0";
			this.txtNoOfElev.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(236, 23);
			this.label4.TabIndex = 45;
			this.label4.Text = "Number of Elevations for this Current Profile";
			// 
			// cmbDirection
			// 
			this.cmbDirection.Items.AddRange(new object[] {
															  "X-Y Plane Angle",
															  "Vector Components"});
			this.cmbDirection.Location = new System.Drawing.Point(218, 48);
			this.cmbDirection.Name = "cmbDirection";
			this.cmbDirection.Size = new System.Drawing.Size(224, 21);
			this.cmbDirection.TabIndex = 48;
			this.cmbDirection.Text = "Vector Components";
			this.cmbDirection.SelectedIndexChanged += new System.EventHandler(this.cmbDirection_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(184, 16);
			this.label2.TabIndex = 47;
			this.label2.Text = "Current Direction Definition";
			// 
			// FrmCurrentHistory
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(450, 230);
			this.Controls.Add(this.cmbDirection);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtNoOfElev);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.txtTimeStart);
			this.Controls.Add(this.label1);
			this.Name = "FrmCurrentHistory";
			this.Text = "Current Profile History Data";
			this.Load += new System.EventHandler(this.FrmCurrentHistory_Load);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.txtTimeStart, 0);
			this.Controls.SetChildIndex(this.btnEdit, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.txtNoOfElev, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.cmbDirection, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void FrmCurrentHistory_Load(object sender, System.EventArgs e)
		{
			SetRecordDataToScreen(CProfile);
		}

		/// <summary>
		/// Method to check if there is an error in the given record.
		/// </summary>
		/// <param name="rec">A record to be checked.</param>
		/// <returns>A string expression indicating the type of an error.</returns>
		public override System.String GetMessageFromVerification(object rec)
		{
			CurrentProfile cur=(CurrentProfile)rec;
			foreach(CurrentProfile item in CHistory.Profiles)
			{
				// The starting time must be unique among existing profiles, compared at display
				// precision, so two times that format the same count as a duplicate.
				if(ObjectUtil.EqualUnderDisplay(item.StartingTime,cur.StartingTime))
				{
					return "Cannot create a record that has the same starting time as one of the existing ones.";
				}
				
				// Every profile in a history must have the same number of elevations. For example,
				// with existing profiles of 5 elevations, a new one with 6 is rejected.
				if(item.NoOfElevations!=cur.NoOfElevations)
				{
					return "Cannot create a record that has the different number of elevations from the existing ones.";
				}
			}
			// Null means the record passed verification.
			return null;
		}

		/// <summary>
		/// Method to set a record to the data in the given screen.
		/// </summary>
		/// <param name="record">Record whose data are to be transformed on the screen.</param>
		public override void SetRecordDataToScreen(object record)
		{
			CurrentProfile curprocurrent=(CurrentProfile)record;
			txtTimeStart.Text=ObjectUtil.Format(curprocurrent.StartingTime);
			txtNoOfElev.Text=curprocurrent.NoOfElevations.ToString();
			// CProfileScreen holds a copy of the record's data, so edits made through the edit
			// dialog do not touch the record until SetRecordDataFromScreen runs.
			CProfileScreen.Set(curprocurrent);

			SetAndShow();
			

		}
		
		/// <summary>
		/// Method to check if the first record is not equablt ot the next one.
		/// </summary>
		/// <param name="originRecord">The next record.</param>
		/// <returns>Boolean expression indicating whether the first record is not equal to the next one.</returns>
		public override bool NotEqual(object originRecord)
		{
			return !((CurrentProfile)GetCurrentRecord()).EqualD((CurrentProfile)originRecord);
		}

		/// <summary>
		/// Method to set data from a specified screen.
		/// </summary>
		/// <param name="record">A record that receives the data from the screen.</param>
		public override void SetRecordDataFromScreen(object record)
		{
			CurrentProfile cur=(CurrentProfile)record;
			// The profile data is copied first and the starting time second, so the time typed in
			// the text box takes precedence over the time held in CProfileScreen.
			cur.Set(CProfileScreen);
			// A non-numeric time throws here.
			cur.StartingTime=Double.Parse(txtTimeStart.Text);	
		}

		/// <summary>
		/// Method to sort the records that are currently in the memeory.
		/// </summary>
		public override void SortRecords()
		{
			CHistory.SortProps();
			
			SetAndShow();

		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			FrmEditCurrent fe=null;
			// The time is parsed before opening the editor so the profile passed to it carries the
			// value currently typed; non-numeric text throws.
			CProfileScreen.StartingTime=Double.Parse(txtTimeStart.Text);
			
			
			// Any selection other than vector components, including none, opens the angle editor.
			if(cmbDirection.SelectedIndex==CurrentProfile.VELO_COMP_MODE)
			{
				fe=new FrmEditCurrentVector(CProfileScreen,GetHeadersWithoutUnit(CurrentProfile.VELO_COMP_MODE));
		
			}
			else
			{
				fe=new FrmEditCurrentAngle(CProfileScreen,GetHeadersWithoutUnit(CurrentProfile.USE_ANGLE_MODE));
			}
	
			if(fe.ShowDialogAt(this)==System.Windows.Forms.DialogResult.OK)
			{
				// On OK the screen profile is replaced by the editor's result; on cancel the
				// earlier screen data is kept.
				CProfileScreen =fe.Profile;
				txtNoOfElev.Text=CProfileScreen.NoOfElevations.ToString();
				CProfileScreen.IsAnyZeroVelocity();
			}
			
		}

		/// <summary>
		/// Method to return headers with the unit displayed.
		/// </summary>
		/// <param name="type">Type of the current direction definition.</param>
		/// <returns>An array of strings.</returns>
		public System.String[] GetHeadersWithUnit(int type)
		{
			System.String[] headers=null;
			// For example, with a length unit of "m" this gives "(m/sec)".
			String unitStr="("+unit.GetLengthUnit()+"/sec)";
			if(type==CurrentProfile.USE_ANGLE_MODE)
			{
				int count=CurrentProfile.AngleHeaders.Length;
				headers=new System.String[count];
				for(int i=0;i<count;i++)
				{
					headers[i]=CurrentProfile.AngleHeaders[i];
				}
				// In angle mode the speed column is at index 2; in vector mode it is at index 4.
				// Both indices assume the header arrays are at least that long.
				headers[2]+=unitStr;
			}
			else
			{
				int count=CurrentProfile.VectorHeaders.Length;
				headers=new System.String[count];
				for(int i=0;i<count;i++)
				{
					headers[i]=CurrentProfile.VectorHeaders[i];
				}
				headers[4]+=unitStr;
			}
			// Column 0 (elevation) gets the plain length unit in both modes.
			headers[0]+="("+unit.GetLengthUnit()+")";
			return headers;
		}

		/// <summary>
		/// Method to return headers without the unit displayed.
		/// </summary>
		/// <param name="type">Type of the current direction definition.</param>
		/// <returns>An array of strings.</returns>
		public System.String[] GetHeadersWithoutUnit(int type)
		{
			System.String[] headers=null;
			if(type==CurrentProfile.USE_ANGLE_MODE)
			{
				int count=CurrentProfile.AngleHeaders.Length;
				headers=new System.String[count];
				for(int i=0;i<count;i++)
				{
					headers[i]=CurrentProfile.AngleHeaders[i];
				}
			}
			else
			{
				int count=CurrentProfile.VectorHeaders.Length;
				headers=new System.String[count];
				for(int i=0;i<count;i++)
				{
					headers[i]=CurrentProfile.VectorHeaders[i];
				}
			}
			
			return headers;

		}

		private void cmbDirection_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}
	}
}
