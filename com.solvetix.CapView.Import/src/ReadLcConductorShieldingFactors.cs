/*
 * Imports conductor shielding factors for load cases: after the load case name a line holds pairs
 * of member group name and factor, each stored in the load case's ConductorSFGroupNames table
 * keyed by group name. SetFrom returns 0 for fewer than three fields, -1 after an unparsable
 * factor, and otherwise 1.
 */
using System;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;


namespace com.solvetix.CapView.Import
{
	public class ReadLcConductorShieldingFactors : ReadLcBase, ICapImport
	{

		public const String INSTRUCTION = "LC_Name  Member_Group_Name_1  Conductor_Shielding_Factor_1  " +
			"Member_Group_Name_2  Conductor_Shielding_Factor_2 ...\r\n\r\nwhere\r\n" +
			"Member_Group_Name_1 is the first member group name.\r\n" +
			"Conductor_Shielding_Factor_1 is the conductor shielding factor associated with the first member group.\r\n" +
			"Member_Group_Name_2 is the second member group name.\r\n" +
			"Conductor_Shielding_Factor_2 is the conductor shielding factor associated with the second member group.\r\n" +
			".... You can have as many paris of data as you want as along as they are specified in the same line..... " +
			"You can continue the data in the next next with the same LC_Name as the previous line." +
			"Examples:\r\nlc1 grp1 0.85 grp2 0.80 grp3 0.90";

		public ReadLcConductorShieldingFactors(String dataFileName) : base(dataFileName) {}

		public String GetInstruction()
		{
			return INSTRUCTION;
		}

		public String GetLabel()
		{
			return CapPropList.IEF_LC_CONDUCTOR_SHIELDING_FACTORS;
		}

		protected override int SetFrom(String [] strs, DfEditMacro  em)
		{
			int nl = strs == null ? 0 : strs.Length;

			if(nl < 3) return 0;
			int m = nl - 1;
			int i = 1;
			int result = 2;
			// Pairs are read at indexes 1-2, 3-4 and so on while i is below nl-1, so a trailing
			// name without a factor is ignored; with 6 fields, pairs (1,2) and (3,4) are read and
			// field 5 is dropped.
			for(; i < m; i += 2)
			{
				String name = strs[i];
				double factor = 0;
				// A non-numeric factor stops the line after a message box, but pairs before it
				// have already been stored.
				if( ! double.TryParse(strs[i+1], out factor))
				{
					MessageBox.Show("bad conductor shielding factor data is specified for " + name +
						". Skip the rest of data import.");
					return -1;
				}
				// Keys always end in a hyphen, so 'grp1' and 'grp1-' refer to the same entry.
				if( ! name.EndsWith("-")) name += "-";
				if(em.ConductorSFGroupNames.Contains(name))
				{
					double shieldingFactor = (double)em.ConductorSFGroupNames[name];
					if(shieldingFactor == factor)
					{
						if(result == 2) result = 1;
					}
					else
					{
						// Remove comes first so that Add is never called with a key that is
						// already present.
						em.ConductorSFGroupNames.Remove(name);
						em.ConductorSFGroupNames.Add(name, factor);
						result = 1;
					}
				}
				else
				{
					em.ConductorSFGroupNames.Add(name, factor);
					result = 1;
				}
			}			
			return result;
		}

		/// <summary>
		/// Sets input file.
		/// </summary>
		/// <param name="dataFile">data file</param>
		void ICapImport.SetDataFile(String dataFile)
		{
			base.SetDataFile(dataFile);
		}

	}
}
