/*
 * Converts a group's diffraction-based wave records into element writers and writes them as one
 * type-25 block. Convert must run before Write. It numbers the records from a shared counter,
 * wraps each one, and collects every distinct non-blank file name with the first record that used
 * it. Write emits a group header line, then the file count and one line per collected file,
 * copying each file into the load case's save location. It then writes every element, giving each
 * one the 1-based position of its file in the sorted file list.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.SeaStar
{
	public class E25DiffractionBasedWaveList
	{
		public ArrayList ElemList = new ArrayList();
		/// <summary>
		/// Keys are file names kept in sorted order; each value is the first record that named that
		/// file, and its ForceType and XBODY describe the file line for every element sharing it.
		/// </summary>
		public SortedList FileFormats = new SortedList();

		public E25DiffractionBasedWaveList()
		{
		}

		private int NodeNumber(string nodeName)
		{
			return DbScreen.Node.GetNodeKNumberWithError(nodeName);
		}

		public void Write(StreamWriter outFile, DrGroup group)
		{
			outFile.Write("{0, 5:G}", GetElementType());
			outFile.Write("{0, 5:G}", this.ElemList.Count);

			// Stays -1 for an empty group; otherwise it is the first element's number, the lowest
			// one Convert assigned in this group.
			int objectNumber=-1;

			if (this.ElemList.Count>0)
			{
				objectNumber = ((E25DiffractionBasedWave)this.ElemList[0]).drDbw.ObjectNumber;
			}

			outFile.Write("{0, 5:G}", objectNumber);
			outFile.Write(ObjectUtil.To10Chars(((MemberGroup)group).Dk0));
			outFile.Write(ObjectUtil.To10Chars(((MemberGroup)group).Dkt));
			// Four spaces replace "POST" when SaveResults is zero, so the field width stays the
			// same.
			outFile.Write("     {0}", ((MemberGroup)group).SaveResults!= 0 ? "POST" : "    ");
			outFile.Write(" (GROUP {0}) ", ((MemberGroup)group).SequenceNumber);

			outFile.WriteLine(((HasName)group).Name+ " "+ElementTypeName());
			outFile.WriteLine("{0, 5:G}", this.FileFormats.Count);

			string saveFolderName = ProjectUtil.GetSaveFolderLocation();
			string LoadCaseFullName = LoadCaseUtil.GetLoadCaseFullName();

			// Index order equals the sorted key order, so kF + 1 here matches the IndexOfKey + 1
			// that elements receive below.
			for (int kF=0; kF<this.FileFormats.Count; kF++)
			{
				string fileName = (string)this.FileFormats.GetKey(kF);
				DrDiffractionBasedWave dDbw = (DrDiffractionBasedWave)this.FileFormats.GetByIndex(kF);

				//-Write the list of multidirectional input files between group II and group III.- 
				outFile.Write("{0, 5:G}", kF + 1);
				outFile.Write("{0, 20:G}", fileName);
				int forceType=dDbw.ForceType+1;  //convert 0, 1 to 1, 2; wave frequency ir MeanDrift
				// X carries the frequency count and Y the heading count read for this file.
				Int2D p2d= ProjectUtil.GetWamitNuOfFrequenciesAndHeadings(fileName, 1);
				outFile.Write("{0, 5:G}", forceType);       //force type 
				outFile.Write("{0, 5:G}", p2d.X);			//number of frequencies
				outFile.Write("{0, 5:G}", p2d.Y);			//number of headings
				outFile.Write(ObjectUtil.To10Chars(dDbw.XBODY.X));
				outFile.Write(ObjectUtil.To10Chars(dDbw.XBODY.Y));
				outFile.Write(ObjectUtil.To10Chars(dDbw.XBODY.Z));
				outFile.WriteLine(ObjectUtil.To10Chars(dDbw.XBODYDir));
				FileUtil.CopyFile (saveFolderName, LoadCaseFullName, fileName, false);
			}

			//-Write all the Diffraction-based wave elements.- 
			foreach(E25DiffractionBasedWave e25 in ElemList)
			{
				// Both numbers are reset so that an element keeps no value from an earlier Write
				// and sets at most one of them.
				e25.FileNumber4WaveFrequency = 0;
				e25.FileNumber4MeanDrift =0;

				if (e25.drDbw.FName != null)
				{
					if (e25.drDbw.ForceType == 0)
					{
						// For keys "a.dat" and "b.dat", an element naming "b.dat" gets 2; a blank
						// name that Convert skipped is not found, so -1 + 1 writes 0.
						e25.FileNumber4WaveFrequency= FileFormats.IndexOfKey(e25.drDbw.FName)+1;
					}
					else
					{
						e25.FileNumber4MeanDrift = FileFormats.IndexOfKey(e25.drDbw.FName)+1;
					}
				}

				e25.Write(outFile, ((MemberGroup)group).ElementType);
			}
		}

		protected int GetElementType()
		{
			return 25;
		}

		protected string ElementTypeName()
		{
			return "Diffraction-Base Wave";
		}

		public int Convert(ArrayList eList, DrGroup group, ref int seastarNumber)
		{
			int err=0;
			ElemList.Clear();
			FileFormats.Clear();

			foreach (DrDiffractionBasedWave dbw in eList)
			{
				// Post-increment: a counter at 10 with three records gives 10, 11 and 12 and
				// leaves 13 for the next group.
				dbw.ObjectNumber = seastarNumber++;
				E25DiffractionBasedWave e14 = new E25DiffractionBasedWave(dbw);

				// The Contains check keeps the first record per name, since SortedList.Add throws
				// on a duplicate key; the key is the untrimmed name.
				if (dbw.FName != null && dbw.FName.Trim().Length>0 && !FileFormats.Contains(dbw.FName))
				{
					FileFormats.Add(dbw.FName, dbw);
				}

				ElemList.Add(e14);
			}

			return err;
		}
	}//End of class
}//End of namespace
