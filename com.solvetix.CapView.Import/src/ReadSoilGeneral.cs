/*
 * Imports general soil material rows, one material per whitespace-separated line, through the
 * shared flow in ReadSoil. ProcessLine splits each line, and Import passes the first column as the
 * material name. SetData maps the remaining columns in the fixed order given in INSTRUCTION,
 * converting weight density, stress and lengths to database units. Columns after the shear modulus
 * may be left off from the end, so a short row fills only its leading fields.
 */
using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using Unit = com.solvetix.CapView.Util.CapUnit;

namespace com.solvetix.CapView.Import
{
    /// <summary>
    /// Import of General Soil Material Data
    /// </summary>
    public class ReadSoilGeneral : ReadSoil, ICapImport
	{
        /// <summary>
        /// Data input instruction
        /// /// </summary>
        public const String INSTRUCTION = "SoilName  W  G  Ry  Rt  DRy  DRt  SDy  SDt  E  SFY  SFZ  SFPv  SFTv  SFPd  SFTd\r\n\r\nWhere\r\n\r\nSoilName is the soil material full name.\r\nW is Suberged Unit Weight.\r\nG is Shear Modulus for Radiation Damping.\r\nRy & Rt are Rate Effect Parameters for Lateral and Axial directions, respectively.\r\nDRy & DRt are Degradation Rate Effect Parameters for Lateral and Axial directions, respectively.\r\nSDy & SDt are Significant Deformations for Cyclic Degradation in Lateral and Axial directions, respectively.\r\nE is exponent for Nonlinear Effects.\r\nSFY and SFZ are scale factors of P-Y curver for Y & Z ordinates, respectively.\r\nSFPv and SFTv are scale factors of virgin P-Y curve for P & T ordinates, respectively.\r\nSFPd and SFTz are scale factors of degraded P-Y curve for P & T ordinates, respectively.\r\n\r\nExamples: (KN, M)\r\nSoil101 15.7 4788.0 1.0 1.0 0.0 0.0 0.0 0.0 1.0 1.1 1.2 1.3 1.4 1.5 1.6\r\nSoil102 15.0 4700.0 1.0 1.0 0.0 0.0 0.0 0.0 1.0 1.2 1.3 1.4 1.5 1.6 1.7";

        public ReadSoilGeneral(String dataFileName) : base(dataFileName)
		{	}
        public String GetInstruction()
        {
            return INSTRUCTION;
        }
        public String GetLabel()
        {
            return CapPropList.IEF_SOIL_GENERAL;
        }

        protected override bool IsDataGood(String[] rowDataStr)
        {
            return rowDataStr != null && (rowDataStr.Length >= 4) && rowDataStr[0].Equals("Soil");
        }

        protected override bool Import(string[] rowDataStr)
        {
            // The first column is both the lookup key and the record name that SetData writes.
            return base.Import(rowDataStr, base.GetSoilName(rowDataStr));
        }

        protected override string[] ProcessLine(string line)
        {
            // Splits on blanks with the SplitBlank extension; the column positions in SetData
            // assume this split.
            return line.SplitBlank();
        }

        protected override void SetData(DrSoilPyMat s, string[] rowDataStr)
        {
            s.Name = GetSoilName(rowDataStr);
            // i walks the columns in order. The weight density and shear modulus in columns 1 and
            // 2 are read without a length check, so a row needs at least three columns or indexing
            // throws.
            int i = 1;
            s.gamma = Unit.ToDbWeightDensity(rowDataStr[i++]);
            s.gMod = Unit.ToDbStress(rowDataStr[i++]);
            // Each later field is read only while a column remains. For example, a five-column row
            // sets betaL from column 3 and betaA from column 4, then returns at i = 5, leaving
            // lamdaL and the later fields untouched.
            int n = rowDataStr.Length;

            if (n <= i) return;
            s.betaL = double.Parse(rowDataStr[i++]);

            if (n <= i) return;
            s.betaA = double.Parse(rowDataStr[i++]);

            if (n <= i) return;
            s.lamdaL = double.Parse(rowDataStr[i++]);

            if (n <= i) return;
            s.lamdaA = double.Parse(rowDataStr[i++]);

            if (n <= i) return;
            // Significant deformations are lengths, so they go through the unit conversion. The
            // rate parameters, exponent and scale factors are plain numbers parsed with
            // double.Parse.
            s.sigDefL = Unit.ToDbLength(rowDataStr[i++]);

            if (n <= i) return;
            s.sigDefA = Unit.ToDbLength(rowDataStr[i++]);

            if (n <= i) return;
            s.exponent = double.Parse(rowDataStr[i++]);

            if (n <= i) return;
            s.sfy = double.Parse(rowDataStr[i++]);

            if (n <= i) return;
            s.sfz = double.Parse(rowDataStr[i++]);

            if (n <= i) return;
            s.sfvp = double.Parse(rowDataStr[i++]);

            if (n <= i) return;
            s.sfvt = double.Parse(rowDataStr[i++]);

            if (n <= i) return;
            s.sfdp = double.Parse(rowDataStr[i++]);

            if (n <= i) return;
            // This is column 15, the last one read; any columns after it are ignored.
            s.sfdt = double.Parse(rowDataStr[i++]);
        }

        public override string GetFirstBadDataLine()
        {
            // Returns a fixed message without inspecting any row.
            return "No data check is implemented.";
        }

        /// <summary>
        /// This explicit interface member forwards to the base SetDataFile.
        /// </summary>
        void ICapImport.SetDataFile(string dataFile)
        {
            base.SetDataFile(dataFile);
        }
    } // ReadSoilGeneral
}
