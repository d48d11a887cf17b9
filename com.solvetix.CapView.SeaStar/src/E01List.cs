/*
 * Converts a group's member list into nonlinear truss elements: for each member it builds an
 * E01NLTruss, an E01Section and an E01Material, and records the section and material numbers on
 * the truss. Convert must run before the group control is written, because WriteGroupControl2
 * reports the counts of the section and material lists that Convert fills. E01NLTruss later writes
 * each element line using those numbers.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.SeaStar
{
	/// <summary>
	/// Summary description for E01List.
	/// </summary>
	public class E01List : ElementList
	{
		/// <summary>
		/// Passed to every E01Section that Convert builds.
		/// </summary>
		protected int SeaStarVersion;

		public E01List (DbGenericMaterial dbMaterial, int ssVersion) : base(dbMaterial)
		{
			SeaStarVersion = ssVersion;
		}
		
		protected override int GetElementType()
		{
			return SsBase.NLTRUS;
		}

		public int Convert(ArrayList eList, ref int seastarNumber, DrGroup group, 
						DfEditMacro editMacro, SortedList mList)
		{
			int errCount = 0;
			Clear();

			// Shared by all members in one call and passed by reference, so UpdateMaterialDensity
			// can carry state from one member to the next.
			bool isPipeInPipe = true;
			foreach (DrGenericMember generic in eList)
			{
				// Members get consecutive numbers and the caller's counter moves on. Starting at
				// 10 with three members gives 10, 11 and 12 and leaves the counter at 13.
				generic.ObjectNumber = seastarNumber++;
				DrGroupTruss grpTruss = null;
				if (DbStatic.GroupTruss.Get(GroupBase.GetGroupNameWithDash(generic.Name)))
				{
					grpTruss = DbStatic.GroupTruss.GroupTruss;
				}

				E01NLTruss seaStarNonlinearTruss= 
					new E01NLTruss(generic, editMacro, (Double12D) mList[generic.Name], grpTruss);

				E01Section seaStarSection = 
					new E01Section(generic, editMacro, SeaStarVersion);
				seaStarSection.Hydro.ConductorShieldingFactor = 
					editMacro.GetConductorShieldFactor(group.Name);
				seaStarNonlinearTruss.SecNo = IndexOfSecList(seaStarSection) + 1;

				DrGenericMaterial dbMaterial = GetMaterial(generic);
				if (dbMaterial == null)
				{
					errCount ++;
					MessageBox.Show(
						"The given material in element " + generic.Name + " is not defined.");
					// The element is still added, with material number -1, and the returned error
					// count tells the caller.
					seaStarNonlinearTruss.MatNo = -1;
				}
				else
				{
					// Weight removal and all later changes act on materialCopy, not on the object
					// that GetMaterial returned.
					DrGenericMaterial materialCopy = new DrGenericMaterial(dbMaterial);
					if (editMacro.SeaStarGravityWaterLoadGenerationCode == 0)
						materialCopy.RemoveWeight();

					// Groups with KBUCK 3 get the ghost material below. A StiffnessMultiplier of
					// 2, for example, doubles Young's modulus.
					E01Material seaStarMaterial = 
						new E01Material(materialCopy, generic);

					// Tension Only
					if (grpTruss != null && grpTruss.KBUCK == 3) 
						SetGhostMaterialForTensionOnly(seaStarMaterial);

					//	Multiplier
					if (editMacro.StiffnessMultiplier != 1)
						seaStarMaterial.Prop.YoungModulus *= editMacro.StiffnessMultiplier;

					// Update Thickness of Pipe Weight
					if (editMacro.IgnoreCanExtraWeight != 1 && 
						seaStarSection.Thickness > 0 && 
						generic.SecType == GenericMember.TUBULAR)
					{
						// For tubular sections, Area holds the outside diameter, so the tube is
						// rebuilt from diameter and wall thickness.
						SecTube tube = new SecTube(seaStarSection.Area, seaStarSection.Thickness);
						UpdateMaterialDensity(generic, seaStarMaterial.RiserProp, 
							tube, ref isPipeInPipe);
					}
					seaStarMaterial.SetSpanProperties(generic);

					// Removal is repeated on the final material, after the density and span steps
					// have run.
					if (editMacro.SeaStarGravityWaterLoadGenerationCode == 0)
						seaStarMaterial.RemoveWeight();

					seaStarNonlinearTruss.MatNo = IndexOfMatList(seaStarMaterial) + 1;
				}

				ElemList.Add(seaStarNonlinearTruss);
			}

			return errCount;
		}

		private void SetGhostMaterialForTensionOnly(E01Material mat)
		{
			SetGhostMaterial(mat);
			// A tiny compressive yield and a huge tensile yield leave the element carrying tension
			// but almost no compression. SetGhostMaterial has already zeroed weight, fluid and
			// mass.
			mat.Prop.ComprssYieldStress = .1;
			mat.Prop.TensileYieldStress = 1e12;
		}

		private void SetGhostMaterial(E01Material mat)
		{
			mat.RiserProp.WeightPerLength = 0;
			mat.RiserProp.FluidWeightDensity = 0;
			mat.RiserProp.FluidPressure = 0;
			mat.Prop.MassDensity = 0;
		}

		protected override string ElementTypeName()
		{
			return "NLTruss";
		}

		protected override void WriteGroupControl2(StreamWriter outFile, DrGroup group)
		{
			// Each count is right-aligned in a five-character field.
			outFile.Write("{0, 5:G}", MatList.Count);
			outFile.Write("{0, 5:G}", SecList.Count);
			outFile.WriteLine("{0, 5:G}", group.NumOfGaussPoints);
		}

	}
}
