/*
 * Turns fixed-column member records into generic members, and the first character of each record
 * chooses the member kind. ProcessLineData handles setting lines, which change the group name, the
 * section number prefix or the name prefix used by later records. It then reads each record into
 * an 18-slot string array, reading a continuation line for type '2' and a repeat count for type
 * '4'. The array goes to the base Import, and SetGroupData and SetData read their row array back
 * by the same slot positions, so slot meanings must stay in step between reader and SetData.
 * Lengths, areas and inertias given in inches are converted to feet with the constants below.
 */
using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.CapView.Import;


namespace com.solvetix.CapView.Import
{
	public class ReadSesasMembers : ReadFixedMembers
	{	
		
		/// <summary>
		/// Used as a divisor for lengths given in inches: a 24-inch tube diameter becomes 24 / 12 =
		/// 2 feet.
		/// </summary>
		public const double ToFt = 12.0; //inch to ft
		/// <summary>
		/// 144; areas are divided by it in SetData, and GetMaterialName multiplies the yield value
		/// by it.
		/// </summary>
		public const double ToArea = ToFt*ToFt; //inch2 to ft2
		/// <summary>
		/// 144 × 144 = 20736, which is 12 to the fourth power, so 20736 in^4 becomes 1 ft^4.
		/// </summary>
		public const double ToFt4 = ToArea*ToArea; //inch4 to ft4

		
		/// <summary>
		/// Setting lines can replace these three values, and each change applies only to records
		/// read after it.
		/// </summary>
		private string GroupName = "SESAS";
		private string NamePrefix = "";
		private string SectionNumberPrefix = "SESAS";
		
		public ReadSesasMembers(string dataFileName, string preFix):base(dataFileName)
		{
			//Default to SESAS Line Data
			this.Delimitors = new string[]{"%"};			
			if(preFix != null && preFix.Trim().Length>0)
			{
				this.NamePrefix = preFix;
			}
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			if(rowDataStr == null ||rowDataStr.Length<=2)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Only the first character of the type column matters: '3' gives a cable, '4' a spring,
		/// and any other character, blank included, a beam.
		/// </summary>
		protected override void SetGroupData(DrGroup group, string[] rowDataStr)
		{
			//Member Group
			switch(rowDataStr[0][0])
			{
				//Cable
				case '3':
					group.ElementType = (int)EnMemberElementType.CABLE;
					break;
					//Stiffness
				case '4':
					group.ElementType = (int)EnMemberElementType.SPRING;
					break;
				default:
					group.ElementType = (int)EnMemberElementType.BEAM;
					break;
			}
		}

		/// <summary>
		/// A blank type column becomes "0", so blank and type '0' records share a group. Example:
		/// group "SESAS", type "1" and name prefix "P" give "SESAS1P-".
		/// </summary>
		protected override string GetGroupNameWithDash(string[] rowDataStr)
		{
			string id  = rowDataStr[0]; 
			if(id == " ")
			{
				id = "0";
			}
			return this.GroupName+ id.Trim()+NamePrefix+"-";
		}

		protected override bool ProcessLineData()
		{
			// Substring(12) drops the 12 characters of "Group Name =". The line counts as handled
			// even when its value is blank, and in that case the old value stays.
			if(CurrentLine.StartsWith("Group Name ="))
			{
				string group = CurrentLine.Substring(12).Trim();
				if(group.Length>0)
				{
					this.GroupName = group;
				}
				return true;
			}

			// 23 is the length of "Section Number Prefix ="; this prefix names the sections of
			// type '5' records.
			if(CurrentLine.StartsWith("Section Number Prefix ="))
			{
				string prefix = CurrentLine.Substring(23).Trim();
				if(prefix.Length>0)
				{
					this.SectionNumberPrefix = prefix;
				}
				return true;
			}

			// 13 is the length of "Name Prefix ="; the new prefix goes into the member, node and
			// group names of later records.
			if(CurrentLine.StartsWith("Name Prefix ="))
			{
				string prefix = CurrentLine.Substring(13).Trim();
				if(prefix.Length>0)
				{
					this.NamePrefix = prefix;
				}
				return true;
			}
	
			// Slots 0 to 3 hold the type, the member name and the two node names for every type.
			// Slots 4 to 17 mean different things per type and must match what SetData reads.
			string[] rowDataStr = new string[18];

			int nameInt = base.ReadInt(1, 4);
			rowDataStr[0] = base.ReadString(0, 1);
			// The name prefix appears both in the group part and before the number. With group
			// "SESAS", type "1", prefix "P" and number 12, the name is "SESAS1P-P12", and SetData
			// later takes "MP12" as the material name.
			rowDataStr[1] = GetGroupNameWithDash(rowDataStr)+NamePrefix+nameInt.ToString();
			rowDataStr[2] = NamePrefix+base.ReadInt(5, 5).ToString();
			rowDataStr[3] = NamePrefix+base.ReadInt(10, 5).ToString();


			if(!IsDataGood(rowDataStr))
			{
				return false;
			}		
			
			// For types '0', blank and '1', columns 22 and 30 feed SecTube and column 50 is the
			// yield value. Column 16 holds the buoyancy code. For types '0' and blank, columns 40
			// and 45 become the local KY and KZ.
			char memType = rowDataStr[0][0];
			int totalNum = 1;
			if(memType=='0'||memType==' '||memType=='1')
			{
				rowDataStr[4] = base.ReadStringTrim(22, 8);//E
				rowDataStr[5] = base.ReadStringTrim(30, 10);//SecInfo
				//Tube
				
				rowDataStr[6] = base.ReadStringTrim(40, 5);//AMLF
				rowDataStr[7] = base.ReadStringTrim(45, 5);//AMLS
				rowDataStr[8] = base.ReadStringTrim(50, 5);// MarineG
				rowDataStr[9] = base.ReadString(16, 1);//Buoy type

				rowDataStr[10] = base.ReadStringTrim(55, 5);//MassLocalWeight
				rowDataStr[11] = base.ReadStringTrim(60, 5);//MassLocalDry

				rowDataStr[12] = base.ReadStringTrim(67, 3);//Fy
				rowDataStr[13] = base.ReadStringTrim(77, 3);//Fz
			}

			switch(memType)
			{	
				//ISecGeneral
				case '2':
					rowDataStr[4] = base.ReadStringTrim(22, 8);//E
					rowDataStr[5] = base.ReadStringTrim(30, 10);//SecInfo

					//IBasicSection
					rowDataStr[6] = base.ReadStringTrim(40, 10);//
					rowDataStr[7] = base.ReadStringTrim(50, 10);
					rowDataStr[17] = base.ReadStringTrim(16, 1);//Buoy type
					
					// After this call the reads below use the continuation line's columns, and
					// column 61 there becomes the yield value for this member's material.
					base.GetNextLine(false);

					rowDataStr[9] = base.ReadStringTrim(0, 10);//Users'elementsection bult has the non-uniform section.
					rowDataStr[10] = base.ReadStringTrim(10, 10);//Locat02
					rowDataStr[11] = base.ReadStringTrim(20, 10);//Locat03
					rowDataStr[12] = base.ReadStringTrim(30, 10);//Locat04 
					rowDataStr[13] = base.ReadStringTrim(40, 10);//Locat05
					
					rowDataStr[14] = base.ReadStringTrim(50, 5);//AMLF
					rowDataStr[15] = base.ReadStringTrim(55, 5);//AMLS
					rowDataStr[16] = base.ReadStringTrim(61, 5);//MarineG
					
					break;
					//Stiffness
				case '4':
					// Example: a repeat of 3.7 truncates to 3 imports. A blank, zero or negative
					// repeat keeps one import, and text that is not a number makes double.Parse
					// throw.
					rowDataStr[4] = base.ReadStringTrim(15, 5);//Repeat
					rowDataStr[5] = base.ReadStringTrim(22, 8); //Kx
					
					double repeat = 0;
					if(rowDataStr[4].Trim().Length>0)
					{
						repeat = double.Parse(rowDataStr[4]); 
					}
					if(repeat>0)
					{
						totalNum =(int) repeat;
					}
					break;
				case '5':
					// Soil type 0 takes a section name from columns 23 to 32. Any other number is
					// appended to the prefix, so 7 with the default prefix gives "SESAS7".
					int soilsType = base.ReadInt(18, 4);//
					
					rowDataStr[4] = soilsType.ToString();
					if(soilsType==0)
					{
						rowDataStr[5] = base.ReadStringTrim(23, 10);//Users'elementsection bult has the non-uniform section.
					}
					else
					{
						rowDataStr[5] = SectionNumberPrefix+soilsType.ToString();
					}
					break;
			}

			// Repeats reuse the same row with a suffixed name: "X", then "XN2", "XN3" and so on up
			// to the count. The loop stops at the first failed import and returns its result.
			bool ret = this.Import(rowDataStr, rowDataStr[1]);
			int count = 1;
			string oName = rowDataStr[1];
			while(ret&& count<totalNum)
			{
				count ++;
				rowDataStr[1] =  oName+"N"+count.ToString();
				ret = this.Import(rowDataStr, rowDataStr[1]);
			}
			return ret;
		}

		/// <summary>
		/// Returns the default material name unless a yield value is given or weight must be
		/// removed. In those cases a copy of the default material gets yield × 144 and/or zero
		/// weight density, fluid density and fluid pressure, is named newName, and passes through
		/// GetMaterial. Example: "36" sets yield stress 5184.
		/// </summary>
		private string GetMaterialName(string newName, string FyKsi, bool noSteelWeight)
		{
			string matName = this.DefaultMat.Name;

			//Create a new material
			if((FyKsi!=null && FyKsi.Length>0)||noSteelWeight)
			{
				DrGenericMaterial newMat = new DrGenericMaterial(this.DefaultMat);
				if(FyKsi!=null && FyKsi.Length>0)
				{
					newMat.YieldStress = double.Parse(FyKsi)*ReadSesasMembers.ToArea;
				}
				if(noSteelWeight)
				{
					newMat.WeightDensity = 0.0;
					newMat.FluidDensity = 0.0;
					newMat.FluidPressure = 0.0;
				}
				newMat.Name = newName;
				matName = this.GetMaterial(newMat);
			}
			return matName;

		}

		protected override bool SetData(DrGenericMember m, string[] rowDataStr)
		{
			HasName im = m;
			GenericMember gm = m;

			im.Name = rowDataStr[1];
			gm.NodeI= rowDataStr[2];
			gm.NodeJ = rowDataStr[3];
			
			char memType = rowDataStr[0][0];
			if(memType=='0'||memType==' '||memType=='1')
			{
				gm.SecType = (int)EnMemberSecType.TUBE;

				// The outside diameter and wall thickness built from the inch values are each
				// divided by 12 before being stored.
				SecTube tubeOri = new SecTube(rowDataStr[4], rowDataStr[5]);
				
				gm.Tube = new SecTube(tubeOri.OutsideDiameter/ToFt, tubeOri.WallThickness/ToFt);
					
			}

			// Example: "SESAS1-12" gives "M12". A name without a dash has LastIndexOf return -1,
			// so the whole name is kept.
			string newName = "M"+im.Name.Substring(im.Name.LastIndexOf("-")+1);

			switch(memType)
			{
				// Buoyancy code "1" or "5" means added mass, "4" means cancel, and anything else
				// means regular. Codes "3", "4" and "5" also remove the material's weight below.
				case '0':
				case ' ':
					gm.BuoyancyType = (int)EnGenericMemberBuoyancyType.REGULAR;
					if(rowDataStr[9].Equals("1") || rowDataStr[9].Equals("5") )
					{
						gm.BuoyancyType = (int)EnGenericMemberBuoyancyType.ADDED_MASS;
					}
					else if(rowDataStr[9].Equals("4") )
					{
						gm.BuoyancyType = (int)EnGenericMemberBuoyancyType.CANCEL;
					}
					rowDataStr[9] = base.ReadString(16, 1);

					double fy = 0;
					double fz=0;

					if(rowDataStr[6]!=null && rowDataStr[6].Length>0)
					{
						fy = double.Parse(rowDataStr[6]);
					}
					if(rowDataStr[7]!=null && rowDataStr[7].Length>0)
					{
						fz = double.Parse(rowDataStr[7]);
					}
					// Local K values are set only when at least one is nonzero; a blank column
					// counts as zero.
					if(fy!=0 || fz!=0)
					{
						//For Davit parameter
						gm.IsLocalK= true;
						gm.KY = fy;
						gm.KZ = fz;	
					}
					bool noWeight = false;
 
					if(rowDataStr[9].Equals("3")||rowDataStr[9].Equals("4")||rowDataStr[9].Equals("5"))
					{
						//Drafts and non-steel can't have weight. 
						noWeight  = true;
					}
		
					gm.MaterialName = this.GetMaterialName(newName, rowDataStr[8], noWeight);
					break;
				// Type '1' always uses added-mass buoyancy, fresh local wave coefficients and zero
				// marine growth, and its material keeps its weight.
				case '1':
					gm.BuoyancyType = (int)EnGenericMemberBuoyancyType.ADDED_MASS;
					gm.WaveCoeffs = new WaveLoadCoeffs();
					gm.IsDragCLocal = true;
					gm.IsDragTCLocal = true;
					gm.IsInertiaCLocal = true;
					gm.IsAddedMassCLocal = true;
					gm.IsMarineGrowthLocal = true;
					gm.MarineGrowth = 0.0;
					gm.MaterialName = this.GetMaterialName(newName, rowDataStr[8], false);
					break;
				case '2':
					gm.SecType = (int)EnMemberSecType.SECTION_GENERAL;
					gm.MaterialName = this.DefaultMat.Name;

					// Example: an area of 288 becomes 2 ft^2, and an inertia of 20736 becomes 1
					// ft^4.
					SecGeneral g = new SecGeneral();
					//IBasicSection
					g.AreaAxial = ObjectUtil.ToDouble(rowDataStr[4])/ReadSesasMembers.ToArea;
					g.MomentOfInertia33 = ObjectUtil.ToDouble(rowDataStr[5])/ReadSesasMembers.ToFt4;
					g.MomentOfInertia22 = ObjectUtil.ToDouble(rowDataStr[6])/ReadSesasMembers.ToFt4;
					g.TorsionOfInertia = ObjectUtil.ToDouble(rowDataStr[7])/ReadSesasMembers.ToFt4;
					
					gm.SecName = m.Name;
					// The section is named after the member and added only when no general section
					// of that name exists; otherwise the existing one is kept.
					if(DbScreen.SecGen.GetSecGeneral(gm.SecName) == null)
					{
						g.Name = gm.SecName;
						DbScreen.SecGen.Add(g);
					}

					bool noWeight2 = false;
					if(rowDataStr[17].Equals("3")||rowDataStr[17].Equals("4")||rowDataStr[17].Equals("5"))
					{
						noWeight2  = true;
					}
					gm.MaterialName = this.GetMaterialName(newName, rowDataStr[16], noWeight2);

					gm.WaveCoeffs = new WaveLoadCoeffs();
					gm.IsDragCLocal = true;
					gm.IsDragTCLocal = true;
					gm.IsInertiaCLocal = true;
					gm.IsAddedMassCLocal = true;
					gm.IsMarineGrowthLocal = true;

					gm.BuoyancyType = (int)EnGenericMemberBuoyancyType.REGULAR;
					// Codes "2" and "4" cancel buoyancy, while "3", "4" and "5" remove weight, so
					// code "4" does both.
					if(rowDataStr[17].Equals("2") || rowDataStr[17].Equals("4") )
					{
						gm.BuoyancyType = (int)EnGenericMemberBuoyancyType.CANCEL;
					}
					break;
				// Type '3' keeps the default material and only switches the wave coefficients to
				// local values.
				case '3':
					gm.MaterialName = this.DefaultMat.Name;
					gm.WaveCoeffs = new WaveLoadCoeffs();
					gm.IsDragCLocal = true;
					gm.IsDragTCLocal = true;
					gm.IsInertiaCLocal = true;
					gm.IsAddedMassCLocal = true;
					gm.IsMarineGrowthLocal = true;
					break;
				// A spring gets a tube built from column 22 and "0.0", scaled from inches to feet,
				// buoyancy type 0, and a weightless material named after the member.
				case '4':
					gm.SecType = (int)EnMemberSecType.TUBE;
					SecTube t = new SecTube(rowDataStr[5], "0.0");

					gm.Tube = new SecTube(t.OutsideDiameter/ReadSesasMembers.ToFt, t.WallThickness/ReadSesasMembers.ToFt);

					gm.MaterialName = this.DefaultMat.Name;

					gm.BuoyancyType = 0;
					gm.MaterialName = this.GetMaterialName(newName, null, true);

					break;
				// The section name was chosen in ProcessLineData from the soil type; the material
				// is weightless.
				case '5':
					gm.SecType = (int)EnMemberSecType.USER_SECTION;
					gm.SecName = rowDataStr[5];
					gm.MaterialName = this.GetMaterialName(newName, null, true);

					gm.WaveCoeffs = new WaveLoadCoeffs();
					gm.IsDragCLocal = true;
					gm.IsDragTCLocal = true;
					gm.IsInertiaCLocal = true;
					gm.IsAddedMassCLocal = true;
					gm.IsMarineGrowthLocal = true;

					break;
			}

			
			
			return true;

		}
	}
}
