/*
 * Builds Direct3D position-normal-colored vertex lists for straight members of varying section and
 * appends them to a PanelsList. Each builder lays out a cross-section profile at each end, s and
 * e, in the plane of dir2 and dir3, and shifts each profile along dir2 by its own end offset. It
 * then joins the two profiles with one closed triangle strip for the sides. Depending on
 * renderOption, it also adds four-vertex strips that cap the s end (1 or 2) and/or the e end (1 or
 * 3). End sizes may differ, so the sides taper linearly from s to e. AddPositionNormalPanels makes
 * either one call to the 14-point builder or, when the end colors differ, two calls split at the
 * midpoint.
 */
namespace com.solvetix.Rendering {
    using System;
    using System.Collections;
    using Microsoft.DirectX;
    using Microsoft.DirectX.Direct3D;
    
    
/// <summary>
/// Holds only static builders; the private constructor keeps it from being instantiated.
/// </summary>
public class PanelET {
		private PanelET(){}
  
        /// <summary>
        ///   一种（过渡段）修改的角钢,默认的修改方式:截掉头顶部分
        ///   注：角钢底面法向为bfi*dir3，侧面法向为(-1)*dir2
        /// </summary>
        public static void AddPositionNormalPanels(		Vector3 s, Vector3 e, 
											Vector3 dir2,Vector3 dir3, 
											float di,float bfi, 
											float dj,float bfj,
											float tw, //角钢厚度
											int colori, int colorj,
											float offset2i, // s点侧面方向补偿
											float offset2j,	// e点侧面方向补偿
                                            int renderOption,		//渲染选项
											PanelsList pnsList){
			// When both ends share a color, one pass covers the whole length and passes the
			// caller's renderOption through unchanged.
			if(colori==colorj){
				AddPositionNormalETPanels(s,e,dir2,dir3,di,bfi,dj,bfj,tw,colori,false,
					offset2i,offset2j,renderOption,pnsList);
				return;
			}

			Vector3 m=new Vector3((s.X+e.X)/2,(s.Y+e.Y)/2,(s.Z+e.Z)/2);
			// The section sizes and offset at m are the averages of the end values, so the halves meet.
			float dm=(di+dj)/2,bfm=(bfi+bfj)/2,offset2m=(offset2i+offset2j)/2;
			// The caps are split between the halves so that none lands at m. renderOption 1 gives
			// op1=2 and op2=3, so the s cap goes on the first half and the e cap on the second. 2
			// gives only op1=2, 3 gives only op2=3, and any other value leaves both 0, which draws
			// no caps.
			int op1=0,op2=0;
			if(renderOption==1 || renderOption==2 ){
				op1=2;
			}
			if(renderOption==1 || renderOption==3 ){
				op2=3;
			}
			// The first half runs s to m in colori and the second runs m to e in colorj; reverse
			// is false for both halves.
			AddPositionNormalETPanels(s,m,dir2,dir3,di,bfi,dm,bfm,tw,colori,false,
				offset2i,offset2m,op1,pnsList);
			AddPositionNormalETPanels(m,e,dir2,dir3,dm,bfm,dj,bfj,tw,colorj,false,
				offset2m,offset2j,op2,pnsList);
		}

        /// <summary>
        ///   一种（过渡段）变化面角钢
        ///   注：角钢底面法向为bfi*dir3，侧面法向为(-1)*dir2
        /// </summary>
		public static void AddPositionNormalETPanels(	Vector3 s, Vector3 e, 
														Vector3 dir2,Vector3 dir3, 
														float di,float bfi, 
														float dj,float bfj,
														float tw, //角钢厚度
														int color,
														bool reverse,
														float ecc2i, // s点侧面方向补偿
														float ecc2j,	// e点侧面方向补偿
                                                        int renderOption,		//渲染选项
														PanelsList pnsList){
			//-----------------s点的局部点
			float hdi=di/2;
			// The outer outline runs from point 0 at +di/2·dir3 through point 3 at -bfi·dir2 to
			// point 6 at -di/2·dir3. Points 7..13 trace it back inward by tw, so outer point k
			// pairs with inner point 13-k. Coordinates here are relative to s and are in units of
			// the lengths of dir2 and dir3.
			Vector3[] sPs=new Vector3[14];
			Vector3 PToZ=hdi*dir3; //P点指向Z轴顶点向量
			sPs[0]=PToZ;
			sPs[6]=-PToZ;
			// Points 1 and 5 sit 0.583·bfi from the tips, tilted 5° toward the centre line. For
			// example, with di=100 and bfi=60, tempqtj=34.98, vl≈34.85·dir2 and vw≈3.05·dir3, so
			// sPs[1]≈-34.85·dir2+46.95·dir3.
			float tempqtj=0.583f*bfi;
			double alfa=5.0/180.0*Math.PI;
			float sa=(float)Math.Sin(alfa);
			float ca=(float)Math.Cos(alfa);
			Vector3 vl=tempqtj*ca*dir2;
			Vector3 vw=tempqtj*sa*dir3;
			sPs[1]=sPs[0]-vl-vw;
			sPs[5]=sPs[6]-vl+vw;
			// p2
			sPs[3]=(-1)*bfi*dir2;
			// Points 2 and 4 sit 0.2347·di either side of point 3 along dir3, stepped back toward
			// the tips along dir2. With di=100 and bfi=60, qdqt=23.47, so
			// sPs[2]≈-57.95·dir2+23.38·dir3.
			float qdqt=0.2347f*di;
			Vector3 vl2=qdqt*sa*dir2;
			Vector3 vw2=qdqt*ca*dir3;
			sPs[2]=sPs[3]+vl2+vw2;
			sPs[4]=sPs[3]+vl2-vw2;
			
			// 厚度
			Vector3 vhz=tw*dir3;
			// Each inner point is its outer partner moved by tw: along +dir3 for 7 and 8, along
			// +dir2 for 9 to 11, and along -dir3 for 12 and 13.
			sPs[7]=sPs[6]+vhz;
			sPs[8]=sPs[5]+vhz;
			Vector3 vhc=tw*dir2;
			sPs[9]=sPs[4]+vhc;
			sPs[10]=sPs[3]+vhc;
			sPs[11]=sPs[2]+vhc;
			sPs[12]=sPs[1]-vhz;
			sPs[13]=sPs[0]-vhz;
			//----------------完e点的局部点
			float hdj=dj/2;
			// The e profile is built the same way from dj and bfj. It reuses sa, ca and the
			// thickness vectors vhz and vhc from the s side, so the thickness tw does not taper.
			Vector3[] ePs=new Vector3[14];
			Vector3 PToZe=hdj*dir3; //P点指向Z轴顶点向量
			ePs[0]=PToZe;
			ePs[6]=-PToZe;
			float tempqtjb=0.583f*bfj; 
			Vector3 vle=tempqtjb*ca*dir2;
			Vector3 vwb=tempqtjb*sa*dir3;
			ePs[1]=ePs[0]-vle-vwb;
			ePs[5]=ePs[6]-vle+vwb;
			// p2
			ePs[3]=(-1)*bfj*dir2;
			float qdqtb=0.2347f*dj;
			Vector3 vl2b=qdqtb*sa*dir2;
			Vector3 vw2b=qdqtb*ca*dir3;
			ePs[2]=ePs[3]+vl2b+vw2b;
			ePs[4]=ePs[3]+vl2b-vw2b;
			
			// 厚度
			ePs[7]=ePs[6]+vhz;
			ePs[8]=ePs[5]+vhz;
			ePs[9]=ePs[4]+vhc;
			ePs[10]=ePs[3]+vhc;
			ePs[11]=ePs[2]+vhc;
			ePs[12]=ePs[1]-vhz;
			ePs[13]=ePs[0]-vhz;

			//------- 左侧Panel
			Vector3 vn2=dir3;
			Vector3 vn1=dir2;

			// reverse flips only the normals; positions and vertex order stay the same.
			if(reverse){
				vn2*=-1;
				vn1*=-1;
			}
			// These are the two diagonal normals. If dir2 and dir3 are unit and perpendicular,
			// vn15=(dir3-dir2)/√2. Face normals come from this fixed set and are not computed from
			// the sloped edges.
			Vector3 vn15=vn2-vn1;vn15.Normalize();
			Vector3 vn3 =(-1)*vn2-vn1;vn3.Normalize();

			//---------
			Vector3 eccv1i =ecc2i*dir2;
			Vector3 eccv1j =ecc2j*dir2;

			ArrayList pl1=new ArrayList();
			// Each end gets its own dir2 shift before being placed at s or e. For example, ecc2i=0
			// and ecc2j=10 leaves the s profile in place but moves the e profile 10 along dir2, so
			// the sides skew.
			for(int i=0;i<14;i++){
				sPs[i]+=eccv1i;
				sPs[i]=s+sPs[i];

				ePs[i]+=eccv1j;
				ePs[i]=e+ePs[i];
			}
			//------- 左侧Panel
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[0],vn2,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[0],vn2,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[1],vn2,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[1],vn2,color));
			//
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[1],vn15,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[1],vn15,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[2],vn15,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[2],vn15,color));
			//
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[2],(-1.0f)*vn1,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[2],(-1.0f)*vn1,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[3],(-1.0f)*vn1,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[3],(-1.0f)*vn1,color));
			//
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[3],(-1.0f)*vn1,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[3],(-1.0f)*vn1,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[4],(-1.0f)*vn1,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[4],(-1.0f)*vn1,color));
			//
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[4],vn3,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[4],vn3,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[5],vn3,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[5],vn3,color));
			//
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[5],(-1.0f)*vn2,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[5],(-1.0f)*vn2,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[6],(-1.0f)*vn2,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[6],(-1.0f)*vn2,color));
			//
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[6],vn1,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[6],vn1,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[7],vn1,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[7],vn1,color));
			//
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[7],vn2,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[7],vn2,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[8],vn2,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[8],vn2,color));
			//
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[8],(-1.0f)*vn3,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[8],(-1.0f)*vn3,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[9],(-1.0f)*vn3,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[9],(-1.0f)*vn3,color));
			//
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[9],vn1,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[9],vn1,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[10],vn1,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[10],vn1,color));

			pl1.Add(new CustomVertex.PositionNormalColored(ePs[10],vn1,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[10],vn1,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[11],vn1,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[11],vn1,color));
			//
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[11],(-1.0f)*vn15,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[11],(-1.0f)*vn15,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[12],(-1.0f)*vn15,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[12],(-1.0f)*vn15,color));
			//
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[12],(-1.0f)*vn2,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[12],(-1.0f)*vn2,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[13],(-1.0f)*vn2,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[13],(-1.0f)*vn2,color));
			//
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[13],vn1,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[13],vn1,color));
			
			// Ending on point 0 closes the sleeve. That gives 14 faces of 4 vertices each, 56
			// vertices in one strip.
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[0],vn1,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[0],vn1,color));
			//
			pnsList.Add(pl1,PrimitiveType.TriangleStrip);
//根据渲染选择生成面板 ,renderOption=0 表示不进行选择
if(renderOption==1 || renderOption==2	){
			// The s-end cap is six quads, each joining an outer edge (i, i+1) to its inner
			// counterpart. The normal is the unit vector along s-e, facing out of the member.
			Vector3 tv1=Vector3.Normalize(s-e);//向量
			
			// Each cap quad goes in as its own four-vertex strip, so one cap adds six entries to
			// pnsList.
			ArrayList pl2=new ArrayList();
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[0],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[1],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[13],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[12],tv1,color));
			pnsList.Add(pl2,PrimitiveType.TriangleStrip);

			pl2=new ArrayList();
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[1],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[2],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[12],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[11],tv1,color));
			pnsList.Add(pl2,PrimitiveType.TriangleStrip);

			pl2=new ArrayList();
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[2],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[3],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[11],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[10],tv1,color));
			pnsList.Add(pl2,PrimitiveType.TriangleStrip);

			pl2=new ArrayList();
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[3],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[4],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[10],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[9],tv1,color));
			pnsList.Add(pl2,PrimitiveType.TriangleStrip);

			pl2=new ArrayList();
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[4],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[5],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[9],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[8],tv1,color));
			pnsList.Add(pl2,PrimitiveType.TriangleStrip);
			
			pl2=new ArrayList();
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[5],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[6],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[8],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[7],tv1,color));
			pnsList.Add(pl2,PrimitiveType.TriangleStrip);
}//====================

// The e-end cap uses the same quads on ePs, with the unit normal along e-s.
if(renderOption==1 || renderOption==3	){
			// The same six quads are built on ePs, so the e cap adds six more entries.
			Vector3 tv2=Vector3.Normalize(e-s);
			ArrayList pl3=new ArrayList();
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[0],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[1],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[13],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[12],tv2,color));
			pnsList.Add(pl3,PrimitiveType.TriangleStrip);

			pl3=new ArrayList();
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[1],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[2],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[12],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[11],tv2,color));
			pnsList.Add(pl3,PrimitiveType.TriangleStrip);

			pl3=new ArrayList();
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[2],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[3],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[11],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[10],tv2,color));
			pnsList.Add(pl3,PrimitiveType.TriangleStrip);

			pl3=new ArrayList();
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[3],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[4],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[10],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[9],tv2,color));
			pnsList.Add(pl3,PrimitiveType.TriangleStrip);

			pl3=new ArrayList();
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[4],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[5],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[9],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[8],tv2,color));
			pnsList.Add(pl3,PrimitiveType.TriangleStrip);
			
			pl3=new ArrayList();
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[5],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[6],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[8],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[7],tv2,color));
			pnsList.Add(pl3,PrimitiveType.TriangleStrip);
}//=====================	
		}

        /// <summary>
        ///   一种（过渡段）变化面管道
        ///   注：角钢底面法向为bfi*dir3，侧面法向为(-1)*dir2
        /// </summary>
		public static void AddPositionNormalChannelPanels(	Vector3 s, Vector3 e, 
														Vector3 dir2,Vector3 dir3, 
														float ds,float bfs, 
														float de,float bfe,
														float tw, //角钢厚度
														int color,
														bool reverse,
														float ecc2s, // s点侧面方向补偿
														float ecc2e,	// e点侧面方向补偿
                                                        int renderOption,		//渲染选项
														PanelsList pnsList){
			//-----------------s点的局部点
			float hds=ds/2;
			// Outer points 0..3 form a rectangle: 0 at +ds/2·dir3, 3 at -ds/2·dir3, and 1 and 2
			// moved back by bfs along -dir2. Inner points 4..7 pair with outer points 3..0, so
			// outer k pairs with inner 7-k.
			Vector3[] sPs=new Vector3[8];
			Vector3 PToZ=hds*dir3; //P点指向Z轴顶点向量
			sPs[0]=PToZ;
			sPs[3]=(-1)*PToZ;
			Vector3 vls=bfs*dir2;
			sPs[1]=sPs[0]-vls;
			sPs[2]=sPs[3]-vls;

			// 厚度
			sPs[4]=sPs[3]+tw*dir3;
			sPs[5]=sPs[4]-vls+tw*dir2;
			sPs[7]=sPs[0]-tw*dir3;
			sPs[6]=sPs[7]-vls+tw*dir2;

			//----------------完e点的局部点
			float hde=de/2;
			// The e profile uses de and bfe with the same tw, so only the height and width taper.
			Vector3[] ePs=new Vector3[8];
			Vector3 PToZe=hde*dir3; //P点指向Z轴顶点向量
			ePs[0]=PToZe;
			ePs[3]=(-1)*PToZe;
			Vector3 vle=bfe*dir2;
			ePs[1]=ePs[0]-vle;
			ePs[2]=ePs[3]-vle;
			
			// 厚度
			ePs[4]=ePs[3]+tw*dir3;
			ePs[5]=ePs[4]-vle+tw*dir2;
			ePs[7]=ePs[0]-tw*dir3;
			ePs[6]=ePs[7]-vle+tw*dir2;

			//------- 左侧Panel
			Vector3 vn2=dir3;
			Vector3 vn1=dir2;

			// As in the 14-point builder, reverse flips the normals but not the positions or the
			// winding.
			if(reverse){
				vn2*=-1;
				vn1*=-1;
			}
			//---------
			Vector3 eccv1i =ecc2s*dir2;
			Vector3 eccv1j =ecc2e*dir2;

			ArrayList pl1=new ArrayList();
			// This adds the base point and that end's dir2 offset in one step.
			for(int i=0;i<8;i++){
				sPs[i]+=s+eccv1i;
				ePs[i]+=e+eccv1j;
			}
			//------- 左侧Panel
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[0],vn2,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[0],vn2,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[1],vn2,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[1],vn2,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[1],(-1.0f)*vn1,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[1],(-1.0f)*vn1,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[2],(-1.0f)*vn1,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[2],(-1.0f)*vn1,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[2],(-1.0f)*vn2,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[2],(-1.0f)*vn2,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[3],(-1.0f)*vn2,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[3],(-1.0f)*vn2,color));

			pl1.Add(new CustomVertex.PositionNormalColored(ePs[3],vn1,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[3],vn1,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[4],vn1,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[4],vn1,color));

			pl1.Add(new CustomVertex.PositionNormalColored(ePs[4],vn2,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[4],vn2,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[5],vn2,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[5],vn2,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[5],vn1,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[5],vn1,color));

			pl1.Add(new CustomVertex.PositionNormalColored(ePs[6],vn1,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[6],vn1,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[6],(-1.0f)*vn2,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[6],(-1.0f)*vn2,color));

			pl1.Add(new CustomVertex.PositionNormalColored(ePs[7],(-1.0f)*vn2,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[7],(-1.0f)*vn2,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[7],vn1,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[7],vn1,color));
			
			pl1.Add(new CustomVertex.PositionNormalColored(ePs[0],vn1,color));
			pl1.Add(new CustomVertex.PositionNormalColored(sPs[0],vn1,color));

			pnsList.Add(pl1,PrimitiveType.TriangleStrip);
//根据渲染选择生成面板 ,renderOption=0 表示不进行选择
if(renderOption==1 || renderOption==2	){
			// Quads (0,1,7,6), (1,2,6,5) and (2,3,5,4) each join an outer edge to its inner
			// partner. The normal points away from e.
			Vector3 tv1=Vector3.Normalize(s-e);//向量
			
			ArrayList pl2=new ArrayList();
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[0],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[1],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[7],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[6],tv1,color));
			pnsList.Add(pl2,PrimitiveType.TriangleStrip);

			pl2=new ArrayList();
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[1],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[2],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[6],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[5],tv1,color));
			pnsList.Add(pl2,PrimitiveType.TriangleStrip);

			pl2=new ArrayList();
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[2],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[3],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[5],tv1,color));
			pl2.Add(new CustomVertex.PositionNormalColored(sPs[4],tv1,color));
			pnsList.Add(pl2,PrimitiveType.TriangleStrip);
}//====================
if(renderOption==1 || renderOption==3	){
			Vector3 tv2=Vector3.Normalize(e-s);
			// The e-end cap uses the same three quads on ePs, with the unit normal along e-s.
			ArrayList pl3=new ArrayList();
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[0],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[1],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[7],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[6],tv2,color));
			pnsList.Add(pl3,PrimitiveType.TriangleStrip);

			pl3=new ArrayList();
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[1],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[2],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[6],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[5],tv2,color));
			pnsList.Add(pl3,PrimitiveType.TriangleStrip);

			pl3=new ArrayList();
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[2],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[3],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[5],tv2,color));
			pl3.Add(new CustomVertex.PositionNormalColored(ePs[4],tv2,color));
			pnsList.Add(pl3,PrimitiveType.TriangleStrip);
}//==================
		}
	}
}
