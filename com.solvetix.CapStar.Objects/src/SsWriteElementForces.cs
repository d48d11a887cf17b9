/*
 * Writes per-element result data into one text header file and one binary file per supported
 * element type, all in ParentFolder. WriteMain walks the groups and passes this writer to each
 * element through WMFss. SaveElementPst opens the header lazily. On the first record of a type, it
 * writes that type's header line and opens that type's binary file, then appends the record. Close
 * shuts every open stream and clears its field.
 */
using System.Collections;

namespace com.solvetix.CapStar.Objects
{
	/// <summary>
	/// Writes element forces to binary result files.
	/// </summary>
	public class SsWriteElementForces
	{
		string				ParentFolder;
		com.solvetix.UtilG.WriteToTextFile HeadFile;
		com.solvetix.UtilG.WriteBinary WriteFeBeam, WriteFeBeamColumn,	WriteFePlate, 
										WriteFeGap,		WriteFePsas;
		/// <summary>
		/// Written as the first line of the header file.
		/// </summary>
		const int VersionNo	= 1;
		/// <summary>
		/// Byte sizes recorded in the header; integers and float-saved reals both use 4.
		/// </summary>
		const int SizeDouble	= 8;
		const int SizeLong 		= 4;
		const int SizeFloat		= 4;

		public SsWriteElementForces(string parentFolder)
		{
			HeadFile			= null;
			ParentFolder		= parentFolder;
		}

		/// <summary>
		/// Nulling each field lets a later SaveElementPst reopen the files and write header lines
		/// again.
		/// </summary>
		public void Close()
		{
			if (HeadFile != null)
			{
				HeadFile.CloseFileToWrite();
				HeadFile		= null;
			}
			if (WriteFeBeam != null) 
			{
				WriteFeBeam.Close();
				WriteFeBeam			= null;
			}
			if (WriteFeBeamColumn != null) 
			{
				WriteFeBeamColumn.Close();
				WriteFeBeamColumn	= null;
			}
			if (WriteFePlate != null) 
			{
				WriteFePlate.Close();
				WriteFePlate		= null;
			}
			if (WriteFeGap != null) 
			{
				WriteFeGap.Close();
				WriteFeGap			= null;
			}
			if (WriteFePsas != null) 
			{	
				WriteFePsas.Close();
				WriteFePsas			= null;
			}
		}

		private void OpenHeaderFile()
		{
			if (HeadFile != null)
				return;

			HeadFile	= new com.solvetix.UtilG.WriteToTextFile(ParentFolder + "\\SSModel.p00");
			HeadFile.OpenFileToWriteAlways();
			HeadFile.WriteLine(VersionNo + " //=version number");
		}

		/// <summary>
		/// The foreach casts each ArrayList item to CsGroup, so any other item type throws
		/// InvalidCastException.
		/// </summary>
		public void WriteMain(int stepNo, double time, System.Collections.ArrayList groups)
		{
			foreach(CsGroup group in groups)
			{
				if (group.SaveResult > 0) 
				{
					foreach(IElement elem in group.ElementList)
					{
						elem.WMFss(this);
					}
				}
			}
		}

		/// <summary>
		/// Writes one header line: elemType 2, lengthI 3, lengthF 6 and saveoption 1 give "2 3 4 6
		/// 8".
		/// </summary>
		public void SaveElementPstHeader(int elemType, int lengthI, int[] iwork, int lengthF, double[] dwork, int saveoption)
		{
			HeadFile.Write(elemType + " " + lengthI + " " + SizeLong + " " + lengthF + " ");
			if (saveoption == 1) HeadFile.WriteLine(SizeDouble.ToString());
			else				 HeadFile.WriteLine(SizeLong.ToString());
		}

		public void SaveElementPst(int elemType, int lengthI, int[] iwork, int lengthF, double[] dwork, int saveoption)
		{
			OpenHeaderFile();
			if (HeadFile == null)
				return;

			com.solvetix.UtilG.WriteBinary bout = null;
			// Only types 2, 21, 28, 5 and 9 get a file named SSModel.p plus the type number; any
			// other type leaves bout null and writes nothing, though the header file is still
			// created.
			if (elemType == 2)
			{
				// The header line is written only when the type's file is first opened, so it
				// records the lengths from that first call; later records are appended with no
				// further header line.
				if (WriteFeBeam == null) {
					SaveElementPstHeader(elemType, lengthI, iwork, lengthF, dwork, saveoption);
					WriteFeBeam			= new com.solvetix.UtilG.WriteBinary(ParentFolder + "\\SSModel.p2");
					WriteFeBeam.Open();
				}
				bout			= WriteFeBeam;
			}
			else if (elemType == 21)
			{
				if (WriteFeBeamColumn == null) {
					SaveElementPstHeader(elemType, lengthI, iwork, lengthF, dwork, saveoption);
					WriteFeBeamColumn	= new com.solvetix.UtilG.WriteBinary(ParentFolder +"\\SSModel.p21");
					WriteFeBeamColumn.Open();
				}
				bout			= WriteFeBeamColumn;
			}
			else if (elemType == 28)
			{
				if (WriteFePlate == null) {
					SaveElementPstHeader(elemType, lengthI, iwork, lengthF, dwork, saveoption);
					WriteFePlate	= new com.solvetix.UtilG.WriteBinary(ParentFolder +"\\SSModel.p28");
					WriteFePlate.Open();
				}
				bout			= WriteFePlate;
			}
			else if (elemType == 5)
			{
				if (WriteFeGap == null) {
					SaveElementPstHeader(elemType, lengthI, iwork, lengthF, dwork, saveoption);
					WriteFeGap		= new com.solvetix.UtilG.WriteBinary(ParentFolder +"\\SSModel.p5");
					WriteFeGap.Open();
				}
				bout			= WriteFeGap;
			}
			else if (elemType == 9)
			{
				if (WriteFePsas == null) {
					SaveElementPstHeader(elemType, lengthI, iwork, lengthF, dwork, saveoption);
					WriteFePsas	= new com.solvetix.UtilG.WriteBinary(ParentFolder +"\\SSModel.p9");
					WriteFePsas.Open();
				}
				bout			= WriteFePsas;
			}

			if (bout != null) {
				// Records are raw arrays with no separators; a length of zero or less skips that
				// part.
				if (lengthI > 0) bout.Write(iwork, lengthI);
				if (lengthF > 0) 
				{
					// saveoption 1 writes doubles and any other value writes floats, matching the
					// size written in the header line.
					if (saveoption == 1) bout.Write(dwork, lengthF);
					else				 bout.WriteFloat(dwork, lengthF);
				}
			}
		}
	}
}
