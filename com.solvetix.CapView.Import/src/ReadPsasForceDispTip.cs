/*
 * Reads force–displacement rows for PSAS tip elements, following the same split, check and SetData
 * flow as the non-tip reader. Rows have fewer columns and no lateral fields. Axial compression and
 * tension are converted as total forces rather than forces per unit length.
 */
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
	public class ReadPsasForceDispTip : ReadPsas, ICapImport
	{
		public const string INSTRUCTION = @"GroupName  PSASName  MAT  GAPT  GAPP   NPAC  NPAT  NPAD  DCA

Where

GroupName is the soil group name.
PSASName is the name of PSAS tip element to add or to update. Group Name is always assumed to be 'Soil'.
MAT is for the soil material Name.
GAPT is for the Gap Type (0 for None, 1 for Partial, 2 for Full gap).
GAPP is for Gap Parameter.
NPAC is for the Normalizing Parameter for Axial Compression in a force unit.
NPAT is for the Normalizing Parameter of Axial Tension in a force unit.
NPAD is for the Normalizing Parameter of Axial Deflection in a length unit.
DCA is for the Damping Coefficient for Axial Behavior (default to 0.0).

Examples:
Soil  901  Soil-101  0  0.0  14.6  14.6  0.305  0.0
Soil  902  Soil-102  0  0.0  14.4  14.3  0.3    0.0";

		public ReadPsasForceDispTip(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_PSAS_FORCE_DISP_TIP;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			// Index 2 is read unconditionally in SetData, so three tokens are required.
			return rowDataStr != null && rowDataStr.Length >= 3;
		}

		protected override bool Import(string[] rowDataStr)
		{
			return Import(rowDataStr, GetMemberName(rowDataStr));
		}

		protected override string[] ProcessLine(string line)
		{
			return StringUtil.SplitBlank(line);
        }

        DB.Objects.DbSoilPyMat dbSoilPyMat = new DB.Objects.DbSoilPyMat();

        protected override void SetData(DB.Objects.DrPileElem p, string[] rowDataStr)
		{
			p.Name = GetMemberName(rowDataStr);
            p.MatName = ObjectUtil.ToString(rowDataStr[2], "null");
            if (!ObjectUtil.IsNull(rowDataStr[2]))
            {
                // Only a warning; the unknown material name stays on the element.
                if (!dbSoilPyMat.HasThisNameInList(p.MatName))
                {
                    System.Windows.Forms.MessageBox.Show("After the import, please fix bad soil material name: " + p.MatName);
                }
            }
            int len = rowDataStr.Length;

			// Same stop-at-last-column pattern. For example, a seven-token row sets the gap
			// fields, compression and tension, and returns before index 7.
			if (len <= 3)
			{
				return;
			}

			p.GapType = int.Parse(rowDataStr[3]);

			if (len <= 4)
			{
				return;
			}

			p.GapParam = double.Parse(rowDataStr[4]);

			if (len <= 5)
			{
				return;
			}

			p.TucAxialCompress = Unit.ToDbForce(rowDataStr[5]);

			if (len <= 6)
			{
				return;
			}

			p.TutAxial = Unit.ToDbForce(rowDataStr[6]);

			if (len <= 7)
			{
				return;
			}

			// Column 7 (NPAD) goes into ZcLateralDeflect, the same property the non-tip reader
			// fills from its column 9.
			p.ZcLateralDeflect = Unit.ToDbLength(rowDataStr[7]);

			if (len <= 8)
			{
				return;
			}

			// Converted as force per length, the same unit the non-tip reader uses when IsTip is
			// set.
			p.DampAxial = Unit.ToDbForcePerLength(rowDataStr[8]);
        } //end of set data

        public override string GetFirstBadDataLine()
        {
            return "No data check is implemented.";
        }

        void ICapImport.SetDataFile(string dataFile)
        {
            base.SetDataFile(dataFile);
        }
    } //end of Psas
}
