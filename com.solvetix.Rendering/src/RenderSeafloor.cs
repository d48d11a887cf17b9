/*
 * Builds a single flat square seabed panel at mudLineElev, optionally shifted by a centre point,
 * and draws it through RenderBase with lighting off. Its texture is looked up under the name
 * "seafloor".
 */
using System;
using Microsoft.DirectX.Direct3D;
using com.solvetix.Objects;

namespace com.solvetix.Rendering
{
	/// <summary>
	/// Summary description for RenderSeafloor.
	/// </summary>
	public class RenderSeafloor : RenderBase
	{
		public double mudLineElev = 0d;
        public String MudLineNode = null;
        public String Name = "Soil";
		public bool NoData = true;

        public RenderSeafloor(String filePath) : base(filePath)
        {
        }

        protected override string TextFileFirstName()
        {
            return "seafloor";
        }

        /// <summary>
        /// Forces lighting off for the seabed through the lighting field, which the base puts on the
        /// device for the draw, then restores the caller's setting.
        /// </summary>
        public override void SetDuringRendering(Device device)
        {
            bool oldLighting = device.RenderState.Lighting;
            lighting = false;

            base.SetDuringRendering (device);

            device.RenderState.Lighting = oldLighting;
        }


		
		#region "Create Panels"
        /// <summary>
        /// Returns false without touching PNsList while NoData is set. Otherwise it replaces the
        /// panels with one square of half-width sizeHalf × mudlineSize. For example, sizeHalf 10
        /// and mudlineSize 1.5 put the corners at ±15.
        /// </summary>
        public bool CreatePanels(double mudlineSize, int color, Double3D center, float sizeHalf, int cullType)
        {
            if (NoData)
            {
                return false;
            }
            // Clearing first means each call replaces the previous square rather than adding
            // another one.
            PNsList.Clear();

            Double3D[] nodes = new Double3D[4];
            double size = sizeHalf * mudlineSize;

            nodes[0]= new Double3D(size, size, mudLineElev);
            nodes[1]= new Double3D(-size, size, mudLineElev);
            nodes[2]= new Double3D(-size, -size, mudLineElev);
            nodes[3]= new Double3D(size, -size, mudLineElev);

            if(center != null)
            {
                for (int i = 0; i < 4; i++)
                {
                    nodes[i] += center;
                }
            }
            AddPanels(nodes, color, cullType, 0);
            
            return true;
        } 
		#endregion
	}
}
