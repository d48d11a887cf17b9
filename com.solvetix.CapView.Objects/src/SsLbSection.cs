/*
 * Section definition whose Type chooses which of the tube, AISC or general data is the active
 * shape. Hydro force data is built for the given version.
 */
using System;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Objects
{
	public class SsLbSection : SsBase
	{
		public string Name;
		public int Type;

		public SecAISC AISC;		
		public SecHydroForce Hydro;
		public SecGeneral General = new SecGeneral();
		public SecTube Tube = new SecTube();

		public int SeaStarVersion = 2;

		public SsLbSection(int ssVersion)
		{
			SeaStarVersion = ssVersion;
			Hydro = new SecHydroForce(ssVersion);
		}

		/// <summary>
		/// sec must not be null. Only the shape that matches Type is compared (0 tube, 1 AISC, 2
		/// general, none for any other value), and Hydro is compared in every case. This overloads
		/// object.Equals rather than overriding it.
		/// </summary>
		public bool Equals(SsLbSection sec)
		{
			if(this.Type != sec.Type) return false;

			switch(Type)
			{
				case 0:
					if(!this.Tube.Equal(sec.Tube)) return false;
					break;
				case 1:
					if(!this.AISC.Equal(sec.AISC)) return false;
					break;
				case 2:
					if(!General.EqualNoName(sec.General)) return false;
					break;				
			}

			if(!this.Hydro.Equal(sec.Hydro)) return false;

			return true;
		}
	}
}
