/*
 * Runs the inherited CalculateIRs only when PB is positive; otherwise IRs is reset to a single
 * zero entry, and both constructors pass their arguments unchanged to the base class.
 */
using System;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.CodeCheck
{
	public class ChordAndBraceAPI2005NoCompressive : ChordAndBraceAPI2005
	{
		public const string CodeName = "API (2007 Compression Ignored)";

		public ChordAndBraceAPI2005NoCompressive(CodeCheckBrace chord, CodeCheckBrace brace)
			: base(chord, brace)
		{
		}

		public ChordAndBraceAPI2005NoCompressive(CodeCheckBrace chord, CodeCheckBrace brace, double strInc, Boolean ringStiffened,
			double pb, double mipb, double mopb, double pc, double mipc, double mopc, double tn, int groutedType) : base(chord, brace, strInc, ringStiffened, pb, mipb, mopb, pc, mipc, mopc, tn, groutedType)
		{
		}

		public override void CalculateIRs()
		{
			if (PB > 0)
			{
				base.CalculateIRs();
				return;
			}
			// PB of zero or below, such as -50, skips the base calculation and leaves IRs = {0.0}.
			IRs = new double[1];
		}
	}
}
