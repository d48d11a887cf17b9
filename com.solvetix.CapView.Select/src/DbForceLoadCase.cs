using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// The load patterns of one force type (0 for nodal forces, 1 for member loads) among those of
	/// DbNodalForceCase: their names for the combo boxes, and the patterns holding no load of that
	/// type.
	/// </summary>
	public class DbForceLoadCase : DbNodalForceCase
	{
		private int forceType;

		/// <summary>
		/// The patterns are the shared list behind cases.
		/// </summary>
		public DbForceLoadCase(int forceType, DbNodalForceCase cases)
		{
			this.forceType = forceType;
		}

		public override IList GetNameList()
		{
			ArrayList names = new ArrayList();
			foreach (DrNodalForceCase c in GetList().GetValueList())
			{
				if (c.ForceType == forceType) names.Add(c.Name);
			}
			return names;
		}

		public void PopulateComboBox(ComboBox cmb)
		{
			cmb.Items.Clear();
			cmb.Items.AddRange(GetNameArray(GetNameList()));
			if (cmb.Items.Count > 0) cmb.SelectedIndex = 0;
		}

		/// <summary>
		/// A pattern is empty when no load of its force type starts with its dashed name.
		/// </summary>
		public override ArrayList GetEmptyGroups()
		{
			ArrayList eList = new ArrayList();
			IList loads = forceType == 0 ? DbNodalForce.List.GetValueList() : DbMemberLoad.List.GetValueList();
			foreach (DrNodalForceCase c in GetList().GetValueList())
			{
				if (c.ForceType == forceType && GetListInGroup(c.NameDashAdded, loads).Count == 0)
					eList.Add(c);
			}
			return eList;
		}

		public void DeleteEmptyGroups()
		{
			DeleteEmptyGroups(true);
		}
	}
}
