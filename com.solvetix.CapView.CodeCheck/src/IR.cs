/*
 * Holds ten interaction ratios for one member end and picks the largest one together with a label.
 * IrApiBase fills IR1 to IR5 in EndIR and IRH1 to IRH5 in HydroIr. GetMaxIR returns the IR of the
 * IRMax that GetMax builds.
 */
namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// Summary description for IR.
	/// </summary>
	public class IR
	{
		/// <summary>
		/// All ten fields start at 0. Any ratio that is not computed therefore never wins in
		/// GetMax.
		/// </summary>
		public double IR1 = 0;
		public double IR2 = 0;
		public double IR3 = 0;
		public double IR4 = 0;
		public double IR5 = 0;
		public double IRH1 = 0;
		public double IRH2 = 0;
		public double IRH3 = 0;
		public double IRH4 = 0;
		public double IRH5 = 0;

		public IR()
		{
		}

		public double GetMaxIR()
		{
			return GetMax().IR;
		}

		public IRMax GetMax()
		{
			// Fields are scanned in declaration order with a strict comparison, so on a tie the
			// earlier field keeps the label. If no field is above zero, the result is 0 labelled
			// "UR1". Example: IR2 = 0.8 and IRH3 = 0.8 give 0.8 labelled "UR2".
			string s = "UR1";
			double m = 0;

			if (m < IR1)
			{
				m = IR1;
				s = "UR1";
			}
			if (m < IR2)
			{
				m = IR2;
				s = "UR2";
			}
			if (m < IR3)
			{
				m = IR3;
				s = "UR3";
			}
			if (m < IR4)
			{
				m = IR4;
				s = "UR4";
			}
			if (m < IR5)
			{
				m = IR5;
				s = "UR5";
			}
			if (m < IRH1)
			{
				m = IRH1;
				s = "URH1";
			}
			if (m < IRH2)
			{
				m = IRH2;
				s = "URH2";
			}
			if (m < IRH3)
			{
				m = IRH3;
				s = "URH3";
			}
			if (m < IRH4)
			{
				m = IRH4;
				s = "URH4";
			}
			if (m < IRH5)
			{
				m = IRH5;
				s = "URH5";
			}
			return new IRMax(m, s);
		}
	}
}
