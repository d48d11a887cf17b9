/*
 * Reads gap materials from blank-separated lines laid out as in INSTRUCTION into a DbGapMaterial
 * table, using the first token as the material name. An existing material is compared with an
 * edited copy and replaced by delete-then-add only when EqualD finds a difference. A new name is
 * added after a yes-to-all prompt. Most numeric columns are converted to database units through
 * Unit on the way in. Answers are kept in the updateAll, addAll, confirmImport and
 * IsImportCanceled flags, so later rows can skip the prompts.
 */
using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using System.Windows.Forms;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Summary description for ReadGapMaterial.
	/// </summary>
	public class ReadGapMaterial : Read, ICapImport
	{
		/// <summary>
		/// Eight required columns are followed by up to five optional ones in brackets; the example
		/// fills all thirteen.
		/// </summary>
		public const string INSTRUCTION = "Mater_Name  K1  K2  K3  YF1  FY2  Kt  FCoeff  [Krx]  [Kry]  [Krz] [FCoeffV] [FCoeffVelContact]\r\n\r\nExamples:\r\n\r\nRock101  32500  6250  325  1482  1560  32500  0.5  0  0  0  0  0";
		public DbGapMaterial dbGapMat = new DbGapMaterial();
		
		public ReadGapMaterial(string dataFileName) : base(dataFileName)
		{}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_GAP_MATERIAL;
		}

		protected bool Import(string[] rowDataStr, string name)
		{
			IsDataGood(rowDataStr);
			if (dbGapMat.Get(name))
			{
				// The copy starts from the stored material, so optional columns missing from the
				// row keep their stored values in both the comparison and the update.
				DrGapMaterial newOne = new DrGapMaterial((DrGapMaterial)dbGapMat.ODr);
				SetData(newOne, rowDataStr);
				if (! ((DrGapMaterial)dbGapMat.ODr).EqualD(newOne))
				{
					bool b = true;
					if (!updateAll)
					{
						DialogResult result = new FrmMessageBoxYesToAll("Do you want to update Gap material '" + newOne.Name + "'?").ShowDialog();
						if (System.Windows.Forms.DialogResult.OK.Equals(result))
							updateAll = true;
						else if (System.Windows.Forms.DialogResult.Cancel.Equals(result))
						{
							IsImportCanceled = true;
							return false;
						}
						else if (System.Windows.Forms.DialogResult.No.Equals(result))
							b = false;
					}

					if (updateAll | b)
					{
						// Delete removes the record Get selected before the edited copy is added
						// under the same name.
						dbGapMat.Delete();
						return dbGapMat.Add(newOne);
					}
				}
				else
				{
					if (!confirmImport)
					{
						DialogResult r = MessageUtil.Confirmation("Skip the data update to Gap material '" + newOne.Name + "' since this record of data are the same as those in database.\r\nDo you want to continue for the rest of data import?'");
						// No marks the import canceled, yet this row still returns false like any
						// other skipped row.
						if (System.Windows.Forms.DialogResult.No.Equals(r)) 
							IsImportCanceled = true;
						else
							confirmImport = true;
					}
				}
			}
			else
			{
				bool b = true;
				if (!addAll)
				{
					DialogResult result = new FrmMessageBoxYesToAll("Do you want to add new Gap materila '" + name + "'?").ShowDialog();
					if (System.Windows.Forms.DialogResult.OK.Equals(result))
						addAll = true;
					else if (System.Windows.Forms.DialogResult.Cancel.Equals(result))
					{
						IsImportCanceled = true;
						return false;
					}
					else if (System.Windows.Forms.DialogResult.No.Equals(result))
						b = false;
				}

				if (addAll | b)
				{
					DrGapMaterial drGapMat = new DrGapMaterial();
					SetData(drGapMat, rowDataStr);
					if (dbGapMat.Add(drGapMat))
						return true;
				}
			}
			return false;
		}

		protected override bool IsDataGood(string [] rowDataStr)
		{
			// Needs at least eight tokens: the name plus the seven values up to FCoeff.
			if (rowDataStr != null && rowDataStr.Length >= 8)
				return true;
			return false;
		}

		protected override bool Import(string[] rowDataStr)
		{
			return Import(rowDataStr, rowDataStr[0]);			
		}

		protected override string [] ProcessLine(string line)
		{
			return StringUtil.SplitBlank(line);
		}

		protected void SetData(DrGapMaterial gapMat, string[] rowDataStr)
		{
			// Each size check stops after the last token present. A ten-token row sets Krx and Kry
			// but leaves Krz, FCoeffV and FCoeffVelContact unchanged.
			int size = rowDataStr.Length;
			gapMat.Name = rowDataStr[0];
			// K1, K2, K3 and Ktang are converted as force per length, YF1 and YF2 as force, and
			// FCoeff is taken as a plain number.
			gapMat.K1 = Unit.ToDbForcePerLength(rowDataStr[1]);
			gapMat.K2 = Unit.ToDbForcePerLength(rowDataStr[2]);
			gapMat.K3= Unit.ToDbForcePerLength(rowDataStr[3]);
			gapMat.YF1 = Unit.ToDbForce(rowDataStr[4]);
			gapMat.YF2 = Unit.ToDbForce(rowDataStr[5]);
			gapMat.Ktang = Unit.ToDbForcePerLength(rowDataStr[6]);
			gapMat.FCoeff = Double.Parse(rowDataStr[7]);
			if (size == 8)
				return;
			// Krx, Kry and Krz use the moment conversion.
			gapMat.Krx = Unit.ToDbMoment(rowDataStr[8]);
			if (size == 9)
				return;
			gapMat.Kry = Unit.ToDbMoment(rowDataStr[9]);
			if (size == 10)
				return;
			gapMat.Krz = Unit.ToDbMoment(rowDataStr[10]);
			if (size == 11)
				return;
			gapMat.FCoeffV = Double.Parse(rowDataStr[11]);
			if (size == 12)
				return;
			gapMat.FCoeffVelContact = Unit.FromDbLength(rowDataStr[12]);
		}

		public override string GetFirstBadDataLine()
		{
			return "No data check is implemented.";
		}

		/// <summary>
		/// Explicit ICapImport member that forwards to the base SetDataFile.
		/// </summary>
		void ICapImport.SetDataFile(string dataFile)
		{
			base.SetDataFile(dataFile);
		}
	}
}
