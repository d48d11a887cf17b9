/*
 * Converts cable elements into numbered cable entries and writes them as fixed-width records: a
 * control card, then one block per force-deformation table. Convert has to run before writing. It
 * gives each cable the next number from the caller's counter and links it to a table. The link is
 * the table's position from IndexOfMatList plus one. WriteControl reads ElemList[0], so it needs
 * at least one converted cable. WriteMat then writes each table's sizes, projections and forces,
 * and both WriteF10 overloads wrap the values at a set count per line.
 */
using System.IO;
using System;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;
using System.Collections;

namespace com.solvetix.CapView.SeaStar
{
	/// <summary>
	/// Summary description for E10CableList.
	/// </summary>
	public class E10CableList : ElementList
	{
		public E10CableList()
		{

		}

		/// <summary>
		/// Writes the element type, cable count, the first cable's number, Dk0, Dkt, the results
		/// flag and group label, then MatList's count on a line of its own.
		/// </summary>
		protected override void WriteControl(StreamWriter outFile, DrGroup group)
		{
			outFile.Write("{0, 5:G}", this.GetElementType());
			outFile.Write("{0, 5:G}", this.ElemList.Count);
			outFile.Write("{0, 5:G}", ((E10Cable)ElemList[0]).drCableElem.ObjectNumber);
			outFile.Write(ObjectUtil.To10Chars(group.Dk0));
			outFile.Write(ObjectUtil.To10Chars(group.Dkt));
			// Four spaces stand in for "POST" when SaveResults is 0, so the columns after it keep
			// their width.
			outFile.Write("     {0}", group.SaveResults!=0?"POST":"    ");
			outFile.Write(" (GROUP {0}) ", group.SequenceNumber);
			outFile.WriteLine( group.Name + " " +this.ElementTypeName());
			outFile.WriteLine("{0, 5:G}", this.MatList.Count);
		}
		
		protected override void WriteMat(System.IO.StreamWriter outFile, DrGroup group)
		{
			for (int i = 0; i< MatList.Count; i++)
			{
				DrCableFDTable fd = (DrCableFDTable) MatList[i];
				// Tables are numbered from 1, which matches FDTableNo being the list index plus
				// one.
				outFile.Write("{0, 5:G}", (i+1).ToString());			// FD number
				outFile.Write("{0, 5:G}", fd.HorizontalProjection.Length.ToString());
				// The vertical count is the row count used to split both 2D force arrays into
				// rows.
				int vCount = fd.VerticalProjection.Length;			// vertical data count
				outFile.WriteLine("{0, 5:G}", vCount.ToString());			
				WriteF10(outFile, fd.HorizontalProjection, 10);				// x
				WriteF10(outFile, fd.VerticalProjection, 10);					// y
				WriteF10(outFile, fd.HorizontalForces, vCount, 10);			// x
				WriteF10(outFile, fd.VerticalForces, vCount, 10);				// y

				// The check runs after the table is written, so a bad table's lines are already in
				// the file when the exception is thrown.
				if (vCount == 0 || fd.HorizontalProjection.Length == 0)
					throw new Exception("Data Error! Cable Element Force Deformation Properties, named "+ fd.Name + ", are not defined correctly.");				
			}
		}

		/// <summary>
		/// Writes a 2D array row by row, with hCount = data.Length / vCount values per row; for
		/// example a 3 by 4 array gives hCount 4, so with 10 per line, ten values go on one line
		/// and two on the next.
		/// </summary>
		private void WriteF10(StreamWriter outFile, double[,] data, int vCount, int noDataInLine)
		{
			// An empty table still gets an empty line, so the record keeps its line count.
			if (vCount == 0)
			{
				outFile.WriteLine("");
				return;
			}
			// The count starts at 1, so the value written when it reaches noDataInLine uses
			// WriteLine and ends the line.
			int cCount = 1;
			int hCount = data.Length/vCount;
			bool nlRequired = false;
			for (int v= 0; v< vCount; v++)
			{
				for (int h= 0; h< hCount; h++)
				{
					if (cCount < noDataInLine)
					{
						outFile.Write(ObjectUtil.To10Chars(data[v, h]));
						cCount++;						
						nlRequired = true;
					}
					else
					{
						outFile.WriteLine(ObjectUtil.To10Chars(data[v, h]));
						cCount = 1;
						nlRequired = false;
					}
				}	
			}
			// Ends a last line that holds fewer than noDataInLine values.
			if (nlRequired)
			{
				outFile.WriteLine("");
			}
		}
		
		/// <summary>
		/// Same wrapping for a 1D array; an empty array writes nothing, not even a blank line.
		/// </summary>
		private void  WriteF10(StreamWriter outFile, double[] data, int noDataInLine)
		{
			int cCount = 1;			
			bool nlRequired = false;
			for (int j= 0; j< data.Length; j++)
			{
				if (cCount < noDataInLine)
				{
					outFile.Write( ObjectUtil.To10Chars(data[j]));
					cCount++;					
					nlRequired = true;
				}
				else
				{
					outFile.WriteLine(ObjectUtil.To10Chars(data[j]));
					cCount=1;
					nlRequired = false;
				}
			}
			if (nlRequired)
			{
				outFile.WriteLine("");
			}
		}

		protected override int GetElementType()
		{
			return 10;
		}
		protected override string  ElementTypeName()
		{
			return "Cable";
		}

		/// <summary>
		/// Numbers each cable in order starting at seastarNumber and moves the caller's counter on.
		/// A missing table is shown to the user and counted as an error, and the cable is still added with
		/// FDTableNo left unset.
		/// </summary>
		public int Convert(ArrayList eList, ref  int seastarNumber, DrGroup group)
		{
			int errorCount = 0;
			this.Clear();
			DbCableFDTable dbFDTable = DbScreen.CableFDList;
			foreach (DrCableElem e in eList)
			{
				e.ObjectNumber = seastarNumber;
				seastarNumber++;
				E10Cable cableE = new E10Cable(e);
				DrCableFDTable fdp = null;
				// Get reports whether the name was found, and the matching table is then read from
				// CableFDTable on the same lookup object.
				if (dbFDTable.Get(e.FDTableName))
				{
					fdp = dbFDTable.CableFDTable;
				}
				if (fdp == null)
				{
					System.Windows.Forms.MessageBox.Show("Could not find Force Deformation Properties named "+e.FDTableName+" of Cable element "+e.Name, "Model Error");
					errorCount++;
				}
				else
				{
					cableE.FDTableNo = this.IndexOfMatList(fdp)+1;
				}
				this.ElemList.Add(cableE);
			}
			return errorCount;
		}


	}
}
