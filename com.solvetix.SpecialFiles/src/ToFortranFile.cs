/*
 * Declares P/Invoke entry points into CapFortranUtil.dll that read from Fortran file units, and
 * adds OpenLoadFile, which builds a path, checks that the file exists, opens it on a unit and
 * rewinds it. Its private constructor leaves only static use.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace com.solvetix.SpecialFiles
{
	public class ToFortranFile
	{
		#region ReadFile
		/// <summary>
		/// The ref parameters pass addresses, which matches Fortran's by-reference argument
		/// passing.
		/// </summary>
		[DllImport("CapFortranUtil.dll")]
		public static extern Int32 ReadIntsDoubles(ref Int32 fileUnit, Int32[] iVec, ref Int32 iLen, double[] dVec, ref Int32 dLen);

		[DllImport("CapFortranUtil.dll")]
		public static extern Int32 ReadIntsFloats(ref Int32 fileUnit, Int32[] iVec, ref Int32 iLen, float[] fVec, ref Int32 fLen);

		[DllImport("CapFortranUtil.dll")]
		public static extern Int32 ReadDoubleVec( ref Int32 fileUnit,double[] dvec, ref Int32 length);

		[DllImport("CapFortranUtil.dll")]
		public static extern Int32 ReadIntVec( ref Int32 fileUnit,Int32[] ivec, ref Int32 length); 

		[DllImport("CapFortranUtil.dll")]
		public static extern Int32 ReadCharVec( ref Int32 fileUnit, Char[] cvec, ref Int32 length);

		[DllImport("CapFortranUtil.dll")]
		public static extern Int32 ReadChar( ref Int32 fileUnit, ref Char cvec);

		[DllImport("CapFortranUtil.dll")]
		public static extern Int32 ReadDouble( ref Int32 fileUnit,ref double dvec);

		[DllImport("CapFortranUtil.dll")]
		public static extern Int32 ReadInt( ref Int32 fileUnit,ref Int32 ivec);

		[DllImport("CapFortranUtil.dll")]
		public static extern Int32 ReadBlank( ref Int32 fileUnit);

		[DllImport("CapFortranUtil.dll")]
		public static extern Int32 OpenReadFile(ref Int32 fileUnit, string FILENAME);

		[DllImport("CapFortranUtil.dll")]
		public static extern void CloseFile(ref Int32 fileUnit);

		[DllImport("CapFortranUtil.dll")]
		public static extern void RewindFile(ref Int32 fileUnit);
		#endregion

		private ToFortranFile () { }

		/// <summary>
		/// A null or empty path leaves fileName as given; otherwise a backslash joins them, so "lc"
		/// and "a.dat" give "lc\a.dat".
		/// </summary>
		static private string GetFileName(string path,string fileName)
		{
			if(path!=null && path.Length>0)
			{
				fileName = path+ "\\"+fileName;
			}
			return fileName;
		}

		static public int OpenLoadFile(String path,string fileName,int fUnit)
		{
			fileName=GetFileName(path, fileName);
			// Returns -3 before any native call when the file is missing; otherwise the native
			// open result is returned.
			if(!File.Exists(fileName)) 
				return -3;
			int retVal=OpenReadFile(ref fUnit,fileName);
			// Rewinds whatever value OpenReadFile returned.
			RewindFile(ref fUnit);
			return retVal;
		}
	}
}
