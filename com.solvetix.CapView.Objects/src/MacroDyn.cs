/*
 * Holds dynamic-analysis macro settings: the time step and integration constants, ground-motion
 * scale factors, and three optional record lists (initial conditions, nodal forces,
 * displacements), each with a char flag and a count, plus vessel-motion and no-displacement
 * options. SetDefaults resets the settings. The copy constructor rebuilds the lists with NewList
 * and copies GM into this object's own instance. EqualD compares the base fields, then the scalars
 * and list counts, then the records element by element.
 */
using System;
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	/// <summary>
	/// Description of MacroDyn.
	/// </summary>
	public class MacroDyn : Macro
	{
		//param lines 1,2,3,
		public double dt;
		public double beta = 0.25;
		public double alpha;
		public double dampm;
		public char kodenv ; /* Results output [0,1]; Default 0 */
		public char kedump ; /*Print record of events [1,4]; Default 1 */

		//ground motion scale factor lines 4,5 
		public char igm;
		public GroundMotionScaleFactors GM = new GroundMotionScaleFactors();

		public char nicgc;
		public int nicgcCount;
			// if nicgc = 1, we have Initial Conditions
			public ArrayList initCond = new ArrayList();// MacroDynInitCond

		public char ndlgc;
		public int ndlgcCount;
			// if ndlgc = 1, we have Nodal Forces
			public ArrayList force = new ArrayList() ; // MacroForceDispRec

		public char nsdgc;
		public int nsdgcCount;
			// if nsdgc = 1, we have Displacements
			public ArrayList disp = new ArrayList() ; // MacroForceDispRec

		#region code related to Vessel Motion Option
		public int VesselMotionDof = 0;
		public string VesselMotionFile ;
		public string VesselMotionNode ;
		#endregion

		#region code related to No Displacements Option
		public int NoDisplacementRecordNumber = -1;
		public int FixedAllFreeDOFs = 0;
		/// <summary>
		/// Maps a string key to an Int6D; a DOF counts as having no displacement when its Data
		/// entry equals 1.
		/// </summary>
		public SortedList NodeToDOFsWithNoDisplacement;
		#endregion

		/// <summary>
		/// code in nicgc , ndlgc, and nsdgc in last record
		/// </summary>
		public int nicgcLast;
		public int ndlgcLast;
		public int nsdgcLast;

		#region methods 
		public static String GetForceRecordName(int i)
		{
			return "ForceRecord" + i.ToString() ; }

		public static String GetDispRecordName(int i)
		{
			return "DispRecord" + i.ToString() ; }

		public static string GetDefaultGroundMotionName()
		{
			return "GroundMotion";
		}

		#endregion
		/// <summary>
		/// SetDefaults is virtual, so for a MacroDyn1 the subclass override already runs inside
		/// this constructor.
		/// </summary>
		public MacroDyn():base()
		{
			SetDefaults();	
		}

		/// <summary>
		/// Flags go to '\0' while their counts go to 1. Lists are cleared in place, and GM is
		/// replaced with a new object. kodenv and kedump are not reset here; MacroDyn1 sets them.
		/// </summary>
		public virtual void SetDefaults()
		{
			dt = 1;
			alpha = 0;
			beta = 0.25;
			dampm = 0;

			nicgc = '\0';
			nicgcCount = 1 ;
	
			initCond.Clear();

			ndlgc = '\0';
			ndlgcCount = 1;
		

			force.Clear();
			nsdgc = '\0';
			nsdgcCount = 1;
		

			disp.Clear();
		
			nicgcLast = 0;
			ndlgcLast = 0;
			nsdgcLast = 0;

			igm = '\0';
			GM = new GroundMotionScaleFactors();
			VesselMotionDof=0;
			VesselMotionFile = null;
			VesselMotionNode = null;
			FixedAllFreeDOFs =0;
		}

		/// <summary>
		/// SetDefaults is not run here, so with a null source dt and the counts stay 0 while beta
		/// keeps its initializer value of 0.25.
		/// </summary>
		public MacroDyn(MacroDyn d) : base(d)
		{
			if (d ==null) return;	
			
			SetNew(d);
		}

		private void SetNew(MacroDyn d)
		{
			this.dt = d.dt  ;
			this.alpha = d.alpha; 
			this.beta = d.beta;
			this.dampm = d.dampm; 

			this.nicgc = d.nicgc ;
			this.nicgcCount = d.nicgcCount; 
			this.initCond = MacroDynInitCond.NewList(d.initCond) ;


			this.ndlgc = d.ndlgc ; 
			this.ndlgcCount = d.ndlgcCount; 
	

			this.force = MacroForceDispRec.NewList(d.force);


			this.nsdgc = d.nsdgc ; 
			this.nsdgcCount = d.nsdgcCount; 

			this.disp = MacroForceDispRec.NewList(d.disp);

			this.nicgcLast = d.nicgcLast; 
			this.ndlgcLast = d.ndlgcLast; 
			this.nsdgcLast = d.nsdgcLast; 
 
			this.igm = d.igm; 
			// Copies values into this object's existing GM rather than sharing d.GM.
			this.GM.SetGroundMotionScaleFactors(d.GM);

			this.VesselMotionDof = d.VesselMotionDof ; 
			this.VesselMotionFile = d.VesselMotionFile; 
			this.VesselMotionNode = d.VesselMotionNode; 
			this.FixedAllFreeDOFs = d.FixedAllFreeDOFs; 
		}


		public override bool EqualD(Macro macro)
		{
			if (!BasicEquals(macro)) return false;
			// BasicEquals has already matched Type, but the cast still throws if macro is some
			// other Macro subclass.
			MacroDyn md = (MacroDyn)macro;

			if (!EqualD(this.dt,md.dt) ||
				!EqualD(this.alpha, md.alpha) ||
				!EqualD(this.beta, md.beta) ||
				!EqualD(this.dampm, md.dampm))return false;

			if (this.FixedAllFreeDOFs != md.FixedAllFreeDOFs) return false;
			if (this.igm != md.igm  ||
				this.VesselMotionDof != md.VesselMotionDof )return false;

			if (!this.GM.EqualD(md.GM))return false;
			// The counts are checked before the loops, so indexing md's lists stays in range.
			if (this.initCond.Count != md.initCond.Count) return false;
			if (this.force.Count != md.force.Count)return false;
			if (this.disp.Count != md.disp.Count)return false;
			if (!EqualD(this.VesselMotionFile, md.VesselMotionFile))return false;
			if (!EqualD(this.VesselMotionNode, md.VesselMotionNode))return false;

			for (int ii=0; ii< this.initCond.Count; ii ++)
			{
				 if (!((MacroDynInitCond)this.initCond[ii]).EqualD(
					 (MacroDynInitCond)md.initCond[ii]))
					return false;
			}

			for (int ii=0; ii< this.force.Count; ii ++)
			{
				if (!((MacroForceDispRec)this.force[ii]).EqualD(
					(MacroForceDispRec)md.force[ii]))
					return false;
			}

			for (int ii=0; ii< this.disp.Count; ii ++)
			{
				if (!((MacroForceDispRec)this.disp[ii]).EqualD(
					(MacroForceDispRec)md.disp[ii]))
					return false;
			}

			return true;
		}

		#region code for NoDisplacementOption
		/// <summary>
		/// Returns 0 unless FixedAllFreeDOFs is 1 and the map has been set.
		/// </summary>
		public int CountDOFsWithNoDisplacement()
		{
			if(FixedAllFreeDOFs != 1) return 0;
			if (NodeToDOFsWithNoDisplacement == null) return 0;
			return CountDOFsWithNoDisplacement(NodeToDOFsWithNoDisplacement);
		}

		/// <summary>
		/// Counts Data entries equal to 1 across the six DOFs of every node and skips null values.
		/// Example: a node with {1,1,0,0,0,1} adds 3.
		/// </summary>
		public static int CountDOFsWithNoDisplacement(SortedList nodeToDOFsWithNoDisplacement)
		{
			int count=0;
			foreach(string key in nodeToDOFsWithNoDisplacement.GetKeyList())
			{
				Int6D cur = (Int6D)nodeToDOFsWithNoDisplacement[key];
				if(cur == null) continue;
			
				for (int ii=0; ii< 6; ii++)
					if (cur.Data[ii] == 1)count++;
			}
			return count;
			
		}

		#endregion code for NoDisplacementOption
	} // class
}
