/*
 * Reads rows that attach PSAS elements to nodes and set their geometry, output and
 * cyclic-degradation options. A row needs at least five tokens: group, name and three node names.
 * SetData checks each node against the node table and throws on the first unknown one. The
 * remaining columns are optional and read in order until the row ends. This reader sets IsTip,
 * which the force–displacement reader uses to choose the axial damping unit.
 */
using System;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
	public class ReadPsasGeneral : ReadPsas, ICapImport
	{
		public const string INSTRUCTION = @"GroupName  PSASName  FNode  PNode  DNode  ODy  ODz  TLP  Save  Tip  LsDLat1  LsDLat2 LsDAxial 

Where

GroupName is the soil group name.
PSASName is the name of PSAS element to add or to update. Group Name is always assumed to be 'Soil'. 
FNode is the name of Free Field Node
PNode is the name of Pile Node
DNode is the name of Direction Node
ODy is effective pile diameter for lateral behavior
ODz is effective pile diameter for Axial behavior
TPL is Tributary Pile Length
Save is to indicate if the results will be saved (use 1 to save and 0 for not). Default to 0. 
Tip is to indicate if this element is a tip (use 1 for tip and 0 for not tip). Default to not a tip.
LsDLat1 is the number to indicate that no cyclic degradation for soil lateral spring 1 can start before this load step is reached.
LsDLat2 is the number to indicate that no cyclic degradation for soil lateral spring 2 can start before this load step is reached.
LsDAxial is the number to indicate that no cyclic degradation for soil axial spring can start before this load step is reached.

Example:
Soil  901  15  2  1  0.6096  0.6096  0.0  1  0 0 0 0
Soil  902  15  3  1  0.7  0.7  10.0  0  1 0 0 0";

		public ReadPsasGeneral(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_PSAS_GENERAL;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			// Five tokens are needed because SetData reads indices 2 to 4 without a length check.
			return rowDataStr != null && rowDataStr.Length >= 5;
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
        /// Used only to validate the three node names in each row.
        /// </summary>
        DB.Objects.DbNode dbNode = new DB.Objects.DbNode();

		protected override void SetData(DB.Objects.DrPileElem p, string[] rowDataStr)
		{
			p.Name = GetMemberName(rowDataStr);
			// The name is assigned before it is checked, so when the exception is thrown p already
			// holds the rejected name.
			p.NodeIFreeField = rowDataStr[2];
			if (!dbNode.Contains(p.NodeIFreeField))
			{
				throw new Exception("Bad Pile Free Field Node: " + p.NodeIFreeField);
			}

			p.NodeJPile = rowDataStr[3];
			if (!dbNode.Contains(p.NodeJPile))
			{
				throw new Exception("Bad Pile Node: " + p.NodeJPile);
			}

			p.NodeKAxialDir = rowDataStr[4];
			if (!dbNode.Contains(p.NodeKAxialDir))
			{
				throw new Exception("Bad Pile Direction Node: " + p.NodeKAxialDir);
			}

			// Optional columns follow the stop-at-end pattern. The first example row has 13
			// tokens, so it reaches LsDAxial.
			int len = rowDataStr.Length;
			if (len <= 5)
			{
				return;
			}

			p.PileDiamLateral = Unit.ToDbLength(rowDataStr[5]);
			if (len <= 6)
			{
				return;
			}

			p.PileDiamAxial = Unit.ToDbLength(rowDataStr[6]);
			if (len <= 7)
			{
				return;
			}

			p.TributaryLength = Unit.ToDbLength(rowDataStr[7]);
			if (len <= 8)
			{
				return;
			}

			// Accepts "1", or "YES" or "SAVE" in any letter case. Anything else, including "0" or
			// "2", gives false.
			p.ToPrint = rowDataStr[8].Equals("1") || rowDataStr[8].ToUpper().Equals("YES") ||
			            rowDataStr[8].ToUpper().Equals("SAVE");
			if (len <= 9)
			{
				return;
			}

			// Same rule as Save, with "TIP" as the word form.
			p.IsTip = rowDataStr[9].Equals("1") || rowDataStr[9].ToUpper().Equals("YES") ||
			          rowDataStr[9].ToUpper().Equals("TIP");
			if (len <= 10)
			{
				return;
			}

			// Load-step thresholds must be whole numbers; a token such as "1.0" makes int.Parse
			// throw FormatException.
			p.LsDLat1 = int.Parse(rowDataStr[10]);
			if (len <= 11)
			{
				return;
			}

			p.LsDLat2 = int.Parse(rowDataStr[11]);
			if (len <= 12)
			{
				return;
			}

			p.LsDAxial = int.Parse(rowDataStr[12]);
        } //end of set data

        /// <summary>
        /// Returns a fixed message; no row-level check exists.
        /// </summary>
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
