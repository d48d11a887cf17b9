/*
 * Runs the external CapResp.exe, expected beside the running application, on the CapResp.inp in a
 * load-case folder. Run skips this when the folder already holds Resp.PFactors, while Rerun always
 * runs. Any missing file or launch failure shows a message box and returns false.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace com.solvetix.SpecialFiles
{
	public class RunCapResp
	{
		const string CapRespInputName = "CapResp.inp";
		const string CapRespProgramName = "CapResp.exe";
		const string MpfFileName= "Resp.PFactors";

		// Inputs
		String LoadCasePath;

		public RunCapResp(string lcPath)
		{
			// Get inputs
			LoadCasePath=lcPath;
		}

		public bool NeedToRun()
		{
			if(File.Exists(LoadCasePath+@"\"+MpfFileName))
			{
				return false;
			}
			return true;
		}
		public bool Run()
		{
			if(!NeedToRun()) return true;
			return Rerun();
		}

		public bool Rerun()
		{
			string CapRespExePath=Application.ExecutablePath;
			string caprespPath=Path.GetDirectoryName(CapRespExePath)+"\\"+CapRespProgramName;

			if(!File.Exists(caprespPath))
			{
				MessageBox.Show("Cannot find program: "+caprespPath, "Error!");
				return false;;
			}
			
			string inpFile=LoadCasePath+@"\"+CapRespInputName;
			if(!File.Exists(inpFile))
			{
				MessageBox.Show("Cannot find CapResp input file "+inpFile, "Error!");
				return false;;
			}

			try
			{
				// Changes the process-wide current directory as well as the child's working
				// directory.
				Directory.SetCurrentDirectory(LoadCasePath);
				ProcessStartInfo sInfo=new ProcessStartInfo(caprespPath,CapRespInputName);
				sInfo.WorkingDirectory=LoadCasePath;
				Process p=Process.Start(sInfo);
				// Blocks until the program exits. The exit code is not checked, so true only means
				// the program started and finished.
				p.WaitForExit();
			}
			catch
			{
				MessageBox.Show("Fail to run "+ caprespPath, "Error!");
				return false;
			}
			return true;
		}

	}
}
