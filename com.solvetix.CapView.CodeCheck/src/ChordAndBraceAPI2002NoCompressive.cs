/*
 * Variant of the 2002 joint check that computes interaction ratios only when PB is positive.
 * Otherwise it returns four zero ratios, so those load cases never govern. The allowables are
 * inherited unchanged.
 */
namespace com.solvetix.CapView.CodeCheck
{
    public class ChordAndBraceAPI2002NoCompressive : ChordAndBraceAPI2002
    {
        public new const string CodeName = "API (2002 Compression Ignored)";

        public ChordAndBraceAPI2002NoCompressive(DB.Objects.CodeCheckBrace chord, DB.Objects.CodeCheckBrace brace) : base(chord, brace)
        {
        }
        public ChordAndBraceAPI2002NoCompressive(DB.Objects.CodeCheckBrace chord, DB.Objects.CodeCheckBrace brace, double strInc, bool ringStiffened, double pb, double mipb, double mopb, double pc, double mipc, double mopc) :
            base(chord, brace, strInc, ringStiffened, pb, mipb, mopb, pc, mipc, mopc)
        {
        }

        public override void CalculateIRs()
        {
            if (PB > 0.0)
            {
                // The base call still requires CalculateAllowables to have run first.
                base.CalculateIRs();
                return;
            }
            // These are plain zeros, not the base class's sentinel values.
            IRs = new double[4];
        }
    }
}
