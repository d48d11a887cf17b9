/*
 * Holds the view settings for a 3D model display (projection mode, rotation, translation, scale,
 * which labels to show and a cutting plane) and turns user input steps into rotation, scale and
 * shift amounts. The view transform is split across RotationMatrix, Relative and ParallelScale.
 * GetDirectXMatrixFromOrthorgraphicView packs these into one DirectX Matrix, and SetDirectXMatrix
 * unpacks a matrix back into them, so translations and rotations are applied by composing matrices
 * and storing the result. Rotation is rebuilt from the accumulated TotalRotate angles rather than
 * stacked onto the current rotation. SetScreenEntity copies the settings, SetDefaults resets them
 * and EqualD compares them field by field.
 */
using System;
using System.Windows.Forms;
using Microsoft.DirectX;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	/// <summary>
	/// Set copies only when given another ScreenEntity and otherwise does nothing.
	/// </summary>
	public class ScreenEntity:HasName, ISet
	{
		public int ProjectType=PROJECT_TYPE_PARALLEL;
		public int DisplayState=STATE_GENERAL;

		/// <summary>
		/// Supplies the rotation part of the packed view matrix; Relative fills M14, M24 and M34,
		/// and ParallelScale fills M44.
		/// </summary>
		public RotationalMatrix RotationMatrix=new RotationalMatrix();
		public Double3D Relative=new Double3D();	
		public double Scale=1;						
		public double ParallelScale=1;
		public double Distance=0;
		public double XRatio=0;
		public double YRatio=0;
		public double Thickness=0.01;

		public string NodeIName=null;
		public string NodeJName=null;
		public string NodeKName=null;
		public string Member1Name=null;
		public string Member2Name=null;


		/// <summary>
		/// Rotation increments are in degrees; the GetRotationIncrementInRad methods convert them
		/// to radians.
		/// </summary>
		public double RotationIncrement=22.5;
		public double RotationMicroIncrement=4.5;
		/// <summary>
		/// A multiplicative factor; finer steps shrink its excess over 1 through
		/// GetScaleIncrementFactor(double).
		/// </summary>
		public double ScaleIncrement=1.25f;
		public int ShiftIncrement=50;
		public int ShiftMicroIncrement=10;
		public double ZoomDistance=2400;

		public Double2D Offset = new Double2D(0,0);
		public Double2D ZoomOrigin = new Double2D(0,0);
		public Double4D Slice = new Double4D();

		public bool ShowJointName=false;
		public bool ShowMemberName=false;
		public bool ShowNodalLoads=false;
		public bool ShowMemberDirection=false;
		public bool HiddenLineRemoval=false;

		/// <summary>
		/// Accumulated angles in radians, starting at -pi/2 about X; PerformTotalRotate rebuilds
		/// the rotation from these values.
		/// </summary>
		public Double3D TotalRotate=new Double3D(-Math.PI/2,0,0);

		/// <summary>
		/// Values 4 to 7 are the perspective counterparts of 0 to 3; GetProjectTypeBasic subtracts
		/// exactly this offset of 4.
		/// </summary>
		public const int PROJECT_TYPE_PARALLEL=0;
		public const int PROJECT_TYPE_3_NODES=1;
		public const int PROJECT_TYPE_2_MEMBERS=2;
		public const int PROJECT_TYPE_SLICE_COEF=3;
		public const int PROJECT_TYPE_PERSPECTIVE=4;
		public const int PROJECT_TYPE_3_NODES_PERSPECTIVE=5;
		public const int PROJECT_TYPE_2_MEMBERS_PERSPECTIVE=6;
		public const int PROJECT_TYPE_SLICE_COEF_PERSPECTIVE=7;

		public const int STATE_GENERAL=0;
		public const int STATE_MAX_IR=1;
		public const int STATE_EVENT=2;

		public ScreenEntity()
		{

		}

		/// <summary>
		/// A null source leaves the values from the field initialisers.
		/// </summary>
		public ScreenEntity(ScreenEntity e)
		{
			if(e!=null)
			{
				SetScreenEntity(e);
			}
		}

		public void Set(object e)
		{
			if(e is ScreenEntity)
			{
				SetScreenEntity((ScreenEntity)e);
			}
		}

		/// <summary>
		/// e must not be null. Relative, Offset, ZoomOrigin, Slice and TotalRotate are updated
		/// through Set on this instance's own objects rather than by taking e's references, while
		/// RotationMatrix is replaced with a Clone.
		/// </summary>
		public void SetScreenEntity(ScreenEntity e)
		{
			this.Name = e.Name;
			this.ProjectType = e.ProjectType;
			this.DisplayState = e.DisplayState;
			this.RotationMatrix = e.RotationMatrix.Clone();
			this.Relative.Set(e.Relative);
			this.Scale = e.Scale;
			this.ParallelScale = e.ParallelScale;
			this.Distance = e.Distance;
			this.Thickness = e.Thickness;
			this.XRatio = e.XRatio;
			this.YRatio = e.YRatio;
			this.Thickness = e.Thickness;		
			
			this.NodeIName = e.NodeIName;
			this.NodeJName = e.NodeJName;
			this.NodeKName = e.NodeKName;
			this.Member1Name = e.Member1Name;
			this.Member2Name = e.Member2Name;

			this.RotationIncrement = e.RotationIncrement;
			this.RotationMicroIncrement = e.RotationMicroIncrement;
			this.ScaleIncrement = e.ScaleIncrement;
			this.ShiftIncrement = e.ShiftIncrement;
			this.ShiftMicroIncrement = e.ShiftMicroIncrement;
			this.ZoomDistance = e.ZoomDistance;

			this.Offset.Set(e.Offset);
			this.ZoomOrigin.Set(e.ZoomOrigin);
			if(this.Slice!=null)
			{
				this.Slice.Set(e.Slice);
			}
			this.ShowJointName = e.ShowJointName;
			this.ShowMemberName = e.ShowMemberName;
			this.ShowNodalLoads = e.ShowNodalLoads;
			this.ShowMemberDirection = e.ShowMemberDirection;
			this.HiddenLineRemoval = e.HiddenLineRemoval;

			this.TotalRotate.Set(e.TotalRotate);
		}

		/// <summary>
		/// Restores the same values that the field initialisers give.
		/// </summary>
		public void SetDefaults()
		{
			this.ProjectType = PROJECT_TYPE_PARALLEL;
			this.DisplayState = STATE_GENERAL;
			this.RotationMatrix.SetDefaults();
			this.Relative.SetDefaults();
			this.Scale = 1;						
			this.ParallelScale = 1;
			this.Distance=0;
			this.XRatio=0;
			this.YRatio=0;
			this.Thickness = 0.01;

			this.NodeIName = null;
			this.NodeJName = null;
			this.NodeKName = null;
			this.Member1Name = null;
			this.Member2Name = null;

			this.RotationIncrement=22.5;
			this.RotationMicroIncrement=4.5;
			this.ScaleIncrement=1.25f;
			this.ShiftIncrement=50;
			this.ShiftMicroIncrement=10;
			this.ZoomDistance=2400;

			this.Offset.Set(0,0);
			this.ZoomOrigin.Set(0,0);
			this.Slice.SetDefaults();
			this.ShowJointName=false;
			this.ShowMemberName=false;
			this.ShowNodalLoads=false;
			this.ShowMemberDirection=false;
			this.HiddenLineRemoval=false;

			this.TotalRotate.Set(-Math.PI/2,0,0);
		}

		/// <summary>
		/// Maps a perspective type to its parallel counterpart, e.g.
		/// PROJECT_TYPE_3_NODES_PERSPECTIVE (5) gives 5-4 = 1, which is PROJECT_TYPE_3_NODES;
		/// parallel types are returned unchanged.
		/// </summary>
		public int GetProjectTypeBasic()
		{
			if(IsPerspectiveView())
			{
				return ProjectType-4;
			}
			else
			{
				return ProjectType;
			}
		}

		public bool IsPerspectiveView()
		{
			// Relies on every perspective type being numbered 4 or higher.
			return ProjectType >= PROJECT_TYPE_PERSPECTIVE;
		}

		/// <summary>
		/// True for the node, member and slice-coefficient modes; InSlice uses this to decide
		/// whether points are filtered by the Slice plane.
		/// </summary>
		public bool ShowSlice()
		{
			switch(GetProjectTypeBasic())
			{
				case PROJECT_TYPE_2_MEMBERS:
				case PROJECT_TYPE_3_NODES:
				case PROJECT_TYPE_SLICE_COEF:
				case PROJECT_TYPE_2_MEMBERS_PERSPECTIVE:
				case PROJECT_TYPE_3_NODES_PERSPECTIVE:
				case PROJECT_TYPE_SLICE_COEF_PERSPECTIVE:
					return true;
				default:
					return false;
			}			
		}

		public bool EqualForObjectsInTableOnly(HasName hn)
		{
			return EqualD((ScreenEntity)hn);
		}

		/// <summary>
		/// e must not be null. Floating values, names and vector members are compared through their
		/// EqualD helpers rather than ==, and the method returns false at the first group that
		/// differs.
		/// </summary>
		public bool EqualD(ScreenEntity e)
		{
			if(!CapObject.EqualD(this.Name, e.Name)) return false;

			if(this.ProjectType!=e.ProjectType || this.DisplayState!=e.DisplayState)
				return false;

			if(this.ShiftIncrement != e.ShiftIncrement 
				|| this.ShiftMicroIncrement != e.ShiftMicroIncrement)
			{
				return false;
			}
			if(this.ShowJointName != e.ShowJointName 
				|| this.ShowMemberName != e.ShowMemberName
				|| this.ShowNodalLoads != e.ShowNodalLoads
				|| this.ShowMemberDirection != e.ShowMemberDirection
				|| this.HiddenLineRemoval != e.HiddenLineRemoval)
			{
				return false;
			}
			if(!this.RotationMatrix.EqualD(e.RotationMatrix))
				return false;
			if(!this.Relative.EqualD(e.Relative))
				return false;

			if(!CapObject.EqualD(this.Scale,e.Scale)
				|| !CapObject.EqualD(this.ParallelScale,e.ParallelScale)
				|| !CapObject.EqualD(this.Distance,e.Distance)
				|| !CapObject.EqualD(this.Thickness,e.Thickness)
				|| !CapObject.EqualD(this.XRatio,e.XRatio)
				|| !CapObject.EqualD(this.YRatio,e.YRatio)
				|| !CapObject.EqualD(this.Thickness,e.Thickness)				
				|| !CapObject.EqualD(this.RotationIncrement,e.RotationIncrement)
				|| !CapObject.EqualD(this.RotationMicroIncrement,e.RotationMicroIncrement)
				|| !CapObject.EqualD(this.ScaleIncrement,e.ScaleIncrement)
				|| !CapObject.EqualD(this.ZoomDistance,e.ZoomDistance))
			{
				return false;
			}

			if(!CapObject.EqualD(this.NodeIName,e.NodeIName)
				|| !CapObject.EqualD(this.NodeJName,e.NodeJName)
				|| !CapObject.EqualD(this.NodeKName,e.NodeKName)
				|| !CapObject.EqualD(this.Member1Name,e.Member1Name)
				|| !CapObject.EqualD(this.Member2Name,e.Member2Name))
			{
				return false;
			}

			if(!this.Offset.EqualD(e.Offset) || !this.ZoomOrigin.EqualD(e.ZoomOrigin))
				return false;
			if(!Slice.EqualD(e.Slice))
			{
				return false;
			}
			if(!TotalRotate.EqualD(e.TotalRotate))
			{
				return false;
			}

			return true;
		}		

		/// <summary>
		/// Maps a wheel delta to a zoom factor. With ScaleIncrement 1.25 and Delta 120, speedCode 0
		/// gives 0.25/4.8+1 ≈ 1.052, code 1 gives 0.25/24+1 ≈ 1.010 and code 2 gives 0.25/120+1 ≈
		/// 1.002. A negative delta gives a factor below 1, e.g. -120 at code 0 gives about 0.948.
		/// </summary>
		public double GetZoomScaleFactor(MouseEventArgs e, int speedCode)
		{
			double dScaleFactor;
			switch(speedCode)
			{
				case 0:
					dScaleFactor = GetScaleIncrementFactor(e.Delta/25d);
					break;
				case 1:
					dScaleFactor = GetScaleIncrementFactor(e.Delta/5d);
					break;
				case 2:
					dScaleFactor = GetScaleIncrementFactor((double)e.Delta);
					break;
				default:
					dScaleFactor = ScaleIncrement;
					break;
			}
			return dScaleFactor;
		}

		/// <summary>
		/// A micro step spreads the excess over 1 across five steps, so 1.25 becomes 1.05.
		/// </summary>
		public double GetScaleIncrementFactor(bool microIncrement)
		{
			if(microIncrement)
			{
				return GetScaleIncrementFactor(5d);
			}
			else
			{
				return ScaleIncrement;
			}
		}

		/// <summary>
		/// With the default 1.25, speedCode 1 gives 1.05 and speedCode 2 gives 1.01.
		/// </summary>
		public double GetScaleIncrementFactor(int speedCode)
		{
			double dScaleFactor;
			switch(speedCode)
			{
				case 0:
					dScaleFactor = ScaleIncrement;
					break;
				case 1:
					dScaleFactor = GetScaleIncrementFactor(5d);
					break;
				case 2:
					dScaleFactor = GetScaleIncrementFactor(25d);
					break;
				default:
					dScaleFactor = ScaleIncrement;
					break;
			}
			return dScaleFactor;
		}

		/// <summary>
		/// Shift amount per step: 50, then 10, then 10/5 = 2 with the defaults.
		/// </summary>
		public double GetShiftIncrementFactor(int speedCode)
		{
			switch(speedCode)
			{
				case 0:
					return ShiftIncrement;
				case 1:
					return ShiftMicroIncrement;
				case 2:
					return ShiftMicroIncrement/5d;
				default:
					return ScaleIncrement;
			}
		}

		/// <summary>
		/// Divides the excess over 1 rather than taking a root, so repeated steps only approximate
		/// ScaleIncrement: five steps of 1.05 give about 1.276, not 1.25.
		/// </summary>
		public double GetScaleIncrementFactor(double denominator)
		{
			return (ScaleIncrement-1)/denominator+1;
		}

		/// <summary>
		/// Zoom compounds, since each factor multiplies the current scale.
		/// </summary>
		public void UpdateViewM44(double scaleIncrement)
		{
			ParallelScale *= scaleIncrement;
		}

		/// <summary>
		/// Inverse of GetDirectXMatrixFromOrthorgraphicView: translation is read from M14, M24 and
		/// M34, and scale from M44.
		/// </summary>
		public void SetDirectXMatrix(Matrix m)
		{
			RotationMatrix.Set(m);
			Relative.X = m.M14;
			Relative.Y = m.M24;
			Relative.Z = m.M34;
			ParallelScale = m.M44;
		}

		public Matrix GetDirectXMatrixFromOrthorgraphicView()
		{
			Matrix m = RotationMatrix.GetDirectXMatrix();
			m.M14 = (float)Relative.X;
			m.M24 = (float)Relative.Y;
			m.M34 = (float)Relative.Z;
			m.M44 = (float)ParallelScale;
			return m;
		}

		/// <summary>
		/// Same packing as the orthographic view, but built on RotationMatrix's no-rotation form,
		/// which is the base that PerformTotalRotate multiplies rotations onto.
		/// </summary>
		public Matrix GetDirectXMatrixNoRotation()
		{
			Matrix m = RotationMatrix.GetNoRotationMatrix();
			m.M14 = (float)Relative.X;
			m.M24 = (float)Relative.Y;
			m.M34 = (float)Relative.Z;
			m.M44 = (float)ParallelScale;
			return m;
		}

		public void TranslateDirectXMatrix(Matrix translate)
		{
			TranslateDirectXMatrix(translate, false);
		}

		/// <summary>
		/// When inverse is false the step is post-multiplied (m * translate); when true it is
		/// pre-multiplied (translate * m). Matrix products don't commute, so the flag picks the
		/// side on which the step applies.
		/// </summary>
		public void TranslateDirectXMatrix(Matrix translate, bool inverse)
		{
			Matrix m = GetDirectXMatrixFromOrthorgraphicView();
			if(inverse)
			{
				m = translate * m;
			}
			else
			{
				m *= translate;
			}
			SetDirectXMatrix(m);
		}

		public void RotateIncrementRx(double dRx)
		{
			TotalRotate.X += dRx;
			PerformTotalRotate();
		}

		public void RotateIncrementRy(double dRy)
		{
			TotalRotate.Y += dRy;
			PerformTotalRotate();
		}

		public void RotateIncrementRz(double dRz)
		{
			TotalRotate.Z += dRz;
			PerformTotalRotate();
		}

		/// <summary>
		/// Resets only the angles; the stored matrix keeps its current rotation until
		/// PerformTotalRotate runs.
		/// </summary>
		public void ResetTotalRotate()
		{
			TotalRotate.Set(-Math.PI/2,0,0);
		}

		/// <summary>
		/// Each rotation is pre-multiplied onto the no-rotation matrix in the order X, Y, Z, giving
		/// RotZ*RotY*RotX*base; zero angles are skipped.
		/// </summary>
		public void PerformTotalRotate()
		{
			Matrix m = GetDirectXMatrixNoRotation();
			if(TotalRotate.X!=0)
			{
				m = Matrix.RotationX((float)TotalRotate.X) * m;
			}
			if(TotalRotate.Y!=0)
			{
				m = Matrix.RotationY((float)TotalRotate.Y) * m;
			}
			if(TotalRotate.Z!=0)
			{
				m = Matrix.RotationZ((float)TotalRotate.Z) * m;
			}
			SetDirectXMatrix(m);
		}

		public float GetRotationMicroIncrementInRad()
		{
			return (float)(RotationMicroIncrement*Math.PI/180.0);
		}

		public float GetRotationIncrementInRad()
		{
			return (float)(RotationIncrement*Math.PI/180.0);
		}

		/// <summary>
		/// Divisors 180, 900 and 8100 give the micro increment at full size, one fifth and one
		/// forty-fifth; with 4.5 degrees that is 4.5, 0.9 and 0.1 degrees in radians.
		/// </summary>
		public float GetRotationIncrementInRad(int speedCode)
		{
			switch(speedCode)
			{
				case 0:
					return (float)(RotationIncrement*Math.PI/180.0);
				case 1:
					return (float)(RotationMicroIncrement*Math.PI/180.0);
				case 2:
					return (float)(RotationMicroIncrement*Math.PI/900.0);
				case 3:
					return (float)(RotationMicroIncrement*Math.PI/8100.0);
				default:
					return (float)(RotationIncrement*Math.PI/180.0);
			}
		}

		/// <summary>
		/// When Slice comes from DefineDisplaySlice its normal has unit length, so the expression
		/// is the point's distance from the plane, and points within |Thickness| on either side
		/// count as inside. Outside the slice modes, every point passes.
		/// </summary>
		public bool InSlice(Double3D point)
		{
			return ! ShowSlice() || Math.Abs(Slice.A * point.X + Slice.B * point.Y + Slice.C * point.Z + Slice.D) <= Math.Abs(Thickness);
		}

		public float GetScreenLength(double modelLength)
		{
			return (float)(modelLength*ParallelScale);
		}

		/// <summary>
		/// The normal (A,B,C) is the cross product of p2-p1 and p3-p1, D is chosen so that p1
		/// satisfies the plane equation, and all four are then divided by the normal's length.
		/// Returns null for collinear or coincident points (length under 1e-7). For example,
		/// (0,0,0), (1,0,0), (0,1,0) gives (0,0,1,0), the plane z=0.
		/// </summary>
		public Double4D DefineDisplaySlice(Double3D p1, Double3D p2, Double3D p3)
		{
			double a = p2.X-p1.X;
			double b = p2.Y-p1.Y;
			double c = p2.Z-p1.Z;
			double d = p3.X-p1.X;
			double e = p3.Y-p1.Y;
			double f = p3.Z-p1.Z;
			
			double A,B,C,D, length;
			A=b*f-c*e;
			B=-(a*f-c*d);
			C=a*e-b*d;
			D=-A*p1.X-B*p1.Y-C*p1.Z;
			length=Math.Sqrt(A*A+B*B+C*C);
			if(length<.0000001)
			{
				return null;
			}
			A/=length;
			B/=length;
			C/=length;
			D/=length;
			return new Double4D(A,B,C,D);
		}

		/// <summary>
		/// Needs at least three entries castable to Double3D, and only the first three are used.
		/// For a degenerate plane it returns false and leaves Slice and RotationMatrix unchanged.
		/// </summary>
		public bool SetScreenRotation3Nodes(System.Collections.ArrayList nd3List, System.Collections.IList allNodes)
		{			
			if(nd3List.Count<3)
			{
				return false;
			}
			
			Double4D slice = DefineDisplaySlice((Double3D)nd3List[0], (Double3D)nd3List[1], (Double3D)nd3List[2]);
			if(slice==null)
			{
				return false;
			}
			Slice = slice;
			RotationMatrix.ResetLHR(
				(Double3D)nd3List[0],
				(Double3D)nd3List[1],
				(Double3D)nd3List[2]
				);
			return true;
		}

		/// <summary>
		/// Orients RotationMatrix from the current Slice coefficients and always reports success.
		/// </summary>
		public bool SetScreenRotationSlice()
		{
			RotationMatrix.Reset( Slice);
			return true;
		}

		/// <summary>
		/// Gives the factor that fits rt inside the image box, which is the smaller of the width
		/// and height ratios. A non-positive width keeps the starting value 1, which the height
		/// ratio can only lower. For example, an 800x600 image and a 400x400 rt give min(2, 1.5) =
		/// 1.5.
		/// </summary>
		public static double GetScaleFactor(System.Drawing.Rectangle rt, PictureBox image)
		{
			double scaleFactor = 1;
			if(rt.Width>0)
			{
				scaleFactor = (double)image.Width/rt.Width;
			}
			if(rt.Height>0)
			{
				double f1 = (double)image.Height/rt.Height;
				if (f1<scaleFactor)
				{
					scaleFactor = f1;
				}
			}

			return scaleFactor;
		}
	}
}
