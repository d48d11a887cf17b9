/*
 * Stores one point of a user-defined wave spectrum: a frequency in cycles per second and a
 * spectral value. Static helpers copy and compare lists of these points and convert between
 * spectral value and wave height. GetSpectralValue(list, freq) interpolates linearly over a list
 * that it assumes is sorted by ascending frequency. GetWaveHeight(list, ...) passes that
 * interpolated value into the height formula.
 */
using System;
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	public class IrregWaveSpectra : HasName, ISet
	{
		public double FrequencyInCps;
		public double SpectralValue;
		public static string[] Headers = new string[]{"Frequency(Cps)", "Spectral Value"};


		public IrregWaveSpectra()
		{
		}

		public IrregWaveSpectra(IrregWaveSpectra iws)
		{
			if(iws != null) SetWaveSpectra(iws);
		}

		/// <summary>
		/// This is private, so it is reached only through the copy constructor and Set.
		/// </summary>
		private void SetWaveSpectra(IrregWaveSpectra iws)
		{
			Name = iws.Name;
			FrequencyInCps = iws.FrequencyInCps; 
			SpectralValue = iws.SpectralValue;
		}
		public void Set(Object o)
		{
			if(o is IrregWaveSpectra) SetWaveSpectra((IrregWaveSpectra)o);
		}
		public void SetDefaults()
		{
			Name = null;
			FrequencyInCps = 0.0;
			SpectralValue = 0.0 ; 
		}
		public bool EqualD(IrregWaveSpectra s)
		{
			if(!CapObject.EqualD(Name, s.Name)) return false;
			if(!CapObject.EqualD(FrequencyInCps, s.FrequencyInCps)) return false;
			if(!CapObject.EqualD(SpectralValue, s.SpectralValue)) return false;
			return true;
		}

		public bool EqualForObjectsInTableOnly(HasName hn)
		{
			return EqualD((IrregWaveSpectra)hn);
		}
		public static ArrayList New(ArrayList userSpectra)
		{
			return New(userSpectra, null);
		}

		public static ArrayList New(ArrayList userSpectra, string newFamilyName)
		{     
			ArrayList nuSpectra = new ArrayList();
			foreach (IrregWaveSpectra  iws in userSpectra)
			{
				IrregWaveSpectra iwsNew = new IrregWaveSpectra(iws); 
				if(newFamilyName != null) 
					iwsNew.ReplaceFamilyName1(newFamilyName);
				nuSpectra.Add(iwsNew);
			}
			return nuSpectra;
		}

		public static int Compare(ArrayList list1, ArrayList list2)
		{
			if(list1.Count > list2.Count) return 1;
			if(list1.Count < list2.Count) return 2;
			for(int i=0; i<list1.Count; i++)
			{
				if(!((IrregWaveSpectra)list1[i]).EqualD((IrregWaveSpectra)list2[i])) return -1;
			}
			return 0;
		}

		public static double GetSpectralValue(double waveHeight, double dfreqInCps)
		{
			// Computes H² / 8 / df, the inverse of GetWaveHeight(double, double). Example: H = 2
			// and df = 0.5 give 4 / 8 / 0.5 = 1, and GetWaveHeight(1, 0.5) gives back 2·√1 = 2. A
			// zero df gives an infinite value, or NaN when H is also 0.
			return (waveHeight * waveHeight/8.0/dfreqInCps);
		}

		public static double GetWaveHeight(double spectralValue, double dfreqInCps)
		{
			return 2.0 * Math.Sqrt(2.0 * spectralValue * dfreqInCps);
		}
		public static double GetWaveHeight(ArrayList userSpectra, double freqInCps, double dfreqInCps)
		{
			
			return GetWaveHeight(GetSpectralValue(userSpectra, freqInCps), dfreqInCps);
		}

		public static double GetSpectralValue(ArrayList userSpectra, double freqInCps) 
		{	
			// A list with fewer than two points cannot bracket a frequency, so the result is 0.
			if(userSpectra.Count < 2) return 0;
			double cps0, cps1;
			double sv0, sv1;

			int lastIndex = userSpectra.Count-1;

			IrregWaveSpectra iws = (IrregWaveSpectra)userSpectra[0];
			cps0 = iws.FrequencyInCps;
			// A frequency below the first point gives 0; there is no extrapolation.
			if(freqInCps < cps0) return 0; 
			sv0 = iws.SpectralValue;

			iws = (IrregWaveSpectra)userSpectra[lastIndex];
			cps1 = iws.FrequencyInCps;
			// A frequency above the last point also gives 0.
			if(freqInCps > cps1) return 0; 
			sv1 = iws.SpectralValue;			

			// The loop walks the interior points. The lower bound moves to the last point at or
			// below freq. The first point above freq becomes the upper bound. If no interior point
			// lies above freq, the upper bound stays at the last point.
			for(int i = 1; i < lastIndex; i++)
			{
				iws = (IrregWaveSpectra)userSpectra[i];
				if(iws.FrequencyInCps > freqInCps)
				{
					cps1 = iws.FrequencyInCps;
					sv1 = iws.SpectralValue;

					break;
				}
				cps0 = iws.FrequencyInCps;
				sv0 = iws.SpectralValue;
			}
			// Equal bracketing frequencies, for example duplicated points, would divide by zero,
			// so sv0 is returned instead.
			if(cps0 == cps1) return sv0;

			// Example: with points (0.1, 2) and (0.3, 6), freq 0.2 gives (6 − 2) / 0.2 · 0.1 + 2 =
			// 4.
			return ((sv1-sv0)/(cps1-cps0) * (freqInCps - cps0) + sv0);
		}


	}
}
