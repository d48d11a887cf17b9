/*
 * Depths and Velocities are parallel lists: Depths[i] is a boxed double and Velocities[i] is its
 * Double3D. Both the merge and the lookup expect depths in ascending order. The blending
 * constructor walks two profiles like a sorted merge to build the union of their depths. At a
 * depth only one profile has, Get estimates the other profile's velocity from its neighbouring
 * entries. The two velocities are then combined with the given ratio. GetVelocity interpolates
 * linearly within one profile.
 */
using System;
using System.Collections;
using com.solvetix.Objects;
namespace com.solvetix.CapStar.Objects
{
/// <summary>
/// Keeps the current velocities at a list of depths.
/// </summary>
public class CurrentProfile
	{

		public ArrayList Depths = new ArrayList();
		public ArrayList Velocities = new ArrayList();

		public CurrentProfile()
		{
		}

		/// <summary>
		/// For example, depths [0,10] and [0,5,10] merge into [0,5,10]. At 5, the first profile's
		/// velocity comes from Get(1, 5, ...) with a bracket ratio of 0.5.
		/// </summary>
		public CurrentProfile(CurrentProfile cp0, CurrentProfile cp1, double ratio)
		{
			int n1 = cp0.Depths.Count;
			int n2 = cp1.Depths.Count;

			int i1;
			int i2;
    
			i1 = 0;
			i2 = 0;
			while (i1 < n1 || i2 < n2)
			{
				if (i1 < n1 && i2 < n2)
				{
					// Depths are compared for exact equality. An equal pair consumes one entry
					// from each list, so the shared depth appears only once.
					if ((double)cp0.Depths[i1] == (double)cp1.Depths[i2])
					{
						Depths.Add(cp0.Depths[i1]);
				
						Double3D v0 = (Double3D)cp0.Velocities[i1];
						Double3D v1 = (Double3D)cp1.Velocities[i2];
        
						Velocities.Add(new Double3D(v0, v1, ratio));
						i1++;
						i2++;
					}
					else if ((double)cp0.Depths[i1] < (double)cp1.Depths[i2])
					{
						Depths.Add(cp0.Depths[i1]);
				
						Double3D v0 = (Double3D)cp0.Velocities[i1];
						// Entry i2 is the first entry of cp1 deeper than this depth, so Get
						// brackets the depth with entries i2-1 and i2.
						Double3D v1 = Get(i2, (double)cp0.Depths[i1], cp1.Velocities, cp1.Depths);
						Velocities.Add(new Double3D(v0, v1, ratio));
						i1++;
					}
					else
					{
						Depths.Add(cp1.Depths[i2]);
				
						Double3D v1 = (Double3D)cp1.Velocities[i2];
						Double3D v0 = Get(i1, (double)cp1.Depths[i2], cp0.Velocities, cp0.Depths);
						Velocities.Add(new Double3D(v0, v1, ratio));
						i2++;
					}
				}
				else if (i1 < n1)
				{
					// Once cp1 is used up, i2 equals n2 and Get returns a default Double3D instead
					// of extrapolating.
					Depths.Add(cp0.Depths[i1]);
				
					Double3D v0 = (Double3D)cp0.Velocities[i1];
					Double3D v1 = Get(i2, (double)cp0.Depths[i1], cp1.Velocities, cp1.Depths);
					Velocities.Add(new Double3D(v0, v1, ratio));

					i1++;
				}
				else if (i2 < n2)
				{
					Depths.Add(cp1.Depths[i2]);
				
					Double3D v1 = (Double3D)cp1.Velocities[i2];
					Double3D v0 = Get(i1, (double)cp1.Depths[i2], cp0.Velocities, cp0.Depths);
					Velocities.Add(new Double3D(v0, v1, ratio));

					i2++;
				}
			}

		}

		/// <summary>
		/// Index is the first entry deeper than depth. An index of 0 (depth above the first entry)
		/// or at or past the end gives a default Double3D. Otherwise the ratio is the fraction
		/// between the two bracketing depths: with depths [0,10] and depth 4, index 1 gives ratio
		/// 0.4.
		/// </summary>
		Double3D Get(int index, double depth, ArrayList velocities, ArrayList depths)
		{
			if (index == 0 || index >= velocities.Count)
				return new Double3D();

			int index1 = index - 1;

			Double3D v1 = (Double3D)velocities[index];
			Double3D v0 = (Double3D)velocities[index1];
			double ratio = (depth - (double)depths[index1]) / ((double)depths[index]-(double)depths[index1]);

			return new Double3D(v0, v1, ratio);			
		}


		/// <summary>
		/// Returns the velocity at the given depth, interpolated linearly
		/// between the bounding depths.
		/// </summary>
		/// <param name="depth"></param>
		/// <returns></returns>
		public Double3D GetVelocity(double depth)
		{
			// A null result from the index search yields null. Equal indices return the stored
			// velocity itself, not a copy.
			Int2D indices = ObjectUtil.BoundedIndices(depth, Depths);
			if (indices == null)
				return null;
			
			if (indices.X == indices.Y)
			{
				return (Double3D)Velocities[indices.X];
			}
			else
			{				
				double l1 = (double)Depths[indices.X];
				double l2 = (double)Depths[indices.Y];
				// Falls back to 0.5 when the two bracketing depths are equal, to avoid dividing by
				// zero. With depths 10 and 20 at depth 12 the factor is 0.2, so an X going from 1
				// to 2 gives 1.2.
				double factor = 0.5;
				if (l2 != l1)
					factor = (depth - l1) / (l2 - l1);
				Double3D v1 = (Double3D)Velocities[indices.X];
				Double3D v2 = (Double3D)Velocities[indices.Y];
				return new Double3D
				{
					X = v1.X + (v2.X - v1.X) * factor,
					Y = v1.Y + (v2.Y - v1.Y) * factor,
					Z = v1.Z + (v2.Z - v1.Z) * factor
				};
			}
		}
	}
}
