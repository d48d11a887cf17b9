/*
 * Times and Profiles are parallel lists: Times[i] is a boxed double and Profiles[i] is the
 * CurrentProfile for that time. GetCurrentProfile finds the bounding times for a requested time.
 * It returns the stored profile on an exact match, or else a new profile blended through the
 * CurrentProfile merging constructor.
 */
using System.Collections;
using com.solvetix.Objects;
namespace com.solvetix.CapStar.Objects
{
public class DynamicCurrentProfile
	{
		// Examples
        // [0.1sec, 0.2sec, 0.3sec, 0.4sec ...]
		public ArrayList Times = new ArrayList();

        // Examples
        // [CP0.1, CP0.2, CP0.3, CP0.4 ...]
        public ArrayList Profiles = new ArrayList();

		public DynamicCurrentProfile()
		{
		}
		
        public CurrentProfile GetCurrentProfile(double time)
		{
			Int2D indices = ObjectUtil.BoundedIndices(time, Times);
			// An index of -1 on either side is treated as out of range, and so is a null result.
			if (indices == null || indices.X == -1 || indices.Y == -1)
				return null;
			
			if (indices.X == indices.Y)
			{
				// This returns the stored instance, so changes made by a caller alter the list
				// entry.
				return (CurrentProfile)Profiles[indices.X];
			}
			else
			{				
				double l1 = (double)Times[indices.X];
                double l2 = (double)Times[indices.Y];
				double factor = 0.5;
				if (l2 != l1)
                    factor = (time - l1) / (l2 - l1);
				CurrentProfile cp1 = (CurrentProfile)Profiles[indices.X];
                CurrentProfile cp2 = (CurrentProfile)Profiles[indices.Y];
				return new CurrentProfile(cp1, cp2, factor);
			}
		}

        /// <summary>
        /// Uses the value at depth = 0.0.
        /// </summary>
        /// <param name="waveDir"></param>
        /// <returns></returns>
		public double GetDOT3(Double3D waveDir)
		{
			// This reads the first profile of CmWAVE.DynCurrentProfile, not this object's lists,
			// so that list must hold at least one profile.
			return ((CurrentProfile)CmWAVE.DynCurrentProfile.Profiles[0]).GetVelocity(0.0).DotProduct(waveDir);
		}
	}
}
