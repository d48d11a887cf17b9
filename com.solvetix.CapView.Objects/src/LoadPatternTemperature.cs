/*
 * A load pattern subtype that adds no fields of its own. Copying and comparing go through the
 * LoadPattern base logic, and SetDefaults sets only the display colour to green.
 */
using System.Drawing;

namespace com.solvetix.CapView.Objects
{
	public class LoadPatternTemperature : LoadPattern
	{
		#region constructor
		public LoadPatternTemperature() : base() {}
		public LoadPatternTemperature(string name) : base(name) {}
		public LoadPatternTemperature(LoadPatternTemperature d) { if(d!=null) SetLoadPatternTemperature(d); }
		#endregion constructor

		#region func
		private void SetLoadPatternTemperature(LoadPatternTemperature lp)
		{
			SetLoadPattern(lp);		
		}	
		/// <summary>
		/// A LoadPatternTemperature or a plain LoadPattern is copied through the base. Any other
		/// object is ignored.
		/// </summary>
		public override void Set(object o)
		{
			if(o is LoadPatternTemperature)
				SetLoadPatternTemperature((LoadPatternTemperature)o);
			else if(o is LoadPattern)
				base.Set(o);		
		}
		public void SetDefaults()
		{						
			this.ColorRep = Color.Green;			
		}		
		#endregion func

		#region Object overrides
		public bool EqualD(LoadPatternTemperature d)
		{
			if(d==null) return false;
			if(!base.EqualD(d)) return false;
			return true;
		}
		/// <summary>
		/// hn must be a LoadPatternTemperature or null, because any other type makes the cast
		/// throw.
		/// </summary>
		public bool EqualForObjectsInTableOnly(HasName hn)
		{
			return EqualD((LoadPatternTemperature)hn);
		}		
		#endregion Object overrides
	}
}
