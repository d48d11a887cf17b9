/*
 * Base for fatigue analysis classes: it keeps the analysis folder path and writes fixed-width
 * fatigue result rows, one per SCF member entry. Each row holds the element id, end, S-N curve,
 * angle and then sixteen values. The sixteen columns follow the header's order: brace points 1-4,
 * chord points 1-4, brace points 5-8, chord points 5-8. ErrorReport shows a message box, closes
 * any status window and returns false for callers to pass on.
 */
using System.Collections;

using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
	public class FatigueAnalysisBase
	{
		protected WriteToTextFile writeHis12;
		protected string LoadCasePath;
		#region Constructors
		public FatigueAnalysisBase(string loadCasePath)
		{
			LoadCasePath = loadCasePath;
		}
		#endregion

		#region Write
		public void Write(WriteToTextFile writeFat11, ScfMem scfMemNe1, float[] fat)
		{
			writeFat11.Write("{0, 5:G}", scfMemNe1.nelemId);
			writeFat11.Write("  ");
			writeFat11.FileToWrite.Write(scfMemNe1.End);
			writeFat11.Write("  ");
			writeFat11.FileToWrite.Write(scfMemNe1.SnCurve);
			writeFat11.Write("  ");
			writeFat11.FileToWrite.Write(ObjectUtil.To7Chars(scfMemNe1.Scf.ThetaSCF));

			// Reads exactly sixteen entries, so fat must hold at least that many.
			for(int i=0; i<16; i++)
			{
				writeFat11.Write(ObjectUtil.To11Chars(fat[i]));
			}
			writeFat11.WriteLine("");
		}

		public void Write(WriteToTextFile writeFat11, IList scfList, float[,] fat)
		{
			int sizeI = scfList.Count;
			writeFat11.WriteLine("//Elem End SN Theta  *************** Brace Side ***************  **************** Chord Side ***************  *************** Brace Side ***************  **************** Chord Side ***************");
			writeFat11.WriteLine("//  ID  ID  # (deg)    Point 1    Point 2    Point 3    Point 4    Point 1    Point 2    Point 3    Point 4     Point 5    Point 6    Point 7    Point 8    Point 5    Point 6    Point 7    Point 8  ");
			writeFat11.WriteLine("//");

			ScfMem scfMemNe = null;
			// The counter is one-based, but ajs is the zero-based index shared by scfList and the
			// first dimension of fat, which must have at least scfList.Count rows and sixteen
			// columns.
			for(int i1=1; i1<=sizeI; i1++)
			{
				int ajs = i1-1;
				scfMemNe = (ScfMem)scfList[ajs];
				writeFat11.Write("{0, 5:G}", scfMemNe.nelemId);
				writeFat11.Write("  ");
				writeFat11.FileToWrite.Write(scfMemNe.End);
				writeFat11.Write("  ");
				writeFat11.FileToWrite.Write(scfMemNe.SnCurve);
				writeFat11.Write("  ");
				writeFat11.FileToWrite.Write(ObjectUtil.To7Chars(scfMemNe.Scf.ThetaSCF));

				for(int J1=0; J1<16; J1++)
				{
					writeFat11.Write(ObjectUtil.To11Chars(fat[ajs, J1]));
				}
				writeFat11.WriteLine("");
			}
		}
		#endregion

		public bool ErrorReport(FrmStatusReport status)
		{
			return ErrorReport("Program fails to read member force data. Please check if the SeaStar analysis is completed successfully.", status);
		}

		public bool ErrorReport(string errMessage, FrmStatusReport status)
		{
			System.Windows.Forms.MessageBox.Show(errMessage);
			if(status!=null) status.Exit();
			// Always false, so a caller can finish with return ErrorReport(...).
			return false;
		}
	}
}
