using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// RptMembersInitialDeformations is the report for the RptMembersInitialDeformations Report in ReportWindow.
	/// </summary>
	public class RptMembersInitialDeformations : RptMembers
	{
		/// <summary>
		/// This is false from the parameterless constructor, so every member is listed.
		/// </summary>
		bool	CondensedData;

		/// <summary>
		/// The field is initialized when the report is constructed, so it keeps the table object
		/// that DbScreen.MemberDeformations held at that moment.
		/// </summary>
		private DfMemberDeformations Deformations = DbScreen.MemberDeformations;
		
		public RptMembersInitialDeformations() {}

		public RptMembersInitialDeformations(bool condenseData)
		{
			CondensedData = condenseData;
		}

		public override void SetTitle() 
		{
			this.Title = "//CAP Member Initial Deformation Report " + this.GetTitleAppended();;
		}
		
		public override void SetHeaders() 
		{
			this.Headers = new string[] { 
				"//Group_Name", "Member_Name", 
				"I_Rotation_2", "J_Rotation_2", 
				"I_Rotation_3", "J_Rotation_3", 
				"I_Torsion", "J_Torsion", 
				"I_Axial", "J_Axial", 
				"I_Shear_2", "J_Shear_2",
				"I_Shear_3", "J_Shear_3"
			};
		}

		///
		/// Details of data
		///
		public override void SetData() 
		{
			int	rows = this.members.Length;
			System.Collections.ArrayList	m_members = new System.Collections.ArrayList();
			
			// The first pass collects the members to keep into m_members, and rows shrinks to
			// their count. The fill loop then indexes that list instead of members.
			if (this.CondensedData) 
			{
				for(int i = 0; i < rows; i ++) 
				{
					DrGenericMember m = (DrGenericMember) this.members[i];
					Double12D d12d = this.Deformations.GetDeformations(m.Name);

					if (!d12d.EqualZero()) 
					{
						m_members.Add(m);
					}	//	if()
				}	//	for()

				rows = m_members.Count;
			}	//	CondensedData

			int	columns = 14;
			this.Data = new string[rows, columns];
				
			// The multiplier is read once and applied only to indices 6 to 11.
			double lengthMult = Unit.GetLengthMultiplier();

			for(int i = 0; i < rows; i ++) 
			{
				DrGenericMember m = null;
	
				if (this.CondensedData) 
				{
					m = (DrGenericMember) m_members[i];
				}
				else 
				{
					m = (DrGenericMember) this.members[i];
				}	// if		

				
				this.Data[i, 0] = this.GetGroupName(m.Name);
				this.Data[i, 1] = this.GetMemberName(m.Name);
				
				Double12D dm = this.Deformations.GetDeformations(m.Name);
				// Indices 0 to 5 are unscaled and indices 6 to 11 are scaled. For example, with a
				// multiplier of 1000, a stored axial value of 0.002 is shown as 2.
				this.Data[i, 2] = ToDisplayString(dm.Data[0]);
				this.Data[i, 3] = ToDisplayString(dm.Data[1]);
				this.Data[i, 4] = ToDisplayString(dm.Data[2]);
				this.Data[i, 5] = ToDisplayString(dm.Data[3]);
				this.Data[i, 6] = ToDisplayString(dm.Data[4]);
				this.Data[i, 7] = ToDisplayString(dm.Data[5]);
				this.Data[i, 8] = ToDisplayString(lengthMult * dm.Data[6]);
				this.Data[i, 9] = ToDisplayString(lengthMult * dm.Data[7]);
				this.Data[i, 10] = ToDisplayString(lengthMult * dm.Data[8]);
				this.Data[i, 11] = ToDisplayString(lengthMult * dm.Data[9]);
				this.Data[i, 12] = ToDisplayString(lengthMult * dm.Data[10]);
				this.Data[i, 13] = ToDisplayString(lengthMult * dm.Data[11]);
			}	//	for()
		}	//	SetData()

		public virtual void Export(TextBox txtBox, int type, Form frmParent, int unitID)
		{
			// GetSelected refreshes the member set before the text is built, so the export
			// reflects the current selection.
			this.GetSelected();
			txtBox.Text = this.GetExportData();
		}	//	Export

		public override string GetExportData() 
		{
			string	reportString = "";
			// The export loops over all members, so condensing has no effect on the exported text.
			int	c = this.members.Length;
			double lengthMult = Unit.GetLengthMultiplier();

			for(int i = 0; i < c; i ++) 
			{
				DrGenericMember m = (DrGenericMember) this.members[i];
				this.GetGroup(m.Name);

				// Each line gives group and member separated by a tab, then twelve tab-prefixed
				// values in the same order and scaling as SetData. Each line ends with CR LF.
				reportString += this.GetGroupName(m.Name) + "\t" + this.GetMemberName(m.Name) ;

				Double12D dm = this.Deformations.GetDeformations(m.Name);
				reportString += 
					"\t" + ToDisplayString(dm.Data[0]) +
					"\t" + ToDisplayString(dm.Data[1]) +
					"\t" + ToDisplayString(dm.Data[2]) +
					"\t" + ToDisplayString(dm.Data[3]) +
					"\t" + ToDisplayString(dm.Data[4]) +
					"\t" + ToDisplayString(dm.Data[5]) +
					"\t" + ToDisplayString(lengthMult * dm.Data[6]) +
					"\t" + ToDisplayString(lengthMult * dm.Data[7]) +
					"\t" + ToDisplayString(lengthMult * dm.Data[8]) +
					"\t" + ToDisplayString(lengthMult * dm.Data[9]) +
					"\t" + ToDisplayString(lengthMult * dm.Data[10]) +
					"\t" + ToDisplayString(lengthMult * dm.Data[11]);
							
				reportString += "\r\n";
			}	//	for()

			return reportString;
		}	//	GetExportData
	}	//	RptMembersInitialDeformations
}	//	namespace
