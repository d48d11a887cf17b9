/*
 * Base for the data checks: CheckAll clears the selection, opens the SSModel.err log, runs the
 * subclass's Check on it, adds a no-errors line when the count is zero, closes the log, redraws,
 * and opens the file in an editor. Subclasses report each bad member through SetError, which
 * counts it, logs it and passes it to UpdateQuery.
 */
using System;
using System.Windows.Forms;
using System.IO;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Processing
{
    public abstract class DataCheckBase
    { 
        /// <summary>
        /// Built once per checker from the UNIT_SYSTEM property, so subclasses work in the
        /// project's current unit system.
        /// </summary>
        protected UnitSystem unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

        protected DataCheckBase()
        {
        }

        protected abstract int Check(StreamWriter errOut);

        /// <summary>
        /// Returns the number of reported problems. It also returns 0 when the log cannot be opened
        /// or when Check throws, because the count is only added after Check returns.
        /// </summary>
        public int CheckAll()
        {
            int errorCount = 0;

            //and select the bad elements
            DbScreen.ClearSelectedAll();

            string fn = LoadCaseUtil.GetFullName("SSModel.err");            

            StreamWriter errOut = null;
            // Any exception from the StreamWriter constructor is swallowed, leaving errOut null
            // for the test below.
            try
            { errOut = new StreamWriter(fn); }
            catch { };

            if (errOut == null)
            {
                System.Windows.Forms.MessageBox.Show("Cannot open a data check error file to write: "+fn, "File Open Error");
                return 0;
            }

            try
            {
                errorCount += this.Check(errOut);

                if (errorCount == 0)
                {
                    errOut.WriteLine("---- No data errors are found. ----");
                }

            }catch(Exception e)                
            {
                // The exception text and stack trace go into the log itself, so the user sees them
                // when the file is opened.
                errOut.WriteLine("Fail to process data check: "+e.Message + "\r\n Static Trace: "+e.StackTrace);
            }
            finally
            {
                // The writer is closed before the file is handed to the editor, so the editor sees
                // all written lines.
                errOut.Close();
            }

            DbScreen.NewDraw();

            ProjectUtil.EditFile(fn);
            
            return errorCount;
        }


        /// <summary>
        /// The msg argument must contain a {0} placeholder, which is filled with the member name.
        /// </summary>
        protected void SetError(ref int errorCount, StreamWriter errOut, DrGenericMember m, string msg)
        {
            errorCount++;
            errOut.WriteLine(msg, m.Name);
            DbEntity.UpdateQuery(m, true);
        }


    }
}
