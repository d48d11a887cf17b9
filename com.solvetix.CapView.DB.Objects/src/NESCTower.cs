/*
 * Holds a tower's NESC data and copies or compares it. Set copies every field and gives each name
 * list its own ArrayList, so a copy never shares a list with its source. IsAllDefault reports
 * whether nothing has been entered, and EqualUnderDisplay compares two towers field by field.
 */
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	/// <summary>
	/// NESC data of a tower: ground elevation, whether it is at crossings or dead ends, its
	/// construction grade, and the guy wires and spans it carries.
	/// </summary>
	public class NESCTower : HasName
	{
		public double GroundElevation;
		public int AtCrossings;
		public int AtDeadends;
		public int StructureConstGrade;
		public ArrayList GuyWireNames = new ArrayList();
		public ArrayList SpanNames = new ArrayList();

		public NESCTower() { }
		public NESCTower(string name) : base(name) { }
		public NESCTower(NESCTower t) : base(t)
		{
			// A null source skips Set, which leaves the fields at their defaults.
			if (t != null) Set(t);
		}
		public void Set(NESCTower t)
		{
			Name = t.Name;
			GroundElevation = t.GroundElevation;
			AtCrossings = t.AtCrossings;
			AtDeadends = t.AtDeadends;
			StructureConstGrade = t.StructureConstGrade;
			// new ArrayList copies the elements into a fresh list, so adding or removing names in
			// one tower does not change the other.
			GuyWireNames = new ArrayList(t.GuyWireNames);
			SpanNames = new ArrayList(t.SpanNames);
		}
		public bool IsAllDefault()
		{
			return GroundElevation == 0 && AtCrossings == 0 && AtDeadends == 0 && StructureConstGrade == 0
				&& GuyWireNames.Count == 0 && SpanNames.Count == 0;
		}
		public bool EqualUnderDisplay(NESCTower t)
		{
			// t must not be null, because t.Name is read first.
			return CapObject.EqualD(Name, t.Name) && ObjectUtil.EqualUnderDisplay(GroundElevation, t.GroundElevation)
				&& AtCrossings == t.AtCrossings && AtDeadends == t.AtDeadends && StructureConstGrade == t.StructureConstGrade
				&& ObjectUtil.EqualOfTwoNameArrayLists(GuyWireNames, t.GuyWireNames) && ObjectUtil.EqualOfTwoNameArrayLists(SpanNames, t.SpanNames);
		}
	}
}
