/*
 * Converts generic members into type-14 beam-column elements, with the same numbering, weight
 * removal and table linking as the type-13 list. It also copies the material's principal angle
 * onto each element for later writing. A member with a missing material is counted, reported and
 * added with MatNo -1. It then keeps its default principal angle. Forces are written through the
 * static ElementList.WriteForce over this list's ForceList.
 */
using System.Collections;
using System.IO;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.CapStar;
using System.Windows.Forms;

namespace com.solvetix.CapView.SeaStar
{
	/// <summary>
	/// Summary description for E14List.
	/// </summary>
	public class E14List : ElementList 
	{
		public int SeaStarVersion;

		public E14List(DbGenericMaterial  dbMaterial, int ssVersion): base(dbMaterial)
		{
			SeaStarVersion = ssVersion;
		}

		protected override int GetElementType()
		{
			return 14;
		}

		public int Convert(ArrayList eList, ref int seastarNumber, DrGroup group, DfEditMacro editMacro, SortedList mList)
		{
			int errorCount= 0;
			Clear();
			// Shared by reference across every section built in this call, so a change made for
			// one member carries over to later members.
			bool  useMr = true;
			foreach (DrGenericMember e in eList)
			{
				e.ObjectNumber = seastarNumber ++;
				E14LPBeamColumn ss = new E14LPBeamColumn(e, editMacro, (Double12D)mList[e.Name]);				// 06/20/2008

				DrGenericMaterial material = GetMaterial(e);
				if (material == null)
				{
					errorCount ++;
					MessageBox.Show("The given material in element "+ e.Name + " is not defined.");
					ss.MatNo = -1;
				}
				else
				{
					
					// Weight removal acts on this new DrGenericMaterial rather than on the one
					// GetMaterial returned.
					DrGenericMaterial genMat = new DrGenericMaterial(material);
					if (editMacro.SeaStarGravityWaterLoadGenerationCode==0)
						genMat.RemoveWeight();
					E04Section section = new E04Section(genMat, e, editMacro, this.SeaStarVersion, ref useMr);
					section.Hydro.ConductorShieldingFactor = editMacro.GetConductorShieldFactor(group.Name);
					ss.SecNo = IndexOfSecList(section)+1;
					
					bool usePCAxis = false;
					E14Material mat = new E14Material(genMat, e, group.SpecialCode==1, SeaStarVersion, usePCAxis);
					mat.StiffnessMultipliedBy(editMacro.StiffnessMultiplier);
					if (editMacro.SeaStarGravityWaterLoadGenerationCode==0)
						mat.RemoveWeight();
					ss.MatNo = IndexOfMatList(mat)+1;
					// The element's Write adds this angle to the member's own angle to form the
					// last value on its line.
					ss.PrincipalAngleinRad = mat.PrincipalAngleinRad;
				}
				EndEccentricity eccentricity = new EndEccentricity(e.CanI.Eccentricity, e.CanJ.Eccentricity);				
				// Zero eccentricity at both ends adds no table entry and leaves EccNo unchanged.
				if (!eccentricity.EqualZero())
				{
					ss.EccNo = IndexOfEccList(eccentricity)+1;	// 05/14/2008
				}
				ss.InitialForceNo = GetInitialForceNo(ss.InitForce, ss.Moments);
				this.ElemList.Add(ss);
				
				
			}

			return errorCount;
		}

		protected override string ElementTypeName()
		{
			return "BeamCol";
		}

		protected override void WriteGroupControl2(StreamWriter outFile, DrGroup group)
		{
			outFile.Write("{0, 5:G}", this.MatList.Count);
			outFile.Write("{0, 5:G}", this.SecList.Count);
			outFile.Write("{0, 5:G}", this.EccList.Count);
			outFile.Write("{0, 5:G}", this.ForceList.Count);
			outFile.Write("{0, 5:G}", group.NumOfGaussPoints);
			outFile.Write("{0, 5:G}", group.WaveMomentCode);

			// 06/30/2009
			string axesCode = "SACS ";
			// Any nonzero local-axes setting switches from "SACS " to "STRUD"; both are five
			// characters wide.
			if (GS.GetInt(CapPropList.MEMBER_LOCAL_AXES_OPTION, 0) != 0)
				axesCode = "STRUD";
			outFile.WriteLine("{0}", axesCode);
		}


		protected override void WriteForce(StreamWriter outFile, DrGroup group)
		{
			ElementList.WriteForce(outFile, group, ForceList);
		}
	}
}
