/*
 * Static helpers that save the back buffer as a JPEG, take the centre of a bounding box, and
 * convert between Double3D and Vector3, narrowing doubles to float.
 */
using System;
using Microsoft.DirectX.Direct3D;

using com.solvetix.Objects;
using Microsoft.DirectX;

namespace com.solvetix.Rendering
{
	/// <summary>
	/// Summary description for RenderUtil.
	/// </summary>
	public sealed class RenderUtil
	{
		private RenderUtil()
		{
		}
		

        public static void RenderTiled(String fileName, Device pDev, int numTiles)
        {
            Surface surf = pDev.GetBackBuffer(0, 0, BackBufferType.Mono);
            SurfaceLoader.Save(fileName, ImageFileFormat.Jpg, surf);
            surf.Dispose();
        }

        /// <summary>
        /// Returns the midpoint on each axis; for example, XMin 0 and XMax 10 give an X of 5.
        /// </summary>
        public static Vector3 GetCenter(Double6D d6)
        {
            return new Vector3((float)((d6.XMax+d6.XMin)/2),
                (float)((d6.YMax+d6.YMin)/2),
                (float)((d6.ZMax+d6.ZMin)/2));

        }

        public static Vector3 ToVector(Double3D d)
        {
            return new Vector3((float)d.X,(float)d.Y,(float)d.Z);
        }
        public static Double3D ToDouble3D(Vector3 v)
        {
            return new Double3D(v.X,v.Y,v.Z);
        }
	}
}
