/*
 * Holds an imposed translation and rotation tied to a node by name, with copy, reset and
 * comparison helpers. Copying goes through SetNodalDisp, which the copy constructor calls and
 * which Set calls after the base Entity state is copied. Equal and EqualForObjectsInTableOnly
 * require a matching Id, and EqualD calls Equals first. All three end in Equal1, which compares
 * name, both vectors and node.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    // Summary:
    //     Imposed translation and rotation applied at a node.
    [Serializable()]
    public class NodalDisp : Entity
	{
		public String /*Nullable?*/ Node;
		public Double3D Translation = new Double3D();
		public Double3D Rotation = new Double3D();

		public NodalDisp() : base() {}

		public NodalDisp(NodalDisp d) : base(d) 
		{
			if(d != null) 
                SetNodalDisp(d);
		}

		override public void Set(object o)
		{
			base.Set(o);
			if(o is NodalDisp)
                SetNodalDisp((NodalDisp)o);
		}

		public void SetNodalDisp(NodalDisp d)
		{
            // Fresh Double3D instances are made, so this object never holds the source's vector
            // objects.
            Translation = new Double3D(d.Translation);
            Rotation = new Double3D(d.Rotation);
			this.Node = d.Node;
		}

		public void SetDefaults()
		{
			base.SetDefaults();
			// Resets the existing vectors in place instead of replacing them as SetNodalDisp does.
			Translation.SetDefaults();
			Rotation.SetDefaults();
			this.Node = null;
		}

		public bool EqualD(NodalDisp d)
		{
            if (!Equals(d)) return false;
			if(!Equal1(d)) return false;
			return true;
		}

		override public bool Equal(HasName n1)
		{
			if(!(n1 is NodalDisp)) return false;
			NodalDisp n = (NodalDisp)n1;
			if(this.Id != n.Id) return false;

			if(!Equal1(n)) return false;
			return true;
		}

        
		private bool Equal1(NodalDisp d)
		{
			if(!CapObject.EqualD(this.Name, d.Name)) return false;
            if (!this.Translation.EqualD(d.Translation) || !this.Rotation.EqualD(d.Rotation)) return false;
			if(!CapObject.EqualD(this.Node, d.Node)) return false;
			return true;
		}

		public bool EqualForObjectsInTableOnly(HasName hn) 
		{
			if(!(hn is NodalDisp)) return false;
			NodalDisp n = (NodalDisp)hn;
			if(this.Id != n.Id) return false;

			return this.Equal(n);
		}
	} // End of NodalDisp

}
