using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The ScreenEntity table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbScreenEntity : DbListOf<DbScreenEntity>
    {
        public DrScreenEntity ScrnEntity = new DrScreenEntity();

        public override object NewObject(object obj)
        {
            return new DrScreenEntity((DrScreenEntity)obj);
        }
        public override object NewObject(DataRow dr)
        {
            return new DrScreenEntity(dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrScreenEntity(dr);
        }
        public override object ODr
        {
            get { return ScrnEntity; }
            set { ScrnEntity = (DrScreenEntity)value; }
        }
        public override string[] GetDbColumnNames()
        {
            return DrScreenEntity.DbColumnNames;
        }

        public DbScreenEntity()
        {
        }
        public DbScreenEntity(string name) : base(name)
        {
        }
        /// <summary>
        /// Replaces the view of the same name by the one given.
        /// </summary>
        public void DeleteAndAdd(DrScreenEntity se)
        {
            if (Get(se.Name)) Delete();
            Add(se);
        }
        /// <summary>
        /// Keeps the current view of the screen under a name asked from the user.
        /// </summary>
        public static void SaveCurrentScreenView()
        {
            com.solvetix.UtilG.FrmGetString frm = new com.solvetix.UtilG.FrmGetString("Name of the view to save", DbScreen.DbScrnEntnty1.GetNewName("View1"));
            frm.Text = "Save View";
            if (!System.Windows.Forms.DialogResult.OK.Equals(frm.ShowDialog())) return;
            DrScreenEntity se = new DrScreenEntity(DbScreen.DxDraw1.VP.SE);
            se.Name = frm.TextBox.Text.Trim();
            if (se.Name.Length > 0) DbScreen.DbScrnEntnty1.DeleteAndAdd(se);
        }
    }
}
