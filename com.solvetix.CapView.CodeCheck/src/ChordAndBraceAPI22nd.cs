/*
 * Adds a code name and a one-entry IRLongLabels array to the inherited ChordAndBraceAPI2005
 * behaviour; both constructors forward every argument unchanged to the base class.
 */
using System;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.CodeCheck
{
	public class ChordAndBraceAPI22nd : ChordAndBraceAPI2005
	{
		public const string CodeName = "API RP2A 22nd (2014)";
        /// <summary>
        /// A static field, so its one label is shared by all instances.
        /// </summary>
        public static string[] IRLongLabels = { "UR1(7.6)" };

        public ChordAndBraceAPI22nd(CodeCheckBrace chord, CodeCheckBrace brace)
			: base(chord, brace)
		{
		}

		public ChordAndBraceAPI22nd(CodeCheckBrace chord, CodeCheckBrace brace, double strInc, Boolean ringStiffened,
			double pb, double mipb, double mopb, double pc, double mipc, double mopc, double tn, int groutedType) : base(chord, brace, strInc, ringStiffened, pb, mipb, mopb, pc, mipc, mopc, tn, groutedType)
		{
		}
    }
}
