using System;
using System.Collections;
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// A generic member of the GenericMember table: a beam between NodeI and NodeJ whose cans
	/// are kept in the MemberCan table. Its geometry (ends with the can eccentricities, local
	/// axes), section (tube, AISC or general), code-check parameters with their project
	/// defaults, hydrodynamic and mass properties, and its drawing on the main picture box.
	/// </summary>
	public class DrGenericMember : GenericMember, IDrHasName, IDraw
	{
		public const int SEC_TYPE_TUBULAR_O_INDEX = 0;
		public const int SEC_TYPE_AISC_SPECIAL_INDEX = 1;
		public const int SEC_TYPE_GENERAL_AREA_INERTIA_INDEX = 2;

		public static string[] BuoyancyNames = { "No Buoyancy", "Variable, Not Flooded", "Variable, Flooded",
			"Constant, Not Flooded", "Constant, Flooded", "No Buoyancy, Invaried Fluid", "No Buoyancy, Varied Fluid",
			"Refined, Not Flooded", "Refined, Flooded" };

		public static string[] DbColumnNames = { "Name", "EntityId", "NodeI", "NodeJ", "NodeK", "SecType", "SecName", "MaterialName",
			"TubeOD", "TubeWT", "IsDragCLocal", "IsDragTCLocal", "IsInertiaCLocal", "IsAddedMassCLocal",
			"DragC", "DragTC", "InertiaC", "AddedMassC", "BuoyancyType", "DamageReduction", "AngleInDegMSR",
			"IsMarineGrowthLocal", "MarineGrowth", "CatenaryName", "GeomStiffness", "SaveTimeHistory", "RenderOption",
			"InitialForce", "Distance2SecBase", "IsLocalK", "IsLocalCm", "IsLocalLoadFactor", "IsLocalYieldStress",
			"KY", "KZ", "CmYTypeValue", "CmZTypeValue", "LoadFactor", "YieldStress",
			"UnbracedLengthY", "UnbracedLengthZ", "RingSpacing", "InnerPipeDiam", "StrengthType" };

		/// <summary>
		/// Results shown: the largest member interaction ratios and those of the joints at its
		/// ends (-1 for none).
		/// </summary>
		public Float2D memberIr;
		public float jointIrI = -1.0f;
		public float jointIrJ = -1.0f;

		/// <summary>
		/// The scorecard styles drawn while a scorecard is shown, otherwise null.
		/// </summary>
		public static DxScorecardMember DxScorecardM;

		/// <summary>
		/// Interaction ratio levels and their colours, read from the project by SetCcIrToScreen;
		/// the same for fatigue damage rates.
		/// </summary>
		public static double[] CcIrValues = { 0.5, 0.75, 1.0 };
		public static Color[] CcIrColors = { Color.Blue, Color.Green, Color.Orange, Color.Red };
		public static double[] FatigueValues = { 0.001, 0.01, 0.1 };
		public static Color[] FatigueColors = { Color.Blue, Color.Green, Color.Orange, Color.Red };

		private Color drawColor;

		/// <summary>
		/// Values of RenderOption: at which ends the member is rendered with its end (can).
		/// </summary>
		public static class RenderEnds
		{
			public const int NONE = 0;
			public const int AT_I_NODE = 1;
			public const int AT_J_NODE = 2;
			public const int AT_BOTH_ENDS = 3;
		}
		/// <summary>
		/// When not negative, only the members whose interaction ratio is at this level of
		/// CcIrValues are drawn, so that the higher levels can be drawn over the lower ones.
		/// </summary>
		public static int DrawMaxIRLevel = -1;

		public DrGenericMember() : base() { }
		/// <summary>
		/// A new member, with the defaults set when asked.
		/// </summary>
		public DrGenericMember(bool setDefaults) : base() { if (setDefaults) SetDefaults(); }
		public DrGenericMember(GenericMember m) : base(m) { }
		public DrGenericMember(DataRow dr) { SetFrom(dr); }
		public DrGenericMember(string[] strs) { SetFrom(strs); }

		#region Table
		public void SetFrom(string[] strs)
		{
			DrRecord.Reader r = new DrRecord.Reader(strs);
			Name = r.Str();
			Id = r.Long();
			NodeI = r.Str();
			NodeJ = r.Str();
			NodeK = r.Str();
			SecType = r.Int();
			SecName = r.Str();
			MaterialName = r.Str();
			Tube.OutsideDiameter = r.Dbl();
			Tube.WallThickness = r.Dbl();
			IsDragCLocal = r.Bool();
			IsDragTCLocal = r.Bool();
			IsInertiaCLocal = r.Bool();
			IsAddedMassCLocal = r.Bool();
			WaveCoeffs.Drag = r.Dbl();
			WaveCoeffs.DragTangential = r.Dbl();
			WaveCoeffs.Inertia = r.Dbl();
			WaveCoeffs.AddedMass = r.Dbl();
			BuoyancyType = r.Int();
			DamageReduction = r.Dbl();
			AngleInDegMSR = r.Dbl();
			IsMarineGrowthLocal = r.Bool();
			MarineGrowth = r.Dbl();
			CatenaryName = r.Str();
			GeomStiffness = r.Int();
			SaveTimeHistory = r.Int();
			RenderOption = r.Int();
			InitialForce = r.Dbl();
			Distance2SecBase = r.Dbl();
			IsLocalK = r.Bool();
			IsLocalCm = r.Bool();
			IsLocalLoadFactor = r.Bool();
			IsLocalYieldStress = r.Bool();
			KY = r.Dbl();
			KZ = r.Dbl();
			CmYTypeValue = r.Dbl();
			CmZTypeValue = r.Dbl();
			LoadFactor = r.Dbl();
			YieldStress = r.Dbl();
			UnbracedLengthY = r.Dbl();
			UnbracedLengthZ = r.Dbl();
			RingSpacing = r.Dbl();
			InnerPipeDiam = r.Dbl();
			StrengthType = r.Int();
		}
		public void SetFrom(DataRow dr)
		{
			SetFrom(DrRecord.ToStrings(dr, DbColumnNames));
		}
		public void ConvertTo(DataRow dr)
		{
			DrRecord.ToRow(dr, DbColumnNames, ConvertToStrings());
		}
		public string[] ConvertToStrings()
		{
			return new DrRecord.Writer().Add(Name).Add(Id).Add(NodeI).Add(NodeJ).Add(NodeK).Add(SecType).Add(SecName).Add(MaterialName)
				.Add(Tube.OutsideDiameter).Add(Tube.WallThickness).Add(IsDragCLocal).Add(IsDragTCLocal).Add(IsInertiaCLocal).Add(IsAddedMassCLocal)
				.Add(WaveCoeffs.Drag).Add(WaveCoeffs.DragTangential).Add(WaveCoeffs.Inertia).Add(WaveCoeffs.AddedMass)
				.Add(BuoyancyType).Add(DamageReduction).Add(AngleInDegMSR).Add(IsMarineGrowthLocal).Add(MarineGrowth).Add(CatenaryName)
				.Add(GeomStiffness).Add(SaveTimeHistory).Add(RenderOption).Add(InitialForce).Add(Distance2SecBase)
				.Add(IsLocalK).Add(IsLocalCm).Add(IsLocalLoadFactor).Add(IsLocalYieldStress).Add(KY).Add(KZ).Add(CmYTypeValue).Add(CmZTypeValue)
				.Add(LoadFactor).Add(YieldStress).Add(UnbracedLengthY).Add(UnbracedLengthZ).Add(RingSpacing).Add(InnerPipeDiam).Add(StrengthType)
				.ToArray();
		}
		public string GetTableName()
		{
			return "GenericMember";
		}
		public string GetInsertStmt()
		{
			return DrRecord.GetInsertStmt(GetTableName(), DbColumnNames, ConvertToStrings());
		}
		public string GetUpdateStmt()
		{
			return DrRecord.GetUpdateStmt(GetTableName(), DbColumnNames, ConvertToStrings());
		}
		public new bool EqualForObjectsInTableOnly(HasName hn)
		{
			return DrRecord.EqualRows(this, hn);
		}
		#endregion

		#region Geometry
		private DrNode GetNode(string name)
		{
			return DbNode.GetNode(name);
		}
		/// <summary>
		/// End locations: the node plus the eccentricity of the can at that end.
		/// </summary>
		public Double3D EndILocation()
		{
			DrNode n = GetNode(NodeI);
			return n == null ? new Double3D() : n.PointT + CanI.Eccentricity;
		}
		public Double3D EndJLocation()
		{
			DrNode n = GetNode(NodeJ);
			return n == null ? new Double3D() : n.PointT + CanJ.Eccentricity;
		}
		/// <summary>
		/// Deformed (drawn) end locations, I in the first three and J in the last three, with or
		/// without the end eccentricities.
		/// </summary>
		public Double6D EndDeformedLocations(bool withEccentricities)
		{
			DrNode ni = GetNode(NodeI), nj = GetNode(NodeJ);
			Double3D pi = ni == null ? new Double3D() : ni.GetLocation3DAmplified();
			Double3D pj = nj == null ? new Double3D() : nj.GetLocation3DAmplified();
			if (withEccentricities)
			{
				pi.Add(CanI.Eccentricity);
				pj.Add(CanJ.Eccentricity);
			}
			return new Double6D(pi, pj);
		}
		/// <summary>
		/// Length between the nodes.
		/// </summary>
		public double GetMemberLength()
		{
			DrNode ni = GetNode(NodeI), nj = GetNode(NodeJ);
			return ni == null || nj == null ? 0 : ni.PointT.GetDistanceTo(nj.PointT);
		}
		/// <summary>
		/// Length between the ends, the eccentricities included.
		/// </summary>
		public double GetMemberTrueLength()
		{
			return EndILocation().GetDistanceTo(EndJLocation());
		}
		public double GetZCoordinateAtMidPoint()
		{
			return (EndILocation().Z + EndJLocation().Z) / 2.0;
		}
		public bool EqualLocation(GenericMember m)
		{
			return EqualForIJSwapped(m);
		}
		/// <summary>
		/// Local axes: 1 from I to J, 2 and 3 from the K node (or the default reference direction),
		/// turned by the section rotation AngleInDegMSR about axis 1.
		/// </summary>
		public RotationMatrix GetLocalAxes()
		{
			return GetLocalAxes(true);
		}
		public RotationMatrix GetLocalAxes(bool withEccentricities)
		{
			Double3D pi = withEccentricities ? EndILocation() : GetNodeLocation(NodeI);
			Double3D pj = withEccentricities ? EndJLocation() : GetNodeLocation(NodeJ);
			DrNode nk = GetNode(GetNodeK());
			RotationMatrix r = new RotationMatrix();
			r.CreateRotationMatrix132(pi, pj, nk == null ? null : nk.PointT);
			if (AngleInDegMSR != 0) r.RotateX(AngleInDegMSR);
			return r;
		}
		private Double3D GetNodeLocation(string name)
		{
			DrNode n = GetNode(name);
			return n == null ? new Double3D() : n.PointT;
		}
		public Double3D GetLocal1Dir()
		{
			return GetLocalAxes().XVector;
		}
		public Double3D GetLocal2Dir()
		{
			return GetLocalAxes().YVector;
		}
		public Double3D GetLocal3Dir()
		{
			return GetLocalAxes().ZVector;
		}
		/// <summary>
		/// The rotation of the principal axes of the section from its local 2 axis, plus the
		/// section rotation, in radians.
		/// </summary>
		public double GetSecPrincipalAngleInRadPlusRotation()
		{
			double angle = AngleInRadMSR();
			SecBasic sec = GetSecBasicAtMidPoint();
			if (sec != null)
			{
				angle += SecBasic.GetPrincipalAxisAngle(sec.MomentOfInertia22, sec.MomentOfInertia33, sec.MomentOfInertia23);
			}
			return angle;
		}
		/// <summary>
		/// Angle, 0 to 90 degrees, between the local 2 axis of the section and the direction given
		/// projected on the section plane.
		/// </summary>
		public double GetAngleInDegBtnSectionLocal2AxisAnd(Double3D direction)
		{
			RotationMatrix r = GetLocalAxes();
			double a2 = direction.DotProduct(r.YVector);
			double a3 = direction.DotProduct(r.ZVector);
			if (a2 == 0 && a3 == 0) return 0;
			return Math.Atan2(Math.Abs(a3), Math.Abs(a2)) * 180.0 / Math.PI;
		}
		/// <summary>
		/// The local axes of each element the member is divided into, with the ends given and the
		/// axes at the member; one element keeps the axes of the member.
		/// </summary>
		public RotationMatrix[] GetRotationMatrix(Double6D endLocations, RotationMatrix memberAxes, int elementId)
		{
			RotationMatrix r = new RotationMatrix(memberAxes);
			Double3D x = endLocations.GetLast3() - endLocations.GetFirst3();
			if (!x.EqualsZero())
			{
				x.NormalizeItSelf();
				r = memberAxes.GetUpdated(x);
			}
			return new RotationMatrix[] { r };
		}
		#endregion

		#region Section
		public SecAISC GetAisc()
		{
			if (SecType != SEC_TYPE_AISC_SPECIAL_INDEX || SecName == null) return null;
			return (SecAISC)DbSecAISCProj.List[SecName];
		}
		/// <summary>
		/// The AISC section of the member with its built-up parts expanded, or null.
		/// </summary>
		public SecAISC GetAiscExpandedAtMidPoint()
		{
			SecAISC aisc = GetAisc();
			return aisc == null ? null : aisc.GetExpandedSection();
		}
		public SecGeneral GetGeneralSection()
		{
			if (SecType != SEC_TYPE_GENERAL_AREA_INERTIA_INDEX) return null;
			SecGeneral g = DbScreen.SecGen.GetSecGeneral(SecName);
			return g ?? GeneralSecT;
		}
		/// <summary>
		/// Area and moments of inertia of the section at the middle of the member.
		/// </summary>
		public SecBasic GetSecBasicAtMidPoint()
		{
			switch (SecType)
			{
				case SEC_TYPE_TUBULAR_O_INDEX:
					SecGeneral t = new SecGeneral();
					double d = Tube.OutsideDiameter, di = d - 2 * Tube.WallThickness;
					t.AreaAxial = Math.PI / 4.0 * (d * d - di * di);
					t.MomentOfInertia22 = t.MomentOfInertia33 = Math.PI / 64.0 * (d * d * d * d - di * di * di * di);
					t.TorsionOfInertia = 2 * t.MomentOfInertia22;
					t.AreaShear2 = t.AreaShear3 = t.AreaAxial / 2.0;
					return t;
				case SEC_TYPE_AISC_SPECIAL_INDEX:
					SecAISC a = GetAisc();
					return a == null ? null : a.GetSecGen();
				default:
					return GetGeneralSection();
			}
		}
		public double GetAxialArea()
		{
			SecBasic s = GetSecBasicAtMidPoint();
			return s == null ? 0 : s.AreaAxial;
		}
		/// <summary>
		/// Outside diameter of a tube, the larger of depth and width of an AISC section, the
		/// display diameter of a general section.
		/// </summary>
		public double GetLagestDimension()
		{
			switch (SecType)
			{
				case SEC_TYPE_TUBULAR_O_INDEX:
					return Tube.OutsideDiameter;
				case SEC_TYPE_AISC_SPECIAL_INDEX:
					SecAISC a = GetAisc();
					return a == null ? 0 : Math.Max(a.D, a.Bf);
				default:
					SecGeneral g = GetGeneralSection();
					return g == null ? 0 : g.DisplayDiameter;
			}
		}
		/// <summary>
		/// The largest dimension, with twice the marine growth thickness added when asked.
		/// </summary>
		public double GetLagestDimension(bool withMarineGrowth)
		{
			double d = GetLagestDimension();
			return withMarineGrowth ? d + 2 * GetMarineGrowth() : d;
		}
		public bool HasOutsideTube()
		{
			return SecType == SEC_TYPE_TUBULAR_O_INDEX && Tube.OutsideDiameter > 0;
		}
		/// <summary>
		/// Tubes with the area and moment of inertia of the section about its 2 and 3 axes; a
		/// tube member gives its own tube twice.
		/// </summary>
		public SecTube[] GetEquivalentTubes()
		{
			if (SecType == SEC_TYPE_TUBULAR_O_INDEX) return new SecTube[] { new SecTube(Tube), new SecTube(Tube) };
			SecBasic s = GetSecBasicAtMidPoint();
			if (s == null) return new SecTube[] { new SecTube(), new SecTube() };
			return s.GetEquivalentTubes();
		}
		public SecTube GetEquivalentWeakerTube()
		{
			if (SecType == SEC_TYPE_TUBULAR_O_INDEX) return new SecTube(Tube);
			SecBasic s = GetSecBasicAtMidPoint();
			return s == null ? new SecTube() : s.GetEquivalentTubeWeaker();
		}
		public SecTube GetEquivalentTube()
		{
			return GetEquivalentWeakerTube();
		}
		/// <summary>
		/// The tube of a tube member, otherwise the weaker equivalent tube.
		/// </summary>
		public SecTube GetNominalTube()
		{
			return GetEquivalentWeakerTube();
		}
		/// <summary>
		/// The tube taken for the bending of the member: its nominal tube.
		/// </summary>
		public SecTube GetEquivalentNominalTubeForBendingEffect()
		{
			return GetNominalTube();
		}
		public DrGenericMaterial GetMaterial()
		{
			return DbScreen.GenMat.GetMaterial(MaterialName);
		}
		#endregion

		#region Code check parameters
		/// <summary>
		/// Member values when local, otherwise the project defaults.
		/// </summary>
		public double GetKy()
		{
			return IsLocalK ? KY : GetDefaultKy();
		}
		public double GetKz()
		{
			return IsLocalK ? KZ : GetDefaultKz();
		}
		public double GetDefaultKy()
		{
			return GS.GetDouble(CapPropList.CC_K_Y, 0.9);
		}
		public double GetDefaultKz()
		{
			return GS.GetDouble(CapPropList.CC_K_Z, 0.9);
		}
		public double GetCcLoadFactor()
		{
			return IsLocalLoadFactor ? LoadFactor : GetDefaultCcLoadFactor();
		}
		public double GetDefaultCcLoadFactor()
		{
			return GS.GetDouble(CapPropList.CC_LOAD_FACTOR, 0.0);
		}
		/// <summary>
		/// Cm of the code check: 0 to 3 the types A to D, a negative value -Cm for a given Cm.
		/// </summary>
		public double GetCmyTypeValue()
		{
			return IsLocalCm ? CmYTypeValue : GetDefaultCmyTypeValue();
		}
		public double GetCmzTypeValue()
		{
			return IsLocalCm ? CmZTypeValue : GetDefaultCmzTypeValue();
		}
		public double GetDefaultCmyTypeValue()
		{
			return GS.GetInt(CapPropList.CC_CM_Y, 0);
		}
		public double GetDefaultCmzTypeValue()
		{
			return GS.GetInt(CapPropList.CC_CM_Z, 0);
		}
		/// <summary>
		/// The Cm of the code check input: "A" to "D" for the types, the negative value as text
		/// for a given Cm.
		/// </summary>
		public string GetCmyId()
		{
			return GetCmId(GetCmyTypeValue());
		}
		public string GetCmzId()
		{
			return GetCmId(GetCmzTypeValue());
		}
		private static string GetCmId(double cm)
		{
			if (cm < 0) return cm.ToString();
			int i = (int)cm;
			return i < 4 ? ((char)('A' + i)).ToString() : "E";
		}
		/// <summary>
		/// The stored Cm value of a choice: the type index 0 to 3, or for index 4 minus the Cm
		/// given as text.
		/// </summary>
		public static double GetCmTypeValue(int index, string cmText)
		{
			if (index >= 0 && index < 4) return index;
			return -Math.Abs(ObjectUtil.ToDouble(cmText));
		}
		/// <summary>
		/// The Cm shown for a stored Cm value: a given Cm itself, -1 (Cm found from the end
		/// moments) for the types A to D.
		/// </summary>
		public static double GetCmForDisplay(double cmTypeValue)
		{
			return cmTypeValue < 0 ? -cmTypeValue : -1;
		}
		/// <summary>
		/// Puts the project defaults in the values the member does not give itself, so that they
		/// show as the member's.
		/// </summary>
		public void SetGlobalDefaults()
		{
			if (!IsLocalK)
			{
				KY = GetDefaultKy();
				KZ = GetDefaultKz();
			}
			if (!IsLocalCm)
			{
				CmYTypeValue = GetDefaultCmyTypeValue();
				CmZTypeValue = GetDefaultCmzTypeValue();
			}
			if (!IsLocalLoadFactor) LoadFactor = GetDefaultCcLoadFactor();
			if (!IsLocalYieldStress) YieldStress = GetCcYieldStress();
			if (!IsMarineGrowthLocal) MarineGrowth = GetMarineGrowthAtMidPoint();
			WaveLoadCoeffs c = GetWaveLoadCoeffs();
			WaveCoeffs.Drag = c.Drag;
			WaveCoeffs.DragTangential = c.DragTangential;
			WaveCoeffs.Inertia = c.Inertia;
			WaveCoeffs.AddedMass = c.AddedMass;
		}
		/// <summary>
		/// The member's row of the code check input file: lengths, K factors, Cm types, yield
		/// stress, load factor and the (equivalent) tube.
		/// </summary>
		public void SetCodeCheckMemberData(CodeCheckMemberData data)
		{
			data.MemberName = Name;
			data.IsFlooded = IsFlooded() ? "F" : "B";
			data.EndToEndLength = GetMemberTrueLength();
			data.UnbracedLengthY = GetUnbracedLengthY();
			data.UnbracedLengthZ = GetUnbracedLengthZ();
			data.KFactorY = GetKy();
			data.KFactorZ = GetKz();
			data.CMYTYP = GetCmyId();
			data.CMZTYP = GetCmzId();
			data.YieldStress = GetCcYieldStress();
			double lf = GetCcLoadFactor();
			if (lf > 0) data.LoadFactor = lf;
			SecTube t = GetNominalTube();
			data.OutsideDiameter = t.OutsideDiameter;
			data.Thickness = t.WallThickness;
			SecAISC a = GetAisc();
			data.SecType = a == null ? "Tube" : a.GetTypeLabel();
		}
		public double GetCcYieldStress()
		{
			if (IsLocalYieldStress) return YieldStress;
			double fy = GS.GetDouble(CapPropList.CC_MEMBER_YIELD_STRESS, 0);
			if (fy > 0) return fy;
			DrGenericMaterial m = GetMaterial();
			return m == null ? 0 : m.YieldStress;
		}
		/// <summary>
		/// Unbraced lengths: the given ones, or the member length when zero.
		/// </summary>
		public double GetUnbracedLengthY()
		{
			return UnbracedLengthY > 0 ? UnbracedLengthY : GetMemberTrueLength();
		}
		public double GetUnbracedLengthZ()
		{
			return UnbracedLengthZ > 0 ? UnbracedLengthZ : GetMemberTrueLength();
		}
		public double GetUnbracedLengthLongest()
		{
			return Math.Max(GetUnbracedLengthY(), GetUnbracedLengthZ());
		}
		/// <summary>
		/// Effective lengths K*L about the 2 (first) and 3 (second) axes.
		/// </summary>
		public Double2D GetKLs()
		{
			return new Double2D(GetKy() * GetUnbracedLengthY(), GetKz() * GetUnbracedLengthZ());
		}
		/// <summary>
		/// The larger effective length.
		/// </summary>
		public double GetSoftKL()
		{
			Double2D kls = GetKLs();
			return Math.Max(kls.First, kls.Second);
		}
		/// <summary>
		/// The control ratio: the larger effective length over the member length.
		/// </summary>
		public double GetSoftK()
		{
			double l = GetMemberTrueLength();
			return l == 0 ? 0 : GetSoftKL() / l;
		}
		public string GetBuoyancyName()
		{
			return BuoyancyNames[BuoyancyType];
		}
		/// <summary>
		/// K of the longest unbraced length giving the larger effective length.
		/// </summary>
		public double GetEquivalentkUnbraceLengthRatio_WRT_LongestUnbracedLength()
		{
			double l = GetUnbracedLengthLongest();
			return l == 0 ? 0 : GetSoftKL() / l;
		}
		/// <summary>
		/// The larger slenderness K*L/r of the two axes, r from the equivalent tubes.
		/// </summary>
		public double GetKLrLargest()
		{
			Double2D kls = GetKLs();
			SecTube[] tubes = GetEquivalentTubes();
			double r2 = GetRadiusOfGyration(tubes[0]), r3 = GetRadiusOfGyration(tubes[1]);
			double s2 = r2 > 0 ? kls.First / r2 : 0, s3 = r3 > 0 ? kls.Second / r3 : 0;
			return Math.Max(s2, s3);
		}
		private static double GetRadiusOfGyration(SecTube t)
		{
			double a = t.GetAreaNet();
			return a > 0 ? Math.Sqrt(t.GetMomentOfInertia() / a) : 0;
		}
		#endregion

		#region Hydrodynamics and mass
		/// <summary>
		/// Marine growth thickness: the member value when local, otherwise the project profile at
		/// the middle of the member.
		/// </summary>
		public double GetMarineGrowth()
		{
			if (IsMarineGrowthLocal) return MarineGrowth;
			return GetMarineGrowthAtMidPoint();
		}
		/// <summary>
		/// The project marine growth at the elevation of the middle of the member.
		/// </summary>
		public double GetMarineGrowthAtMidPoint()
		{
			return DbScreen.MarineGrowth == null ? 0 : DbScreen.MarineGrowth.Get(GetZCoordinateAtMidPoint());
		}
		/// <summary>
		/// The point at ratio2I of the way from end I to end J.
		/// </summary>
		public Double3D GetLocationToIEnd(double ratio2I)
		{
			return new Double3D(EndILocation(), EndJLocation(), ratio2I);
		}
		/// <summary>
		/// Wave load coefficients: the member values when local, otherwise the project values,
		/// the rough ones for a member with marine growth.
		/// </summary>
		public WaveLoadCoeffs GetWaveLoadCoeffs()
		{
			bool rough = GetMarineGrowth() > 0;
			WaveLoadCoeffs c = new WaveLoadCoeffs(
				GS.GetDouble(rough ? CapPropList.DRAG_COEFFICIENT_ROUGH : CapPropList.DRAG_COEFFICIENT, 0),
				GS.GetDouble(rough ? CapPropList.TANG_DRAG_COEFFICIENT_ROUGH : CapPropList.TANG_DRAG_COEFFICIENT, 0),
				GS.GetDouble(rough ? CapPropList.INERTIA_COEFFICIENT_ROUGH : CapPropList.INERTIA_COEFFICIENT, 0),
				GS.GetDouble(rough ? CapPropList.ADDED_MASS_COEFFICIENT_ROUGH : CapPropList.ADDED_MASS_COEFFICIENT, 0));
			if (IsDragCLocal) c.Drag = WaveCoeffs.Drag;
			if (IsDragTCLocal) c.DragTangential = WaveCoeffs.DragTangential;
			if (IsInertiaCLocal) c.Inertia = WaveCoeffs.Inertia;
			if (IsAddedMassCLocal) c.AddedMass = WaveCoeffs.AddedMass;
			return c;
		}
		/// <summary>
		/// Puts the smooth or rough table values in the coefficients the member does not give
		/// itself.
		/// </summary>
		public void Update(WaveLoadCoeffs coeffs, WaveLoadCoeffsAPI api, bool rough)
		{
			WaveLoadCoeffs t = rough ? api.Rough : api.Smooth;
			if (!IsDragCLocal) coeffs.Drag = t.Drag;
			if (!IsDragTCLocal) coeffs.DragTangential = t.DragTangential;
			if (!IsInertiaCLocal) coeffs.Inertia = t.Inertia;
			if (!IsAddedMassCLocal) coeffs.AddedMass = t.AddedMass;
		}
		/// <summary>
		/// Rescales the drag coefficients of an AISC section without a wave diameter to its
		/// wetted perimeter and to its width facing the flow given.
		/// </summary>
		public void UpdateHydroForceDragCoefficients(SecHydroForce hydro, SecAISC aisc, double mgInDiam, Double3D flowDirection)
		{
			if (aisc.WaveDiameter != 0.0 || hydro.SH.HydrForD == 0.0) return;
			if (hydro.Coeffs.DragTangential != 0.0)
			{
				hydro.Coeffs.DragTangential *= aisc.GetOutsideCircumferenceLength(mgInDiam) / hydro.SH.HydrForD / Math.PI;
			}
			if (hydro.Coeffs.Drag != 0.0)
			{
				double angle = GetAngleInDegBtnSectionLocal2AxisAnd(flowDirection);
				hydro.Coeffs.Drag *= aisc.GetEquivalentWidthForDrag(mgInDiam, angle) / hydro.SH.HydrForD;
			}
		}
		/// <summary>
		/// Hydrodynamic diameter (HydrForD, and BDiam alike) with the marine growth given (as a
		/// thickness, or as the grown diameter when grownDiameter is false): a shape's are those
		/// SecHydroForce.SetAisc gives it (its drag is scaled to that HydrForD), others' that of
		/// the tube or equivalent tube.
		/// </summary>
		public SecHydro GetSecHydro(double marineGrowth, bool isThickness)
		{
			SecHydro h = new SecHydro();
			double od = GetHydroDiameter(), mg = isThickness ? marineGrowth : (marineGrowth - od) / 2.0;
			SecHydroForce shape = new SecHydroForce(4);
			shape.SetAisc(GetAiscExpandedAtMidPoint(), mg);
			if (shape.SH.HydrForD != 0) return shape.SH;
			h.Set(od, mg, 0);
			h.BDiam = h.HydrForD;
			return h;
		}
		private double GetHydroDiameter()
		{
			if (SecType == SEC_TYPE_TUBULAR_O_INDEX) return Tube.OutsideDiameter;
			if (SecType == SEC_TYPE_AISC_SPECIAL_INDEX)
			{
				SecAISC a = GetAisc();
				if (a != null && a.WaveDiameter > 0) return a.WaveDiameter;
			}
			else
			{
				SecGeneral g = GetGeneralSection();
				if (g != null && g.WaveDiameter > 0) return g.WaveDiameter;
			}
			return GetEquivalentWeakerTube().OutsideDiameter;
		}
		public bool IsFlooded()
		{
			return BuoyancyType == CAP_VARIABLE_BUOY_FLOODED || BuoyancyType == CAP_CONSTANT_BUOY_FLOODED
				|| BuoyancyType == CAP_REFINED_BUOY_FLOODED;
		}
		/// <summary>
		/// The length of the member below the elevation given.
		/// </summary>
		private double GetSubmergedLength(double elevation)
		{
			Double3D pi = EndILocation(), pj = EndJLocation();
			double length = pi.GetDistanceTo(pj);
			double low = Math.Min(pi.Z, pj.Z), high = Math.Max(pi.Z, pj.Z);
			if (elevation <= low) return 0;
			if (elevation >= high || high == low) return length;
			return length * (elevation - low) / (high - low);
		}
		/// <summary>
		/// Added mass of the submerged part as a displaced volume (times the added mass
		/// coefficient), across the member in the global directions, half at each end: I in the
		/// first three, J in the last three. Null when nothing is submerged.
		/// </summary>
		public Double6D GetAddedMassWeight(double waterSurfaceElevation, bool equivalentDiameter)
		{
			double length = GetSubmergedLength(waterSurfaceElevation);
			if (length <= 0) return null;
			double d = equivalentDiameter ? GetEquivalentWeakerTube().OutsideDiameter : GetHydroDiameter();
			d += 2 * GetMarineGrowth();
			double volume = GetWaveLoadCoeffs().AddedMass * Math.PI / 4.0 * d * d * length / 2.0;
			Double3D e = GetLocal1Dir();
			Double3D half = new Double3D(volume * (1 - e.X * e.X), volume * (1 - e.Y * e.Y), volume * (1 - e.Z * e.Z));
			return new Double6D(half, new Double3D(half));
		}
		/// <summary>
		/// Weight of the section (and of the cans, unless ignored) over the member length.
		/// </summary>
		public double GetTotalWeight(bool ignoreWeightOfAdded, ref bool needInternalFluid)
		{
			DrGenericMaterial m = GetMaterial();
			if (m == null) return 0;
			double length = GetMemberTrueLength();
			double area = GetAxialArea();
			double weight = m.WeightDensity * area * length;
			if (!ignoreWeightOfAdded && SecType == SEC_TYPE_TUBULAR_O_INDEX)
			{
				foreach (MemberCan can in new MemberCan[] { CanI, CanJ })
				{
					if (can.Length > 0 && can.Tube.OutsideDiameter > 0)
						weight += m.WeightDensity * (can.Tube.GetAreaNet() - area) * can.Length;
				}
			}
			return weight;
		}
		/// <summary>
		/// Share of the yield stress left after the damage reduction, which is given in percent:
		/// 10 gives 0.9.
		/// </summary>
		public double GetDamageReductionFactor()
		{
			return 1.0 - DamageReduction / 100.0;
		}
		public bool IsValidCanI()
		{
			return CanI.Length > 0 && CanI.Tube.OutsideDiameter > 0;
		}
		public bool IsValidCanJ()
		{
			return CanJ.Length > 0 && CanJ.Tube.OutsideDiameter > 0;
		}
		/// <summary>
		/// A wire span: a special section of the span type.
		/// </summary>
		public bool IsSpan()
		{
			SecAISC a = GetAisc();
			return a != null && a.SecType == SecSpan.SubType;
		}
		public string GetGroupNameWithDash()
		{
			return GroupBase.GetGroupNameWithDash(Name);
		}
		/// <summary>
		/// Width the member shows a wind from the direction given, widened by ice of the radial
		/// thickness given on both sides: the drag width of a special section at its angle to the
		/// wind, otherwise the largest dimension.
		/// </summary>
		public double GetProjectedWidthForWindLoad(Double3D windDir, double iceRadialThickness)
		{
			SecAISC a = GetAiscExpandedAtMidPoint();
			if (a != null)
				return a.GetEquivalentWidthForDrag(2 * iceRadialThickness, GetAngleInDegBtnSectionLocal2AxisAnd(windDir));
			return GetLagestDimension() + 2 * iceRadialThickness;
		}
		/// <summary>
		/// NESC 250 force coefficient: 1.0 for round members (tubes and wire spans), 1.6 for flat
		/// surfaced ones.
		/// </summary>
		public double GetNesc250ShapeFactor()
		{
			return (SecType == SEC_TYPE_TUBULAR_O_INDEX || IsSpan()) ? 1.0 : 1.6;
		}
		/// <summary>
		/// End forces, in global axes and on clamped ends, of a load spread evenly over the member:
		/// the whole load in the global direction given.
		/// </summary>
		public Double12D GetFixedEndForcesFromGravity(double load, Double3D dir)
		{
			double length = GetMemberTrueLength();
			return GetFixedEndForces(0, length, load / length, dir);
		}
		/// <summary>
		/// End forces of a load q a length spread from a distance a from end I over a length c.
		/// </summary>
		private Double12D GetFixedEndForces(double a, double c, double q, Double3D dir)
		{
			double length = GetMemberTrueLength();
			RotationMatrix rot = GetLocalAxes();
			Double3D local = new Double3D(rot.GetToMultiplyV3ByThis(dir.ToArray()));
			Double6D fi = LoadUtil.GetMemberForcesFromDistributedLoadOnClampedEnds(0, length, a, q, c, q, local);
			Double6D fj = LoadUtil.GetMemberForcesFromDistributedLoadOnClampedEnds(length, length, a, q, c, q, local);
			fj.Multiply(-1);
			return new Double12D(new Double6D(rot.MultipliedBy(fi.GetFirst3()), rot.MultipliedBy(fi.GetLast3())),
				new Double6D(rot.MultipliedBy(fj.GetFirst3()), rot.MultipliedBy(fj.GetLast3())));
		}
		/// <summary>
		/// End forces of the member's weight (GetTotalWeight) acting in the direction given;
		/// zeroLoad tells whether it weighs nothing.
		/// </summary>
		public Double12D GetGravityFixedEndForces(bool ignoreWeightOfAdded, Double3D dir, ref bool zeroLoad)
		{
			bool needInternalFluid = false;
			double weight = GetTotalWeight(ignoreWeightOfAdded, ref needInternalFluid);
			zeroLoad = weight == 0;
			return GetFixedEndForcesFromGravity(weight, dir);
		}
		/// <summary>
		/// End forces of the weight of the marine growth, downward, on the part of the member
		/// between the bottom and top elevations: exactly that part, or (not exact) the whole
		/// member when its middle lies between them. Null when there is none.
		/// </summary>
		public Double12D GetMarineGrowthWeight(double topElevation, double bottomElevation, double marineGrowthDensity, bool exact)
		{
			double weight = GetMarineGrowthTotalWeight(marineGrowthDensity);
			if (weight == 0 || topElevation <= bottomElevation) return null;
			double zi = EndILocation().Z, zj = EndJLocation().Z;
			double low = Math.Min(zi, zj), high = Math.Max(zi, zj);
			double ratio;
			if (!exact || high == low)
				ratio = ((zi + zj) / 2 >= bottomElevation && (zi + zj) / 2 <= topElevation) ? 1 : 0;
			else
				ratio = Math.Max(0, Math.Min(high, topElevation) - Math.Max(low, bottomElevation)) / (high - low);
			if (ratio == 0) return null;
			return GetFixedEndForcesFromGravity(weight * ratio, new Double3D(0, 0, -1));
		}
		/// <summary>
		/// Area of water the member displaces by its buoyancy type: none for the types without
		/// buoyancy, the wall only for a flooded tube unless its internal fluid is ignored, the
		/// outside of other tubes, and the section of other members.
		/// </summary>
		private double GetDisplacedArea(bool ignoreInternalFluid)
		{
			if (BuoyancyType == CAP_NO_BUOYANCY || BuoyancyType == CAP_NO_BUOY_INVARIED_FLUID || BuoyancyType == CAP_NO_BUOY_VARIED_FLUID)
				return 0;
			if (SecType != SEC_TYPE_TUBULAR_O_INDEX)
				return GetAxialArea();
			double d = Tube.OutsideDiameter;
			if (IsFlooded() && !ignoreInternalFluid)
				return Tube.GetAreaNet();
			return Math.PI / 4.0 * d * d;
		}
		/// <summary>
		/// Length that displaces water: the whole member for constant buoyancy, otherwise the part
		/// below the water surface.
		/// </summary>
		private double GetBuoyantLength(DfWaterData wd)
		{
			if (BuoyancyType == CAP_CONSTANT_BUOY_FLOODED || BuoyancyType == CAP_CONSTANT_BUOY_NOT_FLOODED)
				return GetMemberTrueLength();
			return GetSubmergedLength(wd.GetWaterSurfaceFullElevation());
		}
		/// <summary>
		/// Buoyancy as the weight of the displaced water, upward and spread over the member;
		/// approach 2 ignores the internal fluid of flooded members.
		/// </summary>
		public Double12D GetBuoyancyByVolume(int approach, DfWaterData wd)
		{
			double b = wd.WeightDensity * GetDisplacedArea(approach == 2) * GetBuoyantLength(wd);
			return GetFixedEndForcesFromGravity(b, new Double3D(0, 0, 1));
		}
		/// <summary>
		/// Buoyancy as hydrostatic pressure: across the member spread over it, and along it on the
		/// two capped ends by the pressure at each. The sum is the buoyancy by volume.
		/// </summary>
		public Double12D GetBuoyancyByPressure(DfWaterData wd)
		{
			return GetAccurateBuoyancy(wd, this, true, false, false);
		}
		/// <summary>
		/// Pressure buoyancy with the cross load on the submerged part only (where it acts), the
		/// end pressures on capped ends, and the internal fluid of flooded members ignored or not.
		/// </summary>
		public static Double12D GetAccurateBuoyancy(DfWaterData wd, DrGenericMember m, bool cappedEnds, bool ignoreInternalFluid)
		{
			return GetAccurateBuoyancy(wd, m, cappedEnds, ignoreInternalFluid, true);
		}
		private static Double12D GetAccurateBuoyancy(DfWaterData wd, DrGenericMember m, bool cappedEnds, bool ignoreInternalFluid, bool onSubmergedPart)
		{
			double area = m.GetDisplacedArea(ignoreInternalFluid);
			double length = m.GetMemberTrueLength();
			double submerged = m.GetBuoyantLength(wd);
			Double3D e = m.GetLocal1Dir();
			Double3D across = new Double3D(-e.Z * e.X, -e.Z * e.Y, 1 - e.Z * e.Z);
			double q = wd.WeightDensity * area;
			Double12D f;
			if (onSubmergedPart && submerged < length)
			{
				// The submerged part lies at the lower end.
				bool iLow = m.EndILocation().Z <= m.EndJLocation().Z;
				f = m.GetFixedEndForces(iLow ? 0 : length - submerged, submerged, q, across);
			}
			else
			{
				f = m.GetFixedEndForcesFromGravity(q * submerged, across);
			}
			if (cappedEnds)
			{
				double surface = wd.GetWaterSurfaceFullElevation();
				double pi = wd.WeightDensity * Math.Max(0, surface - m.EndILocation().Z);
				double pj = wd.WeightDensity * Math.Max(0, surface - m.EndJLocation().Z);
				f.Add(new Double12D(new Double6D(e * (pi * area), new Double3D()), new Double6D(e * (-pj * area), new Double3D())));
			}
			return f;
		}
		public double GetMarineGrowthTotalWeight(double marineGrowthDensity)
		{
			double mg = GetMarineGrowth();
			if (mg <= 0 || marineGrowthDensity == 0) return 0;
			double d = GetHydroDiameter();
			return marineGrowthDensity * Math.PI / 4.0 * ((d + 2 * mg) * (d + 2 * mg) - d * d) * GetMemberTrueLength();
		}
		/// <summary>
		/// Weight of the fluid inside a flooded tube, half to each end: the fluid of the material
		/// over the whole length, or sea water below the water surface.
		/// </summary>
		public Double2D GetTotalInternalFluidWeightDistribution(double waterSurfaceElevation, ref bool needInternalFluid)
		{
			if (!IsFlooded() || SecType != SEC_TYPE_TUBULAR_O_INDEX) return null;
			double di = InnerPipeDiam > 0 ? InnerPipeDiam : Tube.OutsideDiameter - 2 * Tube.WallThickness;
			double area = Math.PI / 4.0 * di * di;
			DrGenericMaterial m = GetMaterial();
			double w;
			if (m != null && m.FluidDensity > 0) w = m.FluidDensity * area * GetMemberTrueLength();
			else w = DbScreen.LoadCaseWaterData.WeightDensity * area * GetSubmergedLength(waterSurfaceElevation);
			return new Double2D(w / 2.0, w / 2.0);
		}
		/// <summary>
		/// Fraction of the internal fluid mass that moves with the member.
		/// </summary>
		public double GetInternalFluidMassReductionRatio()
		{
			return 1.0;
		}
		/// <summary>
		/// The submerged part of a member from iloc to jloc under the water surface given: X is
		/// the submerged fraction of its length. Null when none of it is under water.
		/// </summary>
		public static Double3D GetSubmergeRatio(Double3D iloc, Double3D jloc, double waterSurfaceElevation)
		{
			double low = Math.Min(iloc.Z, jloc.Z), high = Math.Max(iloc.Z, jloc.Z);
			if (waterSurfaceElevation <= low) return null;
			if (waterSurfaceElevation >= high) return new Double3D(1, 0, 0);
			return new Double3D((waterSurfaceElevation - low) / (high - low), 0, 0);
		}
		/// <summary>
		/// Buoyancy per length of the member under water: the water displaced by the diameter
		/// (equivalent or hydrodynamic) with the marine growth at the middle of iloc and jloc, less
		/// the flooded inside of a flooded tube. Members without buoyancy give 0.
		/// </summary>
		public double GetBuoyancyPerLength(Double3D iloc, Double3D jloc, bool equivalentDiameter, double waterWeightDensity)
		{
			if (BuoyancyType == CAP_NO_BUOYANCY || BuoyancyType == CAP_NO_BUOY_INVARIED_FLUID
				|| BuoyancyType == CAP_NO_BUOY_VARIED_FLUID) return 0;
			double d = equivalentDiameter ? GetEquivalentWeakerTube().OutsideDiameter : GetHydroDiameter();
			double mg = IsMarineGrowthLocal ? MarineGrowth
				: DbScreen.MarineGrowth == null ? 0 : DbScreen.MarineGrowth.Get((iloc.Z + jloc.Z) / 2.0);
			d += 2 * mg;
			double area = Math.PI / 4.0 * d * d;
			if (IsFlooded() && SecType == SEC_TYPE_TUBULAR_O_INDEX) area -= GetInsideArea();
			return waterWeightDensity * area;
		}
		private double GetInsideArea()
		{
			double di = InnerPipeDiam > 0 ? InnerPipeDiam : Tube.OutsideDiameter - 2 * Tube.WallThickness;
			return Math.PI / 4.0 * di * di;
		}
		/// <summary>
		/// Weights of the member as magnitudes: dry, marine growth (between its bottom and top
		/// elevations), internal counter buoyancy (the flooded inside under water), external
		/// buoyancy (the outside and the marine growth under water) and entrapped fluid (the fluid
		/// of the material inside an unflooded tube).
		/// </summary>
		public Double5D GetWeights(double waterSurfaceElevation, double waterWeightDensity, double marineGrowthDensity,
			double mgTopElevation, double mgBottomElevation, ref bool forceDistributionInProportionToDisplacementVolume)
		{
			bool needInternalFluid = false;
			double dry = GetTotalWeight(false, ref needInternalFluid);
			double d = GetHydroDiameter(), mg = GetMarineGrowth();
			double areaMg = Math.PI / 4.0 * ((d + 2 * mg) * (d + 2 * mg) - d * d);
			double lengthMg = Math.Max(0, GetSubmergedLength(mgTopElevation) - GetSubmergedLength(mgBottomElevation));
			double lengthUnder = GetSubmergedLength(waterSurfaceElevation);
			double lengthMgUnder = Math.Max(0, GetSubmergedLength(Math.Min(mgTopElevation, waterSurfaceElevation))
				- GetSubmergedLength(mgBottomElevation));
			double external = waterWeightDensity * (Math.PI / 4.0 * d * d * lengthUnder + areaMg * lengthMgUnder);
			double inside = 0, entrapped = 0;
			if (SecType == SEC_TYPE_TUBULAR_O_INDEX)
			{
				if (IsFlooded())
				{
					inside = waterWeightDensity * GetInsideArea() * lengthUnder;
				}
				else
				{
					DrGenericMaterial m = GetMaterial();
					if (m != null) entrapped = m.FluidDensity * GetInsideArea() * GetMemberTrueLength();
				}
			}
			return new Double5D(dry, marineGrowthDensity * areaMg * lengthMg, inside, external, entrapped);
		}
		#endregion

		#region Loads in the local axes
		/// <summary>
		/// End forces of the member's weight (GetTotalWeight, the cans left out when asked) spread
		/// over it, on clamped ends and in its local axes: I in the first six, J in the last six.
		/// zeroLoad tells whether it weighs nothing.
		/// </summary>
		public Double12D GetFixedEndLocalForcesFromGravity(bool ignoreWeightOfAdded, ref bool zeroLoad)
		{
			bool needInternalFluid = false;
			double weight = GetTotalWeight(ignoreWeightOfAdded, ref needInternalFluid);
			zeroLoad = weight == 0;
			double length = GetMemberTrueLength();
			if (length <= 0) return new Double12D();
			Double3D dir = new Double3D(GetLocalAxes().GetToMultiplyV3ByThis(new double[] { 0, 0, -1 }));
			double q = weight / length;
			Double6D fi = LoadUtil.GetMemberForcesFromDistributedLoadOnClampedEnds(0, length, 0, q, length, q, dir);
			Double6D fj = LoadUtil.GetMemberForcesFromDistributedLoadOnClampedEnds(length, length, 0, q, length, q, dir);
			fj.Multiply(-1);
			return new Double12D(fi, fj);
		}
		/// <summary>
		/// Axial force of the water pressure at elevation z on the section (on the wall of a
		/// flooded tube, the water being on both sides): the hydrostatic pressure below the water
		/// surface times the area displacing water; 0 above the surface or without buoyancy.
		/// </summary>
		public double GetCrossSectionNetWaterPressureForceAt(double z, double waterSurfaceElevation, double waterWeightDensity)
		{
			if (z >= waterSurfaceElevation) return 0;
			return waterWeightDensity * (waterSurfaceElevation - z) * GetDisplacedArea(false);
		}
		/// <summary>
		/// The same at the two ends, I in X and J in Y.
		/// </summary>
		public Double2D GetCrossSectionNetWaterPressureEndForces(double waterSurfaceElevation, double waterWeightDensity)
		{
			return new Double2D(
				GetCrossSectionNetWaterPressureForceAt(EndILocation().Z, waterSurfaceElevation, waterWeightDensity),
				GetCrossSectionNetWaterPressureForceAt(EndJLocation().Z, waterSurfaceElevation, waterWeightDensity));
		}
		/// <summary>
		/// The save-time-history code of the solver input.
		/// </summary>
		public void SetSaveTimeHistory(int code)
		{
			SaveTimeHistory = code;
		}
		#endregion

		#region Drawing
		/// <summary>
		/// Finds the colour of the member for the display chosen.
		/// </summary>
		public void DrawPreparation()
		{
			drawColor = GetDisplayColor();
		}
		internal Color GetDisplayColor()
		{
			switch (DbScreen.ShowMember)
			{
				case DbScreen.ShowMember_MaterialColor:
					DrGenericMaterial m = GetMaterial();
					return m == null ? DbScreen.DefaultColor : m.ColorRep;
				case DbScreen.ShowMember_GroupColor:
					DrGroup g = DbGroup.GetGroup(Name);
					return g == null ? DbScreen.DefaultColor : g.ColorRep;
				case DbScreen.ShowMember_Lor:
					return GetLorColor(GetKLrLargest());
				case DbScreen.ShowMember_AISCSection:
					return SecType == SEC_TYPE_AISC_SPECIAL_INDEX && SecName != null ? DbScreen.GetColor(Math.Abs(SecName.GetHashCode())) : DbScreen.DefaultColor;
				case DbScreen.ShowMember_ASCE10MemberType:
					return DbScreen.GetColor(DbScreen.DxMemberASCE10.GetxGenericMemberASCE10(Name).MemberType);
			}
			if (DbScreen.PlotMode == DbScreen.PLOT_MODE_IR && memberIr != null)
			{
				return GetLevelColor(Math.Max(memberIr.First, memberIr.Second), CcIrValues, CcIrColors);
			}
			return DbScreen.DefaultColor;
		}
		private static int GetLevel(double value, double[] levels)
		{
			int i = 0;
			while (i < levels.Length && value > levels[i]) i++;
			return i;
		}
		private static Color GetLevelColor(double value, double[] levels, Color[] colors)
		{
			return colors[Math.Min(GetLevel(value, levels), colors.Length - 1)];
		}
		/// <summary>
		/// The legend of the interaction ratio colours, moving py down a line for each.
		/// </summary>
		public static void DrawIRLabel(Graphics g, int px, ref int py, Font font, Brush brush, int fontHeight)
		{
			DrawLevelLegend("Interaction Ratio:", CcIrValues, CcIrColors, g, px, ref py, font, brush, fontHeight);
		}
		public static void DrawFatigue(Graphics g, int px, ref int py, Font font, Brush brush, int fontHeight)
		{
			DrawLevelLegend("Annual Damage Rate:", FatigueValues, FatigueColors, g, px, ref py, font, brush, fontHeight);
		}
		private static void DrawLevelLegend(string title, double[] levels, Color[] colors, Graphics g, int px, ref int py, Font font, Brush brush, int fontHeight)
		{
			g.DrawString(title, font, brush, px, py);
			py += fontHeight;
			for (int i = 0; i < colors.Length; i++)
			{
				string text = i == 0 ? "<= " + levels[0] : i < levels.Length ? levels[i - 1] + " - " + levels[i] : "> " + levels[levels.Length - 1];
				DrawUtil.DrawLegend(g, text, font, brush, px, py, colors[i], fontHeight);
				py += fontHeight;
			}
		}
		/// <summary>
		/// Angle in degrees of the line from p1 to p2 on the picture, turned to read left to right.
		/// </summary>
		public static float GetTextAngle(Point p1, Point p2)
		{
			double a = Math.Atan2(p2.Y - p1.Y, p2.X - p1.X) * 180.0 / Math.PI;
			if (a > 90) a -= 180;
			else if (a < -90) a += 180;
			return (float)a;
		}
		public static void SetCcIrToScreen()
		{
			SetLevels(CapPropList.CC_IR_VALUES, CapPropList.CC_IR_COLORS, ref CcIrValues, ref CcIrColors);
		}
		public static void SetFatigueParametersToScreen()
		{
			SetLevels(CapPropList.FATIGUE_VALUES, CapPropList.FATIGUE_COLORS, ref FatigueValues, ref FatigueColors);
		}
		/// <summary>
		/// Levels and colours (ARGB) are comma separated; one colour more than levels.
		/// </summary>
		private static void SetLevels(string valuesKey, string colorsKey, ref double[] values, ref Color[] colors)
		{
			string v = GS.GetString(valuesKey), c = GS.GetString(colorsKey);
			if (v == null || c == null) return;
			double[] vs = VectorUtil.ToDoubles(v);
			double[] cs = VectorUtil.ToDoubles(c);
			if (vs == null || cs == null || cs.Length != vs.Length + 1) return;
			values = vs;
			colors = new Color[cs.Length];
			for (int i = 0; i < cs.Length; i++) colors[i] = Color.FromArgb((int)cs[i]);
		}
		public void Draw(ScreenEntity se, Image image, Graphics g)
		{
			Draw(se, image, g, drawColor.IsEmpty ? DbScreen.DefaultColor : drawColor);
		}
		public void Draw(ScreenEntity se, Image image, Graphics g, Color color)
		{
			if (DbScreen.ShowMember == 0) return;
			if (DrawMaxIRLevel >= 0 && (memberIr == null ? 0 : GetLevel(Math.Max(memberIr.First, memberIr.Second), CcIrValues)) != DrawMaxIRLevel) return;
			DrDraw.Draw(this, new string[] { NodeI, NodeJ }, false, se, image, g, color, 1);
		}
		public void DrawHighlighted(ScreenEntity se, Image image, Graphics g, Color color)
		{
			DrDraw.Draw(this, new string[] { NodeI, NodeJ }, false, se, image, g, color, 2);
		}
		/// <summary>
		/// The member in the colour and weight of its scorecard style.
		/// </summary>
		public void DrawScoredcard(ScreenEntity se, Image image, Graphics g)
		{
			if (DxScorecardM == null)
			{
				Draw(se, image, g);
				return;
			}
			xScorecardMember sm = DxScorecardM.GetxScorecardMember(Name);
			DrDraw.Draw(this, new string[] { NodeI, NodeJ }, false, se, image, g,
				DxScorecardM.SD.GetLineColorOrDefault(sm.LineColorIndex), DxScorecardM.SD.GetLineWeightOrDefault(sm.LineWeightIndex));
		}
		public bool IsShownOnScreen(ScreenEntity se, int x0, int x1, int y0, int y1)
		{
			return DrDraw.IsShownOnScreen(this, new string[] { NodeI, NodeJ }, se, x0, x1, y0, y1, false);
		}
		public bool IsFullyShownOnScreen(ScreenEntity se, int x0, int x1, int y0, int y1)
		{
			return DrDraw.IsShownOnScreen(this, new string[] { NodeI, NodeJ }, se, x0, x1, y0, y1, true);
		}
		public bool IsInsideProximity(ScreenEntity se, Point mouse, int x0, int x1, int y0, int y1)
		{
			return DrDraw.IsInsideProximity(this, new string[] { NodeI, NodeJ }, false, se, mouse, x0, x1, y0, y1);
		}
		#endregion
	}
}
