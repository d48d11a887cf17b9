/*
 * Reads blank-separated rows of force–displacement data for non-tip PSAS soil elements and writes
 * them onto pile elements. ProcessLine splits each line into tokens, and IsDataGood rejects a row
 * with fewer than three. Import hands the tokens and the GetMemberName result to the inherited
 * two-argument Import. SetData fills the element in column order and stops at the first missing
 * column, so trailing columns are optional and leave their fields as they were.
 */
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
	public class ReadPsasForceDisp : ReadPsas, ICapImport
	{
		public const string INSTRUCTION = @"GroupName  PSASName  MAT  GAPT  GAPP  NPLL  NPAC  NPAT  NPLD  NPAD  DCL  DCA

Where

GroupName is the soil group name.
PSASName is the name of PSAS (non-tip only) element to add or to update. Group Name is always assumed to be 'Soil'.
MAT is for the soil material Name.
GAPT is for the Gap Type (0 for None, 1 for Partial, 2 for Full gap).
GAPP is for Gap Parameter.
NPLL is for the Normalizing Parameter for Lateral Load per Unit Length.
NPAC is for the Normalizing Parameter for Axial Compression per Unit Length.
NPAT is for the Normalizing Parameter of Axial Tension per Unit Length.
NPLD is for the Normalizing Parameter of Lateral Deflection.
NPAD is for the Normalizing Parameter of Axial Deflection.
DCL is for the Damping Coefficient for Lateral Behavior (default to 0.0)
DCA is for the Damping Coefficient for Axial Shaft Behavior (default to 0.0).

Examples:
Soil  901  Soil-101  0  0.0  14.6  14.6  14.6  0.305  0.305  0.0  0.0
Soil  902  Soil-102  0  0.0  14.5  14.4  14.3  0.3  0.3  0.0  0.0";

		public ReadPsasForceDisp(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_PSAS_FORCE_DISP;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			// Three tokens is the minimum because SetData reads index 2, the material name,
			// without a length check.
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

        /// <summary>
        /// Used only to check the material name; an unknown name produces a warning rather than a
        /// rejection.
        /// </summary>
        DB.Objects.DbSoilPyMat dbSoilPyMat = new DB.Objects.DbSoilPyMat();

        protected override void SetData(DB.Objects.DrPileElem p, string[] rowDataStr)
		{
			p.Name = GetMemberName(rowDataStr);
            p.MatName = ObjectUtil.ToString(rowDataStr[2], "null");
            // The name is already stored on p, so a bad name is imported anyway and the user is
            // asked to correct it afterwards.
            if (!ObjectUtil.IsNull(rowDataStr[2]))
            {
                if (!dbSoilPyMat.HasThisNameInList(p.MatName))
                {
                    System.Windows.Forms.MessageBox.Show("After the import, please fix bad soil material name: " + p.MatName);
                }
            }
			int len = rowDataStr.Length;

			// Each length check returns at the last supplied column. For example, a six-token row
			// sets GapType, GapParam and PuLateralLoad, then returns before index 6. A non-numeric
			// token makes int.Parse or double.Parse throw FormatException.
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

			p.PuLateralLoad = Unit.ToDbForcePerLength(rowDataStr[5]);

			if (len <= 6)
			{
				return;
			}

			p.TucAxialCompress = Unit.ToDbForcePerLength(rowDataStr[6]);

			if (len <= 7)
			{
				return;
			}

			p.TutAxial = Unit.ToDbForcePerLength(rowDataStr[7]);

			if (len <= 8)
			{
				return;
			}

			p.YcLateralDeflect = Unit.ToDbLength(rowDataStr[8]);

			if (len <= 9)
			{
				return;
			}

			p.ZcLateralDeflect = Unit.ToDbLength(rowDataStr[9]);

			if (len <= 10)
			{
				return;
			}

			p.DampLateral = Unit.ToDbStress(rowDataStr[10]);

			if (len <= 11)
			{
				return;
			}

			// SetData does not set IsTip. The element's existing flag, such as one set by the
			// general PSAS import, chooses the unit for axial damping.
			if (p.IsTip)
			{
				p.DampAxial = Unit.ToDbForcePerLength(rowDataStr[11]);
			}
			else
			{
				p.DampAxial = Unit.ToDbStress(rowDataStr[11]);
			}
        } //end of set data

        /// <summary>
        /// Returns a fixed message instead of locating a bad row.
        /// </summary>
        public override string GetFirstBadDataLine()
        {
            return "No data check is implemented.";
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the inherited SetDataFile, so the
        /// file can be changed through ICapImport.
        /// </summary>
        void ICapImport.SetDataFile(string dataFile)
        {
            base.SetDataFile(dataFile);
        }
    } //end of Psas
}
