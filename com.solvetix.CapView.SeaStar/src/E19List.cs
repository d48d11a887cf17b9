//module Element19

using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using System.Windows.Forms;
using System.IO;
using System.Collections;

namespace com.solvetix.CapView.SeaStar
{
	/// <summary>
	/// Turns generic members into fiber hinge beam-column records for element type 19 and writes
	/// them out as one group. Convert fills the private definition tables and the element list.
	/// Write then emits control counts, materials, sections and elements in that order, so Convert
	/// has to run first for the counts to match the records.
	/// </summary>
	public class E19List : ElementList
	{
		public int SeaStarVersion;
		/// <summary>
		/// Definition tables shared by all members of one Convert call. Members and geometry types
		/// refer to entries by index, and WriteGroupControl2 writes the sizes of these lists as
		/// counts. The lists are private and are passed only to GetIndexFrom, so any entries they
		/// hold come from those calls.
		/// </summary>
		private ArrayList E19d4ElasticBeamTypes = new ArrayList();
		private ArrayList E19d5HingeTypes = new ArrayList();
		private ArrayList E19d6ConnectionHinges = new ArrayList();
		private ArrayList E19d2d1FiberMatType1s = new ArrayList();
		private ArrayList E19d2d2FiberMatType2s = new ArrayList();
		private ArrayList E19d3d1HingeMatType1s = new ArrayList();
		private ArrayList E19d8RigidEndZones = new ArrayList();
		private ArrayList E19d9GeomTypes = new ArrayList();
//=======================================================================
		public E19List(DbGenericMaterial dbMaterial, int ssVersion)
			: base(dbMaterial)
		{
		}
//=======================================================================
		protected override int GetElementType()
		{
			return 19;
		}
//=======================================================================
		private void ClearE19()
		{
			// Empties the definition tables before Convert rebuilds them, so entries from a
			// previous group are not in the tables for the next one.
			E19d4ElasticBeamTypes.Clear();
			E19d5HingeTypes.Clear();
			E19d6ConnectionHinges.Clear();
			E19d2d1FiberMatType1s.Clear();
			E19d3d1HingeMatType1s.Clear();
			E19d8RigidEndZones.Clear();
			E19d9GeomTypes.Clear();
		}
//=======================================================================
		protected override string ElementTypeName()
		{
			return "FiberBC";
		}
//=======================================================================
		public int Convert(ArrayList eList, ref int seastarNumber,
			DrGroup group, DfEditMacro editMacro, SortedList mList)
		{
			// Builds one E19FiberHingeBC per input member and returns how many were dropped for an
			// undefined material. Members skipped for an unusable section get a message box but
			// are not counted. For each member the steps are: material, elastic stiffness, Fy and
			// Fu fiber materials, fiber layout for the section shape, PM hinge placement, rigid
			// end zones, and finally the geometry type index stored as SecNo.
			int memberErrors = 0;
			// Both resets run before the loop, so the element list and the definition tables hold
			// only this call's members.
			Clear();
			ClearE19();
			foreach (DrGenericMember genMbr in eList)
			{
				// The number is assigned and seastarNumber is advanced before any check, so a
				// member skipped below still uses up its number.
				genMbr.ObjectNumber = seastarNumber++;
				E19FiberHingeBC sstMbr = new E19FiberHingeBC(genMbr, editMacro,
					(Double12D)mList[genMbr.Name]);

				DrGenericMaterial dm = GetMaterial(genMbr);
				if (dm == null)
				{
					memberErrors++;
					MessageBox.Show("The given material in element " + genMbr.Name
						+ " is not defined.");
					// This member never reaches ElemList; the -1 is set only on the object that is
					// dropped by the continue.
					sstMbr.MatNo = -1;
					continue;
				}
				sstMbr.InitialForceNo = GetInitialForceNo(sstMbr.InitForce,
					sstMbr.Moments);
				// SecNo stays -1 until the geometry type index is found at the end of the loop.
				sstMbr.SecNo = -1;
				// When no fiber group record exists under the member's dashed group name, the
				// defaults of a new DrGroupFiber19 supply the fiber and hinge counts.
				DrGroupFiber19 grpFiber = new DrGroupFiber19();
				if (DbStatic.GroupFiber19.Get(
					GroupBase.GetGroupNameWithDash(genMbr.Name)))
					grpFiber = DbStatic.GroupFiber19.GroupFiber19;
				E19d9GeomType geomType = new E19d9GeomType();

				E18d4ElasticSlice eBeamType = new E18d4ElasticSlice();
				SecAISC aiscSec = null;
				// SecType 0 uses the member's tube, 1 uses an AISC section taken at mid-length,
				// and 2 is rejected. For a tube both bending inertias get the same value.
				switch (genMbr.SecType)
				{
					case 0:
						SecTube tube = genMbr.Tube;
						double mI = tube.GetMomentOfInertia();
						SetElasticBeamType(eBeamType, dm.YoungsModulus,
							tube.GetAreaNet(), mI, mI, dm.GetShearModulus(),
							tube.GetTorsionOfInertia());
						break;
					case 1:
						aiscSec = genMbr.GetAiscExpandedAtMidPoint();
						if (aiscSec != null)
						{
							// Calculate runs before Ax, I22, I33 and J are read from the section.
							aiscSec.Calculate();
							SetElasticBeamType(eBeamType, dm.YoungsModulus,
								aiscSec.Ax, aiscSec.I22, aiscSec.I33,
								dm.GetShearModulus(), aiscSec.J);
						}
						else
						{
							MessageBox.Show("Non-tubular element " + genMbr.Name
								+ " have an undefined AISC section, named "
								+ genMbr.SecName);
							continue;
						}
						break;
					case 2:
						MessageBox.Show("Non-tubular element " + genMbr.Name
							+ " cannot be a Fiber element.");
						continue;
				}
				// The stiffness set is looked up in the elastic beam table, and the geometry type
				// keeps the returned index.
				geomType.ElasticBeamType = eBeamType.GetIndexFrom(
					E19d4ElasticBeamTypes);

				E19d2d1HingeFiberMatType1 elMat = new E19d2d1HingeFiberMatType1();
				elMat.FY = dm.YieldStress;
				// EH is Young's modulus times the StrainHM ratio. STOL is one hundredth of the
				// yield stress, so Fy 50 gives STOL 0.5.
				elMat.EH = dm.YoungsModulus * dm.StrainHM;
				elMat.STOL = dm.YieldStress / 100;
				int indexE19d2d1FiberMatType1Fy = elMat.GetIndexFrom(
					E19d2d1FiberMatType1s);

				//hinge types above 0 use a scaled yield stress for the ultimate hinge
				E19d2d1HingeFiberMatType1 elMatFu = new E19d2d1HingeFiberMatType1(elMat);
				// Example: Fy 50 with an ARatio.First of 1.2 gives the Fu copy an FY of 60.
				if (grpFiber.PMHingeType > 0)
					elMatFu.FY = dm.YieldStress * dm.Bc.ARatio.First;
				int indexE19d2d1FiberMatType1Fu = elMatFu.GetIndexFrom(
					E19d2d1FiberMatType1s);

				// Two fiber layouts with the same geometry are built, one using the Fy material
				// index for the yield hinge and one using the Fu index for the ultimate hinge.
				E19d5HingeType hingeTypeFy = new E19d5HingeType();
				E19d5HingeType hingeTypeFu = new E19d5HingeType();
				switch (genMbr.SecType)
				{
					case 0:
						ConvertHingeTypeForTube(hingeTypeFy, hingeTypeFu, dm,
							genMbr.Tube, grpFiber.NoOfFibers,
							indexE19d2d1FiberMatType1Fy,
							indexE19d2d1FiberMatType1Fu);
						break;
					case 1:
						// The AISC section's own SecType chooses the layout routine and the cast:
						// 1 SecWF, 3 SecAngle, 5 SecChannel, 18 SecET, 19 SecTTUTruss. Any other
						// value skips the member.
						if (aiscSec.SecType == 1)
							ConvertHingeTypeForWF(hingeTypeFy, hingeTypeFu, dm,
								(SecWF)aiscSec, grpFiber.NoOfFibers,
								indexE19d2d1FiberMatType1Fy,
								indexE19d2d1FiberMatType1Fu);
						else if (aiscSec.SecType == 3)
							ConvertHingeTypeForAngle(hingeTypeFy, hingeTypeFu, dm,
								(SecAngle)aiscSec, grpFiber.NoOfFibers,
								indexE19d2d1FiberMatType1Fy,
								indexE19d2d1FiberMatType1Fu);
						else if (aiscSec.SecType == 5)
							ConvertHingeTypeForChannel(hingeTypeFy, hingeTypeFu,
								dm, (SecChannel)aiscSec, grpFiber.NoOfFibers,
								indexE19d2d1FiberMatType1Fy,
								indexE19d2d1FiberMatType1Fu);
						else if (aiscSec.SecType == 18)
							ConvertHingeTypeForET(hingeTypeFy, hingeTypeFu, dm,
								(SecET)aiscSec, grpFiber.NoOfFibers,
								indexE19d2d1FiberMatType1Fy,
								indexE19d2d1FiberMatType1Fu);
						else if (aiscSec.SecType == 19)
							ConvertHingeTypeForTTUTruss(hingeTypeFy, hingeTypeFu, dm,
								(SecTTUTruss)aiscSec, grpFiber.NoOfFibers,
								indexE19d2d1FiberMatType1Fy,
								indexE19d2d1FiberMatType1Fu);
						else
						{
							MessageBox.Show("Non-tubular element " + genMbr.Name
								+ " cannot be a Fiber element because"
								+ " fiber locations have not been implemented.");
							continue;
						}
						// Only AISC layouts are rotated by the member's AngleInDegMSR; tube
						// layouts stay as built.
						hingeTypeFy.RotateBy(genMbr.AngleInDegMSR);
						hingeTypeFu.RotateBy(genMbr.AngleInDegMSR);
						break;
					case 2:
						MessageBox.Show("Non-tubular element " + genMbr.Name
							+ " cannot be a Fiber element because"
							+ " fiber locations have not been implemented.");
						continue;
				}
				// PM hinge placement depends on the count. With 1, a single hinge sits at ratio
				// 0.5. With 2, hinges sit at 0.0 and 1.0. With 3 or more, they sit at 0.0, 0.5 and
				// 1.0. Every hinge shares the same yield and ultimate types, and a count of 0 sets
				// no PM hinge fields.
				if (grpFiber.NoOfPMHinges > 0)
				{
					geomType.YieldHinge1TypePM = hingeTypeFy.GetIndexFrom(
						E19d5HingeTypes);
					geomType.UltimateHinge1TypePM = hingeTypeFu.GetIndexFrom(
						E19d5HingeTypes);
					if (grpFiber.NoOfPMHinges == 1)
						geomType.LocationRatioForHinge1PM = 0.5;
					else
					{
						geomType.LocationRatioForHinge1PM = 0.0;
						geomType.YieldHinge2TypePM = geomType.YieldHinge1TypePM;
						geomType.UltimateHinge2TypePM =
							geomType.UltimateHinge1TypePM;
						if (grpFiber.NoOfPMHinges == 2)
							geomType.LocationRatioForHinge2PM = 1.0;
						else
						{
							geomType.LocationRatioForHinge2PM = 0.5;
							geomType.LocationRatioForHinge3PM = 1.0;
							geomType.YieldHinge3TypePM =
								geomType.YieldHinge1TypePM;
							geomType.UltimateHinge3TypePM =
								geomType.UltimateHinge1TypePM;
						}
					}
				}
				// A rigid end zone is looked up only for an end whose eccentricity is nonzero.
				// Otherwise that end's zone type keeps the geometry type's default.
				EndEccentricity ecc = new EndEccentricity(
					genMbr.CanI.Eccentricity, genMbr.CanJ.Eccentricity);
				if (!ecc.I.EqualsZero())
					geomType.EndIRidigEndZoneType = ecc.I.GetIndexFrom(
						E19d8RigidEndZones);
				if (!ecc.J.EqualsZero())
					geomType.EndJRidigEndZoneType = ecc.J.GetIndexFrom(
						E19d8RigidEndZones);
				// The completed geometry type, carrying all the indices above, is looked up in its
				// own table, and that index becomes the member's section number.
				sstMbr.SecNo = geomType.GetIndexFrom(E19d9GeomTypes);
				ElemList.Add(sstMbr);
			}
			return memberErrors;
		}
//=======================================================================
		private void SetElasticBeamType(E18d4ElasticSlice eBeamType, double E,
			double A, double Iyy, double Izz, double G, double J)
		{
			// Each stiffness is a modulus times a section property, so E 29000 and A 10 give EA
			// 290000. Torsion uses the shear modulus G times J.
			eBeamType.GJ = G * J;
			eBeamType.EIyy = E * Iyy;
			eBeamType.EIzz = E * Izz;
			eBeamType.EA = E * A;
			eBeamType.GAy = 0.0;
			eBeamType.GAy = 0.0;
		}
//=======================================================================
		/*	For a tube, there are 8 partitions by default.
		 */
		private void ConvertHingeTypeForTube(E19d5HingeType hingeTypeFy,
			E19d5HingeType hingeTypeFu, GenericMaterial genMat,
			SecTube tube, int noOfDivisions, int matNoFy, int matNoFu)
		{
			hingeTypeFy.TL = 0.1; //default rotational stiffness
			hingeTypeFu.TL = 0.1;
			// A division count of 1 or less, including zero or negative, falls back to 8, which
			// also keeps the divisions below from being by zero.
			if (noOfDivisions <= 1)
			{
				noOfDivisions = 8;
			}
			// Each fiber gets an equal share of the net area.
			double areaSum = tube.GetAreaNet() / noOfDivisions;

			double deltaTheta = 2.0 * System.Math.PI / noOfDivisions;
			double angle = deltaTheta / 2.0; //half of the partition angle
			double angle0 = 0.0;
			// Fibers sit on the wall's mid-line radius scaled by sin(a)/a, where a is half the
			// partition angle. For 8 divisions a is 0.3927 and the factor is about 0.9745, so a
			// tube with outside diameter 10 and wall 0.5 gives 4.75 × 0.9745 ≈ 4.63.
			double radius = ((tube.OutsideDiameter - tube.WallThickness) / 2.0)
				* System.Math.Sin(angle) / angle;
			for (int i = 0; i < noOfDivisions; i++)
			{
				E18d5d1Fiber fiberFyP = new E18d5d1Fiber(areaSum, 1, matNoFy);
				// The first fiber lies on the Z axis with Y at 0, and each next one is deltaTheta
				// further around. The Fu fiber is a copy with only its material number changed.
				fiberFyP.CoorY = radius * System.Math.Sin(angle0);
				fiberFyP.CoorZ = radius * System.Math.Cos(angle0);
				hingeTypeFy.E19d5d1Fibers.Add(fiberFyP);
				E18d5d1Fiber fiberFuP = new E18d5d1Fiber(fiberFyP);
				fiberFuP.MaterialNumber = matNoFu;
				hingeTypeFu.E19d5d1Fibers.Add(fiberFuP);
				angle0 += deltaTheta;
			}
		}
//=======================================================================
		/*	For a wideflange, about a third of the fibers go to the web
		 *	and the rest are shared equally by the two flanges.
		 */
		private void ConvertHingeTypeForWF(E19d5HingeType hingeTypeFy,
			E19d5HingeType hingeTypeFu, GenericMaterial genMat,
			SecWF wf, int noOfDivisions, int matNoFy, int matNoFu)
		{
			hingeTypeFy.TL = 0.1; //default rotational stiffness
			hingeTypeFu.TL = 0.1;
			// Below 9 divisions the layout is fixed at 3 fibers per flange and 2 in the web, 8 in
			// all. From 9 up, about a third go to the web and any remainder left after halving the
			// rest also goes to the web, so the total equals noOfDivisions. For example, 10 gives
			// web 3 and flanges 3 each, then web becomes 10 - 6 = 4.
			int flgSize = 3;
			int webSize = 2;
			if (noOfDivisions >= 9)
			{
				webSize = noOfDivisions / 3;
				flgSize = (noOfDivisions - webSize) / 2;
				webSize = noOfDivisions - flgSize * 2;
			}
			// Flange fibers split Bf into equal strips centred from -(Bf - width)/2. For Bf 6 and
			// 3 strips the positions are -2, 0 and 2, each placed at both ±(Depth - Tf)/2, the
			// flange mid-thicknesses.
			double width = wf.Bf / flgSize;
			double area = width * wf.Tf;
			double depth = (wf.Depth - wf.Tf) / 2.0;
			double xx = -(wf.Bf - width) / 2.0;
			for (int i = 0; i < flgSize; i++)
			{
				hingeTypeFy.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFy, xx, depth));
				hingeTypeFu.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFu, xx, depth));
				hingeTypeFy.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFy, xx, -depth));
				hingeTypeFu.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFu, xx, -depth));
				xx += width;
			}
			// Web fibers divide the clear height between the flanges and sit at 0 across. For
			// Depth 12, Tf 1 and 2 fibers, the height is 10 and the fibers are at -2.5 and 2.5.
			double htWeb = wf.Depth - 2.0 * wf.Tf;
			double hgtD = htWeb / (double) webSize;
			area = hgtD * wf.Tw;
			xx = 0.0;
			depth = -(htWeb - hgtD) / 2.0;
			for (int i = 0; i < webSize; i++)
			{
				hingeTypeFy.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFy, xx, depth));
				hingeTypeFu.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFu, xx, depth));
				depth += hgtD;
			}
		}
//=======================================================================
		private void ConvertHingeTypeForChannel(E19d5HingeType hingeTypeFy,
			E19d5HingeType hingeTypeFu, GenericMaterial genMat,
			SecChannel channel, int noOfDivisions, int matNoFy, int matNoFu)
		{
			hingeTypeFy.TL = 0.1; //default rotational stiffness
			hingeTypeFu.TL = 0.1;
			int flgSize = 3;
			int webSize = 2;
			if (noOfDivisions >= 9)
			{
				webSize = noOfDivisions / 3;
				flgSize = (noOfDivisions - webSize) / 2;
				webSize = noOfDivisions - flgSize * 2;
			}
			// Positions are measured from the centroid, so the first flange strip sits half a
			// strip in from the left web edge and each next one steps outward by width.
			double ctr = channel.GetCentroidDistanceToLeftWebEdge();
			double width = channel.Bf / flgSize;
			double area = width * channel.Tf;
			double depth = (channel.Depth - channel.Tf) / 2.0;
			double xx = -(ctr - width / 2.0);
			for (int i = 0; i < flgSize; i++)
			{
				hingeTypeFy.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFy, xx, depth));
				hingeTypeFu.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFu, xx, depth));
				hingeTypeFy.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFy, xx, -depth));
				hingeTypeFu.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFu, xx, -depth));
				xx += width;
			}
			double htWeb = channel.Depth - 2.0 * channel.Tf;
			double hgtD = htWeb / (double) webSize;
			area = hgtD * channel.Tw;
			// The web column sits half the web thickness in from the left web edge, measured from
			// the centroid.
			xx = -(ctr - channel.Tw / 2.0);
			depth = -(htWeb - hgtD) / 2.0;
			for (int i = 0; i < webSize; i++)
			{
				hingeTypeFy.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFy, xx, depth));
				hingeTypeFu.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFu, xx, depth));
				depth += hgtD;
			}
		}
//=======================================================================
		private void ConvertHingeTypeForET(E19d5HingeType hingeTypeFy,
			E19d5HingeType hingeTypeFu, GenericMaterial genMat,
			SecET etChannel, int noOfDivisions, int matNoFy, int matNoFu)
		{
			hingeTypeFy.TL = 0.1; //default rotational stiffness
			hingeTypeFu.TL = 0.1;
			int flgSize = 3;
			int webSize = 2;
			if (noOfDivisions >= 9)
			{
				webSize = noOfDivisions / 3;
				flgSize = (noOfDivisions - webSize) / 2;
				webSize = noOfDivisions - flgSize * 2;
			}
			double ctr = etChannel.GetCentroidDistanceToLeftWebEdge();
			double width = etChannel.Bf / flgSize;
			double area = width * etChannel.Tf;
			// Same layout as the channel, but the flange spacing and web height use
			// GetChannelEqualWidth in place of Depth.
			double depth = (etChannel.GetChannelEqualWidth() - etChannel.Tf) / 2.0;
			double xx = -(ctr - width / 2.0);
			for (int i = 0; i < flgSize; i++)
			{
				hingeTypeFy.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFy, xx, depth));
				hingeTypeFu.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFu, xx, depth));
				hingeTypeFy.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFy, xx, -depth));
				hingeTypeFu.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFu, xx, -depth));
				xx += width;
			}
			double htWeb = etChannel.GetChannelEqualWidth() - 2.0 * etChannel.Tf;
			double hgtD = htWeb / (double) webSize;
			area = hgtD * etChannel.Tw;
			xx = -(ctr - etChannel.Tw / 2.0);
			depth = -(htWeb - hgtD) / 2.0;
			for (int i = 0; i < webSize; i++)
			{
				hingeTypeFy.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFy, xx, depth));
				hingeTypeFu.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFu, xx, depth));
				depth += hgtD;
			}
		}
//=======================================================================
		private void ConvertHingeTypeForTTUTruss(E19d5HingeType hingeTypeFy,
			E19d5HingeType hingeTypeFu, GenericMaterial genMat,
			SecTTUTruss ctChannel, int noOfDivisions, int matNoFy, int matNoFu)
		{
			hingeTypeFy.TL = 0.1; //default rotational stiffness
			hingeTypeFu.TL = 0.1;
			int flgSize = 3;
			int webSize = 2;
			if (noOfDivisions >= 9)
			{
				webSize = noOfDivisions / 3;
				flgSize = (noOfDivisions - webSize) / 2;
				webSize = noOfDivisions - flgSize * 2;
			}
			double ctr = ctChannel.GetCentroidDistanceToLeftWebEdge();
			double width = ctChannel.Bf / flgSize;
			double area = width * ctChannel.Tf;
			// Follows the channel layout with GetChannelEqualWidth as the height, as the SecET
			// routine does.
			double depth = (ctChannel.GetChannelEqualWidth() - ctChannel.Tf) / 2.0;
			double xx = -(ctr - width / 2.0);
			for (int i = 0; i < flgSize; i++)
			{
				hingeTypeFy.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFy, xx, depth));
				hingeTypeFu.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFu, xx, depth));
				hingeTypeFy.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFy, xx, -depth));
				hingeTypeFu.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFu, xx, -depth));
				xx += width;
			}
			double htWeb = ctChannel.GetChannelEqualWidth() - 2.0 * ctChannel.Tf;
			double hgtD = htWeb / (double) webSize;
			area = hgtD * ctChannel.Tw;
			xx = -(ctr - ctChannel.Tw / 2.0);
			depth = -(htWeb - hgtD) / 2.0;
			for (int i = 0; i < webSize; i++)
			{
				hingeTypeFy.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFy, xx, depth));
				hingeTypeFu.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFu, xx, depth));
				depth += hgtD;
			}
		}
//=======================================================================
		private void ConvertHingeTypeForAngle(E19d5HingeType hingeTypeFy,
			E19d5HingeType hingeTypeFu, GenericMaterial genMat,
			SecAngle angle, int noOfDivisions, int matNoFy, int matNoFu)
		{
			hingeTypeFy.TL = 0.1; //default rotational stiffness
			hingeTypeFu.TL = 0.1;
			// An angle has one flange leg and one web leg, with 4 fibers each below 9 divisions.
			// From 9 up, the web takes half rounded down and the flange takes the rest, so 9 gives
			// web 4 and flange 5.
			int flgSize = 4;
			int webSize = 4;
			if (noOfDivisions >= 9)
			{
				webSize = noOfDivisions / 2;
				flgSize = noOfDivisions - webSize;
			}
			double width = angle.Bf / flgSize;
			double area = width * angle.Tf;
			// The flange leg is a single row at its mid-thickness, with strips starting half a
			// width in from the web edge, measured from the centroid.
			double depth = -(angle.GetCentroidDistanceToFlangeEdge() - angle.Tf / 2.0);
			double xx = -(angle.GetCentroidDistanceToWebEdge() - width / 2.0);
			for (int i = 0; i < flgSize; i++)
			{
				hingeTypeFy.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFy, xx, depth));
				hingeTypeFu.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFu, xx, depth));
				xx += width;
			}
			// The web leg covers Depth - Tf and starts just past the flange, so the first web
			// fiber sits half a division beyond the flange thickness.
			double hgtD = (angle.Depth - angle.Tf) / (double) webSize;
			area = hgtD * angle.Tw;
			xx = -(angle.GetCentroidDistanceToWebEdge() - angle.Tw / 2.0);
			depth = -(angle.GetCentroidDistanceToFlangeEdge() - angle.Tf - hgtD / 2.0);
			for (int i = 0; i < webSize; i++)
			{
				hingeTypeFy.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFy, xx, depth));
				hingeTypeFu.E19d5d1Fibers.Add(new E18d5d1Fiber(area, 1, matNoFu, xx, depth));
				depth += hgtD;
			}
		}
//=======================================================================
		public override void Write(StreamWriter outFile, DrGroup group)
		{
			// Control counts, materials, sections and elements are written in that order, all
			// drawn from the tables Convert filled.
			WriteControl(outFile, group);
			WriteMat(outFile, group);
			WriteSec(outFile, group);
			WriteElem(outFile, group);
		}
//=======================================================================
		protected override void WriteControl(StreamWriter outFile, DrGroup group)
		{
			WriteGroupControl1(outFile, group);

			WriteGroupControl2(outFile, group);
		}
//=======================================================================
		protected override void WriteGroupControl2(StreamWriter outFile, DrGroup group)
		{
			// Table counts are written in 5-wide fields. The local axes option then picks one of
			// two 5-character labels, so the line width stays the same either way.
			outFile.Write("{0, 5:G}", E19d4ElasticBeamTypes.Count);
			outFile.Write("{0, 5:G}", E19d5HingeTypes.Count);
			outFile.Write("{0, 5:G}", E19d6ConnectionHinges.Count);
			outFile.Write("{0, 5:G}", E19d6ConnectionHinges.Count);
			outFile.Write("{0, 5:G}", E19d8RigidEndZones.Count);
			outFile.Write("{0, 5:G}", E19d9GeomTypes.Count);

			string radFormat = "SACS ";
			if (GS.GetInt(CapPropList.MEMBER_LOCAL_AXES_OPTION, 0) != 0)
				radFormat = "STRUD";
			outFile.WriteLine("{0}", radFormat);

			// The second control line holds the material table counts, with zero fields padded to
			// widths 30 and 35.
			outFile.Write("{0, 5:G}", E19d2d1FiberMatType1s.Count);
			outFile.Write("{0, 5:G}", E19d2d2FiberMatType2s.Count);
			outFile.Write("{0, 30:G}", 0);
			outFile.Write("{0, 5:G}", E19d3d1HingeMatType1s.Count);
			outFile.WriteLine("{0, 35:G}", 0);
		}
//=======================================================================
		protected override void WriteMat(StreamWriter outFile, DrGroup group)
		{
			// Each header is written even when its table is empty, followed by one record per
			// table entry in list order.
			outFile.WriteLine("#E.19.2.1 Hinge Fiber Material Type 1 Definition");
			foreach (E19d2d1HingeFiberMatType1 e19d2d1 in E19d2d1FiberMatType1s)
			{
				e19d2d1.Write(outFile);
			}

			outFile.WriteLine("#E.19.2.2 Hinge Fiber Material Type 2 Definition");
			foreach (E19d2d2HingeFiberMatType2 e19d2d2 in E19d2d2FiberMatType2s)
			{
				e19d2d2.Write(outFile);
			}
		}
//=======================================================================
		protected override void WriteSec(StreamWriter outFile, DrGroup group)
		{
			outFile.WriteLine("#E.19.4 Elastic Beam Definitions");
			foreach (E18d4ElasticSlice e18d4 in E19d4ElasticBeamTypes)
				e18d4.Write(outFile);

			outFile.WriteLine("#E.19.5 Fiber Slice Definitions");
			foreach (E19d5HingeType e19d5 in E19d5HingeTypes)
				e19d5.Write(outFile);

			outFile.WriteLine("#E.19.8 Rigid End Zone Definitions");
			// Rigid end zone entries are written here directly, as three 10-character fields for
			// the X, Y and Z eccentricity.
			foreach (Double3D e19d8 in E19d8RigidEndZones)
			{
				outFile.Write(SsBase.To10Chars(e19d8.X));
				outFile.Write(SsBase.To10Chars(e19d8.Y));
				outFile.Write(SsBase.To10Chars(e19d8.Z));
				outFile.WriteLine();
			}

			outFile.WriteLine("#E.19.9 Element Geometry Definitions");
			foreach (E19d9GeomType e19d9 in E19d9GeomTypes)
			{
				e19d9.Write(outFile);
			}
		}
//=======================================================================
	}
}
