/*
 * Reads two-line section records into AISC-style sections. Each section is named by a prefix plus
 * the record number, and its inch values are converted to feet.
 */
using System;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{
	public class ReadSesasSections : ReadFixedAisc
	{
		private string NamePrefix = "SESAS";
		public ReadSesasSections(string dataFileName, string preFix): base(dataFileName)
		{
			//Default to SESAS Line Data
			this.Delimitors = new string[]{"%"};			
			if(preFix != null && preFix.Trim().Length>0)
			{
				this.NamePrefix = preFix;
			}
		}

		#region main routine
		protected override bool IsDataGood(string[] rowDataStr)
		{
			if(rowDataStr==null || rowDataStr.Length<9)
			{
				return false;
			}

			return true;
		}

		
		protected override bool Import(string[] rowDataStr)
		{
			return this.Import(rowDataStr, rowDataStr[0]);
		}

		protected override bool ProcessLineData()
		{
			string[] rowDataStr = new string[9];
			
			int nameInt = base.ReadInt(1, 4);

			// The default prefix is "SESAS", so record 7 becomes "SESAS7", the same name type '5'
			// members build with the default section prefix.
			rowDataStr[0] =NamePrefix+nameInt.ToString();
			rowDataStr[1] = base.ReadString(20, 10);
			rowDataStr[2] = base.ReadString(30, 10);
			rowDataStr[3] = base.ReadString(40, 10);
			rowDataStr[4] = base.ReadString(50, 10);
			
			// The second line holds depth, flange width, flange thickness and web thickness in its
			// first four 10-column fields.
			base.GetNextLine(false);

			rowDataStr[5] = base.ReadString(0, 10);
			rowDataStr[6] = base.ReadString(10, 10);
			rowDataStr[7] = base.ReadString(20, 10);
			rowDataStr[8] = base.ReadString(30, 10);
			
			if(!IsDataGood(rowDataStr))
			{
				return false;
			}		
			
			return this.Import(rowDataStr, rowDataStr[0]);

		}
		#endregion
		
		
		#region utility

		/// <summary>
		/// Area is divided by 144, lengths by 12, and inertias and torsion by 20736 (12 to the
		/// fourth). For example, an area of 288 becomes 2 and an inertia of 41472 becomes 2.
		/// double.Parse throws on a blank field.
		/// </summary>
		protected override bool SetData(DrSecAISC sec, string[] rowDataStr)
		{
			//IHasName
			sec.Name = rowDataStr[0];

			//ISecAISC
			sec.Ax = double.Parse(rowDataStr[1])/144;
			sec.D = double.Parse(rowDataStr[5])/12;
			sec.J = double.Parse(rowDataStr[4])/20736;
			sec.Tw = double.Parse(rowDataStr[8])/12;
			sec.Bf = double.Parse(rowDataStr[6])/12;
			sec.Tf = double.Parse(rowDataStr[7])/12;
			sec.I22 = double.Parse(rowDataStr[2])/20736;
			sec.I33 = double.Parse(rowDataStr[3])/20736;
			sec.Recalculate(false);


			return true;
		}

		public override string GetFirstBadDataLine()
		{
			return "No data check is implemented.";
		}
		#endregion
	}	
}
