/*
 * Holds the settings used when importing a SACS model and stores them in the program's properties
 * as one comma-separated string. ToString writes the eleven values in a fixed order and SetOptions
 * reads them back by position, so the two must change together whenever a setting is added. Read
 * loads the stored string through GS. Save writes the same string to both the user and the project
 * property sets. Set copies another instance and EqualD compares two.
 */
using System;
using System.Text;
using System.Globalization;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Summary description for SacsImportOptions.
	/// </summary>
	public class SacsImportOptions
	{
		/// <summary>
		/// The field initializers give the same values as SetDefaults, so keep the two in step.
		/// </summary>
		public int TwoTubesToOne = 2;
		/// <summary>
		/// Values of TwoTubesToOne: Convert splits double tubes into two tubular members.
		/// </summary>
		public static class Tubes2Trusses
		{
			public const int Convert = 3;
		}
		public int OverrideTubeToTube = 1;
		public bool CleanupCansFromGRUP = true;
		public bool CleanupTapers = false;
		public bool NoNewNodeGenerationMessage = false;
		public bool NoEquivalentTubeGenerationMessage = false;
		public bool CreateGroutingWeight = true;
		public double GroutingWeightDensity = 0.15;
		public string GroutingLoadCaseName = "Grout";
		public int WGTMEM2MemberLoads = 2;
		public int EndCondition = 1;

		public SacsImportOptions()
		{
			SetDefaults();
		}

		/// <summary>
		/// With read true the stored string is parsed. SetOptions resets to defaults first, so this
		/// path needs no separate SetDefaults call.
		/// </summary>
		public SacsImportOptions(bool read)
		{
			if (read)
			{
				Read();
				return;
			}
			SetDefaults();
		}

		/// <summary>
		/// Field initializers run first, then Set overwrites all eleven settings from d.
		/// </summary>
		public SacsImportOptions(SacsImportOptions d)
		{
			Set(d);
		}

		public void Read()
		{
			SetOptions(GS.GetString(CapPropList.SACS_IMPORT_OPTIONS));
		}

		public void Set(SacsImportOptions d)
		{
			this.TwoTubesToOne = d.TwoTubesToOne;
			this.OverrideTubeToTube = d.OverrideTubeToTube;
			this.CleanupCansFromGRUP = d.CleanupCansFromGRUP;
			this.CleanupTapers = d.CleanupTapers;
			this.NoNewNodeGenerationMessage = d.NoNewNodeGenerationMessage;
			this.NoEquivalentTubeGenerationMessage = d.NoEquivalentTubeGenerationMessage;
			this.CreateGroutingWeight = d.CreateGroutingWeight;
			this.GroutingWeightDensity = d.GroutingWeightDensity;
			this.GroutingLoadCaseName = d.GroutingLoadCaseName;
			this.WGTMEM2MemberLoads = d.WGTMEM2MemberLoads;
			this.EndCondition = d.EndCondition;
		}

		public void SetDefaults()
		{
			this.TwoTubesToOne = 2;
			this.OverrideTubeToTube = 1;
			this.CleanupCansFromGRUP = true;
			this.CleanupTapers = false;
			this.NoNewNodeGenerationMessage = false;
			this.NoEquivalentTubeGenerationMessage = false;
			this.CreateGroutingWeight = true;
			this.GroutingWeightDensity = 0.15;
			this.GroutingLoadCaseName = "Grout";
			this.WGTMEM2MemberLoads = 2;
			this.EndCondition = 1;
		}

		/// <summary>
		/// The density is compared through ObjectUtil.EqualUnderDisplay rather than by exact
		/// equality. The load case names go through object.Equals, so two null names count as
		/// equal.
		/// </summary>
		public bool EqualD(SacsImportOptions d)
		{
			if (this.TwoTubesToOne != d.TwoTubesToOne) return false;
			if (this.OverrideTubeToTube != d.OverrideTubeToTube) return false;
			if (this.CleanupCansFromGRUP != d.CleanupCansFromGRUP) return false;
			if (this.CleanupTapers != d.CleanupTapers) return false;
			if (this.NoNewNodeGenerationMessage != d.NoNewNodeGenerationMessage) return false;
			if (this.NoEquivalentTubeGenerationMessage != d.NoEquivalentTubeGenerationMessage) return false;
			if (this.CreateGroutingWeight != d.CreateGroutingWeight) return false;
			if (this.EndCondition != d.EndCondition) return false;
			if (this.WGTMEM2MemberLoads != d.WGTMEM2MemberLoads) return false;
			if(!ObjectUtil.EqualUnderDisplay(this.GroutingWeightDensity, d.GroutingWeightDensity))
				return false;
			if (!object.Equals(this.GroutingLoadCaseName, d.GroutingLoadCaseName)) return false;
			return true;
		}

		/// <summary>
		/// Parses the string by position, and a shorter string leaves the remaining fields at their
		/// defaults. Example: "3,1" sets TwoTubesToOne to 3 and OverrideTubeToTube to 1 and keeps
		/// everything else default. The full default string is "2,1,1,0,0,0,1,0.15,Grout,2,1".
		/// </summary>
		public void SetOptions(string options)
		{
			// Defaults go first so that fields missing from the string never keep values from an
			// earlier call.
			SetDefaults();
			if ((options == null)||(options.Length == 0)) return;
			string[] part = options.Split(',');
			int n = part==null ? 0 : part.Length;
			if (n <= 0) return;
			this.TwoTubesToOne = int.Parse(part[0]);
			if (n <= 1) return;
			this.OverrideTubeToTube = int.Parse(part[1]);
			if (n <= 2) return;
			this.CleanupCansFromGRUP =  ToBool(part[2]);
			if (n <= 3) return;
			this.CleanupTapers =  ToBool(part[3]);
			if (n <= 4) return;
			this.NoNewNodeGenerationMessage = ToBool(part[4]);
			if (n <= 5) return;
			this.NoEquivalentTubeGenerationMessage = ToBool(part[5]);
			if (n <= 6) return;
			this.CreateGroutingWeight = ToBool(part[6]);
			if (n <= 7) return;
			// Invariant culture matches ToString, so the decimal point round-trips whatever the
			// user's locale.
			this.GroutingWeightDensity = double.Parse(part[7], CultureInfo.InvariantCulture);
			if (n <= 8) return;
			this.GroutingLoadCaseName = part[8];
			if (n <= 9) return;
			this.WGTMEM2MemberLoads = int.Parse(part[9]);
			if (n <= 10) return;
			this.EndCondition = int.Parse(part[10]);
		}

		/// <summary>
		/// Only the exact text "1" is true, so "0", "true" and a blank all read as false.
		/// </summary>
		private bool ToBool(string flag)
		{
			return "1".Equals(flag);
		}

		private string ToString(bool flag)
		{
			return flag ? "1" : "0";
		}

		/// <summary>
		/// Writes the fields in the order SetOptions expects, with flags as 1 or 0 and the density
		/// in invariant culture.
		/// </summary>
		public override string ToString()
		{
			return 
this.TwoTubesToOne.ToString()+","+
this.OverrideTubeToTube.ToString()+ ","+
ToString(this.CleanupCansFromGRUP)+ ","+
ToString(this.CleanupTapers)+ ","+
ToString(this.NoNewNodeGenerationMessage)+ ","+
ToString(this.NoEquivalentTubeGenerationMessage)+ ","+
ToString(this.CreateGroutingWeight)+ ","+
this.GroutingWeightDensity.ToString(CultureInfo.InvariantCulture)+ ","+
this.GroutingLoadCaseName+ ","+
this.WGTMEM2MemberLoads.ToString()+ ","+
this.EndCondition.ToString();
		}

		public void SaveToUserOptions()
		{
			GS.UserProp.Put(CapPropList.SACS_IMPORT_OPTIONS, ToString());
		}

		public void SaveToProjectOptions()
		{
			GS.ProjProp.Put(CapPropList.SACS_IMPORT_OPTIONS, ToString());
		}

		public void Save()
		{
			SaveToUserOptions();
			SaveToProjectOptions();
		}
	}
}
