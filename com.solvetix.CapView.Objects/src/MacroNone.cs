/*
 * Defines the end-analysis macro, which has no fields of its own. Its defaults set Type 1,
 * matching MacroProperties.NONE, and the title, and equality checks the runtime type and
 * BasicEquals.
 */
namespace com.solvetix.CapView.Objects
{
    public class MacroNone : Macro
    {

        public MacroNone()
        {
            SetDefaults();
        }

        public MacroNone(MacroNone m) : base(m)
        {
        }

        public void SetDefaults()
        {
            Type = 1;
            MacTitle = "End Analysis";
        }

        public override bool EqualD(Macro macro)
        {
            if (!(macro is MacroNone))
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
