using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// The nodal force load patterns; the loads of a pattern are the nodal forces (and member
	/// loads) whose names start with the pattern name and a dash.
	/// </summary>
	public class DbNodalForceCase : DbGroupBase
	{
		public static SortedList List = new SortedList();
		public static bool IsDataChanged = false;
		public static bool IsDataChangedBk = false;

		public DrNodalForceCase NodalForceCase = new DrNodalForceCase();

		public DbNodalForceCase() { }
		public DbNodalForceCase(string name) : base(name) { }
		public DbNodalForceCase(DataRow dr) : base(dr) { }

		public override SortedList GetList()
		{
			return List;
		}
		public override void SetList(SortedList list)
		{
			List = list;
		}
		public override object NewObject(object obj)
		{
			return new DrNodalForceCase((DrNodalForceCase)obj);
		}
		public override object NewObject(DataRow dr)
		{
			return new DrNodalForceCase(dr);
		}
		public override object NewObject(string[] dr)
		{
			return new DrNodalForceCase(dr);
		}
		public override object ODr
		{
			get { return NodalForceCase; }
			set { NodalForceCase = (DrNodalForceCase)value; }
		}
		public override void SetIsDataChanged(bool flag)
		{
			DbHasName.SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
		}
		public override bool GetIsDataChanged()
		{
			return DbHasName.GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
		}
		public override string[] GetDbColumnNames()
		{
			return DrNodalForceCase.DbColumnNames;
		}
		public override IList GetListInAllGroup()
		{
			ArrayList list = new ArrayList(DbNodalForce.List.GetValueList());
			list.AddRange(DbMemberLoad.List.GetValueList());
			return list;
		}
		public override IList GetListNamesInAllGroup()
		{
			ArrayList list = new ArrayList(DbNodalForce.List.GetKeyList());
			list.AddRange(DbMemberLoad.List.GetKeyList());
			return list;
		}

		/// <summary>
		/// A valid group name, of which no dash but a last one.
		/// </summary>
		public static bool IsValidLoadPatternName(string name)
		{
			if (GroupBase.ToValidGroupName(name) != null) return true;
			MessageBox.Show("Invalid load pattern name, " + name + ". A name holds no blank or special character and no dash but a last one.", "Error");
			return false;
		}
		/// <summary>
		/// Index of the pattern, named with or without its dash; -1 when there is none.
		/// </summary>
		public static int GetLoadCaseIndex(string name)
		{
			string groupName = GroupBase.GetGroupName(name);
			int i = List.IndexOfKey(groupName);
			if (i < 0) i = List.IndexOfKey(GroupBase.AddDashIfNot(groupName));
			return i;
		}
		/// <summary>
		/// The pattern, named with or without its dash; null when there is none.
		/// </summary>
		public static DrNodalForceCase GetLoadCase(string name)
		{
			int i = GetLoadCaseIndex(name);
			return i < 0 ? null : (DrNodalForceCase)List.GetByIndex(i);
		}
		public void AddLoadCaseWhenNeeded(string name)
		{
			AddLoadCaseWhenNeeded(name, 0);
		}
		/// <summary>
		/// Adds the pattern (force type 0 for nodal forces, 1 for member loads) when there is none.
		/// </summary>
		public void AddLoadCaseWhenNeeded(string name, int forceType)
		{
			if (GetLoadCaseIndex(name) >= 0) return;
			DrNodalForceCase nfc = new DrNodalForceCase();
			nfc.Name = GroupBase.AddDashIfNot(GroupBase.GetGroupName(name));
			nfc.ForceType = forceType;
			Add(nfc);
		}
		/// <summary>
		/// False when the name is invalid or, with warning, when the user does not want a new
		/// pattern.
		/// </summary>
		public bool CreateNewNodalForceCaseIfNotExist(string name, int forceType, bool warning)
		{
			if (GetLoadCaseIndex(name) >= 0) return true;
			if (!IsValidLoadPatternName(GroupBase.GetGroupName(name))) return false;
			if (warning && !DialogResult.Yes.Equals(MessageUtil.Confirmation("The load pattern, " + name
				+ ", does not exist. Do you want to create this new load pattern?"))) return false;
			AddLoadCaseWhenNeeded(name, forceType);
			return true;
		}
		/// <summary>
		/// Asks the name of a new pattern and adds it.
		/// </summary>
		public void AddNewNodalLoadPattern()
		{
			FrmGetString frm = new FrmGetString("Please specify a new nodal load pattern name", GetNewName("LP-"));
			frm.Text = "New Nodal Load Pattern";
			if (!DialogResult.OK.Equals(frm.ShowDialog())) return;
			CreateNewNodalForceCaseIfNotExist(frm.TextBox.Text, 0, false);
		}

		/// <summary>
		/// Masses from the nodal forces of the patterns of the mass macro, by node: the force times
		/// the factor of the pattern over gravity. The mass type of the pattern takes the vertical
		/// force to all three directions (0), to the horizontal ones (1), to the vertical one (2),
		/// or each force component to its own direction (3).
		/// </summary>
		public static SortedList GetMassListFromLoads(DfEditMacro em, double gravity)
		{
			SortedList masses = new SortedList();
			if (gravity == 0) return masses;
			foreach (string pattern in em.Mass.NodalForces.GetKeyList())
			{
				double factor = (double)em.Mass.NodalForces[pattern] / gravity;
				int type = em.Mass.MassTypes.Contains(pattern) ? (int)em.Mass.MassTypes[pattern] : 0;
				foreach (object o in DbGroupBase.GetListInGroup(pattern, DbNodalForce.List.GetValueList()))
				{
					DrNodalForce f = (DrNodalForce)o;
					double z = Math.Abs(f.Force.Z) * factor;
					Double3D m;
					switch (type)
					{
						case 1: m = new Double3D(z, z, 0); break;
						case 2: m = new Double3D(0, 0, z); break;
						case 3: m = new Double3D(Math.Abs(f.Force.X) * factor, Math.Abs(f.Force.Y) * factor, z); break;
						default: m = new Double3D(z, z, z); break;
					}
					Double3D old = (Double3D)masses[f.Node];
					if (old == null) masses.Add(f.Node, m);
					else old.Add(m);
				}
			}
			return masses;
		}
	}

	/// <summary>
	/// The nodal displacement load patterns; the loads of a pattern are the nodal displacements
	/// whose names start with the pattern name and a dash.
	/// </summary>
	public class DbNodalDispCase : DbGroupBase
	{
		public static SortedList List = new SortedList();
		public static bool IsDataChanged = false;
		public static bool IsDataChangedBk = false;

		public DrNodalDispCase NodalDispCase = new DrNodalDispCase();

		public DbNodalDispCase() { }
		public DbNodalDispCase(string name) : base(name) { }
		public DbNodalDispCase(DataRow dr) : base(dr) { }

		public override SortedList GetList()
		{
			return List;
		}
		public override void SetList(SortedList list)
		{
			List = list;
		}
		public override object NewObject(object obj)
		{
			return new DrNodalDispCase((DrNodalDispCase)obj);
		}
		public override object NewObject(DataRow dr)
		{
			return new DrNodalDispCase(dr);
		}
		public override object NewObject(string[] dr)
		{
			return new DrNodalDispCase(dr);
		}
		public override object ODr
		{
			get { return NodalDispCase; }
			set { NodalDispCase = (DrNodalDispCase)value; }
		}
		public override void SetIsDataChanged(bool flag)
		{
			DbHasName.SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
		}
		public override bool GetIsDataChanged()
		{
			return DbHasName.GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
		}
		public override string[] GetDbColumnNames()
		{
			return DrNodalDispCase.DbColumnNames;
		}
		public override IList GetListInAllGroup()
		{
			return DbNodalDisp.List.GetValueList();
		}
		public override IList GetListNamesInAllGroup()
		{
			return DbNodalDisp.List.GetKeyList();
		}
		/// <summary>
		/// The patterns without their dash, the first selected.
		/// </summary>
		public override void PopulateCombo(ComboBox cmb)
		{
			cmb.Items.Clear();
			cmb.Items.AddRange(GetNameListWithoutDash().ToArray());
			if (cmb.Items.Count > 0) cmb.SelectedIndex = 0;
		}
	}
}
