/*
 * Converts generic members into type-13 beam-column elements. It links each one to material,
 * section, eccentricity and initial-force tables by their positions plus one, and writes the
 * group's second control line from the table sizes. A member whose material is missing is counted,
 * reported and added with MatNo -1, and gets no section or material entry. When the gravity and
 * water load code is 0, weight is removed from both the section's material and the element
 * material.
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
	/// Summary description for E13List.
	/// </summary>
	public class E13List : ElementList 
	{
		public int SeaStarVersion;

		public E13List(DbGenericMaterial  dbMaterial, int ssVersion): base(dbMaterial)
		{
			SeaStarVersion = ssVersion;
		}

		protected override int GetElementType()
		{
			return 13;
		}


		public int Convert(ArrayList eList, ref int seastarNumber, DrGroup group, DfEditMacro editMacro, SortedList mList)
		{
			int errorCount = 0;
			Clear();
			// One flag, passed by reference to every section built in this call, so a change made
			// for one member carries over to later ones.
			bool  useMr = true;
			foreach (DrGenericMember e in eList)
			{
				// Post-increment: the element takes the current number and the caller's counter
				// moves on by one.
				e.ObjectNumber = seastarNumber ++;
				E13DPBeamColumn ss = new E13DPBeamColumn(e, editMacro, (Double12D)mList[e.Name]);		// 06/20/2008

				DrGenericMaterial material = GetMaterial(e);
				if (material == null)
				{
					errorCount ++;
					MessageBox.Show("The given material in element "+ e.Name + " is not defined.");
					ss.MatNo = -1;
				}
				else
				{
					
					// Weight is removed from this new DrGenericMaterial, not from the material
					// returned by GetMaterial.
					DrGenericMaterial genMat = new DrGenericMaterial(material);
					if (editMacro.SeaStarGravityWaterLoadGenerationCode==0)
						genMat.RemoveWeight();
					E04Section section = new E04Section(genMat, e, editMacro, this.SeaStarVersion, ref useMr);
					
					section.Hydro.ConductorShieldingFactor = editMacro.GetConductorShieldFactor(group.Name);
					ss.SecNo = IndexOfSecList(section)+1;
					
					// Always false here, so the material is built without the principal-axis
					// option.
					bool usePCAxis = false;
					E13Material mat = new E13Material(genMat, e, group.SpecialCode==1, this.SeaStarVersion, usePCAxis);
					mat.StiffnessMultipliedBy(editMacro.StiffnessMultiplier);
					if (editMacro.SeaStarGravityWaterLoadGenerationCode==0)
						mat.RemoveWeight();
					ss.MatNo = IndexOfMatList(mat)+1;
				}
				EndEccentricity eccentricity = new EndEccentricity(e.CanI.Eccentricity, e.CanJ.Eccentricity);				
				
				// An all-zero eccentricity gets no table entry and leaves EccNo as it was.
				if (!eccentricity.EqualZero())
				{
					ss.EccNo = this.IndexOfEccList(eccentricity)+1;	// 05/14/2008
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

		/// <summary>
		/// The second control line holds the four table sizes, the Gauss point count, the wave
		/// moment code, and a five-character axes code.
		/// </summary>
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
			if (GS.GetInt(CapPropList.MEMBER_LOCAL_AXES_OPTION, 0) != 0)
				axesCode = "STRUD";
			outFile.WriteLine("{0}", axesCode);
		}


		/// <summary>
		/// Only calls the base version, so output is the same as not overriding.
		/// </summary>
		protected override void WriteForce(StreamWriter outFile, DrGroup group)
		{
			base.WriteForce(outFile, group);
		}
	}
}
