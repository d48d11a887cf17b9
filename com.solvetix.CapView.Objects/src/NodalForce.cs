/*
 * Holds a force and a moment vector applied at a node referenced by name, and exposes them as a
 * six-component load. Set and the copy constructor copy through SetNodalForce. Equal and
 * EqualForObjectsInTableOnly require the same Id, and EqualD calls Equals first. All of them
 * compare name, node and both vectors through Equal1.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	[Serializable()]
    public class NodalForce : Entity
	{
		public String /*Nullable?*/ Node;
		public Double3D Force = new Double3D();
		public Double3D Moment = new Double3D();

		public NodalForce() : base() {}
		public NodalForce(String name) : base(name) {}
		public NodalForce(NodalForce f) : base(f)
		{
			if(f != null)
                SetNodalForce(f);
		}

		override public void Set(object o)
		{
			base.Set(o);
			if(o is NodalForce)
                SetNodalForce((NodalForce)o);
		}

		public void SetNodalForce(NodalForce f)
		{
			Node = f.Node;
			Force = new Double3D(f.Force);
			Moment = new Double3D(f.Moment);
		}

		public void SetDefaults()
		{
			base.SetDefaults();
			Force.SetDefaults();
			Moment.SetDefaults();
			Node = null;
		}

		public Double6D Load
		{
			get 
			{ 
				// Each get builds a new Double6D from the current vectors, as ForceMoment does.
				return new Double6D(Force, Moment); 
			}
			set 
			{
				Force = value.Force;
				Moment = value.Moment;
			}
		}

		/// <summary>
		/// Returns true only when both vectors report zero, so a moment alone makes the load
		/// non-zero.
		/// </summary>
		public bool EqualsZero()
		{
			if(!Force.EqualsZero()) return false;
			if(!Moment.EqualsZero()) return false;
			return true;
		}

		public bool EqualD(NodalForce f)
		{
            if (!Equals(f)) return false;
			if(!Equal1(f)) return false;
			return true;
		}

		public bool EqualForObjectsInTableOnly(HasName hn) 
		{
			if(!(hn is NodalForce)) return false;
			NodalForce n = (NodalForce)hn;
			if(this.Id != n.Id) return false;

			return this.Equal(n);
		}

		/// <summary>
		/// Maps a 1-based degree of freedom to a component: 1 to 3 give Force X, Y and Z, and 4 to
		/// 6 give Moment X, Y and Z, so Get(5) returns Moment.Y; any other value returns 0.
		/// </summary>
		public double Get(int dof)
		{
			switch(dof)
			{
			case 1: return Force.X;
			case 2: return Force.Y;
			case 3: return Force.Z;
			case 4: return Moment.X;
			case 5: return Moment.Y;
			case 6: return Moment.Z;
			}
			return 0;
		}

        
		override public bool Equal(HasName n1)
		{
			if(!(n1 is NodalForce)) return false;
			NodalForce n = (NodalForce)n1;
			if(this.Id != n.Id) return false;

			if(!Equal1(n)) return false;
			return true;
		}

        
		private bool Equal1(NodalForce f)
		{
			if(!CapObject.EqualD(this.Name, f.Name)) return false;
			if(!CapObject.EqualD(this.Node, f.Node)) return false;
			if(!this.Force.EqualD(f.Force) || !this.Moment.EqualD(f.Moment)) return false;
			return true;
		}

		public Double6D ForceMoment()
		{
			return new Double6D(this.Force, this.Moment);
		}
	}

}
