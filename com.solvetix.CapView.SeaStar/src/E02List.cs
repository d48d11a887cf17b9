/*
 * Converts a group's members into large-displacement beam elements, pairing each with an
 * E02Section, an E02Material and, when its can eccentricities are nonzero, an end-eccentricity
 * entry. Convert fills the material, section and eccentricity lists whose counts
 * WriteGroupControl2 later writes, so it must run first. Unlike E01List, it takes a deformation
 * list per member, shows no message for a missing material and limits each group to 99
 * eccentricity entries.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.SeaStar
{
	/// <summary>
	/// Summary description for E02List.
	/// </summary>
	public class E02List : ElementList
	{
		protected int SeaStarVersion;

		public E02List(DbGenericMaterial dbMaterial, int ssVersion) : base(dbMaterial)
		{
			SeaStarVersion = ssVersion;
		}
		
		protected override int GetElementType()
		{
			return SsBase.BEAM2;
		}

		public int Convert(ArrayList eList, 
			ref int seastarNumber,
			DrGroup group,
			DfEditMacro editMacro, 
			SortedList mList,
			SortedList defList)
		{
			int errCount = 0;
			Clear();

			bool isPipeInPipe = true;
			foreach (DrGenericMember generic in eList)
			{
				// Members get consecutive numbers, and the caller's counter is left at the next
				// free number.
				generic.ObjectNumber = seastarNumber++;
				// A member missing from mList or defList gets null moments or deformations, which
				// Write treats as no load.
				E02LargeDisplacementBeam seaStarLargeDispBeam = 
					new E02LargeDisplacementBeam(generic, editMacro,
					(Double12D) mList[generic.Name], (Double12D) defList[generic.Name]);
				
				E02Section seaStarSection = 
					new E02Section(generic, editMacro, SeaStarVersion);
				seaStarSection.Hydro.ConductorShieldingFactor = 
					editMacro.GetConductorShieldFactor(group.Name);
				seaStarLargeDispBeam.SecNo = IndexOfSecList(seaStarSection) + 1;

				DrGenericMaterial dbMaterial = GetMaterial(generic);
				if (dbMaterial == null)
				{
					errCount ++;
					// MatNo -1 marks a missing material; only the returned count reports it.
					seaStarLargeDispBeam.MatNo = -1;
				}
				else
				{
					DrGenericMaterial materialCopy = new DrGenericMaterial(dbMaterial);
					if (editMacro.SeaStarGravityWaterLoadGenerationCode == 0)
						materialCopy.RemoveWeight();

					E02Material seaStarMaterial = new
						E02Material(materialCopy);

					//	Multiplier
					if (editMacro.StiffnessMultiplier != 1)
						seaStarMaterial.Prop.YoungModulus *= editMacro.StiffnessMultiplier;

					// Update Thickness of Pipe Weight
					if (editMacro.IgnoreCanExtraWeight != 1 && 
						seaStarSection.Type == SsBase.TUBE && 
						generic.SecType == GenericMember.TUBULAR)
					{
						// The density update uses the tube held by the section. It runs only when
						// the section type is TUBE and the member is tubular.
						UpdateMaterialDensity(generic, seaStarMaterial.RiserProp, 
							seaStarSection.Tube, ref isPipeInPipe);
					}
					seaStarMaterial.SetSpanProperties(generic);

					// Removal is repeated on the final material, after the density and span steps
					// have run.
					if (editMacro.SeaStarGravityWaterLoadGenerationCode == 0)
						seaStarMaterial.RemoveWeight();

					seaStarLargeDispBeam.MatNo = IndexOfMatList(seaStarMaterial) + 1;
				}

				EndEccentricity e5 = 
					new EndEccentricity(generic.CanI.Eccentricity, generic.CanJ.Eccentricity);
				if (!e5.EqualZero())
				{
					seaStarLargeDispBeam.EccNo = IndexOfEccList(e5) + 1;
					// Any number above 99 aborts the whole conversion with an exception that asks
					// for a smaller group.
					if (seaStarLargeDispBeam.EccNo > 99)
						throw new Exception("The number of different end-eccentricities in one Linear Beam group can not exceed 99." +
							"\r\nPlease break the member group, " + group.NameWithoutDash + 
							", into several smaller groups so that the number of elements" +
							" that have end-eccentricities in each group is under the limit of 99.");
				}
				ElemList.Add(seaStarLargeDispBeam);
			}

			return errCount;
		}

		protected override string ElementTypeName()
		{
			return "LDBeam";
		}

		protected override void WriteGroupControl2(StreamWriter outFile, DrGroup group)
		{
			outFile.Write("{0, 5:G}", MatList.Count);
			outFile.Write("{0, 5:G}", SecList.Count);
			outFile.Write("{0, 5:G}", group.NumOfGaussPoints);
			outFile.Write("{0, 5:G}", group.WaveMomentCode);
			// Both labels are five characters wide, which keeps the fixed-width columns aligned.
			// STRUD is used whenever the local-axes option is not ORIGINAL.
			string temp = "SACS ";
			if (GS.GetInt(CapPropList.MEMBER_LOCAL_AXES_OPTION, 0) != Entity.ORIGINAL)
				temp = "STRUD";
			outFile.Write("{0}", temp);
			outFile.Write("{0, 5:G}", EccList.Count);
			// Writes 1 when the group saves results as a summary, otherwise 0.
			outFile.WriteLine("{0, 5:G}", group.SaveResults == MemberGroup.SAVE_AS_SUMMARY ? 1 : 0);
		}
	}
}
