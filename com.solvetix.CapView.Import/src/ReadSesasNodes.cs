/*
 * Reads fixed-column node records into nodes. Each line gives a number, three coordinates and a
 * six-character freedom code, and a setting line can change the name prefix for later nodes.
 */
using System;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{
	public class ReadSesasNodes : ReadFixedNodes
	{
		private string NamePrefix = "";
		public ReadSesasNodes(string dataFileName, string preFix):base(dataFileName)
		{
			//Default to SESAS Line Data
			this.Delimitors = new string[]{"%"};			

			if(preFix != null && preFix.Trim().Length>0)
			{
				this.NamePrefix = preFix;
			}
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			if(rowDataStr==null || rowDataStr.Length<=4)
			{
				return false;
			}
			// Node number 0 marks a non-data line. The comparison includes the current name
			// prefix, because the node name is built with it.
			if((NamePrefix+"0").Equals(rowDataStr[0]))
			{
				return false;
			}

			return true;
		}

		protected override bool ProcessLineData()
		{	

			if(CurrentLine.StartsWith("Name Prefix ="))
			{
				string newPrefix = CurrentLine.Substring(13).Trim();
				if(newPrefix.Length>0)
				{
					this.NamePrefix = newPrefix;
				}
				return true;
			}


			string[] rowDataStr = new string[5];

			// Example: prefix "P" and number 12 give node "P12". Coordinates come from columns 10,
			// 20 and 30, and the freedom code from column 44.
			int nameInt = base.ReadInt(1, 4);
			rowDataStr[0] = NamePrefix+nameInt.ToString();

			rowDataStr[1] = base.ReadString(10, 10);
			rowDataStr[2] = base.ReadString(20, 10);
			rowDataStr[3] = base.ReadString(30, 10);
			rowDataStr[4] = base.ReadString(44, 6);

			if(!IsDataGood(rowDataStr))
			{
				return false;
			}		
			
			char nodeType = CurrentLine[0];

			return this.Import(rowDataStr, rowDataStr[0]);

		}

		protected override bool SetData(DrNode n, string[] rowDataStr)
		{
			//IHasName
			n.Name = rowDataStr[0];

			//INode
			n.PointT = new Double3D(rowDataStr[1], rowDataStr[2], rowDataStr[3]);
			// The first three freedom characters set translation and the next three set rotation.
			// A code shorter than three or six characters leaves the matching part unset.
			if(rowDataStr.Length >=5 && rowDataStr[4] != null)
			{
				//Degree of freedom
				if(rowDataStr[4].Length>= 3)
				{
					n.DofT = new Bool3D(rowDataStr[4].Substring(0,3));
				}
				if(rowDataStr[4].Length>= 6)
				{
					n.DofR = new Bool3D(rowDataStr[4].Substring(3,3));
				}
			}

			return true;
		}
	}
}
