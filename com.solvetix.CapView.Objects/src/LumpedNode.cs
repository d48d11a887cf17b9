/*
 * Holds one lumped-node entry on top of Entity: four node names, a z angle, three matrix names and
 * three integer codes. The constructors and Set copy the base part first and then these fields
 * through SetLumpedNode. Equal requires Entity equality, the same Id and a field-by-field match in
 * Equal0. EqualForObjectsInTableOnly runs the same checks without the Entity comparison.
 */
using com.solvetix.Objects ;
using com.solvetix.UtilG ;
namespace com.solvetix.CapView.Objects
{
	using System;

	/// <summary>
	/// Entry for Lumped Node
	/// </summary>
	public class LumpedNode: Entity
	{
		public string NodeN;
		public string NodeI;
		public string NodeJ;
		public string NodeK;
		public double AngleZInDeg;
		public string StiffMatrixName;
		public string MassMatrixName;
		public string DampMatrixName;
		public int LargeDispCode;
		public int OutputCode;
		public int DampingFlag;


		public LumpedNode():base()
		{
			SetDefaults();
		}

		/// <summary>
		/// With a null source the field copy is skipped and SetDefaults is not run, so fields keep
		/// their language defaults.
		/// </summary>
		public LumpedNode(LumpedNode ln) : base(ln)
		{
			if (ln ==null) return ; 
			SetLumpedNode(ln);
		}
		public override void Set(Object o)
		{
			base.Set(o);
			// A source that is not a LumpedNode gets only the base copy; this object's lumped-node
			// fields stay unchanged.
			if (o is LumpedNode)
				SetLumpedNode((LumpedNode)o);	
		}

		public override void SetDefaults()
		{
			base.SetDefaults();
			NodeN = null;
			NodeI = null;
			NodeJ = null;
			NodeK = null;
			AngleZInDeg =0;
			StiffMatrixName = null;
			MassMatrixName = null;
			DampMatrixName = null;
			LargeDispCode = 0;
			OutputCode =0;
			DampingFlag =0;
		}
		public void SetLumpedNode(LumpedNode ln)
		{
			this.NodeN = ln.NodeN;
			this.NodeI = ln.NodeI;
			this.NodeJ = ln.NodeJ;
			this.NodeK = ln.NodeK;
			this.AngleZInDeg = ln.AngleZInDeg;
			this.StiffMatrixName = ln.StiffMatrixName;
			this.MassMatrixName = ln.MassMatrixName;
			this.DampMatrixName = ln.DampMatrixName;
			this.LargeDispCode = ln.LargeDispCode;
			this.OutputCode = ln.OutputCode;
			this.DampingFlag = ln.DampingFlag;

		}

		public override bool Equal(HasName n1)
		{
			if (!(n1 is LumpedNode)) return false;
			// Id is compared again after the Entity check, and Equal0 also compares Name.
			if (!Equals((Entity)n1)) return false;
			LumpedNode ln =(LumpedNode)n1;
			if (Id != ln.Id) return false;
			if (!Equal0(ln)) return false;
			return true;
		}

		public bool EqualD(LumpedNode ln)
		{
			return Equal(ln);
		}
		private bool Equal0(LumpedNode ln)
		{
			if (!CapObject.EqualD(Name, ln.Name)) return false;
			if (!CapObject.EqualD(NodeN, ln.NodeN)) return false;
			if (!CapObject.EqualD(NodeI, ln.NodeI)) return false;
			if (!CapObject.EqualD(NodeJ, ln.NodeJ)) return false;
			if (!CapObject.EqualD(NodeK, ln.NodeK)) return false;
			if (this.OutputCode != ln.OutputCode || 
				this.LargeDispCode != ln.LargeDispCode || 
				this.DampingFlag != ln.DampingFlag ) return false;
			if (!CapObject.EqualD(AngleZInDeg,ln.AngleZInDeg)) return false;
			if (!CapObject.EqualD(StiffMatrixName, ln.StiffMatrixName)) return false;
			if (!CapObject.EqualD(MassMatrixName, ln.MassMatrixName)) return false;
			if (!CapObject.EqualD(DampMatrixName, ln.DampMatrixName)) return false;

			return true;
		}



		/// <summary>
		/// Matches Equal except that it skips the Entity Equals check.
		/// </summary>
		public bool EqualForObjectsInTableOnly(HasName hn)
		{
			if (!(hn is LumpedNode)) return false;
			LumpedNode ln =(LumpedNode)hn;
			if (Id != ln.Id) return false;
			if (!Equal0(ln)) return false;
			return true;
		}

	}
}
