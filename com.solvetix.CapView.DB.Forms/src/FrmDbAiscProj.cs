/*
 * Lists the project's AISC sections in the AISC section table form. It always works on the shared
 * DbScreen.AiscProject object and never builds a new one.
 */
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// AISC section table form of the sections of the project.
    /// </summary>
    public class FrmDbAiscProj : FrmDbAisc
    {
        public FrmDbAiscProj() : base(null, null)
        {
        }

        public FrmDbAiscProj(string name) : base(name, null)
        {
            Text = "AISC Section (Project)";
        }

        protected override DbHasName GetNewDbSecAISC(string name, string dbName)
        {
            // A null or empty name skips the lookup, and dbName is never read. The same shared
            // object is returned in either case.
            if (name != null && name.Length > 0)
                DbScreen.AiscProject.Get(name);
            return DbScreen.AiscProject;
        }
    }
}
