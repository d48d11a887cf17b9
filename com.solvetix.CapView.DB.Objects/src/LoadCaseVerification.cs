/*
 * Records how big the model is in a small text file: a version line, then the counts of nodes,
 * screen objects, member groups, nodal loads and displacement loads. It later reads the file back
 * and compares each count with the current model. OpenWriteClose writes the lines in the same
 * order that GetConsistentCode reads them, so both methods must change together. GetConsistentCode
 * returns a code for the first count that differs and can show a warning for it.
 */
using System; 
using System.IO;
using System.Windows.Forms;

using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
    public class LoadCaseVerification : TextFile
    {
        public const string DataFileName = "Verfication.txt";
        public int NoOfNodes;
        public int NoOfScreenObjects;
        public int NoOfLoadPatterns;

        public LoadCaseVerification(string path) : base(path, DataFileName)
        {     }
        
        public void OpenWriteClose()
        {
            // FileName comes from the TextFile base built with DataFileName. Any existing file
            // there is overwritten.
            StreamWriter sw = new StreamWriter(FileName);
            try
            {
                // Each line starts with the value. The reader compares only the first token, so
                // the text after it is just a label. The group-count line is read back only when
                // this version is above 0.
                sw.WriteLine("1 //Version number");
                sw.WriteLine(DbNode.List.Count.ToString() + " //Total Number of nodes");
                sw.WriteLine(DbScreen.ScreenList().Count.ToString() + " //Total number of screen objects");
                sw.WriteLine(DbGroup.List.Count.ToString() + " //Total number of member groups");
                sw.WriteLine(DbNodalForce.List.Count.ToString() + " //Total number of nodal loads");
                sw.WriteLine(DbNodalDisp.List.Count.ToString() + " //Total number of displacement loads");
            }
            catch (Exception e)
            {
                // On failure the error text is written into the file itself as well as shown to
                // the user. The writer is still closed in finally.
                sw.WriteLine(e.Message);
                MessageBox.Show(e.Message, "Faile to create file " + FileName);
            }
            finally
            {
                sw.Close();
            }
        }

        /// <summary>
        /// Returns -1 when the file cannot be opened or the version is negative, 0 when all counts
        /// match, and otherwise 1 to 5 for the first count that differs. A mismatch whose code is
        /// at most warningWhenCodeAbove shows a message and returns at once. Higher codes are
        /// returned silently. For example, with warningWhenCodeAbove = 2, a node mismatch warns and
        /// returns 1, while a group mismatch returns 3 with no message.
        /// </summary>
        public int GetConsistentCode(int warningWhenCodeAbove)
        {
            ReadAsciiFlexibleFormat reader = new ReadAsciiFlexibleFormat(FileName);
            if (!reader.OpenFile())
            {
                return -1;
            }
            string[] datas = reader.GetNextLineDataInArray();
            int version = -1;
            // int.TryParse leaves version at 0 when the token is not a number, not at -1. An
            // unreadable version therefore still runs the checks but skips the group line.
            int.TryParse(datas[0], out version);
            int code = -1;
            if (version >= 0)
            {
                code = 0;
            }

            // Each check runs only while code is still 0, so at most one mismatch is reported and
            // later lines are not read once one is found.
            if (code == 0 && !CompareInt(reader.GetNextLineDataInArray(), DbNode.List.Count))
            {
                if (warningWhenCodeAbove >=1)
                {
                    MessageBox.Show("Total number of nodes in the current model is inconsistent to that found in SSModel.inp of the selected load case. The analysis results may not be good to process. You may want to recreate SSModel.inp and perform the analysis results again.", "Model Inconsistent Warning");
                    reader.CloseFile();
                    return 1;
                }
                code = 1;
            }
            if (code == 0 && !CompareInt(reader.GetNextLineDataInArray(), DbScreen.ScreenList().Count))
            {
                if (warningWhenCodeAbove >= 2)
                {
                    MessageBox.Show("Total number of members in the current model is inconsistent to that found in SSModel.inp of the selected load case. The analysis results may not be good to process. You may want to recreate SSModel.inp and perform the analysis again.", "Model Inconsistent Warning");
                    reader.CloseFile();
                    return 2;
                }
                code = 2;
            }
            // With version 0 the group line is not read. The next line read is then compared with
            // the nodal-force count.
            if (version > 0 && code == 0 && !CompareInt(reader.GetNextLineDataInArray(), DbGroup.List.Count))
            {
                if (warningWhenCodeAbove >= 3)
                {
                    MessageBox.Show("Total number of member groups in the current model is inconsistent to that found in SSModel.inp of the selected load case. The analysis results may not be good to process. You may want to recreate SSModel.inp and perform the analysis again.", "Model Inconsistent Warning");
                    reader.CloseFile();
                    return 3;
                }
                code = 3;
            }
            if (code == 0 && !CompareInt(reader.GetNextLineDataInArray(), DbNodalForce.List.Count))
            {
                if (warningWhenCodeAbove >= 4)
                {
                    MessageBox.Show("Total number of nodal load data in the current model is inconsistent to that found in SSModel.inp of the selected load case. The analysis results may not be good to process. You may want to recreate SSModel.inp and perform the anaysis.again ", "Model Inconsistent Warning");
                    reader.CloseFile();
                    return 4;
                }
                code = 4;
            }
            if (code == 0 && !CompareInt(reader.GetNextLineDataInArray(), DbNodalDisp.List.Count))
            {
                if (warningWhenCodeAbove >= 5)
                {
                    MessageBox.Show("Total number of nodal displacement data in the current model is inconsistent to that found in SSModel.inp of the selected load case. The analysis results may not be good to process. You may want to recreate SSModel.inp and perform the analysis results again.", "Model Inconsistent Warning");
                    reader.CloseFile();
                    return 5;
                }
                code = 5;
            }
            // The reader is closed on every path after a successful open.
            reader.CloseFile();
            return code;
        }

        /// <summary>
        /// A missing or empty line counts as a mismatch. int.Parse throws if the first token is not
        /// an integer.
        /// </summary>
        private bool CompareInt(string[] datas, int toThisOne)
        {
            if (datas == null || datas.Length == 0)
            {
                return false;
            }
            if (toThisOne != int.Parse(datas[0]))
            {
                return false;
            }
            return true;
        }
    }
}
