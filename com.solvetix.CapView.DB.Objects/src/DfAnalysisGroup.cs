/*
 * Reads and writes an analysis group file: a format number, a count, that many load-case lines and
 * one trailing integer, held in the inherited LoadCases and AdditionData. InputFileName remembers
 * the last file read or written; Read skips reloading that same file, and Write tells the selected
 * group to forget the name when it matches. The cleanup path drops load cases the project no
 * longer lists, and GetEditMacros builds on it.
 */
using System;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using System.Collections;
using System.IO;


namespace com.solvetix.CapView.DB.Objects{
	public class DfAnalysisGroup:AnalysisGroup{
		
		public String  InputFileName;	

		public DfAnalysisGroup():base(){ }

		public DfAnalysisGroup(DfAnalysisGroup ag):base(ag){
			InputFileName=ag.InputFileName;
		}

		public void ClearAll(){
			SetDefaults();
			InputFileName=null;
		}
		/// <summary>
		/// Project location is the directory two levels above the group file, so P/sub/g gives P;
		/// cleanup runs only after a successful read.
		/// </summary>
		public bool ReadAndCleanup(String fileName){
			bool isRead=Read(fileName);
			if(isRead){
				string projLocation=FileUtil.GetParentDirectory(FileUtil.GetParentDirectory(fileName));
				RemoveNotExistCases(projLocation);
				
			}
			return isRead;
		}
		public bool Read(String fileName){
			// Same file as the last one returns true without rereading, so changes made on disk
			// since then are not picked up.
			if(InputFileName!=null && InputFileName.Equals(fileName)){
				return true;
			} 
			// Defaults are reset and the file name is cleared before the file is checked; the name
			// is recorded only after a successful read.
			SetDefaults();
			StreamReader groupReader=null;
			InputFileName=null;
			if(System.IO.File.Exists(fileName)){
				groupReader=new StreamReader(fileName);
			}
			if(groupReader==null) {
				return false;
			}
			bool isRead=true;
			try {
				CurrentDataFormat=FileUtil.ReadNextLeadingInteger(groupReader,0);
				// A format above 1 only prompts; reading carries on with the same layout whatever
				// the answer.
				if(CurrentDataFormat>1){
					MessageUtil.ForceToReadNewerFileConfirmation(fileName);
				}
				int n=FileUtil.ReadNextLeadingInteger(groupReader,0);
				String loadCase;
				for(int ii=0; ii<n; ii++){
					loadCase=FileUtil.ReadNextLineData(groupReader);
					LoadCases.Add(loadCase);
				}
				AdditionData=FileUtil.ReadNextLeadingInteger(groupReader,0);	
			} catch {
				MessageBox.Show("Fail to read data from "+fileName,"File Reading Error");
				isRead=false;
			} finally {
				groupReader.Close();
			}
			if(isRead){
				InputFileName=fileName;
			}
			return isRead;
		}

		public bool WriteOnlyIfNew(String newGroupFullFile){
			if(newGroupFullFile==null || newGroupFullFile.Length==0){
				MessageBox.Show("Please specify a valid new analysis group name.","File Name Error");
				return false;
			}
			if(System.IO.File.Exists(newGroupFullFile)){
				MessageBox.Show(newGroupFullFile+" already exists. Please specify a new analysis group name.","Name Error");
				return false;
			}
			Write(newGroupFullFile);
			return true;
		}

		public bool WriteAfterComfirmation(String newGroupFullFile){
			if(newGroupFullFile==null || newGroupFullFile.Length==0){
				MessageBox.Show("Please specify a valid new analysis group name.","File Name Error");
				return false;
			}
			if(System.IO.File.Exists(newGroupFullFile)){
				if(!DialogResult.Yes.Equals(MessageUtil.Confirmation(newGroupFullFile+" already exists. Overwrite it?","Confirmation"))){
					return false;
				}
			}
			Write(newGroupFullFile);
			return true;
		}
		
		public bool Write(){
			return Write(InputFileName);
		}
		/// <summary>
		/// A failure to open returns false before any state changes; after that InputFileName is
		/// set to the target even if writing fails.
		/// </summary>
		public bool Write(String fileName){
			if(fileName==null){
				MessageBox.Show("Error! No data file name is provided.");
				return false;
			}
			StreamWriter groupWriter=null;
			try{
				groupWriter=new System.IO.StreamWriter(fileName);
			}catch{
				MessageBox.Show("Cannot save the analysis groupe data in "+fileName);
				return false;
			}
			
			bool isWritten=true;
			InputFileName=fileName;

			// Clears the selected group's remembered name when it ends with this file, so its next
			// Read goes back to disk.
			DbScreen.SelectedAGroup.RemoveInputFileNameIfTheSame(InputFileName);

			try {
				groupWriter.WriteLine(1);
				groupWriter.WriteLine(LoadCases.Count);
				
				for(int ii=0; ii<LoadCases.Count; ii++){
					groupWriter.WriteLine((string)LoadCases[ii]);
				}
				groupWriter.WriteLine(AdditionData);
			} catch {
				MessageBox.Show("Fail to write data to "+fileName,"File Writing Error");
				isWritten=false;
			} finally {
				groupWriter.Close();
			}
			return isWritten;

		}

		public bool  RemoveInputFileNameIfTheSame(String fileName){
			// Matches by suffix, so a short name matches a full path that ends with it.
			if(InputFileName!=null && InputFileName.EndsWith(fileName)){
				InputFileName=null;
				return true;
			}
			return false;
		}
		//############ Remove the load cases that no longer exist in the project ...
	
		public int RemoveNotExistCases(String projectLocation){
			// Missing cases are gathered first and removed afterwards, because a list cannot
			// change while foreach walks it; the count of dropped cases is returned.
			ArrayList loadCases=ProjectUtil.GetLoadCaseShortNames(projectLocation);
			ArrayList removedLoadCases=new ArrayList();
			foreach(String loadCase in LoadCases)
			{
				if(!loadCases.Contains(loadCase)){
					removedLoadCases.Add(loadCase);
				}
			}
			foreach(String loadCase in removedLoadCases)
			{
				LoadCases.Remove(loadCase);
			}
			return removedLoadCases.Count;
		}

		public bool ReadAndCleanupFromGroup(String groupName){
			String fileName=ProjectUtil.GetFullName(FileUtil.GetFullName("capGroup",groupName));
			return ReadAndCleanup(fileName);
		}

		public SortedList GetEditMacros(String groupName) {
			// A failed read gives null; otherwise the sorted array from ToSortedArray is turned
			// into edit macros.
			if(!ReadAndCleanupFromGroup(groupName)){
				return null;
			}
			return DfEditMacro.GetEditMacros((object[])ToSortedArray());

		}

	}
}
