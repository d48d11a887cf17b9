/*
 * Defines the save macro, which declares no fields. Its defaults set Type 6, matching
 * MacroProperties.SAVE, and the title, so the copy constructor relies only on the base copy and
 * equality on BasicEquals.
 */
namespace com.solvetix.CapView.Objects
{
    public class MacroSave : Macro
    {

        public MacroSave()
        {
            SetDefaults();
        }

        public MacroSave(MacroSave m) : base(m)
        {
        }

        public void SetDefaults()
        {
            Type = 6;
            MacTitle = "Save results for future restart.";
        }

        public override bool EqualD(Macro macro)
        {
            if (!(macro is MacroSave))
            {
                return false;
            }
            if (!BasicEquals(macro))
            {
                return false;
            }
            return true;
        }
    }
}
