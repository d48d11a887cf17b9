/*
 * Regular wave definition: wave type (Airy, Stokes fifth order or stream function), height,
 * period, direction components, start, depth, cutoffs and solver settings. Set and the copy
 * constructor apply the base entity data first and then copy the wave fields, and SetDefaults
 * resets both in the same order. EqualD checks every wave field and the name. The table-row
 * comparison also requires an equal Id. The static pair at the end maps the type codes 1, 2 and 5
 * to screen indices 0, 1 and 2, and back.
 */
using System;
using System.IO;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Objects
{
	public class WaveData : Entity
	{
		public const int AIRY_WAVE = 1;
		public const int STOKES_5TH_ORDER_WAVE = 2;
		public const int STREAM_FUNCTION_WAVE = 5;

		public int WaveType;		
		public double Height;
		public double Period;
		public double XDirection;
		public double YDirection;
		public double ZDirection;
		public double WaveStart;
		public double Depth;
		public double CutoffA;
		public double CutoffB;		
		public double Tolerance;		
		public int Iterations; 		
		public bool Stretch;
		public int Norder;	// Norder(Index number),Nthts(# of Directions),
		public int Nthts;	// Nutoff(For each wave, usually 0), 
		public int Nutoff;	// Kmax(Number of Fourier Coef., usually 15)
		public int Kmax;		

		#region Constructors
		public WaveData() {}		
		public WaveData(WaveData w) : base(w) { SetWaveData(w); }
		#endregion Constructors

		#region HasName overrides		
		/// <summary>
		/// Base data is copied for any object, but the wave fields only when o is a WaveData.
		/// </summary>
		public override void Set(object o)
		{			
			base.Set(o);
			if (o is WaveData)
				SetWaveData((WaveData)o);		
		}
		#endregion HasName overrides
		
		#region func
		/// <summary>
		/// A null w leaves every wave field unchanged.
		/// </summary>
		public void SetWaveData(WaveData w)
		{ 
			if(w!=null) 
				SetSetWaveData((WaveData) w);	
		}
		/// <summary>
		/// Copies all 17 wave fields one by one.
		/// </summary>
		private void SetSetWaveData(WaveData w)
		{				
			WaveType = w.WaveType;
			Height = w.Height;
			Period = w.Period;
			XDirection = w.XDirection;
			YDirection = w.YDirection;
			ZDirection = w.ZDirection;
			WaveStart = w.WaveStart;
			Depth = w.Depth;
			CutoffA = w.CutoffA;
			CutoffB = w.CutoffB;			
			Tolerance = w.Tolerance;			
			Iterations = w.Iterations; 
			Stretch = w.Stretch;
			Norder = w.Norder;
			Nthts = w.Nthts;
			Nutoff = w.Nutoff;
			Kmax = w.Kmax;
		}
		public void SetDefaults()
		{
			// Base defaults are applied first, then the wave fields.
			base.SetDefaults();
			WaveType = AIRY_WAVE;
			Height = 0.0;
			Period = 0.0;
			// The default direction is (1, 0, 0).
			XDirection = 1.0;
			YDirection = 0.0;
			ZDirection = 0.0;
			WaveStart = 0.0;
			Depth = 0.0;
			CutoffA = 0.0;
			CutoffB = 0.0;			
			Tolerance = 0.001;			
			Iterations = 20; 
			Stretch = false;
			Norder = 9;	// Norder(Index number),Nthts(# of Directions),
			Nthts = 37;	// Nutoff(For each wave, usually 0), 
			Nutoff = 0;	// Kmax(Number of Fourier Coef., usually 15)
			Kmax = 15;	
		}

		public bool Equal(WaveData w)
		{
			// The inherited Equals must accept w before the wave fields are compared.
			if(!Equals(w)) return false;
			return EqualD(w);
		}
		
		/// <summary>
		/// w must not be null. Integer and bool settings use !=, while the name and every double go
		/// through the inherited EqualD overloads. Id is not compared.
		/// </summary>
		public bool EqualD(WaveData w)
		{
			if(WaveType!=w.WaveType) return false;
			if(Iterations!= w.Iterations) return false;
			if(Stretch!= w.Stretch) return false;
			if(Norder!= w.Norder) return false;
			if(Nthts!= w.Nthts) return false;
			if(Nutoff!= w.Nutoff) return false;
			if(Kmax!= w.Kmax) return false;
			if(!EqualD(Name, w.Name)) return false;
			if(!EqualD(Height, w.Height)) return false;
			if(!EqualD(Period, w.Period)) return false;			
			if(!EqualD(XDirection, w.XDirection)) return false;
			if(!EqualD(YDirection, w.YDirection)) return false;			
			if(!EqualD(ZDirection, w.ZDirection)) return false;			
			if(!EqualD(WaveStart, w.WaveStart)) return false;			
			if(!EqualD(Depth, w.Depth)) return false;			
			if(!EqualD(CutoffA, w.CutoffA)) return false;			
			if(!EqualD(CutoffB, w.CutoffB)) return false;			
			if(!EqualD(Tolerance, w.Tolerance)) return false;						
			return true;
		}

		public bool EqualForObjectsInTableOnly(HasName hn)
		{
			if(hn is WaveData == false)
				return false;
			
			WaveData w = (WaveData)hn;
			// Table rows also need the same Id, which EqualD alone ignores.
			if(this.Id != w.Id) return false;	
			return EqualD(w);
		}
		
		public double GetAngleInDeg()
		{
			// Uses only XDirection and YDirection, so ZDirection plays no part.
			return MathUtil.GetAngleInDeg(XDirection, YDirection);
		}				
		public int GetWaveTypeIndexToScreen()
		{
			return GetWaveTypeIndexToScreen(WaveType);			
		}
		public string GetRegularWaveTypeName()
		{
			if(WaveType==AIRY_WAVE)
				return "Airy Wave";
			else if(WaveType == STOKES_5TH_ORDER_WAVE)
				return "Stokes 5th order Wave";
			else if(WaveType == STREAM_FUNCTION_WAVE)	
				return "Stream Function Wave";
			// Any other WaveType gives an empty name.
			return "";

		}
		public static int GetWaveTypeFrmScreen(int selectedIndex)
		{		
			// Index 0 gives 1 (Airy), 1 gives 2 (Stokes) and 2 gives 5 (stream function). Any
			// other index just has 1 added.
			if(selectedIndex == 2)
				return STREAM_FUNCTION_WAVE;
			else
				return selectedIndex + 1;
		}
		public static int GetWaveTypeIndexToScreen(int waveType)
		{
			// Inverse of GetWaveTypeFrmScreen: 1 gives 0, 2 gives 1, and 5 or any other value
			// above 2 gives 2. A value of 0 or less gives a negative index.
			if(waveType <= 2)
				return waveType - 1;
			else
				return 2;
		}
		#endregion func
	}
}
