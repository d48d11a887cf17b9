/*
 * Copies the input file, read through ReadSeaStarInputFile, into Output.txt with each line trimmed
 * and blank lines dropped, then opens the result with ProjectUtil.EditFile. Process returns false
 * if either file cannot be opened.
 */
using com.solvetix.SpecialFiles;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
	public class ConvertDataFile : ImportTextInput
	{
		protected ReadSeaStarInputFile DF;

		public ConvertDataFile(string inputFile) : base(inputFile)
		{
			DF = new ReadSeaStarInputFile(inputFile);
		}

		public bool Process()
		{
			const string fileName_ = "Output.txt";
			if( ! OpenOutputFile(fileName_)) return false;
			if( ! DF.OpenFile() ) return false;

			bool EofPreFile = ! DF.GetNextLine();
			while(! EofPreFile)
			{
				string st = DF.CurrentLine.Trim();
				if(st.Length > 0) outFile.WriteLine(st);

				EofPreFile = ! DF.GetNextLine();
			}
			DF.CloseFile();
			CloseOutputFile();

			ProjectUtil.EditFile(ProjectUtil.GetFullName(fileName_));
			return true;
		}
	}
}
