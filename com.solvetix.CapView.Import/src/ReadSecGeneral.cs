/*
 * Reads general member section properties, one section per blank-separated row, and passes them to
 * the add-or-update logic of ReadSecGenBase. Column 0 is the section name and the lookup key. A
 * row needs the name, area and both moments of inertia. The twelve later properties are optional
 * and taken in column order. Each value is converted by its dimension: areas, moments of inertia,
 * section moduli as volumes and diameters as lengths.
 */
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
    public class ReadSecGeneral : ReadSecGenBase, ICapImport
	{
		public const string INSTRUCTION = @"SectionName  Area  I22  I33  J ShearAy ShearAz JS S22 S33 JZ Z22 Z33 WaveDiameter DisplayDiameter InternalFluidDiameter

Where

SectionName is a name of general section that contains basic member section properties.
Area is the cross section area.
I22 is the moment of intertial along the local 2 (major) axis.
I33 is the moment of intertial along the local 3 (minor) axis.
J is the torsional constant.
ShearAy is the shear area along the local 2 axis.
ShearAz is the shear area along the local 3 axis.
JS is the torsional section modulus.
S22 is the section modulus along the local 2 (major) axis.
S33 is the section modulus along the local 3 (minor) axis.
JZ is the torsional plastic section modulus.
Z22 is the plastic section modulus along the local 2 (major) axis.
Z33 is the plastic section modulus along the local 3 (minor) axis.
WaveDiameter is the diameter for wave force calculation.
DisplayDiameter is the diameter used for the display.
InternalFluidDiameter is the diameter used for the calculation of internal fluid effects.

Example:";

		public ReadSecGeneral(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MEMBER_SECTION_GENERAL;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			// Four tokens are required because SetData reads indices 0 to 3 without a length
			// check.
			return rowDataStr != null && rowDataStr.Length >= 4;
		}

		protected override bool Import(string[] rowDataStr)
		{
			// Unlike the PSAS readers, the name is the first token and there is no group column.
			return Import(rowDataStr, rowDataStr[0]);
		}

		protected override string[] ProcessLine(string line)
		{
			return StringUtil.SplitBlank(line);
		}

		protected override void SetData(DB.Objects.DrSecGeneral s, string[] rowDataStr)
		{
			s.Name = rowDataStr[0];
			s.AreaAxial = Unit.ToDbArea(rowDataStr[1]);
			s.MomentOfInertia22 = Unit.ToDbMomOfInertia(rowDataStr[2]);
			s.MomentOfInertia33 = Unit.ToDbMomOfInertia(rowDataStr[3]);

			// Each optional column is read only if present. For example, a seven-token row sets
			// properties through AreaShear3 and leaves the moduli and diameters untouched: stored
			// values on update, defaults on add.
			if (rowDataStr.Length > 4)
			{
				// The torsional constant J uses the same length-to-the-fourth conversion as I22
				// and I33.
				s.TorsionOfInertia = Unit.ToDbMomOfInertia(rowDataStr[4]);
			}

			if (rowDataStr.Length > 5)
			{
				s.AreaShear2 = Unit.ToDbArea(rowDataStr[5]);
			}

			if (rowDataStr.Length > 6)
			{
				s.AreaShear3 = Unit.ToDbArea(rowDataStr[6]);
			}

			// JS, S22 and S33 fill ElasticSecModulus11, 22 and 33. JZ, Z22 and Z33 later fill the
			// PlasticSecModulus fields. All six are converted as volumes.
			if (rowDataStr.Length > 7)
			{
				s.ElasticSecModulus11 = Unit.ToDbVolume(rowDataStr[7]);
			}

			if (rowDataStr.Length > 8)
			{
				s.ElasticSecModulus22 = Unit.ToDbVolume(rowDataStr[8]);
			}

			if (rowDataStr.Length > 9)
			{
				s.ElasticSecModulus33 = Unit.ToDbVolume(rowDataStr[9]);
			}

			if (rowDataStr.Length > 10)
			{
				s.PlasticSecModulus11 = Unit.ToDbVolume(rowDataStr[10]);
			}

			if (rowDataStr.Length > 11)
			{
				s.PlasticSecModulus22 = Unit.ToDbVolume(rowDataStr[11]);
			}

			if (rowDataStr.Length > 12)
			{
				s.PlasticSecModulus33 = Unit.ToDbVolume(rowDataStr[12]);
			}

			// The three diameters are converted as plain lengths.
			if (rowDataStr.Length > 13)
			{
				s.WaveDiameter = Unit.ToDbLength(rowDataStr[13]);
			}

			if (rowDataStr.Length > 14)
			{
				s.DisplayDiameter = Unit.ToDbLength(rowDataStr[14]);
			}

			if (rowDataStr.Length > 15)
			{
				s.InternalFluidDiameter = Unit.ToDbLength(rowDataStr[15]);
			}
		} //end of set data

        /// <summary>
        /// Returns a fixed message instead of locating a bad row.
        /// </summary>
        public override string GetFirstBadDataLine()
        {
            return "No data check is implemented.";
        }

        void ICapImport.SetDataFile(string dataFile)
        {
            base.SetDataFile(dataFile);
        }
    }
}
