using System;
using System.Drawing;
using Microsoft.DirectX.Direct3D;
using com.solvetix.Rendering;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Objects{
	/// <summary>
	/// Generates panel list for seafloor soil layers.
	/// </summary>
	public class RenderSoil : RenderBase{
		public RenderSoil(){
    }
		
		/// <summary>
		/// Lighting is turned off, through the lighting field that the base puts on the device, only
		/// while the soil is drawn, and the earlier state is put back afterwards.
		/// </summary>
		public override void SetDuringRendering(Device device){
		  bool lt= device.RenderState.Lighting;
		  lighting= false;
			base.SetDuringRendering(device);
		  device.RenderState.Lighting= lt;
		}

		/// <summary>
    /// True if any reference node locates the soil layers.
    /// </summary>
		public bool CreatePanels(double mudlineSize, Double3D topCenter,
		          float scaleHalf, int cullType, string soilName, string defRefNode){
			PNsList.Clear();
			DfSoilData dfs= (DfSoilData)DbScreen.SoilProfiles.SoilProfiles[soilName];
			// Only profiles with ModelType 0 are drawn. For any other type no panels are made and
			// false is returned.
			if (dfs == null || dfs.ModelType != 0) return false;
			
			string refNode= null;
			bool hasAnyRef= false;
			
			// Compute range of friction angle and cohesion
			double angleMax= -1;
			double angleMin= 10000;
			double cuMax= -1;
			double cuMin= 10000;
			int sz= dfs.Props.Count;
			for(int i=0; i<sz; i++){
				CapView.Objects.SoilProperties prop= (CapView.Objects.SoilProperties)dfs.Props[i];
				if (prop.Type == 1){
					if (prop.Angle > angleMax) angleMax= prop.Angle;
					if (prop.Angle < angleMin) angleMin= prop.Angle;
				}else{
					if (prop.Cu > cuMax) cuMax= prop.Cu;
					if (prop.Cu < cuMin) cuMin= prop.Cu;
				}
			}
			double angleDif= angleMax - angleMin;
			double cuDif= cuMax- cuMin;
			
			
			lighting= true;
			double mudLine= dfs.MudLine;
			Double3D top= topCenter;
			
			refNode= dfs.MudLineNode;
			if (refNode != null){
				// A reference node that is found becomes the default for the later layers that
				// have none.
				defRefNode= dfs.MudLineNode;
			}else{
				refNode= defRefNode;
			}
			if (refNode != null){
				top= DbNode.GetRefNodeAmplifiedLocationWithoutZ0(refNode);
				hasAnyRef= true;
			}
			
			
			Double3D[] nodes= new Double3D[8];
			Double3D[] topTemp= new Double3D[4];
			double tVal=scaleHalf * mudlineSize;
			// A square of half-width scaleHalf*mudlineSize is drawn at the mudline level.
			topTemp[0]= new Double3D(tVal,  tVal,  mudLine);
			topTemp[1]= new Double3D(-tVal,  tVal,  mudLine);
			topTemp[2]= new Double3D(-tVal, -tVal,  mudLine);
			topTemp[3]= new Double3D(tVal, -tVal,  mudLine);
			for (int i=0; i<4; i++){
				int j= i + 4;
				nodes[i]= new Double3D(topTemp[i]);
				nodes[j]= new Double3D(topTemp[i]);
				nodes[i] += top;
				nodes[j] += top;
			}
			
			char types='\n';
			int colorTop = 0;
			int colorBtm = 0;
			// For each layer, the previous bottom face becomes the top face.
			for (int s=0; s<sz; s++){
				CapView.Objects.SoilProperties prop= (CapView.Objects.SoilProperties)dfs.Props[s];
				
				//Copy btm pl. info to top pl. & compute btm pl.
				for (int i=0; i<4; i++){
					int j= i + 4;
					nodes[i]= nodes[j];
					// The bottom is measured from the mudline square, so prop.Depth is a depth
					// below the mudline, not a layer thickness.
					nodes[j]= new Double3D(topTemp[i]);
					nodes[j].Z -= prop.Depth;
				}
				
				//Set the center of the panel
				top= topCenter;
				
				// Side reference node of this layer
				refNode= prop.RefNode;
				if (refNode != null){
					defRefNode= prop.RefNode;
				}else{
					refNode= defRefNode;
				}
				if (refNode != null){
					top= DbNode.GetRefNodeAmplifiedLocationWithoutZ0(refNode);
					hasAnyRef= true;
				}
				
				if (top != null){
					for (int i=4; i<8; i ++)
						nodes[i]= nodes[i] + top;
				}
				
				// Compute color
				int colorVal = 70;
				if (prop.Type == 1){
					if (angleDif > 0.0){
						colorVal += (int)(80.0 * (prop.Angle - angleMin) / angleDif);
					}
					colorVal = 255 - colorVal;
					colorBtm = Color.FromArgb(220-colorVal, colorVal, colorVal, colorVal).ToArgb();
        }else{
					if (cuDif > 0.0){
						colorVal += (int)(80.0 * (prop.Cu - cuMin) / cuDif);
					}
					colorVal = 255 - colorVal;
					colorBtm = Color.FromArgb(220-colorVal, colorVal, colorVal*2/3, 0).ToArgb();
				}
				
				
				// The first layer only sets the colour and type. A box is drawn only when the type
				// matches the previous layer and the box is more than 0.1 high. For s==1 the top
				// face is left out.
				if (s > 0){
					bool btmOnly= s < 2;
					if (types == prop.Type && Math.Abs(nodes[0].Z - nodes[4].Z) > 0.1){
						AddBoxPanels(nodes, colorTop, colorBtm, cullType, btmOnly);
					}
				}
				// types starts as '\n' so the first comparison never matches a real type.
				types= prop.Type;
        colorTop= colorBtm;
			}
			return hasAnyRef;
		}
		
		
		
		/// <summary>
		/// Vertices indices are as in the figure:::
		/// (top)   0, 1, 2, 3
		/// (bot)   4, 5, 6, 7   where 0&4, 1&5, 2&6, 3&7 are supposed on vertical planes.
		/// </summary>
		private void AddBoxPanels(Double3D[] nodes, int colorTop, int colorBtm, int cullType, bool noTop){
			if (!noTop){
				AddFlatPanels(nodes[0],nodes[1],nodes[2],nodes[3],    colorTop, colorTop, cullType);
			}
			AddFlatPanels(nodes[4],nodes[5],nodes[6],nodes[7],    colorBtm, colorBtm, cullType);
			AddFlatPanels(nodes[0],nodes[3],nodes[7],nodes[4],    colorTop, colorBtm, cullType);
			AddFlatPanels(nodes[2],nodes[1],nodes[5],nodes[6],    colorTop, colorBtm, cullType);
			AddFlatPanels(nodes[1],nodes[0],nodes[4],nodes[5],    colorTop, colorBtm, cullType);
			AddFlatPanels(nodes[3],nodes[2],nodes[6],nodes[7],    colorTop, colorBtm, cullType);
		}
		
		private void AddFlatPanels(Double3D node0, Double3D node1, Double3D node2, Double3D node3,
		                           int color1, int color2, int cullType){
			PanelPlate.GetPositionNormalsFromPlate(node0, node1, node2, node3,
					-1.0, color1, color1, color2, color2, cullType, PNsList, 2);
		}

		
		/// <summary>
		/// Return true if side refs moved beyond the first soil layer -- (should have changed columns height)
		/// </summary>
		public bool CanMove(){
			bool canM= false;
			foreach(DfSoilData dfs in DbScreen.SoilProfiles.SoilProfiles.GetValueList()){
				// Every profile is asked, and true is returned if any of them can move.
				if (dfs != null) canM |= dfs.CanMove();
			}
			return canM;
		}
		
	}
}
