/*
 * Tracks an axis-aligned bounding box of 3D points as MaxPositive (per-axis maximum) and
 * MaxNegative (per-axis minimum), grown one point at a time by the SetMaxDimension overloads or
 * from a list of Double3D points. Both corners start at opposite sentinel values so the first
 * accepted point sets every axis, and Initialization restores that state before a new pass.
 * Queries then read the box: midpoints for a view rotation center, the largest extent, and a
 * square XY window around DensityCenter that is at least 10 units in half-width.
 */
using System;
using System.Collections;
using Microsoft.DirectX;
using com.solvetix.Objects;

namespace com.solvetix.Rendering
{
    /// <summary>
    /// Boundary class
    /// </summary>
    public class Boundary
    {   
        /// <summary>
        /// Starts at -1e8 on every axis so any accepted coordinate exceeds it; until a point is
        /// added, MaxPositive lies below MaxNegative.
        /// </summary>
        public Microsoft.DirectX.Vector3 MaxPositive = new Microsoft.DirectX.Vector3(-100000000, -100000000, -100000000);
        public Microsoft.DirectX.Vector3 MaxNegative = new Microsoft.DirectX.Vector3(100000000, 100000000, 100000000);
        /// <summary>
        /// The horizontal-drawing methods measure from this point; no method here derives it from
        /// the points, so it stays at the origin unless a caller assigns it.
        /// </summary>
        public Microsoft.DirectX.Vector3 DensityCenter = new Microsoft.DirectX.Vector3();

        private const float  Limit = 1000000; // prevent the maxPositive and maxNegative going too far away

        public Boundary() {}

        /// <summary>
        /// Builds the box from a list whose items must all be Double3D, applying the range filter
        /// of SetMaxDimension.
        /// </summary>
        public Boundary(IList ndList)
        {
            SetMaxDimension(ndList);
        }

        public Boundary(Boundary bd)
        {
            Set(bd);
        }

        /// <summary>
        /// Vector3 is a value type, so the three vectors are copied and later changes to bd leave
        /// this instance unchanged.
        /// </summary>
        public void Set(Boundary bd)
        {
            MaxPositive = bd.MaxPositive;
            MaxNegative = bd.MaxNegative;
            DensityCenter = bd.DensityCenter;
        }

        /// <summary>
        /// Puts the box back into the same sentinel state as a new instance, so a fresh set of
        /// points does not inherit old extremes.
        /// </summary>
        public void Initialization()
        {
            MaxPositive = new Microsoft.DirectX.Vector3(-100000000, -100000000, -100000000);
            MaxNegative = new Microsoft.DirectX.Vector3(100000000, 100000000, 100000000);
            DensityCenter = new Microsoft.DirectX.Vector3();
        }

        /// <summary>
        /// Each axis is tested on its own, and a coordinate is dropped only for that axis when its
        /// magnitude reaches Limit: for (2000000, 5, 5) the X extremes stay as they were while Y
        /// and Z still update. The comparisons are strict, so exactly 1000000 is ignored too.
        /// </summary>
        public void SetMaxDimension(Microsoft.DirectX.Vector3 start)
        {
            if (start.X > MaxPositive.X && start.X < Limit)
                MaxPositive.X = start.X;
            if (start.Y > MaxPositive.Y && start.Y < Limit)
                MaxPositive.Y = start.Y;
            if (start.Z > MaxPositive.Z && start.Z < Limit)
                MaxPositive.Z = start.Z;
            if (start.X < MaxNegative.X && start.X > -Limit)
                MaxNegative.X = start.X;
            if (start.Y < MaxNegative.Y && start.Y > -Limit)
                MaxNegative.Y = start.Y;
            if (start.Z < MaxNegative.Z && start.Z > -Limit)
                MaxNegative.Z = start.Z;

        }

        /// <summary>
        /// Same filter as the Vector3 overload, with the bound held in a local of equal value;
        /// double coordinates are narrowed to float only after they pass.
        /// </summary>
        public void SetMaxDimension(Double3D start)
        {
            int limit = 1000000;
            if (start.X > MaxPositive.X && start.X < limit)
                MaxPositive.X = (float)start.X;
            if (start.Y > MaxPositive.Y && start.Y < limit)
                MaxPositive.Y = (float)start.Y;
            if (start.Z > MaxPositive.Z && start.Z < limit)
                MaxPositive.Z = (float)start.Z;
            if (start.X < MaxNegative.X && start.X > -limit)
                MaxNegative.X = (float)start.X;
            if (start.Y < MaxNegative.Y && start.Y > -limit)
                MaxNegative.Y = (float)start.Y;
            if (start.Z < MaxNegative.Z && start.Z > -limit)
                MaxNegative.Z = (float)start.Z;

        }

        /// <summary>
        /// Unfiltered variant: any coordinate widens the box, however far out it lies.
        /// </summary>
        public void SetMaxDimension0(Microsoft.DirectX.Vector3 start)
        {
            if (start.X > MaxPositive.X)
                MaxPositive.X = start.X;
            if (start.Y > MaxPositive.Y)
                MaxPositive.Y = start.Y;
            if (start.Z > MaxPositive.Z)
                MaxPositive.Z = start.Z;
            if (start.X < MaxNegative.X)
                MaxNegative.X = start.X;
            if (start.Y < MaxNegative.Y)
                MaxNegative.Y = start.Y;
            if (start.Z < MaxNegative.Z)
                MaxNegative.Z = start.Z;

        }
        /// <summary>
        /// Double3D form of the unfiltered update; values are narrowed to float when stored.
        /// </summary>
        public void SetMaxDimension0(Double3D start)
        {
            if (start.X > MaxPositive.X)
                MaxPositive.X = (float)start.X;
            if (start.Y > MaxPositive.Y)
                MaxPositive.Y = (float)start.Y;
            if (start.Z > MaxPositive.Z)
                MaxPositive.Z = (float)start.Z;
            if (start.X < MaxNegative.X)
                MaxNegative.X = (float)start.X;
            if (start.Y < MaxNegative.Y)
                MaxNegative.Y = (float)start.Y;
            if (start.Z < MaxNegative.Z)
                MaxNegative.Z = (float)start.Z;

        }

        public void SetMaxDimension(IList ndList)
        {
            if (ndList.Count == 0)
                return;
            // foreach casts each item to Double3D, so an item of any other type throws
            // InvalidCastException.
            foreach(Double3D pt in ndList)
                SetMaxDimension(pt);
        }

        public Microsoft.DirectX.Vector3  GetMidPoint()
        {
            // For corners (4,2,0) and (-2,-2,-6) this gives (1,0,-3); with no points added the
            // sentinels cancel and the result is the origin.
            return ( MaxPositive + MaxNegative) * 0.5F;
        }       

        // returns the point used for the global view rotation center
        // centerCode: 0 - default midPoint; 2 - midPointForZOnly
        public Microsoft.DirectX.Vector3 GetCenterPoint(int centerCode) 
        {
            // Any centerCode other than 0 or 2, such as 1, falls through and returns the zero
            // vector.
            Microsoft.DirectX.Vector3 mp = new Microsoft.DirectX.Vector3();
            if (centerCode == 0) {
                mp = GetMidPoint();
            } else if (centerCode == 2) {
                mp = GetMidPointForZOnly();
            }
            return mp;
        }
        
        // Alternative center point, more suitable for the slider case.
        // In some cases there is no 3D rotation, so only Z (where the force driving the translation resides) will work.
        // Because this boundary class is widely used, this is optional.
        public Microsoft.DirectX.Vector3 GetMidPointForZOnly()
        {
            return new Microsoft.DirectX.Vector3(0, 0, (MaxPositive.Z + MaxNegative.Z) * 0.5F);
        }

        public float GetMaxDimension()
        {
            // For corners (4,2,0) and (-1,-2,-3) the differences are (5,4,3), so 5 is returned.
            // Abs keeps the result positive even before any point is added, when every difference
            // is -2e8.
            Microsoft.DirectX.Vector3 diff = MaxPositive - MaxNegative;
            float maxD = Math.Abs(diff.X);
            if (maxD < Math.Abs(diff.Y))
                maxD = Math.Abs(diff.Y);

            if (maxD < Math.Abs(diff.Z))
                maxD = Math.Abs(diff.Z);

            return maxD;
        }

        public float GetMaxHoriDistToDensityCenter()
        {
            // Takes the largest distance from DensityCenter to the four X and Y faces. With
            // corners (50,20,5) and (-30,-10,-5) and the center at the origin the candidates are
            // 50, 30, 20 and 10, so 50.
            float dis = MaxPositive.X - DensityCenter.X;
            float dis2 = DensityCenter.X - MaxNegative.X;
            if ( dis2 > dis)
                dis = dis2;
            dis2 = MaxPositive.Y - DensityCenter.Y;
            if (dis2 > dis)
                dis = dis2;
            dis2 = DensityCenter.Y - MaxNegative.Y;
            if (dis2 > dis)
                dis = dis2;
            // for 2 DOF case, the x, y might not have dimension due to the mono
            // color; in this case, we use z dimension instead.
            if (dis <= 10)
                dis = (MaxPositive.Z - MaxNegative.Z) / 2;
            // With X and Y collapsed onto the center and Z from -40 to 40 the fallback gives 40;
            // with Z from -4 to 4 it gives 4, and this floor raises it to 10.
            if (dis <= 10)  // just make sure that it is big enough to display
                dis = 10;
            return dis;
        }

        public Microsoft.DirectX.Vector3 GetMaxPositiveForHorizontalDrawing()
        {
            // X and Y span a square of half-side dis centered on DensityCenter, e.g. dis 50 and
            // center (0,0) give X and Y of 50; since dis is at least every face distance, the
            // square encloses the box in XY.
            float dis = GetMaxHoriDistToDensityCenter();
            // max is a copy, so setting its X and Y leaves MaxPositive unchanged; Z keeps the
            // box's own maximum.
            Microsoft.DirectX.Vector3 max = MaxPositive;
            max.X = dis + DensityCenter.X;
            max.Y = dis + DensityCenter.Y;
            return max;
        }

        public Microsoft.DirectX.Vector3 GetMaxNegativeForHorizontalDrawing()
        {
            // Mirror of the positive corner: dis 50 and center (0,0) give X and Y of -50, while Z
            // stays MaxNegative.Z.
            float dis = GetMaxHoriDistToDensityCenter();
            Microsoft.DirectX.Vector3 min = MaxNegative;
            min.X = DensityCenter.X - dis;
            min.Y = DensityCenter.Y - dis;
            return min;
        }
    }
}
