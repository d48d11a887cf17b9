/*
 * Builds member reports from the `members` array, one `RptMembers` subclass per kind of data; each
 * subclass fills `Title`, `Title2`, `Headers` and a two-dimensional string table `Data` with one
 * row per member. Several reports take a `condenseData` flag. When it is set, `SetData` first
 * collects the matching members into an `ArrayList`, then sizes `Data` to that count and reads
 * rows from the list instead of `members`. `RptMembersForcesBase` builds axial, moment and
 * full-force sub-tables from a `Data` that a subclass has already filled, and uses `NoOfColumns`
 * to find the row count. Its show methods call `ProcessAll` first, but its save methods read
 * `Data` as it stands.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using System.Collections;

namespace com.solvetix.CapView.Report
{
	public class RptMembersCcCm : RptMembers
	{
		/// <summary>
		/// False by default, so the parameterless constructor gives one row per member; true keeps
		/// only members whose `IsLocalCm` is set.
		/// </summary>
		private bool CondensedData = false;
		public RptMembersCcCm()
		{
			Initialization();
		}
		public RptMembersCcCm(bool condenseData)
		{
			Initialization();
			CondensedData = condenseData;
		}
		private void Initialization()
		{
			Title2 = "//" + Util.CapPropList.IEF_MEMBER_CC_CM;
		}
		public override void SetTitle()
		{
			Title = "//CAP Member Cm Type Report " + GetTitleAppended();
		}
		public override void SetHeaders()
		{
			Headers = new string[] { "//Group_Name", "Member_Name", "IsLocal", "CmY", "CmZ" };
		}
		/// <summary>
		/// Works in two passes: the filter pass moves matching members into `localCm` and replaces
		/// `length` with its count, so `Data` has exactly as many rows as will be filled. For
		/// example, 10 members of which 3 are local give a 3 x 5 table.
		/// </summary>
		public override void SetData()
		{
			ArrayList localCm = new ArrayList();
			int length = members.Length;
			if (CondensedData)
			{
				for (int i = 0; i < length; i++)
				{
					DrGenericMember mem = (DrGenericMember)members[i];
					if (mem.IsLocalCm)
						localCm.Add(mem);
				}
				length = localCm.Count;
			}

			Data = new string[length, 5];
			for (int i = 0; i < length; i++)
			{
				DrGenericMember mem = null;
				// The same flag picks the source, so row i comes from the filtered list when
				// condensing and from `members` otherwise; the two must stay in step with the
				// sizing above.
				if (CondensedData) mem = (DrGenericMember)localCm[i];
				else mem = (DrGenericMember)members[i];
				Data[i, 0] = GetGroupName(mem.Name);
				Data[i, 1] = GetMemberName(mem.Name);
				Data[i, 2] = ToDisplayString(mem.IsLocalCm);
				// The Cm ids go in as returned, without `ToDisplayString` formatting, unlike the
				// flag column.
				Data[i, 3] = mem.GetCmyId();
				Data[i, 4] = mem.GetCmzId();
			}
		}
	}

	public class RptMembersCcKValues : RptMembers
	{
		private bool CondensedData = false;
		public RptMembersCcKValues()
		{
			Initialization();
		}
		public RptMembersCcKValues(bool condenseData)
		{
			Initialization();
			CondensedData = condenseData;
		}
		private void Initialization()
		{
			Title2 = "//" + Util.CapPropList.IEF_MEMBER_CC_K;
		}
		public override void SetTitle()
		{
			Title = "//CAP Member K Value Report " + GetTitleAppended();
		}
		public override void SetHeaders()
		{
			Headers = new string[] { "//Group_Name", "Member_Name", "IsLocal", "Ky", "Kz" };
		}
		/// <summary>
		/// Same two-pass pattern as the Cm report, but it filters on `IsLocalK` and writes the
		/// Ky/Kz values through `ToDisplayString`.
		/// </summary>
		public override void SetData()
		{
			ArrayList localK = new ArrayList();
			int length = members.Length;
			if (CondensedData)
			{
				for (int i = 0; i < length; i++)
				{
					DrGenericMember mem = (DrGenericMember)members[i];
					if (mem.IsLocalK)
						localK.Add(mem);
				}
				// `length` now counts only the members with local K, so with no such members
				// `Data` becomes a 0 x 5 table.
				length = localK.Count;
			}

			Data = new string[length, 5];
			for (int i = 0; i < length; i++)
			{
				DrGenericMember mem = null;
				if (CondensedData) mem = (DrGenericMember)localK[i];
				else mem = (DrGenericMember)members[i];
				Data[i, 0] = GetGroupName(mem.Name);
				Data[i, 1] = GetMemberName(mem.Name);
				Data[i, 2] = ToDisplayString(mem.IsLocalK);
				Data[i, 3] = ToDisplayString(mem.GetKy());
				Data[i, 4] = ToDisplayString(mem.GetKz());
			}
		}
	}


	public class RptMembersCcUnbracedLength : RptMembers
	{
		private bool CondensedData = false;
		public RptMembersCcUnbracedLength()
		{
			Initialization();
		}
		public RptMembersCcUnbracedLength(bool condenseData)
		{
			Initialization();
			CondensedData = condenseData;
		}
		private void Initialization()
		{
            // The unit label is built once, at construction, from the units current at that
            // moment.
            Title2 = "//" + Util.CapPropList.IEF_MEMBER_CC_UNBRACED_LENGTH + " (" + Unit.GetCurrentUnits() + ")";
        }
		public override void SetTitle()
		{
			Title = "//CAP Member Unbraced Length Report " + GetTitleAppended();
		}
		public override void SetHeaders()
		{
			Headers = new string[] { "//Group_Name", "Member_Name", "UnbracedLengthY", "UnbracedLengthZ" };
		}
		public override void SetData()
		{
			ArrayList fullUnbraced = new ArrayList();
			int length = members.Length;
			if (CondensedData)
			{
				for (int i = 0; i < length; i++)
				{
					DrGenericMember mem = (DrGenericMember)members[i];
					// A member is kept when either unbraced length is non-zero; only members with
					// both lengths exactly zero are dropped.
					if (mem.UnbracedLengthY != 0 || mem.UnbracedLengthZ != 0)
						fullUnbraced.Add(mem);
				}
				length = fullUnbraced.Count;
			}

			Data = new string[length, 4];
			for (int i = 0; i < length; i++)
			{
				DrGenericMember mem = null;
				if (CondensedData) mem = (DrGenericMember)fullUnbraced[i];
				else mem = (DrGenericMember)members[i];
				Data[i, 0] = GetGroupName(mem.Name);
				Data[i, 1] = GetMemberName(mem.Name);
				// The lengths are stored in database units and converted to the current display
				// units before formatting.
				Data[i, 2] = ToDisplayString(Unit.FromDbLength(mem.UnbracedLengthY));
				Data[i, 3] = ToDisplayString(Unit.FromDbLength(mem.UnbracedLengthZ));
			}
		}
	}


	public class RptMembersCodeCheck : RptMembers
	{
		public RptMembersCodeCheck()
		{
		}
		/// <summary>
		/// Always one row per member with no condensing; the 17 columns follow the order of
		/// `SetHeaders` below.
		/// </summary>
		public override void SetData()
		{
			int length = members.Length;
			Data = new string[length, 17];
			for (int i = 0; i < length; i++)
			{
				DrGenericMember mem = (DrGenericMember)members[i];
				Data[i, 0] = GetGroupName(mem.Name);
				Data[i, 1] = GetMemberName(mem.Name);
				Data[i, 2] = ToDisplayString(Unit.FromDbLength(mem.GetMemberTrueLength()));
				Data[i, 3] = ToDisplayString(Unit.FromDbLength(mem.GetUnbracedLengthY()));
				Data[i, 4] = ToDisplayString(Unit.FromDbLength(mem.GetUnbracedLengthZ()));
				// These five values use plain `ToString` rather than `ToDisplayString`, so their
				// formatting can differ from the unit-converted columns.
				Data[i, 5] = mem.GetKy().ToString();
				Data[i, 6] = mem.GetKz().ToString();
				Data[i, 7] = mem.GetCmyId().ToString();
				Data[i, 8] = mem.GetCmzId().ToString();
				Data[i, 9] = mem.GetCcLoadFactor().ToString();
				Data[i, 10] = ToDisplayString(Unit.FromDbStress(mem.GetCcYieldStress()));
				Data[i, 11] = ToDisplayString(mem.IsLocalYieldStress);
				Data[i, 12] = ToDisplayString(Unit.FromDbLength(mem.RingSpacing));
				Data[i, 13] = ToDisplayString(Unit.FromDbStress(DrMemberCan.GetCcYieldStress(mem.CanI, mem.MaterialName)));
				Data[i, 14] = ToDisplayString(mem.CanI.IsLocalFy4CC);
				Data[i, 15] = ToDisplayString(Unit.FromDbStress(DrMemberCan.GetCcYieldStress(mem.CanJ, mem.MaterialName)));
				Data[i, 16] = ToDisplayString(mem.CanJ.IsLocalFy4CC);
			}
		}
		public override void SetTitle()
		{
			Title = "//CAP Member Code Check Parameters Report " + GetTitleAppended();
		}
		public override void SetHeaders()
		{
			Headers = new string[] { "//Group_Name", "Member_Name", "Nominal_Length", "Ly_Unbraced", "Lz_Unbraced", "Ky", "Kz", "Cm_y", "Cm_z", "Load_Factor", "Member_Fy", "Local_Fy", "Ring_Spacing",
									 "End_I_Fy", "I_Local", "End_J_Fy", "J_Local"};
		}
	}


	/// <summary>
	/// Full connectivity: besides the names, it writes the object, group and node numbers resolved
	/// from those names.
	/// </summary>
	public class RptMembersConnectivity : RptMembers
	{
		public RptMembersConnectivity()
		{
		}
		public override void SetTitle()
		{
			Title = "//CAP Member Connectivity Report " + GetTitleAppended();
		}
		public override void SetHeaders()
		{
			Headers = new string[] { "//Group_Name", "Member_Name", "SeaStar_ID", "Group_ID", "Element_Type", "Node_I_Name", "Node_I_ID", "Node_J_Name", "Node_J_ID", "Node_K_Name", "Node_K_ID", "Rot_Angle(deg)" };
		}
		public override void SetData()
		{
			int length = members.Length;
			Data = new string[length, 12];
			for (int i = 0; i < length; i++)
			{
				DrGenericMember mem = (DrGenericMember)members[i];
				// The group is looked up from the member name so its `ElementType` can be
				// reported.
				DrGroup group = GetGroup(mem.Name);
				Data[i, 0] = GetGroupName(mem.Name);
				Data[i, 1] = GetMemberName(mem.Name);
				Data[i, 2] = mem.ObjectNumber.ToString();
				Data[i, 3] = GetGroupNumber(mem.Name).ToString();
				// `ElementType` is shifted by one for output, so a stored 0 is written as "1".
				Data[i, 4] = (group.ElementType + 1).ToString();
				Data[i, 5] = mem.NodeI;
				Data[i, 6] = GetNodeNumber(mem.NodeI).ToString();
				Data[i, 7] = mem.NodeJ;
				Data[i, 8] = GetNodeNumber(mem.NodeJ).ToString();
				// The K node is optional; its name goes through the `ObjectUtil` helper, and its
				// number is resolved with `GetKNodeNumber` rather than `GetNodeNumber`.
				Data[i, 9] = ObjectUtil.ToStringBlankAsTextNull(mem.NodeK);
				Data[i, 10] = GetKNodeNumber(mem.NodeK).ToString();
				Data[i, 11] = mem.AngleInDegMSR.ToString();
			}
		}
	}


	public class RptMembersConnectivityOnly : RptMembers
	{
		public RptMembersConnectivityOnly()
		{
			// Unlike `RptMembersConnectivity`, this variant sets `Title2`, and it writes only
			// names and the element type, with no numeric ids.
			Title2 = "//" + Util.CapPropList.IEF_MEMBER_CONNECTIVITY;
		}
		public override void SetTitle()
		{
			Title = "//CAP Member Connectivity Report " + GetTitleAppended();
		}
		public override void SetHeaders()
		{
			Headers = new string[] { "//Group_Name", "Member_Name", "Element_Type", "Node_I_Name", "Node_J_Name", "Node_K_Name", "Rot_Angle(deg)" };
		}
		public override void SetData()
		{
			int length = members.Length;
			Data = new string[length, 7];
			for (int i = 0; i < length; i++)
			{
				DrGenericMember mem = (DrGenericMember)members[i];
				DrGroup group = GetGroup(mem.Name);
				Data[i, 0] = GetGroupName(mem.Name);
				Data[i, 1] = GetMemberName(mem.Name);
				// Same one-based shift of `ElementType` as the full connectivity report.
				int type = group.ElementType + 1;
				Data[i, 2] = type.ToString();
				Data[i, 3] = mem.NodeI;
				Data[i, 4] = mem.NodeJ;
				Data[i, 5] = ObjectUtil.ToStringBlankAsTextNull(mem.NodeK);
				Data[i, 6] = mem.AngleInDegMSR.ToString();
			}
		}
	}


	public class RptMembersEccentricity : RptMembers
	{
		private bool CondensedData = false;
		public RptMembersEccentricity()
		{
			Initialization();
		}
		public RptMembersEccentricity(bool condenseData)
		{
			Initialization();
			CondensedData = condenseData;
		}
		private void Initialization()
		{
			Title2 = "//" + Util.CapPropList.IEF_MEMBER_END_ECCENTRICITY + " (" + Unit.GetCurrentUnits() + ")";
		}
		public override void SetTitle()
		{
			Title = "//CAP Member Eccentricity Report " + GetTitleAppended();
		}
		public override void SetHeaders()
		{
			Headers = new string[] { "//Group_Name", "Member_Name", "Ix_Ecc", "Iy_Ecc", "Iz_Ecc", "Jx_Ecc", "Jy_Ecc", "Jz_Ecc" };
		}
		public override void SetData()
		{
			ArrayList eccentricMember = new ArrayList();
			int length = members.Length;
			if (CondensedData)
			{
				for (int i = 0; i < length; i++)
				{
					DrGenericMember mem = (DrGenericMember)members[i];
					// A member is kept when the eccentricity of either end is not zero according
					// to `Double3D.EqualsZero`.
					if (!mem.CanI.Eccentricity.EqualsZero() || !mem.CanJ.Eccentricity.EqualsZero())
						eccentricMember.Add(mem);
				}
				length = eccentricMember.Count;
			}

			Data = new string[length, 8];
			for (int i = 0; i < length; i++)
			{
				DrGenericMember mem = null;
				if (CondensedData) mem = (DrGenericMember)eccentricMember[i];
				else mem = (DrGenericMember)members[i];
				Data[i, 0] = GetGroupName(mem.Name);
				Data[i, 1] = GetMemberName(mem.Name);
				// `ecc` is reused: columns 2–4 hold end I's X, Y, Z offsets and columns 5–7 hold
				// end J's, each converted from database length units.
				Double3D ecc = mem.CanI.Eccentricity;
				Data[i, 2] = ToDisplayString(Unit.FromDbLength(ecc.X));
				Data[i, 3] = ToDisplayString(Unit.FromDbLength(ecc.Y));
				Data[i, 4] = ToDisplayString(Unit.FromDbLength(ecc.Z));
				ecc = mem.CanJ.Eccentricity;
				Data[i, 5] = ToDisplayString(Unit.FromDbLength(ecc.X));
				Data[i, 6] = ToDisplayString(Unit.FromDbLength(ecc.Y));
				Data[i, 7] = ToDisplayString(Unit.FromDbLength(ecc.Z));
			}
		}
	}

	/// <summary>
	/// Subclasses fill `Data` in `SetData`; this base then slices it into axial-only, moments-only
	/// or all-forces tables. Each slicing method replaces `Headers`, `Title` and `Title2` with its
	/// own, so any later write or display uses the values from the last slice taken.
	/// </summary>
	public abstract class RptMembersForcesBase : RptMembers
	{
		/// <summary>
		/// Must equal the second dimension of `Data`, because the row count is computed as
		/// `Data.Length / NoOfColumns`. For example, a 4 x 15 table has `Length` 60, and 60 / 15
		/// gives 4 rows.
		/// </summary>
		protected int NoOfColumns = 15;
		public RptMembersForcesBase()
		{
		}
		public override void SetTitle()
		{
			Title = "//CAP Member Force Report " + GetTitleAppended();
		}
		public override void SetHeaders()
		{
			Headers = new string[] { "//Group_Name", "Member_Name", "Axial_Force", "Moment2I", "Moment3I", "Moment2J", "Moment3J" };
		}
		/// <summary>
		/// Builds the slice before writing, because `GetAxialForceOnly` is what sets the `Headers`
		/// and titles passed to `WriteNow`. Nothing is written when the slice has no cells.
		/// </summary>
		public void SaveAxialForceTo(string fileName, bool append, bool nonZeroOnly)
		{
			UtilG.WriteData file = new UtilG.WriteData(fileName, append);
			string[,] axFx = GetAxialForceOnly(nonZeroOnly);
			if (axFx.Length > 0)
				file.WriteNow(Headers, axFx, Headers.Length, Title, Title2, Util.CapPropList.IEF_END);
		}
		public string[,] GetAxialForceOnly(bool nonZeroOnly)
		{
			Headers = new string[] { "//Group Name", "Member Name", "Axial Force" };
			Title = "//CAP Member Force Report for Initial Axial Force Input" + GetTitleAppended();
			// `Data.Length` counts every cell, so dividing by the column count gives the row
			// count.
			int length = Data.Length / NoOfColumns;
			ArrayList validAf = new ArrayList();
			if (nonZeroOnly)
			{
				for (int i = 0; i < length; i++)
				{
					// Column 2 holds the formatted axial force; the text is parsed back to a
					// number, and the row index, not the value, is saved for the copy pass.
					if (double.Parse(Data[i, 2]) != 0)
						validAf.Add(i);
				}
				length = validAf.Count;
			}

			string[,] axFx = new string[length, 3];
			for (int i = 0; i < length; i++)
			{
				// `ii` maps an output row to its source row. With `validAf` = [1, 4], output row 0
				// copies `Data` row 1 and output row 1 copies row 4.
				int ii = i;
				if (nonZeroOnly) ii = (int)validAf[i];
				axFx[i, 0] = Data[ii, 0];
				axFx[i, 1] = Data[ii, 1];
				axFx[i, 2] = Data[ii, 2];
			}
            Title2 = "//" + Util.CapPropList.IEF_MEMBER_FORCES + "(" + Unit.GetCurrentUnits() + ")";
            return axFx;
		}
		public void ShowAxialForces(System.Windows.Forms.Form frmParent)
		{
			// `ProcessAll` runs before the slice because `GetAxialForceOnly` reads `Data` and
			// divides by its length; the viewer then shows every row, because `nonZeroOnly` is
			// false.
			ProcessAll();
			UtilG.FrmListViewer frmView = new UtilG.FrmListViewer(GetAxialForceOnly(false), Headers, Title);
            frmView.Title2 = Title2;
            frmView.ShowAt(frmParent);
		}
		/// <summary>
		/// Same order as the axial save: the slice sets the headers and titles that the write then
		/// uses, and an empty slice writes nothing.
		/// </summary>
		public void SaveMomentsTo(string fileName, bool append, bool nonZeroOnly)
		{
			UtilG.WriteData file = new UtilG.WriteData(fileName, append);
			string[,] moments = GetMomentsOnly(nonZeroOnly);
			if (moments.Length > 0)
				file.WriteNow(Headers, moments, Headers.Length, Title, Title2, Util.CapPropList.IEF_END);
		}
		/// <summary>
		/// Copies source columns 3, 5, 4, 6 into output columns 2–5, reordering the base layout
		/// (Moment2I, Moment3I, Moment2J, Moment3J) into the 2I, 2J, 3I, 3J order of the headers
		/// set here.
		/// </summary>
		public string[,] GetMomentsOnly(bool nonZeroOnly)
		{
			Headers = new string[] { "//Group Name", "Member Name", "Moment2I", "Moment2J", "Moment3I", "Moment3J" };
			Title = "//CAP Member Force Report for Initial Moments Input" + GetTitleAppended();
			int length = Data.Length / NoOfColumns;
			ArrayList validM = new ArrayList();
			if (nonZeroOnly)
			{
				for (int i = 0; i < length; i++)
				{
					// A row is kept when any one of the four moment columns parses to a non-zero
					// value.
					if (double.Parse(Data[i, 3]) != 0 || double.Parse(Data[i, 4]) != 0 || double.Parse(Data[i, 5]) != 0 || double.Parse(Data[i, 6]) != 0)
						validM.Add(i);
				}
				length = validM.Count;
			}

			string[,] moments = new string[length, 6];
			for (int i = 0; i < length; i++)
			{
				int ii = i;
				if (nonZeroOnly) ii = (int)validM[i];
				moments[i, 0] = Data[ii, 0];
				moments[i, 1] = Data[ii, 1];
				moments[i, 2] = Data[ii, 3];
				moments[i, 3] = Data[ii, 5];
				moments[i, 4] = Data[ii, 4];
				moments[i, 5] = Data[ii, 6];
			}
            Title2 = "//Member Moments and Shears(" + Unit.GetCurrentUnits() + ")";
            return moments;
		}
		public void SaveForcesAllTo(string fileName, bool append, bool nonZeroOnly)
		{
			UtilG.WriteData file = new UtilG.WriteData(fileName, append);
			string[,] data = SaveForcesAllTo(nonZeroOnly);
			if (data.Length > 0)
				file.WriteNow(Headers, data, Headers.Length, Title, Title2, Util.CapPropList.IEF_END);
		}
		/// <summary>
		/// Overload that returns the table instead of writing it. It copies source columns 3–14
		/// unchanged into output columns 2–13, so the axial column 2 is left out and the output has
		/// 14 columns.
		/// </summary>
		public string[,] SaveForcesAllTo(bool nonZeroOnly)
		{
			Headers = new string[] { "//Group_Name", "Member_Name", "I_Moment_2", "J_Moment_2", "I_Moment_3", "J_Moment_3",
										"I_Torsion", "J_Torsion", "I_Axial", "J_Axial", "I_Shear_2", "J_Shear_2", "I_Shear_3", "J_Shear_3" };
			Title = "//CAP Member Force Report for Initial Moments Input " + GetTitleAppended();
			int length = Data.Length / NoOfColumns;
			ArrayList validM = new ArrayList();
			if (nonZeroOnly)
			{
				for (int i = 0; i < length; i++)
				{
					// Scans columns 3 to 14 with a fixed bound of 15, and `break` stops at the
					// first non-zero value so each row index is added only once.
					for (int k = 3; k < 15; k++)
					{
						if (double.Parse(Data[i, k]) != 0)
						{
							validM.Add(i);
							break;
						}
					}
				}
				length = validM.Count;
			}

			string[,] data = new string[length, 14];
			for (int i = 0; i < length; i++)
			{
				int ii = i;
				if (nonZeroOnly) ii = (int)validM[i];
				data[i, 0] = Data[ii, 0];
				data[i, 1] = Data[ii, 1];
				data[i, 2] = Data[ii, 3];
				data[i, 3] = Data[ii, 4];
				data[i, 4] = Data[ii, 5];
				data[i, 5] = Data[ii, 6];
				data[i, 6] = Data[ii, 7];
				data[i, 7] = Data[ii, 8];
				data[i, 8] = Data[ii, 9];
				data[i, 9] = Data[ii, 10];
				data[i, 10] = Data[ii, 11];
				data[i, 11] = Data[ii, 12];
				data[i, 12] = Data[ii, 13];
				data[i, 13] = Data[ii, 14];
			}
            Title2 = "//Member Moments and Shears (" + Unit.GetCurrentUnits() + ")";
            return data;
		}
		/// <summary>
		/// Same order as `ShowAxialForces`: fill `Data`, then slice all rows, then copy the slice's
		/// `Title2` onto the table form.
		/// </summary>
		public void ShowMoments(System.Windows.Forms.Form frmParent)
		{
			ProcessAll();

			Util.FrmViewTable frmTable = new Util.FrmViewTable(GetMomentsOnly(false), Headers, Title, "");
            frmTable.Title2 = this.Title2;
            frmTable.ShowTable(frmParent);
		}
	}


	public class RptMembersHydrodynamics : RptMembers
	{
		public RptMembersHydrodynamics()
		{
		}
		public override void SetData()
		{
			int length = members.Length;
			Data = new string[length, 8];
			for (int i = 0; i < length; i++)
			{
				DrGenericMember mem = (DrGenericMember)members[i];
				DrGroup group = GetGroup(mem.Name);
				WaveLoadCoeffs coeffs = mem.GetWaveLoadCoeffs();
				Data[i, 0] = GetGroupName(mem.Name);
				Data[i, 1] = GetMemberName(mem.Name);
				Data[i, 2] = ToDisplayString(Unit.FromDbLength(mem.GetMarineGrowth()));
				Data[i, 3] = coeffs.Drag.ToString();
				Data[i, 4] = coeffs.DragTangential.ToString();
				Data[i, 5] = coeffs.Inertia.ToString();
				Data[i, 6] = coeffs.AddedMass.ToString();
				Data[i, 7] = mem.GetBuoyancyName();
			}
		}
		public override void SetTitle()
		{
			Title = "//CAP Member Hydrodynamic Parameters Report " + GetTitleAppended();
		}
		public override void SetHeaders()
		{
			Headers = new string[] { "//Group_Name", "Member_Name", "Marine_Growth" + Unit.GetLengthUnit(), "Cd", "Cds", "Cm", "Ckm", "Buoyancy" };
		}
	}


	public class RptMembersInitialForces : RptMembersForcesBase
	{
		/// <summary>
		/// Taken from `DbScreen.MemberMoments` when the report is created; both `SetData` and
		/// `GetExportData` read moments through it by member name.
		/// </summary>
		private DfMemberMoments Moments = DbScreen.MemberMoments;
		private bool CondensedData;
		public RptMembersInitialForces()
		{
		}
		public RptMembersInitialForces(bool condenseData)
		{
			CondensedData = condenseData;
		}
		public override void SetData()
		{
			int length = members.Length;

			ArrayList nonZero = new ArrayList();
			if (CondensedData)
			{
				for (int i = 0; i < length; i++)
				{
					DrGenericMember mem = (DrGenericMember)members[i];
					// Keeps a member unless all twelve of its stored moment and force values are
					// zero according to `EqualZero`.
					if (!Moments.GetMoments(mem.Name).EqualZero())
						nonZero.Add(mem);
				}
				length = nonZero.Count;
			}

			// Reset here so the base class's row-count division matches the width of the table
			// built below.
			NoOfColumns = 15;
			Data = new string[length, NoOfColumns];
			// Fetched once per call, so every row is scaled with the unit system current when
			// `SetData` starts.
			double momentMultiplier = Unit.GetMomentMultiplier();
			double forceMultiplier = Unit.GetForceMultiplier();
			for (int i = 0; i < length; i++)
			{
				DrGenericMember mem = null;
				if (CondensedData) mem = (DrGenericMember)nonZero[i];
				else mem = (DrGenericMember)members[i];
				Data[i, 0] = GetGroupName(mem.Name);
				Data[i, 1] = GetMemberName(mem.Name);
				Double12D moments = Moments.GetMoments(mem.Name);
				// Column 2 is the scaled initial axial force. Columns 3–8 take moment values 0–5
				// scaled by the moment multiplier, and columns 9–14 take values 6–11 scaled by the
				// force multiplier; with a force multiplier of 2, a stored 1.5 becomes 3.
				Data[i, 2] = ToDisplayString(forceMultiplier * mem.InitialForce);
				Data[i, 3] = ToDisplayString(momentMultiplier * moments.Data[0]);
				Data[i, 4] = ToDisplayString(momentMultiplier * moments.Data[1]);
				Data[i, 5] = ToDisplayString(momentMultiplier * moments.Data[2]);
				Data[i, 6] = ToDisplayString(momentMultiplier * moments.Data[3]);
				Data[i, 7] = ToDisplayString(momentMultiplier * moments.Data[4]);
				Data[i, 8] = ToDisplayString(momentMultiplier * moments.Data[5]);
				Data[i, 9] = ToDisplayString(forceMultiplier * moments.Data[6]);
				Data[i, 10] = ToDisplayString(forceMultiplier * moments.Data[7]);
				Data[i, 11] = ToDisplayString(forceMultiplier * moments.Data[8]);
				Data[i, 12] = ToDisplayString(forceMultiplier * moments.Data[9]);
				Data[i, 13] = ToDisplayString(forceMultiplier * moments.Data[10]);
				Data[i, 14] = ToDisplayString(forceMultiplier * moments.Data[11]);
			}
		}
		/// <summary>
		/// Sets `Unit.Current` first so that every multiplier and unit label used afterwards
		/// follows `unitID`. Type 1 opens a viewer window; any other type calls `GetSelected` and
		/// fills the text box with tab-separated text.
		/// </summary>
		public virtual void Export(System.Windows.Forms.TextBox txtBox, int type, System.Windows.Forms.Form frmParent, int unitID, bool axialForceOnly)
		{
			Unit.Current = unitID;
			if (type == 1)
			{
				if (axialForceOnly)
					ShowAxialForces(frmParent);
				else
					ShowMoments(frmParent);
			}
			else
			{
				GetSelected();
				txtBox.Text = GetExportData(axialForceOnly);
			}
		}
		/// <summary>
		/// Reads `members` directly, not `Data`, so no condensing applies, and every member in
		/// `members` produces a line. Without members the result is an empty string.
		/// </summary>
		public string GetExportData(bool axialForceOnly)
		{
			string data = "";
			int length = members.Length;
			double momentMultiplier = Unit.GetMomentMultiplier();
			double forceMultiplier = Unit.GetForceMultiplier();
			for (int i = 0; i < length; i++)
			{
				DrGenericMember mem = (DrGenericMember)members[i];
				DrGroup group = GetGroup(mem.Name);
				Bool6D eRelI = mem.CanI.EndRelease;
				Bool6D eRelJ = mem.CanJ.EndRelease;
				// Each line starts with the group and member names, then holds either the single
				// axial value or the twelve scaled moment and force values in stored order, and
				// ends with a CRLF.
				data += GetGroupName(mem.Name) + "\t" + GetMemberName(mem.Name);
				if (axialForceOnly)
				{
					data += "\t" + ToDisplayString(forceMultiplier * mem.InitialForce);
				}
				else
				{
					Double12D moments = Moments.GetMoments(mem.Name);
					data += "\t" + ToDisplayString(momentMultiplier * moments.Data[0]) + "\t" + ToDisplayString(momentMultiplier * moments.Data[1]) + "\t" +
							ToDisplayString(momentMultiplier * moments.Data[2]) + "\t" + ToDisplayString(momentMultiplier * moments.Data[3]) + "\t" +
							ToDisplayString(momentMultiplier * moments.Data[4]) + "\t" + ToDisplayString(momentMultiplier * moments.Data[5]) + "\t" +
							ToDisplayString(forceMultiplier * moments.Data[6]) + "\t" + ToDisplayString(forceMultiplier * moments.Data[7]) + "\t" +
							ToDisplayString(forceMultiplier * moments.Data[8]) + "\t" + ToDisplayString(forceMultiplier * moments.Data[9]) + "\t" +
							ToDisplayString(forceMultiplier * moments.Data[10]) + "\t" + ToDisplayString(forceMultiplier * moments.Data[11]);
				}
				data += "\r\n";
			}
			return data;
		}
	}
}
