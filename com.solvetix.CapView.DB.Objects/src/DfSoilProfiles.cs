/*
 * Keeps every soil profile in a list sorted by name and stores the whole set in one project file.
 * Read and Write frame the DfSoilData records with a format version and a count, and both then
 * reset the shared cross width ratio from the number of profiles. Lookups by name serve the
 * analysis code, and node renames are pushed into the mudline and layer node references.
 */
using System.Windows.Forms;
using System.IO;
using System;
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Summary description for DfSoilProfiles.
	/// </summary>
	public class DfSoilProfiles : com.solvetix.CapView.DB.Objects.Df
	{
		#region Data Attribute

		/// <summary>
		/// Keys are profile names and values are DfSoilData objects. Read uses Add, so two stored
		/// profiles with the same name make it throw.
		/// </summary>
		public SortedList SoilProfiles = new SortedList();

		#endregion Data Attribute

		#region Constructor

		public DfSoilProfiles()
		{
		}

		public DfSoilProfiles(DfSoilProfiles sp)
		{
			Set(sp);
		}

		/// <summary>
		/// Fills this list with copies of every DfSoilData in sp, so editing one set does not
		/// change the other set's profile objects.
		/// </summary>
		public void Set(DfSoilProfiles sp)
		{
			SoilProfiles.Clear();
			foreach(string key in sp.SoilProfiles.GetKeyList())
			{
				SoilProfiles.Add(key, new DfSoilData((DfSoilData)sp.SoilProfiles[key]));
			}
		}

		/// <summary>
		/// A key that is missing in sp comes back as null from the SortedList indexer, so it makes
		/// the sets unequal.
		/// </summary>
		public bool EqualD(DfSoilProfiles sp)
		{
			if (SoilProfiles.Count != sp.SoilProfiles.Count)
				return false;

			foreach (string key in SoilProfiles.GetKeyList())
			{
				DfSoilData soilData0 = (DfSoilData)SoilProfiles[key];
				DfSoilData soilData1 = (DfSoilData)sp.SoilProfiles[key];

				if (soilData1 == null)
				{
					return false;
				}

				if (!soilData0.EqualD(soilData1))
				{
					return false;
				}
			}

			return true;
		}

		#endregion Constructor

		#region Methods

		private const int DataFormatVersion = 1005;
		private const String DataFileName0 = "Soil.dat";

		public DfSoilData GetSoilData(string soilGroupName)
		{
			return (DfSoilData)SoilProfiles[soilGroupName];
		}

		/// <summary>
		/// When the name is not found and there is exactly one profile, that profile is returned
		/// whatever its name. Otherwise a missing profile throws.
		/// </summary>
		public DfSoilData GetSoildDataWithError(string name)
		{
			DfSoilData sd = (DfSoilData)SoilProfiles[name];

			if (sd == null && SoilProfiles.Count == 1)
			{
				sd = (DfSoilData)SoilProfiles.GetByIndex(0);
			}

			if (sd == null)
			{
				throw new Exception("No soil data is provided for the PSAS data group of " + name + ". Input the data through the CapView menu of Data>Soil Profile.");
			}
			return sd;
		}
		
		/// <summary>
		/// A group with no profile counts as a soil-profile model.
		/// </summary>
		public bool IsSoilProfileModel(string soilGroupName)
		{
			DfSoilData sd = GetSoilData(soilGroupName);

			return (null == sd || (sd.ModelType == (int)SoilUtil<DfSoilProperties>.ModelType.SoilProfile));
		}

		public bool Read()
		{
			FileStream fs = ProjectUtil.GetFileStreamWithoutMessage(DataFileName0);
			if (fs == null)
				return false;

			bool status = false;
			BinaryReader br = new System.IO.BinaryReader(fs) ;

			try 
			{
				int dataFormatVersion = br.ReadInt32();

				SoilProfiles.Clear();

				// Data written by a newer version only triggers a warning, and reading goes on
				// anyway.
				if(dataFormatVersion > DataFormatVersion)
				{
					MessageBox.Show("Soil data in this project were created from a newer version of CapView. Try to read the data anyway.", "Data Incompatibility");
				}

				// Formats before 1000 hold a single profile with no count field.
				int sizeOfMap = 1;
				if (1000 <= dataFormatVersion)
				{
					sizeOfMap = br.ReadInt32();
				}

				for (int i = 0; i < sizeOfMap; i++)
				{
					DfSoilData soilData = new DfSoilData();
					soilData.Read(br, dataFormatVersion);

					SoilProfiles.Add(soilData.Name, soilData);
				}

				status = true;

			} 
				finally 
			{
				br.Close();
				fs.Close();
			}

			SetDisplayWidthRatio(SoilProfiles.Count);
            return status;
		}

		/// <summary>
		/// One profile keeps the full 0.6. For example, three profiles give 0.6 / 3 = 0.2 each.
		/// </summary>
		private void SetDisplayWidthRatio(int noOfSoilProfiles)
		{
			if (SoilProfiles.Count <= 1)
			{
				DfSoilData.DisplayWidthRatio = 0.6;
				return;
			}
			
			DfSoilData.DisplayWidthRatio = 0.6/noOfSoilProfiles;
		}

		
		/// <summary>
		/// Writes the version, the profile count, then each profile in key order. Only a completed
		/// write sets status to true, but the ratio reset and the changed-flag clear run after the
		/// finally block whenever no exception escapes.
		/// </summary>
		public bool Write()
		{
			bool status = false;
			string fullPath = ProjectUtil.GetFullName(DataFileName0);

			FileStream fs = null;
			try
			{
				fs = new FileStream(fullPath, FileMode.OpenOrCreate);
				// When FileMode.OpenOrCreate is used for Mode, fs cannot be null.
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Fail to  open file " + fullPath + ", that needs to be a writable file.");
				return false;
			}

			BinaryWriter bw = new BinaryWriter(fs);
			
			try
			{
				bw.Write(DataFormatVersion);

				bw.Write(SoilProfiles.Count);

				foreach (DfSoilData soilData in SoilProfiles.GetValueList())
				{
					soilData.Write(bw);
				}
				status = true;
			}
				
			finally 
			{
				fs.Close();
				bw.Close();
			}

			SetDisplayWidthRatio(SoilProfiles.Count);

			SetIsDataChanged(false);
			
			return status;
		}
		
		public ArrayList GetEntityList()
		{
			ArrayList eList = new ArrayList();

			if(SoilProfiles.Count == 0)
				return eList;

			foreach (DfSoilData sd in SoilProfiles.GetValueList())
			{
				if (sd != null)
				{
					eList.Add(sd);
				}
			}

			return eList;
		}

		/// <summary>
		/// Scans DbScreen.SoilProfiles rather than this instance. With no profiles it returns
		/// -1e99.
		/// </summary>
		public double GetHighestMudline()
		{
			double highest = -1e99;
			foreach (DfSoilData sd in DbScreen.SoilProfiles.SoilProfiles.GetValueList())
			{
				if (highest < sd.MudLine)
					highest = sd.MudLine;
			}
			return highest;
		}

		/// <summary>
		/// Renames matching mudline and layer node references in the profiles held by
		/// DbScreen.SoilProfiles. Returns true if any reference changed.
		/// </summary>
		public bool ReplaceNameWith(string oldNodeName, string newNodeName)
		{
			bool status = false;
			foreach (DfSoilData sd in DbScreen.SoilProfiles.SoilProfiles.GetValueList())
			{
				if ((null != sd.MudLineNode) && oldNodeName.Equals(sd.MudLineNode))
				{
					sd.MudLineNode = newNodeName;
					status = true;
				}

				if (0 < sd.Props.Count)
				{
					foreach(SoilProperties sp in sd.Props)
					{
						if ((null != sp.RefNode) && oldNodeName.Equals(sp.RefNode))
						{
							sp.RefNode = newNodeName;
							status = true;
						}
					}
				}
			}
			return status;
		}

		#endregion Methods
	}
}
