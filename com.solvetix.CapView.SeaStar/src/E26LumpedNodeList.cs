/*
 * Converts lumped-node entities into type-26 element records and writes them as one group block.
 * Convert numbers each entity and wraps it. It also collects each distinct stiffness, mass and
 * damping 6x6 matrix the entities name into three lists keyed by matrix name. Write then emits the
 * group control lines, every collected matrix, and each element tagged with the 1-based positions
 * of its matrices in those lists. Write relies on the lists that Convert fills, so Convert must
 * run first.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace com.solvetix.CapView.SeaStar
{

	/// <summary>
	/// Contains a list of the lumped nodes in a file.  
	/// </summary>
	public class E26LumpedNodeList
	{

		/// <summary>
		/// ElemList holds E26LumpedNode wrappers; the three sorted lists map a matrix name to its
		/// matrix object, so each name appears once and its key-order position becomes its number
		/// in the file.
		/// </summary>
		public ArrayList ElemList = new ArrayList();
		public SortedList StifList = new SortedList();
		public SortedList MassList = new SortedList();
		public SortedList DampList = new SortedList();


		/// <summary>
		/// Creates an instance of the class.
		/// </summary>
		public E26LumpedNodeList()
		{
		}

		private int NodeNumber(string nodeName)
		{
			return DbScreen.Node.GetNodeKNumberWithError(nodeName);
		}

		/// <summary>
		/// Writes the list to the file.
		/// </summary>
		/// <param name="outFile"></param>
		/// <param name="group"></param>
		public void Write(StreamWriter outFile, DrGroup group)
		{
			// First control line: element type, element count, and a link group number taken from
			// the first element's source entity, or -1 when the list is empty.
			outFile.Write("{0, 5:G}", GetElementType());
			outFile.Write("{0, 5:G}", ElemList.Count);	// number entries
			int linkGroupNumber = -1;
			if (ElemList.Count > 0) linkGroupNumber = ((Entity)((E26LumpedNode)ElemList[0]).drLn).ObjectNumber;
			outFile.Write("{0, 5:G}", linkGroupNumber);

			outFile.Write(((MemberGroup)group).Dk0.To10Chars());
			outFile.Write(((MemberGroup)group).Dkt.To10Chars());
			// Writes POST for any nonzero SaveResults, otherwise four blanks to keep the column
			// width.
			outFile.Write("     {0}", ((MemberGroup)group).SaveResults != 0 ? "POST" : "    ");
			outFile.Write(" (GROUP {0}) ", ((MemberGroup)group).SequenceNumber);
			outFile.WriteLine(((HasName)group).Name + " " + ElementTypeName());

			// Second control line gives how many stiffness, mass and damping matrices follow, in
			// that order.
			outFile.Write("{0, 5:G}", StifList.Count);
			outFile.Write("{0, 5:G}", MassList.Count);
			outFile.WriteLine("{0, 5:G}", DampList.Count);

			// Each matrix is written as a control line carrying the value from GetData(36), then
			// its 36 entries as six rows.
			for (int i = 0; i < StifList.Count; i++)
			{
				DrMatrixK6x6 mat = (DrMatrixK6x6)StifList.GetByIndex(i);
				WriteMatrixControl(i, outFile, (double)((DoubleListHasName)mat).GetData(36));
				Write6x6Matrix(((DoubleListHasName)mat).Doubles, outFile);
			}
			for (int i = 0; i < MassList.Count; i++)
			{
				DrMatrixM6x6 mat = (DrMatrixM6x6)MassList.GetByIndex(i);
				WriteMatrixControl(i, outFile, (double)((DoubleListHasName)mat).GetData(36));
				Write6x6Matrix(((DoubleListHasName)mat).Doubles, outFile);
			}
			for (int i = 0; i < DampList.Count; i++)
			{
				DrMatrixD6x6 mat = (DrMatrixD6x6)DampList.GetByIndex(i);
				WriteMatrixControl(i, outFile, (double)((DoubleListHasName)mat).GetData(36));
				Write6x6Matrix(((DoubleListHasName)mat).Doubles, outFile);
			}

			foreach (E26LumpedNode elem in ElemList)
			{
				// Matrix numbers are 1-based positions in the name-sorted list, so 0 means no
				// matrix; with names B and A, A is 1 and B is 2. A name missing from the list
				// gives IndexOfKey -1, which also yields 0.
				elem.StifMatrixNo = 0;
				if (((LumpedNode)elem.drLn).StiffMatrixName != null &&
					((LumpedNode)elem.drLn).StiffMatrixName.Trim().Length > 0)
				{
					elem.StifMatrixNo = StifList.IndexOfKey(((LumpedNode)elem.drLn).StiffMatrixName) + 1;
				}
				elem.MassMatrixNo = 0;
				if (((LumpedNode)elem.drLn).MassMatrixName != null &&
					((LumpedNode)elem.drLn).MassMatrixName.Trim().Length > 0)
				{
					elem.MassMatrixNo = MassList.IndexOfKey(((LumpedNode)elem.drLn).MassMatrixName) + 1;
				}
				elem.DampMatrixNo = 0;
				if (((LumpedNode)elem.drLn).DampMatrixName != null &&
					((LumpedNode)elem.drLn).DampMatrixName.Trim().Length > 0)
				{
					elem.DampMatrixNo = DampList.IndexOfKey(((LumpedNode)elem.drLn).DampMatrixName) + 1;
				}
				// The group's element type is passed on for the element's own record.
				elem.Write(outFile, ((MemberGroup)group).ElementType);
			}
		}

		/// <summary>
		/// Writes the 1-based matrix number, a constant 1, and the scale value as a 10-character
		/// field.
		/// </summary>
		private void WriteMatrixControl(int i, StreamWriter outFile, double sf)
		{
			outFile.Write("{0, 5:G}", i + 1);
			outFile.Write("{0, 5:G}", 1);
			outFile.WriteLine(((double)sf).To10Chars());
		}

		private void Write6x6Matrix(ArrayList doubles, StreamWriter outFile)
		{
			// Writes six rows of six values, five with Write and the sixth with WriteLine to end
			// the row. A null or short list is padded with zeros; with 30 values, the last row is
			// all zeros. Entries past 36 are not written.
			int leng = doubles == null ? 0 : doubles.Count;
			int ii = 0;
			for (int i = 0; i < 6; i++)
			{
				for (int j = 0; j < 5; j++)
				{
					if (ii >= leng)
						outFile.Write(((double)0).To10Chars());
					else outFile.Write(((double)doubles[ii]).To10Chars());
					ii++;
				}
				if (ii >= leng)
					outFile.WriteLine(((double)0).To10Chars());
				else
				{
					outFile.WriteLine(((double)doubles[ii]).To10Chars());
				}
				ii++;
			}
		}

		/// <summary>
		/// Gets the SACS element type for this class.
		/// </summary>
		/// <returns></returns>
		protected int GetElementType()
		{
			return 26;
		}

		/// <summary>
		/// Returns the element name for printing.
		/// </summary>
		/// <returns></returns>
		protected string ElementTypeName() { return "Lumped Node"; }

		/// <summary>
		/// Converts from Cap objects to E26LumpedNode and MatrixK6x6 objects.  
		/// </summary>
		/// <param name="eList">A list of DrLumpedNode objects</param>
		/// <param name="group"></param>
		/// <param name="seastarNumber"></param>
		/// <returns></returns>
		public int Convert(ArrayList eList, DrGroup group, ref int seastarNumber)
		{
			int numErrors = 0;

			// All four lists are emptied so repeated calls rebuild them from the new input only.
			ElemList.Clear();
			StifList.Clear();
			MassList.Clear();
			DampList.Clear();

			foreach (DrLumpedNode elem in eList)
			{
				((Entity)elem).ObjectNumber = seastarNumber++;
				E26LumpedNode e = new E26LumpedNode(elem);
				if (((LumpedNode)elem).StiffMatrixName != null && ((LumpedNode)elem).StiffMatrixName.Trim().Length > 0)
				{
					if (((DbHasName)DbScreen.MatK6x6).Get(((LumpedNode)elem).StiffMatrixName))
					{
						// A matrix shared by several entities is stored only once, under its name,
						// using the object read after the successful Get.
						if (!StifList.Contains(((LumpedNode)elem).StiffMatrixName))
						{
							StifList.Add(((LumpedNode)elem).StiffMatrixName,
								DbScreen.MatK6x6.MatrixK6x6O);
						}
					}
					else
					{
						// A matrix that cannot be found is only reported; the element is still
						// added, and Write gives it matrix number 0.
						MessageBox.Show("Could not find matrix " + ((LumpedNode)elem).StiffMatrixName + " defining nodal stiffness properties used by Lumped Node Element " + ((HasName)elem).Name, "Model Error");
					}
				}
				if (((LumpedNode)elem).MassMatrixName != null && ((LumpedNode)elem).MassMatrixName.Trim().Length > 0)
				{
					if (((DbHasName)DbScreen.MatM6x6).Get(((LumpedNode)elem).MassMatrixName))
					{
						if (!MassList.Contains(((LumpedNode)elem).MassMatrixName))
						{
							MassList.Add(((LumpedNode)elem).MassMatrixName,
								DbScreen.MatM6x6.MatrixM6x6O);
						}
					}
					else
					{
						MessageBox.Show("Could not find matrix " + ((LumpedNode)elem).MassMatrixName + " defining nodal mass properties used by Lumped Node Element " + ((HasName)elem).Name, "Model Error");
					}
				}
				if (((LumpedNode)elem).DampMatrixName != null && ((LumpedNode)elem).DampMatrixName.Trim().Length > 0)
				{
					if (((DbHasName)DbScreen.MatD6x6).Get(((LumpedNode)elem).DampMatrixName))
					{
						if (!DampList.Contains(((LumpedNode)elem).DampMatrixName))
						{
							DampList.Add(((LumpedNode)elem).DampMatrixName,
								DbScreen.MatD6x6.MatrixD6x6O);
						}
					}
					else
					{
						MessageBox.Show("Could not find matrix " + ((LumpedNode)elem).DampMatrixName + " defining nodal damping properties used by Lumped Node Element " + ((HasName)elem).Name, "Model Error");
					}
				}

				ElemList.Add(e);
			}

			return numErrors;
		}

	}
}
