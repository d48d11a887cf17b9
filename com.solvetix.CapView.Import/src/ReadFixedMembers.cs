using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Base of the fixed-column member imports: adds or updates generic members, creating their
	/// groups and the materials they need.
	/// </summary>
	public abstract class ReadFixedMembers : ReadFixed
	{
		public DbGenericMember dbGenMember = new DbGenericMember();
		protected DbGenericMaterial dbGenMat = new DbGenericMaterial();
		private DbGroup dbGroup = new DbGroup();

		/// <summary>
		/// Steel in the database units (kip, ft): E = 29000 ksi, Fy = 36 ksi, 490 lb/ft^3.
		/// </summary>
		protected DrGenericMaterial DefaultMat = new DrGenericMaterial();

		public ReadFixedMembers(string dataFileName) : base(dataFileName)
		{
			DefaultMat.SetDefaults();
			DefaultMat.Name = "Steel";
			DefaultMat.YoungsModulus = 4.176e+06;
			DefaultMat.PoissonsRatio = 0.3;
			DefaultMat.YieldStress = DefaultMat.CompYieldStress = 36 * 144;
			DefaultMat.WeightDensity = 0.49;
		}

		protected abstract bool IsDataGood(string[] rowDataStr);

		protected abstract bool SetData(DrGenericMember m, string[] rowDataStr);

		protected virtual void SetGroupData(DrGroup group, string[] rowDataStr)
		{
		}

		protected virtual string GetGroupNameWithDash(string[] rowDataStr)
		{
			return GroupBase.GetGroupNameWithDash(rowDataStr[0]);
		}

		/// <summary>
		/// The name of a stored material equal to mat, or of mat once added.
		/// </summary>
		protected string GetMaterial(DrGenericMaterial mat)
		{
			return dbGenMat.GetOrAdd(mat).Name;
		}

		public override bool Process()
		{
			DefaultMat = dbGenMat.GetOrAdd(DefaultMat);
			return base.Process();
		}

		/// <summary>
		/// Imports one member row: an existing member is replaced after confirmation; a new one is
		/// added after confirmation, with its group created when missing.
		/// </summary>
		protected bool Import(string[] rowDataStr, string name)
		{
			if (dbGenMember.Get(name))
			{
				DrGenericMember newOne = new DrGenericMember((DrGenericMember)dbGenMember.ODr);
				SetData(newOne, rowDataStr);
				bool b = true;
				if (!updateAll)
				{
					DialogResult result = new FrmMessageBoxYesToAll("Do you want to override the data of Member '" + name + "'?\r\nTo exit the import, click the 'Cancel' button.").ShowDialog();
					if (DialogResult.OK.Equals(result))
						updateAll = true;
					else if (DialogResult.Cancel.Equals(result))
					{
						IsImportCanceled = true;
						return false;
					}
					else if (DialogResult.No.Equals(result))
						b = false;
				}
				if (updateAll | b)
				{
					DbEntity.UpdateQuery(newOne, true);
					return dbGenMember.Replace(newOne);
				}
			}
			else
			{
				bool b = true;
				if (!addAll)
				{
					DialogResult result = new FrmMessageBoxYesToAll("Do you want to add new Member '" + name + "'?").ShowDialog();
					if (DialogResult.OK.Equals(result))
						addAll = true;
					else if (DialogResult.Cancel.Equals(result))
					{
						IsImportCanceled = true;
						return false;
					}
					else if (DialogResult.No.Equals(result))
						b = false;
				}
				if (addAll | b)
				{
					string groupName = GetGroupNameWithDash(rowDataStr);
					if (DbGroup.GetGroup(groupName) == null)
					{
						DrGroup group = new DrGroup();
						group.Name = groupName;
						SetGroupData(group, rowDataStr);
						dbGroup.Add(group);
					}
					DrGenericMember m = new DrGenericMember();
					SetData(m, rowDataStr);
					DbEntity.UpdateQuery(m, true);
					return dbGenMember.Add(m);
				}
			}
			return false;
		}
	}
}
