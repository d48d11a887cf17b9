/*
 * Reads gap contact planes from blank-separated lines laid out as in INSTRUCTION and writes them
 * to the contact plane table held by DbScreen. ProcessLine splits each line, and Import takes the
 * first token as the plane name and either updates a stored plane or adds a new one. An update
 * deletes the stored plane and adds the edited copy, but only when EqualD finds a difference.
 * Unchanged planes can be confirmed once for the whole import. Prompt answers persist in the
 * updateAll, addAll, confirmImport and IsImportCanceled flags.
 */
using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using System.Windows.Forms;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Summary description for ReadGapContactPlane.
	/// </summary>
	public class ReadGapContactPlane : Read, ICapImport
	{
		/// <summary>
		/// Nine columns: seven required, then an optional radius and angle.
		/// </summary>
		public const string INSTRUCTION = "Plane_Name  RefNodeX  RefNodeY  RefNodeZ  Vx  Vy  Vz  Radius  Angle\r\n\r\nExamples: Plane1  -18.004 -26.9  -79.7  0  0  1  0  90";
		/// <summary>
		/// Points at DbScreen.GapContactPln rather than a new instance, so adds and deletes act on
		/// that table.
		/// </summary>
		public DbGapContactPlane dbGapCP = DbScreen.GapContactPln;

		public ReadGapContactPlane(string dataFileName) : base(dataFileName)
		{}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_GAP_CONTACT;
		}

		protected bool Import(string[] rowDataStr, string name)
		{
			IsDataGood(rowDataStr);
			if (dbGapCP.Get(name))
			{
				// Because the candidate starts from the stored plane, optional columns left out of
				// the row keep their stored values.
				DrGapContactPlane newOne = new DrGapContactPlane((DrGapContactPlane)dbGapCP.ODr);
				SetData(newOne, rowDataStr);
				if (! ((DrGapContactPlane)dbGapCP.ODr).EqualD(newOne))
				{
					bool b = true;
					if (!updateAll)
					{
						DialogResult result = new FrmMessageBoxYesToAll("Do you want to update Gap contact plane '" + newOne.Name + "'?").ShowDialog();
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
						// Delete removes the record Get selected, and Add then stores the edited
						// copy under the same name.
						dbGapCP.Delete();
						return dbGapCP.Add(newOne);
					}
				}
				else
				{
					if (!confirmImport)
					{
						DialogResult r = MessageUtil.Confirmation("Skip the data update to gap contact plane '" + newOne.Name + "' since this record of data are the same as those in database.\r\nDo you want to continue for the rest of data import?'");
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
					DialogResult result = new FrmMessageBoxYesToAll("Do you want to add new Gap contact plane, '" + name + "'?").ShowDialog();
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
					DrGapContactPlane drGapCP = new DrGapContactPlane();
					SetData(drGapCP, rowDataStr);
					if (dbGapCP.Add(drGapCP))
						return true;
				}
			}
			return false;
		}

		protected override bool IsDataGood(string [] rowDataStr)
		{
			// Needs at least seven tokens: the name, the three reference point coordinates and the
			// three normal vector components.
			if (rowDataStr != null && rowDataStr.Length >= 7)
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

		protected void SetData(DrGapContactPlane gapCP, string[] rowDataStr)
		{
			// size decides how many optional fields are set. The INSTRUCTION example has nine
			// tokens, so Radius becomes 0 and Angle 90. An eight-token row sets Radius only and
			// leaves Angle as it was.
			int size = rowDataStr.Length;
			gapCP.Name = rowDataStr[0];
			// Coordinates and radius pass through Unit.ToDbLength, while normal components and
			// angle are parsed as plain numbers.
			gapCP.RefNodeCoord.X= Unit.ToDbLength(rowDataStr[1]);
			gapCP.RefNodeCoord.Y = Unit.ToDbLength(rowDataStr[2]);
			gapCP.RefNodeCoord.Z = Unit.ToDbLength(rowDataStr[3]);
			gapCP.VectorNormal.X = Double.Parse(rowDataStr[4]);
			gapCP.VectorNormal.Y= Double.Parse(rowDataStr[5]);
			gapCP.VectorNormal.Z= Double.Parse(rowDataStr[6]);
			if (size == 7)
				return;
			gapCP.Radius = Unit.ToDbLength(rowDataStr[7]);
			if (size == 8)
				return;
			gapCP.Angle = Double.Parse(rowDataStr[8]);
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
