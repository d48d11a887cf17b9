using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using System.Data;
using System.Drawing.Drawing2D;
using NODES=com.solvetix.CapView.DB.Objects.DbNode;
using System.Drawing;

namespace com.solvetix.CapView.DB.Objects {
	/// <summary>
	/// Support the capability of storing data in database, draw this member on screen and interact with the movement of the mouse.
	/// </summary>
	public class DrCableElem : CableElem, IDrHasName, IDraw {
		public DrCableElem() : base() { }
		/// <summary>
		/// Deep copy.
		/// </summary>
		/// <param name="c"></param>
		public DrCableElem(DrCableElem c) : base(c) { }
		
		public DrCableElem(DataRow dr) {
			this.SetFrom(dr);
		}
		public DrCableElem(string[] dr) {
			this.SetFrom(dr);
		}
		public void SetFrom(string[] dr) {
			this.Name=dr[0];
			this.Id=ObjectUtil.ToInt(dr[1]);
			this.NodeIConnect=ObjectUtil.ToString(dr[2]);
			this.NodeJAnchor=ObjectUtil.ToString(dr[3]);
			this.NodeKDirection = ObjectUtil.ToString(dr[4]);
			this.FDTableName=ObjectUtil.ToString(dr[5]);
			this.OutputCode=ObjectUtil.ToInt(dr[6]);
		}
		public void SetFrom(DataRow dr) {
			this.Name=(string)dr["Name"];
			this.Id=ObjectUtil.ToInt(dr["EntityId"]);
			this.NodeIConnect=ObjectUtil.ToString(dr["NodeIConnect"]);//read read-only property which fixed size string in SQL Server database!!!!
			this.NodeJAnchor=ObjectUtil.ToString(dr["NodeJAnchor"]);
			this.NodeKDirection=ObjectUtil.ToString(dr["NodeKDir"]);
			this.FDTableName=ObjectUtil.ToString(dr["FDTableName"]);
			this.OutputCode=ObjectUtil.ToInt(dr["OutputCode"]);
		}
		public void ConvertTo(DataRow dr) {
			dr["Name"]=this.Name;
			dr["EntityId"]=this.Id;
			dr["NodeIConnect"]=this.NodeIConnect;//write is ok even you set fixed size in database 
			dr["NodeJAnchor"]=this.NodeJAnchor;
			dr["NodeKDir"]=this.NodeKDirection;
			dr["FDTableName"]=this.FDTableName;
			dr["OutputCode"]=this.OutputCode;
		}
		public string[] ConvertToStrings() {
			string[] o=new string[DbColumnNames.Length];
			o[0]=this.Name;
			o[1]=this.Id.ToString();
			o[2]=this.NodeIConnect;
			o[3]=this.NodeJAnchor;
			o[4]=this.NodeKDirection;
			o[5]=this.FDTableName;
			o[6]=this.OutputCode.ToString();
			return o;
		}
		
		public string GetTableName() {
			return "CableElem";
		}
		/// <summary>
		/// Get the insert statement of this member.
		/// </summary>
		public string GetInsertStmt() {
			return this.GetStmt(INSERT_STMT);
		}
		/// <summary>
		/// Get the update statement of this member.
		/// </summary>
		public string GetUpdateStmt() {
			return this.GetStmt(UPDATE_STMT);
		}

		/// <summary>
		/// Placeholder {1} is the name, used as a value in INSERT and as the WHERE key in UPDATE,
		/// so an update cannot rename a row; {7} is the entity id.
		/// </summary>
		private string GetStmt(string stmt) {
			stmt=stmt.Replace("{0}",this.GetTableName());
			stmt=stmt.Replace("{1}",ObjectUtil.ToDB(this.Name));
			stmt=stmt.Replace("{2}",ObjectUtil.ToDB(this.NodeIConnect));
			stmt=stmt.Replace("{3}",ObjectUtil.ToDB(this.NodeJAnchor));
			stmt=stmt.Replace("{4}",ObjectUtil.ToDB(this.NodeKDirection));
			stmt=stmt.Replace("{5}",ObjectUtil.ToDB(this.FDTableName));
			stmt=stmt.Replace("{6}",ObjectUtil.ToDB(this.OutputCode));
			stmt=stmt.Replace("{7}",ObjectUtil.ToDB(this.Id));
			return stmt;
		}

		public static string[] DbColumnNames= {"Name","EntityId","NodeIConnect","NodeJAnchor",
		"NodeKDir","FDTableName","OutputCode"};

		public static string INSERT_STMT="INSERT INTO {0} (Name, NodeIConnect, NodeJAnchor, NodeKDir, "
			+"FDTableName, OutputCode, EntityId) "
			+"VALUES ({1}, {2}, {3}, {4}, {5}, {6}, {7})";

		public static string UPDATE_STMT="UPDATE {0} SET NodeIConnect={2}, NodeJAnchor={3}, "
			+"NodeKDir={4}, FDTableName={5}, OutputCode={6}, EntityId={7} where Name={1}";

		//---------------------------------------------
		public void Draw(com.solvetix.CapView.Objects.ScreenEntity se, System.Drawing.Image image, Graphics g) {
			this.Draw(se,image,g,DbScreen.DefaultColor);
		}
		public void Draw(com.solvetix.CapView.Objects.ScreenEntity se, System.Drawing.Image image, Graphics g, System.Drawing.Color color) {
			this.Draw(se,image,g,color,1);
		}
		public void DrawHighlighted(com.solvetix.CapView.Objects.ScreenEntity se, System.Drawing.Image image, Graphics g, Color color) {
			this.Draw(se,image,g,color,2);
		}

		public void Draw(com.solvetix.CapView.Objects.ScreenEntity se, System.Drawing.Image image, Graphics g, System.Drawing.Color color, int thickness) {
			DrNode node0=NODES.GetNode(this.NodeIConnect);
			if(!this.IsShownOnScreen(se,node0,0,image.Width,0,image.Height)) {
				return ;
			}
			Double3D p0=node0.GetLocation3DAmplified();
			DrNode node1=NODES.GetNode(this.NodeJAnchor);
			if(node1==null) {
				return ;
			}
			Double3D p1=node1.GetLocation3DAmplified();
			Point sp0=DbScreen.Get2DPoint(p0);
			Point sp1=DbScreen.Get2DPoint(p1);
			Pen pen=new Pen(color,thickness);
			pen.DashStyle=DashStyle.Dot;
			g.DrawLine(pen,sp0,sp1);

			// The tick direction uses PointT of both nodes, while its start p0 uses the amplified
			// location.
			Double3D t0=node1.PointT-node0.PointT;
			t0.NormalizeItSelf();
			double arrow=5.0;
			Double3D p2=t0*arrow;
			p2.Add(p0);
			Point sp2=DbScreen.Get2DPoint(p2);
			Pen pen1=new Pen(color,thickness);
			g.DrawLine(pen1,sp0,sp2);


			// Without a K node the second tick points along global Z. With one, (t0 × u) × t0
			// removes the part of the unit I-to-K vector u that lies along the cable, leaving a
			// perpendicular component whose length is the sine of the angle between them: K at 90
			// degrees gives a full-length tick, K nearly on the cable a very short one.
			Double3D uz=new Double3D(0,0,1.0);
			DrNode node2=NODES.GetNode(this.NodeKDirection);
			if(node2!=null) {
				uz=node2.PointT-node0.PointT;
				uz.NormalizeItSelf();
				uz=t0.CrossProduct(uz).CrossProduct(t0);
			}
			Double3D p3=uz*arrow;
			p3.Add(p0);
			sp2=DbScreen.Get2DPoint(p3);
			g.DrawLine(pen1,sp0,sp2);



		}


		public bool IsFullyShownOnScreen(com.solvetix.CapView.Objects.ScreenEntity se, int x0, int x1, int y0, int y1) {
			return this.IsShownOnScreen(se,x0,x1,y0,y1);
		}

		private bool IsShownOnScreen(com.solvetix.CapView.Objects.ScreenEntity se, DrNode n0, int x0, int x1, int y0, int y1) {
			if(this.Visible && n0!=null && n0.IsInsideDrawArea(se,x0,x1,y0,y1)) {
				return true;
			}
			else {
				return false;
			}        
		}

		public bool IsShownOnScreen(com.solvetix.CapView.Objects.ScreenEntity se, int x0, int x1, int y0, int y1) {
			DrNode n0=NODES.GetNode(this.NodeIConnect);
			if(n0==null) {
				return false;
			}
			else {
				return this.IsShownOnScreen(se,n0,x0,x1,y0,y1);
			}        
		}


		/// <summary>
		/// Picks the element when it is visible, both end nodes exist, the projected segment passes
		/// DbScreen.IsInsideLimits, both nodes are in the current slice and the mouse lies within
		/// the member aperture. The measured distance is stored in the distance field, and a
		/// negative value from ProximityDistance counts as a miss.
		/// </summary>
		public bool IsInsideProximity(com.solvetix.CapView.Objects.ScreenEntity se, System.Drawing.Point mouse, int x0, int x1, int y0, int y1) {
			if(!this.Visible) {
				return false;
			}
			DrNode node0=NODES.GetNode(this.NodeIConnect);
			DrNode node1=NODES.GetNode(this.NodeJAnchor);
			if(node0==null || node1==null) {
				return false;
			}
			Double3D pi=node0.GetLocation3DAmplified();
			Double3D pj=node1.GetLocation3DAmplified();
			Point spi=DbScreen.Get2DPoint(pi);
			Point spj=DbScreen.Get2DPoint(pj);
			if(!DbScreen.IsInsideLimits(spi,spj,x0,x1,y0,y1)) {
				return false;
			}
			if(!se.InSlice(node0.PointT) || !se.InSlice(node1.PointT)) return false;
			this.distance=com.solvetix.UtilG.DrawUtil.ProximityDistance(spi,spj,mouse,DbScreen.MemberAperture);
			if(this.distance<0) {
				return false;
			}
			return true;
		}

		public RotationMatrix GetLocalAxes() {
			DrNode n0=NODES.GetNode(this.NodeIConnect);
			DrNode n1=NODES.GetNode(this.NodeJAnchor);
			DrNode n2=NODES.GetNode(this.NodeKDirection);
			RotationMatrix r=new RotationMatrix();
			// Without a K node the rotation matrix picks its own default K direction.
			r.CreateRotationMatrix132Cable(n0.PointT,n1.PointT,n2==null?null:n2.PointT);
			return r;
		}

		public Double3D GetLocation() {
			DrNode n0=NODES.GetNode(this.NodeIConnect);
			if(n0==null) return new Double3D();
			return n0.PointT;
		}



	}
}
