using System;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;


namespace com.solvetix.CapView.DB.Objects {

	/// <summary>
	/// Calculates wave elevations, velocities and accelarations of a regular wave.
	/// </summary>
	public class RegularWaveProfile{
		public const double PI2=	2.0*Math.PI;
		
//---------------
		private RegularWaveProfile(){
		}

//---------------
    /// <summary>
    /// Gets particle velocity & acceleration.
    /// COR= coordinate of point (x,y,z). (x,y) horizontal plane. z= vertical.
    /// water surface elevation z measured upward from MWL.
    /// Note: Default wave velocity only considered. Currents cannot be external.
    /// </summary>
		public static Double6D GetRegularWaveVelAcc(
		    DfWaterData waterData,
				DrWaveData  waveData,
		    double      time,
		    double[]    COR,
		    bool   setLimit,
		    bool   useWyy,
		    double wyy,
		    double wlev, // water surface elev w.r.t. mean sea surface
		    double     depth,
		    double     waveLength,
		    double     waveNumber,
		    double     waveCelerity,
		    double[]   X,
		    double[]   THETA,
		    double[]   ETA,
		    double[]   stokesCoef,
		    double[]   UVD){
		  // wse is the absolute surface elevation: the wave crest above MWL plus the wlev offset.
		  double wse= wlev + waveData.GetWaveSurfaceAboveMWL(
		            stokesCoef, waveNumber, waveCelerity, depth, X, THETA, ETA, time, COR);
		  	double[] WVEL= new double[3];
		  	double[] WACC= new double[3];
		  	
				double[] dirs = new double[3];
				dirs[0] = waveData.XDirection;
				dirs[1] = waveData.YDirection;
				dirs[2] = waveData.ZDirection;
		  
		  
		  int StartPhase = 0;
			int Ustretch = 0;
		  double wStart = waveData.WaveStart;
		  double Period = waveData.Period;
		  double totaltime = Period;
		  double Dsgn = 1.0;	//Default design wave
		  int nVelct = 0;
		  int UVweight = 0;
		  System.Collections.ArrayList Velver = null;		//vertical currents
		  System.Collections.ArrayList VelMAG = null;		//current velocities
		  double design_wavelength = waveLength;
		  
		  // Current in a regular profile
			if (waveData.CurrentVelocity > 0.0){
				nVelct = 1;	//one current velocity
				UVweight = 1;
				
			 	Velver = new System.Collections.ArrayList();	//just hold 0.
				VelMAG = new System.Collections.ArrayList();
				Velver.Add((object)0.0);
				VelMAG.Add(new Double3D(waveData.CurrentVelocity, 0, 0));
				
				// The period is stretched by the current. Example: T=10, U=1, c=10 gives totaltime
				// 11.
				totaltime = System.Math.Abs(Period * (1.0 + waveData.CurrentVelocity / waveCelerity));
			}
			
			// Without a current this equals waveCelerity * Period.
			design_wavelength = waveCelerity * totaltime;
		  
			// modify limit of cutoff to absolute water depth
		  double cutoffB = waveData.CutoffB;
		  // A zero cutoff means the cutoff is taken at the seabed, wlev - Depth.
		  if (cutoffB == 0.0) cutoffB = wlev - waveData.Depth;
		  
			// With setLimit, a point above the instantaneous surface gets zero velocity and
			// acceleration.
			if (setLimit && COR[2] > wse){
				return new Double6D();
			}
		  
  
			 RegularWaveUtil.WAVEUV(COR, time, WVEL, WACC, waveData.WaveType, cutoffB,
	  			StartPhase, Ustretch, Period, waveNumber, wStart, dirs, waveData.Height,
	  			wlev, waveData.Depth, (waveData.Stretch ? 1 : 0), totaltime, Dsgn,
	  			UVweight,	nVelct, design_wavelength, Velver, VelMAG, waveCelerity,
	  			UVD, waveData.Norder, waveData.Nthts, X, THETA, ETA, useWyy, wyy);
			// The first three values are velocity and the last three are acceleration.
			return new Double6D(WVEL, WACC);
  }
		
		
  }
}
