/*
 * Holds the static and pushover scale factors, applied flags, display color and an integer force
 * type of a nodal-force load pattern. SetNodalForceCase is the single copy path for Set and the
 * copy constructor. EqualD checks each of those fields plus the name.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	/// <summary>
	/// Load pattern for nodal forces.
	/// </summary>
	public class NodalForceCase : LoadPattern
	{
		public Double	StaticFactor = 0.0;
		public Double	PushoverFactor = 0.0;
		public bool IsStaticApplied = false;
		public bool	IsPushoverApplied = false;
		/// <summary>
		/// This value is copied, reset to 0 and compared, but this class does not interpret it.
		/// </summary>
		public int ForceType = 0;

		public NodalForceCase() : base() {}
		public NodalForceCase(NodalForceCase f)
		{
			if(f != null)
                SetNodalForceCase(f);
		}
		
		private void SetNodalForceCase(NodalForceCase f)
		{
			Name = f.Name;
			ColorRep = f.ColorRep;
			StaticFactor = f.StaticFactor;
			PushoverFactor = f.PushoverFactor;
			IsStaticApplied = f.IsStaticApplied;
			IsPushoverApplied = f.IsPushoverApplied;
			ForceType = f.ForceType;
		}

		override public void Set(object o)
		{
			// Other object types leave this case unchanged.
			if(o is NodalForceCase)
                SetNodalForceCase((NodalForceCase)o);
		}
		
		// Sets the default factors, flags, color and force type.
		public void SetDefaults()
		{
			StaticFactor = 0.0;
			PushoverFactor = 0.0;
			IsStaticApplied = false;
			IsPushoverApplied = false;
			ColorRep = System.Drawing.Color.Purple;
			ForceType = 0;
		}

		public bool EqualD(NodalForceCase f)
		{
			if(f == null) return false;
			if(!CapObject.EqualD(this.Name, f.Name)) return false;
			if(!CapObject.EqualD(this.StaticFactor, f.StaticFactor) ||
				!CapObject.EqualD(this.PushoverFactor, f.PushoverFactor)) return false;
			if(this.IsStaticApplied != f.IsStaticApplied ||
				this.IsPushoverApplied != f.IsPushoverApplied) return false;
			// Comparing ToArgb values matches colors by their components only, ignoring whether a
			// Color was created from a known name.
			if(this.ColorRep.ToArgb() != f.ColorRep.ToArgb()) return false;
			if(this.ForceType != f.ForceType) return false;
			return true;
		}

		public bool EqualForObjectsInTableOnly(HasName hn) 
		{
			// A null hn becomes null and yields false from EqualD.
			return this.EqualD((NodalForceCase)hn);
		}
	} // End of NodalForceCase

}
