using System;
using System.Collections;
using System.IO;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CapStar
{
	/// <summary>
	/// The element and wave sections of the CapStar input: each group is a header line
	/// "Type Count Save DK0 DKT" followed by its element lines, in the layout the CapStar
	/// readers take them.
	/// </summary>
	public partial class DBToCapStar
	{
		/// <summary>
		/// Groups of a type CapStar has no element for stop the export with a message naming the
		/// group.
		/// </summary>
		public void WriteElementData(StreamWriter outFile)
		{
			status.NextMessage("--------- Write Element Data --------");
			outFile.WriteLine("//Element Data");
			outFile.WriteLine("//No_Of_Groups");
			outFile.WriteLine(newGroupList.Count.ToString());
			int seastarNumber = 1;
			foreach (DrGroup group in newGroupList.GetValueList())
			{
				ArrayList eList = new ArrayList(XSubModel.CleanupMembers(DbGroup.GetElementList(group)));
				switch (group.ElementType)
				{
					case 1:
					case 2:
					case 6:
						WriteBeam(group, eList, ref seastarNumber, outFile);
						break;
					case 8:
						WritePsas(group, eList, ref seastarNumber, outFile);
						break;
					case 13:
					case 14:
					case 26:
						WritePlate(group, eList, ref seastarNumber, outFile);
						break;
					default:
						throw new Exception("Element group " + group.NameWithoutDash + " is of type " +
							MemberUtil.ElementTypes[group.ElementType] + ", which CapStar does not analyse.");
				}
			}
		}

		/// <summary>
		/// Linear beams: section properties at mid length about the principal axes, the material's
		/// modulus and Poisson's ratio, end offsets and releases, and the weight per length unless
		/// the weight is generated as loads (generation code 0).
		/// </summary>
		private void WriteBeam(DrGroup group, ArrayList eList, ref int seastarNumber, StreamWriter outFile)
		{
			outFile.WriteLine("//Type Number Save DKO DK ");
			outFile.WriteLine("Beam " + eList.Count + " " + PrintResults(group.SaveResults) + " " +
				To10CharsMax(group.Dk0) + " " + To10CharsMax(group.Dkt));
			outFile.WriteLine("//Name Type NodeI NodeJ NodeK Print GeoStiffI GeoStiff Soil Ax Ay Az Ixx Iyy Izz Angle E Nu Ecc Weight Hydro FE Buoy ReleaseI ReleaseJ");
			foreach (DrGenericMember e in eList)
			{
				e.ObjectNumber = seastarNumber++;
				DrGenericMaterial mat = GetMaterial(e);
				SecBasic sec = e.GetSecBasicAtMidPoint();
				if (mat == null || sec == null)
				{
					throw new Exception("Member " + e.Name + " has no material or section.");
				}
				double pa = SecBasic.GetPrincipalAxisAngle(sec.MomentOfInertia22, sec.MomentOfInertia33, sec.MomentOfInertia23);
				sec.Rotate(Math.Cos(pa), Math.Sin(pa));

				int geoStiff = e.GeomStiffness != 0 ? 1 : 0;
				if (editMacro.GeometricStiffnessOverride == 1) geoStiff = 0;
				else if (editMacro.GeometricStiffnessOverride == 2) geoStiff = 1;

				Double3D eccI = e.CanI.Eccentricity;
				Double3D eccJ = e.CanJ.Eccentricity;
				bool hasEcc = !eccI.EqualsZero() || !eccJ.EqualsZero();

				double weight = 0.0;
				if (editMacro.SeaStarGravityWaterLoadGenerationCode != 0)
				{
					weight = mat.WeightDensity * sec.AreaAxial;
				}

				outFile.WriteLine(e.Name + " 1 " + e.NodeI + " " + e.NodeJ + " " + GetNoNullNodeName(e.NodeK) + " " +
					PrintResults(group.SaveResults) + " 0 " + geoStiff + " 0 " +
					To10CharsMax(sec.AreaAxial) + " " + To10CharsMax(sec.AreaShear2) + " " + To10CharsMax(sec.AreaShear3) + " " +
					To10CharsMax(sec.TorsionOfInertia) + " " + To10CharsMax(sec.MomentOfInertia22) + " " + To10CharsMax(sec.MomentOfInertia33) + " " +
					To10CharsMax(e.GetSecPrincipalAngleInRadPlusRotation()) + " " +
					To10CharsMax(mat.YoungsModulus * editMacro.StiffnessMultiplier) + " " + To10CharsMax(mat.PoissonsRatio) + " " +
					(hasEcc ? 1 : 0) + " " + (weight != 0.0 ? 1 : 0) + " 0 0 -1 " +
					ReleaseCode(e.CanI.EndRelease) + " " + ReleaseCode(e.CanJ.EndRelease));
				if (hasEcc)
				{
					outFile.WriteLine(To10CharsMax(eccI.X) + " " + To10CharsMax(eccI.Y) + " " + To10CharsMax(eccI.Z) + " " +
						To10CharsMax(eccJ.X) + " " + To10CharsMax(eccJ.Y) + " " + To10CharsMax(eccJ.Z));
				}
				if (weight != 0.0)
				{
					outFile.WriteLine(To10CharsMax(weight) + " " + To10CharsMax(weight / waterData.Gravity));
				}
			}
		}

		/// <summary>
		/// Releases of one end as the six digits Fx Fy Fz Mx My Mz, 1 released. For example a pin
		/// releasing My and Mz gives 11.
		/// </summary>
		private static int ReleaseCode(Bool6D release)
		{
			int code = 0;
			for (int i = 0; i < 6; i++)
			{
				code = code * 10 + (release.Data[i] ? 1 : 0);
			}
			return code;
		}

		/// <summary>
		/// Linear 4-node quadrilaterals (type 13) as a "Quad" group, with the error and angle
		/// tolerances of their material; plate bending elements (type 14) as a "Plate4" group.
		/// </summary>
		public void WritePlate0(DrGroup group, ArrayList eList, ref int seastarNumber, StreamWriter outFile)
		{
			bool quad = group.ElementType == 13;
			outFile.WriteLine("//Type Number Save DKO DK ");
			outFile.WriteLine((quad ? "Quad " : "Plate4 ") + eList.Count + " " + PrintResults(group.SaveResults) + " " +
				To10CharsMax(group.Dk0) + " " + To10CharsMax(group.Dkt));
			outFile.WriteLine(quad ? "//Name Thickness Print E Nu ErrorTol AngleTol NoOfNodes Nodes"
				: "//Name Thickness Print E Nu WeightDensity 0 0 NoOfNodes Nodes");
			foreach (DrQuadElem e in eList)
			{
				e.ObjectNumber = seastarNumber++;
				QuadMat mat = GetQuadMaterial(e);
				int n = e.NoOfValidNodes();
				outFile.Write(e.Name + " " + To10CharsMax(e.Thickness) + " " + e.OutputCode + " " +
					To10CharsMax(mat.YoungsModulus * editMacro.StiffnessMultiplier) + " " + To10CharsMax(mat.PoissonsRatio) + " ");
				outFile.Write(quad ? To10CharsMax(mat.ErrorTol) + " " + To10CharsMax(mat.TolAngle)
					: To10CharsMax(PlateWeightDensity(mat)) + " 0 0");
				outFile.WriteLine(" " + n + " " + string.Join(" ", e.Nodes, 0, n));
			}
		}

		/// <summary>
		/// Thin shells (type 26) as a "Plate" group: four nodes each, the element's shear factor,
		/// and unit bending, stretching and twisting factors.
		/// </summary>
		public void WriteThinShell(DrGroup group, ArrayList eList, ref int seastarNumber, StreamWriter outFile)
		{
			outFile.WriteLine("//Type Number Save DKO DK ");
			outFile.WriteLine("Plate " + eList.Count + " " + PrintResults(group.SaveResults) + " " +
				To10CharsMax(group.Dk0) + " " + To10CharsMax(group.Dkt));
			outFile.WriteLine("//Name Thickness Print E Nu WeightDensity ShearSF BendSF StretchSF TwistSF NoOfNodes Nodes");
			foreach (DrQuadElem e in eList)
			{
				e.ObjectNumber = seastarNumber++;
				QuadMat mat = GetQuadMaterial(e);
				outFile.WriteLine(e.Name + " " + To10CharsMax(e.Thickness) + " " + e.OutputCode + " " +
					To10CharsMax(mat.YoungsModulus * editMacro.StiffnessMultiplier) + " " + To10CharsMax(mat.PoissonsRatio) + " " +
					To10CharsMax(PlateWeightDensity(mat)) + " " + To10CharsMax(e.ShearFactor) + " 1 1 1 " +
					e.NoOfValidNodes() + " " + string.Join(" ", e.Nodes, 0, e.NoOfValidNodes()));
			}
		}

		private QuadMat GetQuadMaterial(DrQuadElem e)
		{
			if (!DbScreen.QuadMat1.Get(e.MatName))
			{
				throw new Exception("Cannot find plate material " + e.MatName + " of element " + e.Name);
			}
			return DbScreen.QuadMat1.QuadMat;
		}

		private double PlateWeightDensity(QuadMat mat)
		{
			return editMacro.SeaStarGravityWaterLoadGenerationCode == 0 ? 0.0 : mat.WeigthDensity;
		}

		/// <summary>
		/// Wave type (1 Airy, 2 Stokes 5th, 5 stream function, 3 current only, 4 irregular sea),
		/// current code and the wave options, then the water depth line, the current profiles and,
		/// for a regular wave, the wave itself. CapStar reads nothing further for an irregular sea.
		/// </summary>
		public void WriteWaveLoads(StreamWriter outFile)
		{
			DrWaveData wd = DbScreen.LoadCaseWaveData;
			int waveType = GetWaveType(wd);
			int current = editMacro.IsCurrentLoadApplied() && CurrentData.Profiles.Count > 0 ? 1 : 0;
			double ksf = editMacro.WaveKSFFlag == 1 ? editMacro.WaveKSF : 1.0;
			outFile.WriteLine("//Wave Data");
			outFile.WriteLine("//WaveType Current LargeDisp RelVelocity RampTime AddedMass KinematicFactor CutoffDiam");
			outFile.WriteLine(waveType + " " + current + " " + editMacro.WaveKiDeformed + " " + editMacro.DragForceRelVelocity + " " +
				To10CharsMax(editMacro.RampTime) + " " + editMacro.VariableAddedMass + " " + To10CharsMax(ksf) + " " +
				To10CharsMax(editMacro.CutoffDiamRelVel));
			WriteBasicWaveForceData(outFile);
			if (current == 1)
			{
				GenerateCurrent(outFile, wd);
			}
			if (waveType == WaveData.AIRY_WAVE || waveType == WaveData.STOKES_5TH_ORDER_WAVE || waveType == WaveData.STREAM_FUNCTION_WAVE)
			{
				GenerateWaveData(outFile, wd, editMacro.RampTime);
			}
		}
	}
}
