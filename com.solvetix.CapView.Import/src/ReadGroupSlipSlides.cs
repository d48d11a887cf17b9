/*
 * Imports slip-slide group parameters from text rows and merges them into the group table held by
 * DbStatic.GroupSS. Each row is split into tokens, and its first token is the group key. Import
 * then either rebuilds an existing record from the row or adds a new one, asking the user through
 * Yes/Yes-to-all/No/Cancel dialogs unless an earlier answer already covers the case. The
 * updateAll, addAll and confirmImport flags live on the reader, so one answer carries over to
 * every later row of the same run, and IsImportCanceled records a Cancel.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
    /// <summary>
    /// Read Group Slip-Slide data from file
    /// </summary>
	public class ReadGroupSlipSlides: Read, ICapImport
	{
		public const String INSTRUCTION = "SS_GroupName" +
										"  OdSlip" +
										" ThSlip" +
										" OdSlide" +
										" ThSlide" +
										" Kr" +
										" Ka" +
										" CoFric" +
										" TolA" +
										" Node1 [Node2] [Node3] [Node4] [Node5] [Node6] [Node7] [Node8] [Node9] [Node10]" +
										" [Node11] [Node12] [Node13] [Node14] [Node15] [Node16] [Node17] [Node18] [Node19] [Node20]" +
									"\r\n\r\n" + "Examples:\r\n\r\ngss1  101 0.5 0.25 1.1 0.5 1000.0  0.01 0.05 2 3 4";
		/// <summary>
		/// Get(name) selects a record into ODr, and the later Delete takes no key, so Delete acts
		/// on whatever record that Get selected.
		/// </summary>
		public DbGroupSlipSlide dbGrpSlipSlide = DbStatic.GroupSS;
		
		public ReadGroupSlipSlides(string dataFileName): base(dataFileName)
		{}

		#region ICapImport Members

		public String GetInstruction()
		{
			return INSTRUCTION;
		}

		public String GetLabel()
		{
			return CapPropList.IEF_GROUP_SLIPSLIDES;
		}

		protected bool Import(string[] rowDataStr, string name)
		{
			this.IsDataGood(rowDataStr);
			
			if(dbGrpSlipSlide.Get(name)) 
			{
				// Builds a new object from the stored record and then overlays the row, so EqualD
				// compares the full set of imported values against the database.
				DrGroupSlipSlide gss = new DrGroupSlipSlide((GroupSlipSlide)dbGrpSlipSlide.ODr);
				SetData(gss, rowDataStr);

				if(! ((GroupSlipSlide)dbGrpSlipSlide.ODr).EqualD(gss))
				{
					bool updateO = true;
					if(!updateAll) 
					{
						// OK sets updateAll so later rows are not asked, Cancel stops the whole
						// import, and No skips only this row; any other result leaves updateO true
						// and the row is applied.
						DialogResult dialogResult = new FrmMessageBoxYesToAll("Do you want to update Slip-Slide Group Parameters '" + gss.Name + "'?").ShowDialog();
						if(DialogResult.OK.Equals(dialogResult))
							updateAll = true;
						else if (DialogResult.Cancel.Equals(dialogResult)) {
							this.IsImportCanceled = true;
							return false;
						}
						else if (DialogResult.No.Equals(dialogResult))
							updateO = false;
					}
					if(updateAll || updateO)
					{
						// The record is replaced by deleting and re-adding it rather than editing
						// it in place, and the result of Add becomes the row's result.
						dbGrpSlipSlide.Delete();
						return dbGrpSlipSlide.Add(gss);
					}
				}
				else if(!confirmImport)
				{
					// Asked at most once per run: No cancels the import, and any other answer sets
					// confirmImport so later unchanged rows pass silently.
					DialogResult dialogResult = MessageUtil.Confirmation("Skip the data update to Slip-Slide Group Parameters '" + gss.Name + 
						"' since this record of data are the same as those in database." +
						"\r\nDo you want to continue for the rest of data import?'");
					if(DialogResult.No.Equals(dialogResult))
						IsImportCanceled = true;
					else confirmImport = true;
				}

			}
		
			else
			{
				bool addO = true;
                if (!addAll)
                {
                    DialogResult dialogResult = new FrmMessageBoxYesToAll("Do you want to add new Slip-Slide Group '" + name + "'?").ShowDialog();
                    if (DialogResult.OK.Equals(dialogResult))
                        addAll = true;
                    else if (DialogResult.Cancel.Equals(dialogResult))
                    {
                        IsImportCanceled = true;
                        return false;
                    }
                    else if (DialogResult.No.Equals(dialogResult))
                        addO = false;
                }
				if(addAll || addO)
				{
					// The new group is built entirely from the row; true is returned only when Add
					// succeeds, otherwise control falls through to false.
					DrGroupSlipSlide gss = new DrGroupSlipSlide();
					SetData(gss, rowDataStr);
					if(dbGrpSlipSlide.Add(gss))
						return true;
				}
			}

			// False covers skipped, cancelled and unchanged rows as well as a failed add.
			return false;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			// Ten tokens means the name, eight parameters and at least one node.
			return rowDataStr != null && rowDataStr.Length >= 10;
		}

		protected override bool Import(string[] rowDataStr)
		{
			return Import(rowDataStr, rowDataStr[0]);
		}

		protected override string[] ProcessLine(string line)
		{
			return StringUtil.SplitBlank(line);
		}

		#endregion

		/// <summary>
		/// Fills gss from fixed token positions, converting lengths, stiffnesses and the tolerance
		/// into database units through Unit, while the friction coefficient is parsed as a plain
		/// number. For the INSTRUCTION example row, 101, 0.5, 0.25 and 1.1 become OdSlip, ThSlip,
		/// OdSlide and ThSlide; 0.5 and 1000.0 become SkR and SkA; 0.01 becomes CFric; 0.05 becomes
		/// TolA; and the nodes are 2, 3 and 4.
		/// </summary>
		protected void SetData(DrGroupSlipSlide gss, string[] rowDataStr)
		{
			int iLen = rowDataStr.Length; 

			gss.Name = rowDataStr[0];
			gss.OdSlip = Unit.ToDbLength(rowDataStr[1]);
			gss.ThSlip = Unit.ToDbLength(rowDataStr[2]);
			gss.OdSlide = Unit.ToDbLength(rowDataStr[3]);
			gss.ThSlide = Unit.ToDbLength(rowDataStr[4]);
			gss.SkR = Unit.ToDbForcePerLength(rowDataStr[5]);
			gss.SkA = Unit.ToDbForcePerLength(rowDataStr[6]);
			gss.CFric = Double.Parse(rowDataStr[7]);
			gss.TolA = Unit.ToDbForce(rowDataStr[8]);
			// Clearing first makes the node list hold only this row's nodes, whatever gss started
			// with.
			gss.SlideNodes.Clear();
			// Index 29 is excluded, so at most 20 nodes are read (indices 9 to 28), matching
			// the twenty listed in INSTRUCTION.
			for (int i = 9; i < 29; i++) 
			{
				// Reading stops at the first missing or empty token, so no node after a gap is
				// read.
				if (iLen <= i || rowDataStr[i] == null || rowDataStr[i].Length == 0)
					break;
				gss.SlideNodes.Add(rowDataStr[i]);
			}
			
		}

		#region ICapImport members
        public override string GetFirstBadDataLine()
        {
            return "No data check is implemented.";
        }
        #endregion
	}
}
