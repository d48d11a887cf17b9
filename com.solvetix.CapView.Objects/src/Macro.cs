/*
 * Abstract base for analysis macros. Type indexes TYPESTR for the type label. The title is read
 * and written in binary through FileUtil and written as text lines for macro files. Subclasses
 * supply EqualD(Macro); MacroDyn's version begins with BasicEquals.
 */
using com.solvetix.Objects;
namespace com.solvetix.CapView.Objects
{
	using System;
	using System.IO;
	using com.solvetix.UtilG;

	public abstract class Macro : MacroProperties
	{
		public int Type;
		public string MacTitle;

		public Macro()
		{
		}

		public Macro(Macro m) : base(m)
		{
			if (m ==null) return;	
			Type = m.Type;
			MacTitle = m.MacTitle;
		}

		/// <summary>
		/// Only the title is read and true is always returned; Type is not part of this binary
		/// record.
		/// </summary>
		public virtual bool Read(BinaryReader inFile)
		{
			MacTitle = FileUtil.ReadString(inFile);
			return true;
		}

		public virtual bool Write(BinaryWriter outFile)
		{
			FileUtil.Write(outFile, MacTitle);
			return true;
		}

		public virtual bool BasicEquals(Macro macro)
		{
			if (Type != macro.Type) return false;
			if (!CapObject.EqualD(this.MacTitle , macro.MacTitle)) return false;
			return true;
		}

		protected bool EqualD(char[]s1, char[] s2)
		{
			return ObjectUtil.Equal(s1,s2);
		}


		public abstract bool EqualD(Macro macro);


		public string GetDisplayTitle() 
		{return GetMacroType() +": "+ MacTitle;}

		/// <summary>
		/// Type must be a valid index into TYPESTR, or the lookup throws.
		/// </summary>
		public string GetMacroType() 
		{return TYPESTR[Type] ;}

		public virtual void  WriteMacro(StreamWriter outFile, bool PrintLabels) 
		{
			if (PrintLabels) 
				outFile.WriteLine(@"# I" );
			// The title follows the type label after four spaces; with PrintLabels, a "# I" line
			// comes first.
			outFile.WriteLine(TYPESTR[Type] +  @"    " + MacTitle );
		}

		public virtual void  WriteMacroCapStar(StreamWriter outFile, bool PrintLabels) 
		{
			outFile.WriteLine(TYPESTR[Type] + @"    " + MacTitle );
		}
	
		public virtual void ReadMacro(ReadAsciiFixedFormatFile df)
		{
			// The title is read from position 8 to the end of the line and trimmed; a line of 8
			// characters or fewer leaves MacTitle unchanged.
			if (df.CurrentLine.Length > 8)
				MacTitle = df.CurrentLine.Substring(8).Trim() ;
		}


		
	}
}
