using System;
using System.IO;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using System.Windows.Forms;

namespace com.solvetix.SpecialFiles
{
	public class FileSSModelGravity: FileMemberForces
	{
		private static SortedList SortedForces = null;
		private static string SortedForceFileName = null;

		public const string GravityFileName = "SSModel.gravity";

		public FileSSModelGravity( string path)
			: base(path, GravityFileName)
		{
		}
		/// <summary>
		/// Rereads when nothing is cached or when the cached name differs from FileName.
		/// </summary>
		public override SortedList GetAllData()
		{
			if (SortedForces == null || SortedForceFileName== null ||	
				!SortedForceFileName.Equals(FileName))
			{
				SortedForces =  ReadAllData();
			}
			return SortedForces;
		}

		public static void CloseData()
		{
			SortedForces  = null;
			SortedForceFileName = null;
		}
		private SortedList ReadAllData()
		{
			// The name is stored only once the file is known to exist, so a missing file leaves it
			// null and every call retries.
			SortedForceFileName = null;
			SortedList forceData = new SortedList();
			if(!File.Exists(this.FileName)) return forceData;

			SortedForceFileName =  this.FileName;
			StreamReader sr = new StreamReader(this.FileName);
			try
			{
                string currentLine;
				int memberId = -1;
				com.solvetix.Objects.Double12D memberForces = new com.solvetix.Objects.Double12D();
				int idsFormatType = 3; // 2 for shorter, 3 for longer
				while((currentLine=sr.ReadLine())!=null)
                {
					int len = currentLine.Length;
					if (currentLine.StartsWith("//") ) 
					{
						continue;
					}
					// The Substring(0,8) below is safe because every line kept here is at least
					// 110 characters long.
					if (len != 132 && len != 110 && len != 114) continue;
					string line8 = currentLine.Substring(0,8);
					if (len == 110 && line8.Equals("      NO"))
					{
						idsFormatType = 2;
						continue;
					}
					string line6 = currentLine.Substring(0,6);
					if (len == 132 && line6.Equals(" NAME "))
					{
						idsFormatType = 3;
						continue;
					}

					string [] strData = StringUtil.SplitBlank(currentLine);
					int size = strData.Length;
					if (size < 8) continue;
					// I - end end
					try
					{
						char idType = ' ';
						if (((idsFormatType == 3) && (size == 13)) || ((idsFormatType == 2) && (size == 8)))
						{
							//Id1 3648  300 V	  -1.5902500E+01  2.9359300E+01  0.0000000E+00
							//  0.0000000E+00  0.0000000E+00  0.0000000E+00
							int temp = int.Parse(strData[0]);
							idType = 'J';
						}
						else if (((idsFormatType == 3) && (size == 14)) || ((idsFormatType == 2) && (size == 9)))
						{
							// CombId 3636   1  300 V	 8.1412500E+01 -1.9487400E+01  0.0000000E+00
							//  0.0000000E+00  0.0000000E+00  0.0000000E+00       
							memberId = int.Parse(strData[0]);
							// This parse only checks that the token is an integer. A failure
							// throws, and the catch skips the line.
							int temp = int.Parse(strData[1]);
							idType = 'I';
						}
						if (idType == 'I')
						{
							memberForces = new com.solvetix.Objects.Double12D(); // To Create a new memberForces
							memberForces.Data[0] = double.Parse(strData[2]);
							memberForces.Data[1] = double.Parse(strData[3]);
							memberForces.Data[2] = double.Parse(strData[4]);
							memberForces.Data[3] = double.Parse(strData[5]);
							memberForces.Data[4] = double.Parse(strData[6]);
							memberForces.Data[5] = double.Parse(strData[7]);
						}	
						// J - end F[I]  Note for J, there are 6 elements and "J" is eliminated(extra_space to the left).
						else if (idType == 'J')
						{
							memberForces.Data[6] = double.Parse(strData[1]);
							memberForces.Data[7] = double.Parse(strData[2]);
							memberForces.Data[8] = double.Parse(strData[3]);
							memberForces.Data[9] = double.Parse(strData[4]);
							memberForces.Data[10] = double.Parse(strData[5]);
							memberForces.Data[11] = double.Parse(strData[6]);

							// A repeated member id makes Add throw, and the catch drops that J
							// line.
							forceData.Add(memberId,memberForces);
						}
					}
					catch
					{
						// ignor the unused lines in the file.
					}

				} // end while
			}	
			catch(Exception e)
			{
                MessageBox.Show(e.Message,"Property File Reading Error");
			}
			finally
			{
				sr.Close();
			}


			return forceData;
		}

	}
}
