using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits the title of an analysis macro; OK keeps the edit in the macro given.
    /// </summary>
    public class FrmMacro : FrmFieldsDialog
    {
        public FrmMacro(Macro macro)
        {
            Target = macro;
            Text = macro.GetMacroType() + " Macro";
        }

        protected override void AddFields()
        {
            Fields.Add<Macro>("Title", m => m.MacTitle, (m, v) => m.MacTitle = v);
        }
    }
}
