using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member loads given as in ReadMemLoadsBasic but with the load pattern first, applied as the
	/// equivalent (fixed end) nodal forces at the member's end nodes: each adds to the nodal force
	/// pattern-node of its pattern, made when missing.
	/// </summary>
	public class ReadNodalForcesFromMembers : ReadMemLoadsBasic, ICapImport
	{
		public new const string INSTRUCTION = "LoadPattern  MemberName  Type  DOF  Coor_Sys  Distance2I  Force_I_Value  Loading_Length  Force_J_Value\r\n\r\n"
			+ "Each member load is converted into nodal forces at the two end nodes of the member and added to the nodal forces "
			+ "of the load pattern at these nodes.\r\n\r\nExamples:\r\nLP1  leg-1001  DIST  Fz  GLOBAL  0.0  -1.0  20.0  -1.0";

		private DbNodalForce dbNF = new DbNodalForce();

		public ReadNodalForcesFromMembers(string dataFileName) : base(dataFileName)
		{
		}

		public new string GetInstruction()
		{
			return INSTRUCTION;
		}

		public new string GetLabel()
		{
			return "Nodal Force Loads from Member Loads";
		}

		protected override bool Import(string[] rowDataStr)
		{
			if (!DbScreen.GenericMember.Contains(rowDataStr[1]))
			{
				status.NextMessage("Skip the data of undefined member " + rowDataStr[1] + ": " + CurrentLine);
				return false;
			}
			if (!Confirm(ref addAll, "Do you want to add the nodal forces of member " + rowDataStr[1] + " to load pattern '" + rowDataStr[0] + "'?"))
				return false;
			DrMemberLoad ml = new DrMemberLoad();
			SetData(ml, rowDataStr);
			DbStatic.NFC.AddLoadCaseWhenNeeded(rowDataStr[0]);
			foreach (DrNodalForce nf in DbMemberLoad.ConvertedToNodalForces(ml))
			{
				string name = GroupBase.GetGroupNameWithDash(rowDataStr[0]) + nf.Node;
				if (dbNF.Get(name))
				{
					DrNodalForce sum = new DrNodalForce((DrNodalForce)dbNF.ODr);
					sum.Force.Add(nf.Force);
					sum.Moment.Add(nf.Moment);
					dbNF.Replace(sum);
				}
				else
				{
					nf.Name = name;
					dbNF.Add(nf);
				}
			}
			return true;
		}
	}
}
