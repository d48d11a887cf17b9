using com.solvetix.Objects;
using System;
using System.Collections;

namespace com.solvetix.SpecialFiles
{
	/// <summary>
	/// Represent file CAP_RESP_INPUT.DAT
	/// </summary>
	public class CapRespInputData: CapObject
	{
		/// <summary>
		/// No of Combination for ABS. Can be 0.
		/// </summary>
		public int NoOfCombABS;
		/// <summary>
		/// Always 1
		/// </summary>
		public int NoOfCombRMS = 1;
		/// <summary>
		/// Les or equal to 4. 2 for "B"
		/// </summary>
		public int MFlag;
		/// <summary>
		/// A value more than 0.
		/// </summary>
		public double Gravity = 32.2;
		/// <summary>
		/// A value more than 0.
		/// </summary>
		public double DampingRatio = .05;
		
		/// <summary>
		/// Three spectra by default, namely primary, secondary and vertical, each created with the
		/// single point 1.0 -&gt; 0.0.
		/// </summary>
		public ArrayList Spectra = new ArrayList();
		public ArrayList Combinations = new ArrayList();

		public CapRespInputData()
		{
			SetDefaults();
		}

		public void SetDefaults()
		{
			// Each Spectrum will have a Spectrum with 1, and 0 as a default value.
			this.Spectra.Add( new CapRespSpectrum("Primary Response Spectrum") );
			this.Spectra.Add( new CapRespSpectrum("Secondary Response Spectrum") );
			this.Spectra.Add( new CapRespSpectrum("Vertical Response Spectrum") );
			this.Combinations.Add( new CapRespCombination() );
		}
		public CapRespInputData(CapRespInputData r)
		{
			// Deep copy: the spectra and combinations are rebuilt, so the copy can be edited
			// alone.
			SetNew(r);
		}

		private void SetNew(CapRespInputData rid)
		{
			NoOfCombABS = rid.NoOfCombABS;
			NoOfCombRMS= rid.NoOfCombRMS;
			MFlag = rid.MFlag;
			Gravity = rid.Gravity;
			DampingRatio = rid.DampingRatio;

			Spectra = new ArrayList();
			for( int i=0; i<rid.Spectra.Count;i++)
			{
				CapRespSpectrum spec = new CapRespSpectrum( (CapRespSpectrum) rid.Spectra[i]);
				Spectra.Add( spec );
			}
			Combinations = new ArrayList();
			for( int i=0; i<rid.Combinations.Count;i++)
			{
				CapRespCombination com = new CapRespCombination( (CapRespCombination) rid.Combinations[i]);
				Combinations.Add( com );
			}
		}

		/// <summary>
		/// Doubles are compared through CapObject.EqualD, and spectra and combinations are compared
		/// position by position, so order matters.
		/// </summary>
		public bool EqualD(CapRespInputData rid)
		{
			if (NoOfCombABS != rid.NoOfCombABS || NoOfCombRMS != rid.NoOfCombRMS
				|| MFlag != rid.MFlag ||  Spectra.Count != rid.Spectra.Count 
				|| Combinations.Count != rid.Combinations.Count)
				return false;
			if ( ! CapObject.EqualD( Gravity, rid.Gravity )
				|| ! CapObject.EqualD( DampingRatio, rid.DampingRatio ) )
				return false;

			for( int i=0; i<Spectra.Count;i++)
			{
				CapRespSpectrum spec = (CapRespSpectrum) Spectra[i];
				if ( ! spec.EqualD( (CapRespSpectrum) rid.Spectra[i] ) )
					return false;
			}
			for( int i=0; i<Combinations.Count;i++)
			{
				CapRespCombination com = (CapRespCombination) Combinations[i];
				if ( ! com.EqualD( (CapRespCombination) rid.Combinations[i] ) )
					return false;
			}
			return true;
		}
	}
}
