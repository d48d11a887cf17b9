/*
 * Ties a slaved node rigidly to a master node through an offset vector and a 6x6 matrix Aecc built
 * from it. Stiffness and forces at the slave are carried to the master through Aecc, and master
 * velocities and displacements are written back into the slave's six entries of a global vector,
 * starting at StartEq, with the master's entries found through NdkodMaster. Aecc stays null until
 * SetTransformationMatrix or ResetTransformationMatrix runs, so one of them must come before the
 * transfer methods and ExpandVelocity.
 */
using System;

using com.solvetix.Objects;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Objects
{
	public class CsNodeSlaved
	{
		public string		    Name;
		public Double3D		    PointToMasterOrig, PointToMasterNew;		
		public Double3D		    TotalRotationAtMaster = new Double3D();
		public double [,]	    Aecc;

		public int[]		    NdkodMaster = new int[6];		//	ie Node to which it is slaved

		/// <summary>
		/// Index of the first of the slave's six consecutive entries in the global velocity and
		/// displacement vectors.
		/// </summary>
		public int StartEq;

		//----
		public CsNodeSlaved (string name, Double3D p2Master)
		{
			this.Name		        = name;
			this.PointToMasterOrig  = p2Master;
			this.PointToMasterNew   = new Double3D(p2Master);
		}

		public void ResetTransformationMatrix()
		{
			this.SetTransformationMatrix(this.PointToMasterNew);
		}

		/// <summary>
		/// Unit diagonal plus offset terms. With p = (1,2,3), row 0 becomes [1,0,0,0,3,-2], so the
		/// slave's X motion is the master's X motion plus 3 times its Y rotation minus 2 times its
		/// Z rotation, the small-rotation cross product of rotation and offset.
		/// </summary>
		public void SetTransformationMatrix(Double3D p2Master)
		{
			//	ie Eqn 679

			Aecc = new double[6,6];
			for (int i=0; i<6; i++) Aecc[i,i] = 1;

			Aecc [0,4] = p2Master.Z;
			Aecc [0,5] =-p2Master.Y;

			Aecc [1,3] =-p2Master.Z;
			Aecc [1,5] = p2Master.X;

			Aecc [2,3] = p2Master.Y;
			Aecc [2,4] =-p2Master.X;
		}

		//----
		public double[,] StiffnessToMaster(double[,] fromSlaved)
		{
			double[,] AeccT_stfc = new double[6,6];
			double[,] newK = new double[6,6];

			// first K(Aecc)  
			CsUtil.Multiply(fromSlaved, Aecc, 6, 6, 6, AeccT_stfc);			

			// then (AeccT)K(Aecc)
			CsUtil.Multiply4aTb(Aecc, AeccT_stfc, 6, 6, 6, newK);

			return newK;
		}


		//----
		public double[] ForceToMaster(double[] fromSlaved)
		{
			double [] f2m = new double[6];

			CsUtil.Multiply4aTb(Aecc, fromSlaved, 6, 6, f2m);
			return f2m;
		}

		public double[] VelocityToSlaved(double[] fromMaster)
		{
			double [] v2s = new double[6];
        
			CsUtil.Multiply(Aecc, fromMaster, 6, 6, v2s);
			return v2s;
		}
        
		//----
		public void ExpandVelocity(double[] totalVel){
			double[] velocityMaster = new double[6];

			for (int i=0; i<6; i++) velocityMaster[i] = totalVel[NdkodMaster[i]];
			double[] VelocityToSlavedVector = VelocityToSlaved(velocityMaster);

			for (int i=0; i<6; i++) totalVel[i+StartEq] = VelocityToSlavedVector[i];
		}

		/// <summary>
		/// Slave rotations equal the master's, and slave translations add the finite-rotation
		/// change of the original offset to the master's. The moved offset then rebuilds Aecc, so
		/// later stiffness and force transfers use the new geometry.
		/// </summary>
		public void ExpandDisplacement(double[] totalDisp)
		{
			// ie need to change in location and rotation of slave due to master

			TotalRotationAtMaster	= new Double3D(totalDisp[NdkodMaster[3]], totalDisp[NdkodMaster[4]], totalDisp[NdkodMaster[5]]);

			Double3D SlavedLocationChangeFromMaster = this.SlavedLocationChangeToMaster(
				this.TotalRotationAtMaster);

			totalDisp[0+StartEq] = SlavedLocationChangeFromMaster.X + totalDisp[NdkodMaster[0]];
			totalDisp[1+StartEq] = SlavedLocationChangeFromMaster.Y + totalDisp[NdkodMaster[1]];
			totalDisp[2+StartEq] = SlavedLocationChangeFromMaster.Z + totalDisp[NdkodMaster[2]];

			totalDisp[3+StartEq] = TotalRotationAtMaster.X;
			totalDisp[4+StartEq] = TotalRotationAtMaster.Y;
			totalDisp[5+StartEq] = TotalRotationAtMaster.Z;

			PointToMasterNew = SlavedLocationChangeFromMaster + PointToMasterOrig;
			this.ResetTransformationMatrix();
        }

		//----
		public Double3D SlavedLocationChangeToMaster(Double3D Rm)
		{
			//  ie Eq 1588 - wotta hunka thunka
			//  This is the change in slave position that is imposed by
			//  the rotation at th emaster node

			double A = PointToMasterOrig.Y*Math.Cos(Rm.X)-PointToMasterOrig.Z*Math.Sin(Rm.X)-PointToMasterOrig.Y;
			double B = PointToMasterOrig.Y*Math.Sin(Rm.X)+PointToMasterOrig.Z*Math.Cos(Rm.X)-PointToMasterOrig.Z;

			double F = PointToMasterOrig.X*Math.Cos(Rm.Y)+PointToMasterOrig.Z*Math.Sin(Rm.Y)-PointToMasterOrig.X;
			double E =-PointToMasterOrig.X*Math.Sin(Rm.Y)+PointToMasterOrig.Z*Math.Cos(Rm.Y)-PointToMasterOrig.Z;

			double G	 = PointToMasterOrig.X*Math.Cos(Rm.Z)-PointToMasterOrig.Y*Math.Sin(Rm.Z)-PointToMasterOrig.X;
			double H	 = PointToMasterOrig.X*Math.Sin(Rm.Z)+PointToMasterOrig.Y*Math.Cos(Rm.Z)-PointToMasterOrig.Y;

			// Each pair rotates the original offset about one axis and subtracts it, and the three
			// changes are summed. For offset (1,0,0) and Rm = (0,0,π/2), G = -1, H = 1 and F = 0,
			// so the result is (-1,1,0) and the new offset is (0,1,0).
			double dualyFromMaster = F+G;
			double dxzFromMaster   = A+H;
			double dxyFromMaster   = B+E;

			return new Double3D(dualyFromMaster, dxzFromMaster, dxyFromMaster); 				
		}
	}
}
