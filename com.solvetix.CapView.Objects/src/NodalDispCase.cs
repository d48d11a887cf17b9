/*
 * Holds the scale factors and applied flags for the static and pushover use of an
 * imposed-displacement load pattern, plus its name and display color. Set and the copy constructor
 * both copy through SetNodalDispCase, and EqualD compares every field that is copied.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	/// <summary>
	/// Load pattern for imposed nodal displacements.
	/// </summary>
	public class NodalDispCase : LoadPattern
	{
		public Double StaticFactor = 0.0;
		public Double	PushoverFactor = 0.0;
		public bool IsStaticApplied = false;
		public bool	IsPushoverApplied = false;

		public NodalDispCase() : base() {}
		public NodalDispCase(NodalDispCase d)
		{
			if(d != null)
                SetNodalDispCase(d);
		}
		
		private void SetNodalDispCase(NodalDispCase d)
		{
			Name = d.Name;
			ColorRep = d.ColorRep;
			StaticFactor = d.StaticFactor;
			PushoverFactor = d.PushoverFactor;
			IsStaticApplied = d.IsStaticApplied;
			IsPushoverApplied = d.IsPushoverApplied;
		}

		override public void Set(object o)
		{
			// An object of any other type is ignored and leaves this case unchanged.
			if(o is NodalDispCase)
                SetNodalDispCase((NodalDispCase)o);
		}

		// Sets the default factors, flags and color.
		public void SetDefaults()
		{
			ColorRep = System.Drawing.Color.Purple;
			StaticFactor = 0.0;
			PushoverFactor = 0.0;
			IsStaticApplied = false;
			IsPushoverApplied = false;
		}

		public bool EqualD(NodalDispCase d)
		{
			if(d == null) return false;
			if(!CapObject.EqualD(this.Name, d.Name)) return false;
			if(!CapObject.EqualD(this.StaticFactor, d.StaticFactor) ||
				!CapObject.EqualD(this.PushoverFactor, d.PushoverFactor)) return false;
			if(this.IsStaticApplied != d.IsStaticApplied ||
				this.IsPushoverApplied != d.IsPushoverApplied) return false;
			// Colors are compared by ARGB value, so a named color and an unnamed one with the same
			// components count as equal.
			if(this.ColorRep.ToArgb() != d.ColorRep.ToArgb()) return false;
			return true;
		}

		public bool EqualForObjectsInTableOnly(HasName hn) 
		{
			// A null hn casts to null, and EqualD then returns false.
			return this.EqualD((NodalDispCase)hn);
		}
	} // End of NodalDispCase

}
