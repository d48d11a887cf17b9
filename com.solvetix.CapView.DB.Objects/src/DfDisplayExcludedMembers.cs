/*
 * Keeps a sorted set of member names read from a text file in the project folder, and lets the
 * user edit that file. Read() loads the file only when ReadNextTime is set, and clears the flag,
 * so later calls return -2 without opening the file. EditDataFile sets the flag on
 * DbScreen.DisplayExcluded after editing, so the next Read there picks up the changes. Each name
 * is checked with DbScreen.GenericMember.Get, and names it rejects are reported together after the
 * whole file is scanned.
 */
using System;
using System.Collections;

using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
    /// Summary description for DfDisplayExcludedMembers.
	/// </summary>
	public class DfDisplayExcludedMembers
	{
        public static string InputFileNameStatic = "DisplayExcludedMembers.txt";
        /// <summary>
        /// Starts true so the first Read() loads the file.
        /// </summary>
        public bool ReadNextTime = true; //first time read

        /// <summary>
        /// Keys are member names and every value is null, so the list works as a sorted set.
        /// </summary>
        public SortedList MemberNameList = new SortedList();
		
		public DfDisplayExcludedMembers()
		{
		}

        public string GetFileName(string projectFolderName)
        {
            return projectFolderName + "\\" + InputFileNameStatic;
        }

        public void EditDataFile()
        {
            string fileName = GetFileName(GS.GetString(CapView.Util.CapPropList.PROJECT_LOCATION));
            if (!System.IO.File.Exists(fileName))
            {
                FileUtil.CreateEmptyFile(fileName);
            }
            CapView.Util.ProjectUtil.EditFile(fileName);
            DbScreen.DisplayExcluded.ReadNextTime = true;
        }

        public int Read()
        {
            if (ReadNextTime)
            {
                ReadNextTime = false;
            }
            else
            {                
                // -2 means nothing was read on this call, and MemberNameList keeps what it already
                // held.
                return -2;
            }

            return Read(CapView.Util.ProjectUtil.GetFolderFullName());
        }

        public int Read(string projectFolderName)
        {
            // The list is cleared before the file is opened, so a missing file (-1) leaves it
            // empty.
            MemberNameList.Clear();
            string fileName = GetFileName(projectFolderName);
            
            ReadAsciiFlexibleFormat raff = new ReadAsciiFlexibleFormat(fileName);
            if (!raff.OpenFile())
            {
                return -1;
            }

            ArrayList memberNodeList = new ArrayList();
            try
            {
                string[] data = raff.GetNextLineDataInArray();
                while (data != null)
                {
                    // Only the first field of a line is used, and a repeated name is stored once.
                    if (data.Length >= 1 && DbScreen.GenericMember.Get(data[0]))
                    {
                        if (!MemberNameList.Contains(data[0]))
                        {
                            MemberNameList.Add(data[0], null);
                        }
                    }
                    else
                    {
                        memberNodeList.Add(data[0]);
                    }
                    data = raff.GetNextLineDataInArray();
                }
                if (memberNodeList.Count > 0)
                {
                    // The exception is thrown after the loop, so every rejected name appears in
                    // one message; names already accepted stay in the list, and their count is
                    // still returned.
                    throw new Exception("Please check the following Member-Node invalid data: " + StringUtil.GetNameListString(memberNodeList, " "));
                }
            }
            catch (Exception e)
            {
                FrmTextBoxMessageOnly f = new FrmTextBoxMessageOnly(e.Message, "Data Error in Fle " + fileName);
                f.ShowDialog();
            }
            finally
            {
                raff.CloseFile();
            }
            
            return MemberNameList.Count;
        }
    }    
}
