/*
 * Imports mass conversion settings for load cases: each line names a load pattern, a scale factor
 * and a conversion type from 0 to 3, stored in two tables on the load case's Mass object, both
 * keyed by the pattern name. SetFrom returns 0 for fewer than four fields, -1 for a type outside 0
 * to 3, 1 if either table changed and 2 if both already held the same values.
 */
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	public class ReadLcMassFactors : ReadLcBase, ICapImport
	{
		public const string INSTRUCTION = "LC_Name  LoadPatternName  ScaleFactor  MassConversionType\r\n" +
			"\r\nwhere\r\nLoadPatternName is the name of applicable load pattern." +
			"\r\nScaleFactor is the scale factor to the above load pattern. " +
			"use 1.0 for direct conversion of the load into the mass without any amplification or reduction." +
			"\r\nMassConversionType =  0 for Conversion of absolute Z load to X, Y, Z mass " +
			"\r\n                   =  1 for Conversion of absolute X, Y & Z loads respectively" +
			"\r\n                   =  2 for Conversion of absolute Z load to X and Y Mass" +
			"\r\n                   =  3 for Conversion of Z load w/ sign to X, Y, Z mass" +
			"\r\nExamples:\r\nlc1 Lp1 1.0  3";

		public ReadLcMassFactors(string dataFileName) : base(dataFileName) { }

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_LC_MASS_FACTORS;
		}

		protected override int SetFrom(string[] strs, DfEditMacro em)
		{
			if (strs.Length < 4) return 0;
			int nodalForceType = int.Parse(strs[3]);
			// The type is checked before anything is stored, so a bad type leaves both tables
			// untouched.
			if (nodalForceType < 0 || nodalForceType > 3) return -1;
			
			int result = 2;
			double factor = double.Parse(strs[2]);
			if (em.Mass.NodalForces.Contains(strs[1]))
			{
				double factor0 = (double)em.Mass.NodalForces[strs[1]];
				// Factors are compared with ObjectUtil.EqualUnderDisplay rather than exact
				// equality, while types below use exact integer comparison.
				if (!ObjectUtil.EqualUnderDisplay(factor, factor0))
				{
					result = 1;
					// Remove comes first so that Add is never called with a key that is already
					// present.
					em.Mass.NodalForces.Remove(strs[1]);
					em.Mass.NodalForces.Add(strs[1], factor);
				}
			}
			else
			{
				result = 1;
				em.Mass.NodalForces.Add(strs[1], factor);
			}

			// The type table is updated independently of the factor, so a line can change one
			// table and leave the other as it was.
			if (em.Mass.MassTypes.Contains(strs[1]))
			{
				int nodalForceType0 = (int)em.Mass.MassTypes[strs[1]];
				if (nodalForceType != nodalForceType0)
				{
					result = 1;
					em.Mass.MassTypes.Remove(strs[1]);
					em.Mass.MassTypes.Add(strs[1], nodalForceType);
				}
			}
			else
			{
				result = 1;
				em.Mass.MassTypes.Add(strs[1], nodalForceType);
			}
			return result;
		}

		/// <summary>
		/// Sets input file.
		/// </summary>
		/// <param name="dataFile">data file</param>
		void ICapImport.SetDataFile(string dataFile)
		{
			base.SetDataFile(dataFile);
		}

	}
}
