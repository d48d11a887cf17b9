/*
 * Copies the mode frequency table that follows the first line starting with " STRUCTURE
 * FREQUENCIES" in SSModel.out into SSModel.Freq, under a header of its own. Only that first match
 * is processed, and the method returns after writing it. A missing input file is reported on the
 * console and nothing is written.
 */
using System;
using System.IO;

using com.solvetix.UtilG;
using System.Windows.Forms;

using MsgForm = System.Windows.Forms.MessageBox;
using Console = System.Console;


namespace com.solvetix.SpecialFiles
{  
	public class GenerateFreq
	{
		public string InputFileName = "SSModel.out";
		public string OutputFileName= "SSModel.Freq";
		private const string TOMATCH = " STRUCTURE FREQUENCIES"; 
		
		public GenerateFreq()
		{
		}

		public void ProcessOutFile(string path)
		{

			string inputfile = InputFileName;
			string outputfile = OutputFileName;

			// With no path, both names are used as given, relative to the current directory.
			if (path != null && path.Length > 0)
			{
				inputfile = path+"\\"+InputFileName;
				outputfile= path+"\\"+OutputFileName;
			}

			if (!File.Exists(inputfile))
			{
				Console.WriteLine("Input File, "+InputFileName+", doesn't exist.");
				Console.WriteLine("Exit Application without process. ");
				return;
			}
		
			StreamReader outfile = new StreamReader(inputfile);

			try
			{
                string currentLine;
				while((currentLine=outfile.ReadLine())!=null) // Stop at the end of file
				{
					if (currentLine.StartsWith(TOMATCH))
					{
						if (File.Exists(outputfile))
							Console.WriteLine("Overwrite an existing output File of "+OutputFileName);

						// StreamWriter replaces any existing file of that name.
						StreamWriter sw = new StreamWriter(outputfile);


						try
						{
							sw.WriteLine("           Mode       Circular                              ");
							sw.WriteLine("            No       Frequency      Frequency         Period");
							sw.WriteLine("                     (Rad/Sec)   (Cycles/Sec)          (Sec)");
							sw.WriteLine("     ----------------------------------------------------------");

							// The five lines after the marker are skipped before the table rows
							// are read.
							currentLine = outfile.ReadLine();
							currentLine = outfile.ReadLine();
							currentLine = outfile.ReadLine();
							currentLine = outfile.ReadLine();
							currentLine = outfile.ReadLine();
							while((currentLine=outfile.ReadLine())!=null)
							{
								string [] strData =com.solvetix.UtilG.StringUtil.SplitBlank( currentLine);
								// A row must split into exactly five tokens, and the first is
								// unused. Any other count, or a failed parse below, ends the
								// table.
								if (strData == null || strData.Length != 5) break;
								try
								{
									int modeNo = int.Parse(strData[1]);
									double radianPerSec = double.Parse (strData[2]);
									double cyclePerSec = double.Parse(strData[3]);
									double period = double.Parse(strData[4]);

									// Right-aligns the mode number in 5 characters and each value
									// in 14, using general number format.
									sw.WriteLine("          {0, 5:G} {1, 14:G} {2, 14:G} {3, 14:G}",modeNo,radianPerSec,cyclePerSec,period);
								}
								catch
								{
									break;
								}
							}
						}
						catch(Exception ex)
						{
							MsgForm.Show(ex.Message,"Output Error to file, "+outputfile);
						}
						finally
						{
							sw.Close();
						}
						return;
					} // end if
				}

			}	
			catch(Exception ex)
            {
				Console.WriteLine("File Processing Error!");
				Console.WriteLine(ex.Message);

				Console.WriteLine("Input File Name = "+inputfile);
				Console.WriteLine("Output File Name "+outputfile);

			}
			finally
			{
				outfile.Close();
			}
		}

	}
}
