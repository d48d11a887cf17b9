/*
 * Copies a text file line by line to another, dropping each line whose first non-whitespace
 * character is '#'. Main takes the input and output paths from the first two arguments, otherwise
 * the same defaults the fields hold, and runs Process once.
 */
using System;
using System.IO;

namespace CommentFilter
{
  internal class CommentFilter
  {
    public string InputFileName = "SSModel.tmp";
    public string OutputFileName = "SSModel.inp";

    public CommentFilter(){}

    public CommentFilter(string inputFileName, string outputFileName)
    {  
      InputFileName = inputFileName;
      OutputFileName = outputFileName;
    }

    public void Process()
    {
      // A missing input only prints a message, and the output file is neither created nor changed.
      if (!File.Exists(InputFileName))
      {
        Console.WriteLine("Input File, "+ InputFileName + ", doesn't exist.");
        Console.WriteLine("Exit Application without process. ");
      }
      else
      {
        if (File.Exists(OutputFileName))
          Console.WriteLine("Overwrite an existing output File of " + 
                          OutputFileName);
        
        StreamReader sr = new StreamReader(InputFileName);
        // Creating the writer empties or creates the output before reading, so a read error leaves
        // only the lines copied so far.
        StreamWriter sw = new StreamWriter(OutputFileName);
        string s;
        try
        {
          while ((s = sr.ReadLine()) != null)
          {
            // Trimming first also drops indented comments such as "  # note", while blank lines
            // pass through unchanged.
            if (!(s.Trim()).StartsWith("#"))
                                     // if not a comment line
            {
              sw.WriteLine(s);
            }
          }
        }
        catch (Exception e)
        {
          Console.WriteLine("File Processing Error!");
          Console.WriteLine(e.Message);
          Console.WriteLine("Input File Name = " + InputFileName);
          Console.WriteLine("Output File Name " + OutputFileName);
        }
        finally
        {
          // Closing the writer flushes its buffered lines, and this also happens after a caught
          // error.
          sw.Close();
          sr.Close();
        }
      }
    }

    [STAThread]
    static void Main(string[] args)
    {
      #region for Debugging
      Console.WriteLine("Remove lines leading with a # character.");
      #endregion

      string inFileName =  "SSModel.tmp";

      if (args.Length > 0)
        inFileName = args[0];
      
      String outFileName =  "SSModel.inp";

      if (args.Length > 1)
        outFileName = args[1];
      
      Console.WriteLine("Output File Name = " + outFileName);

      CommentFilter cf = new CommentFilter(inFileName, outFileName);

      cf.Process();
    }
  }
}
