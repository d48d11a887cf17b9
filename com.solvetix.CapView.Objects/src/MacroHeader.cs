/*
 * Defines the header macro, which has no fields of its own. Its defaults set Type 0, matching
 * MacroProperties.HEADER, and the title, and equality checks only the runtime type and
 * BasicEquals.
 */
namespace com.solvetix.CapView.Objects
{
    public class MacroHeader : Macro
    {
        public MacroHeader()
        {
            SetDefaults();
        }

        public MacroHeader(MacroHeader m) : base(m)
        {
        }

        public void SetDefaults()
        {
            Type = 0;
            MacTitle = "Header";
        }

        public override bool EqualD(Macro macro)
        {
            if (!(macro is MacroHeader))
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
