using System;
using System.IO;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using System.Windows.Forms;

namespace com.solvetix.SpecialFiles
{
	public class FileRespForce: FileMemberForces
	{
		public const string RespForceFileName = "Resp.Force";

		public FileRespForce( string path)
			: base(path, RespForceFileName)
		{
		}

		private static SortedList SortedForces = null;
		private static string SortedForceFileName = null;
		/// <summary>
		/// Reads the file only while the static list is null. CloseData clears that list, so the
		/// next call reads the file again.
		/// </summary>
		public override  SortedList GetAllData()
		{
			if (SortedForceFileName== null ||	
				!SortedForceFileName.Equals(FileName))
			{
				SortedForceFileName = FileName;
				if (SortedForces == null)
				   SortedForces =  GetData(null);
			}
			return SortedForces;
		}

		public static void CloseData()
		{
			SortedForces  = null;
			SortedForceFileName = null;
		}

		/// <summary>
		/// Returns null when the file is missing. An empty seaStarIdList reads no members, because
		/// the loop stops at the first line; any other non-null list keeps only the ids it
		/// contains.
		/// </summary>
		public SortedList GetData(IList seaStarIdList)
		{
			/*
			* seaStarIdList == null all members are read, [], no members are read, id -> member Id to read.
			*
			*/
			if (!File.Exists(this.FileName)) return null;

			SortedList forceData = new SortedList();
			StreamReader sr = new StreamReader(this.FileName);
			try
            {
                string currentLine;
				int memberId = -1;
				com.solvetix.Objects.Double12D memberForces = new com.solvetix.Objects.Double12D();
				FrmStatusBox frmStatusBox = new FrmStatusBox("Read RSA member forces data ... ");
				while((currentLine=sr.ReadLine())!=null)
                {
					if (seaStarIdList != null && seaStarIdList.Count == 0) 
						break;

					currentLine = currentLine.Trim();
					if (currentLine.StartsWith("//") || currentLine.Length == 0) continue;

					string [] strData = StringUtil.SplitBlank(currentLine);
					// I - end end
					if (strData.Length >= 7)
					{
						try
						{
							if (strData[1].Equals("I"))
							{
								memberId = int.Parse(strData[0]);
								if(seaStarIdList!=null && !seaStarIdList.Contains(memberId)) continue;   
								frmStatusBox.NextMessage("Reading member "+memberId.ToString());
							
								memberForces = new com.solvetix.Objects.Double12D(); // To Create a new memberForces
								memberForces.Data[0] = double.Parse(strData[2]);
								memberForces.Data[1] = double.Parse(strData[3]);
								memberForces.Data[2] = double.Parse(strData[4]);
								memberForces.Data[3] = double.Parse(strData[5]);
								memberForces.Data[4] = double.Parse(strData[6]);
								memberForces.Data[5] = double.Parse(strData[7]);
							}	
								// J - end F[I]  Note for J, there are 6 elements and "J" is eliminated(extra_space to the left).
							else if (strData[0].Equals("J"))
							{
								if(seaStarIdList!=null && !seaStarIdList.Contains(memberId)) continue;   
								memberForces.Data[6] = double.Parse(strData[1]);
								memberForces.Data[7] = double.Parse(strData[2]);
								memberForces.Data[8] = double.Parse(strData[3]);
								memberForces.Data[9] = double.Parse(strData[4]);
								memberForces.Data[10] = double.Parse(strData[5]);
								memberForces.Data[11] = double.Parse(strData[6]);

								// A member is added only when its J line arrives. A parse error or
								// a repeated id throws, and the inner catch drops that line.
								forceData.Add(memberId,memberForces);
							}
						}
						catch
						{
							// ignor the unused lines in the file.
						}

					} // end if
				}
				frmStatusBox.Exit();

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

		public com.solvetix.Objects.Double12D GetForcesWithSigns(int iMeme)
		{
			com.solvetix.Objects.Double12D forces = GetForces(iMeme);
			if (forces == null) return forces;

			com.solvetix.Objects.Double12D signs = new com.solvetix.Objects.Double12D(forces);
			ConvertForcesToSigns(signs);
			return signs;
		}

		/// <summary>
		/// Negates the six I-end values, Data[0..5], in place and leaves the J end as read.
		/// </summary>
		public static void ConvertForcesToSigns(com.solvetix.Objects.Double12D forces)
		{
			if (forces == null) return;
			// Convert RSA member forces to member force sign convention
			for (int i = 0; i < 6; i++)
				forces.Data[i] = -forces.Data[i];
		}
	}
}
