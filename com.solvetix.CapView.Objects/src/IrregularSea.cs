/*
 * Holds the full settings of an irregular sea state as an Entity. These cover depth, stretching
 * and blocking codes, frequency range, spectrum parameters, time-window and target-height
 * settings, and three lists of wave definitions. SetIrregularSea copies every field and builds
 * fresh copies of the three lists. EqualD compares the same fields and lists, while
 * EqualForObjectsInTableOnly also requires a matching Id. The field initializers and SetDefaults
 * do not give the same values, so a new instance differs from one reset by SetDefaults.
 */
using com.solvetix.Objects;
using System;
using System.Collections;

namespace com.solvetix.CapView.Objects
{
    public class IrregularSea : Entity
	{
        /// <summary>
        /// These values are used for QualificationType, which defaults to PM_SPECTRA.
        /// </summary>
        public const int WAVE_COMPONENTS = 0;
        public const int PM_SPECTRA = 1;
        public const int USER_SPECTRA = 2;
        public const int MULTI_DIR_WAVE_COMPONENTS = 3;

        public double Depth;
		public double Cutoff;
		public double Tolerance = 0.001;
		public int Iterations = 20;
		public int Type = 0;
		public int StretchCode = 1; //('0' for Extended Linear and '1' for Wheeler )
		public int BlockType = 0; //[0 - seaOnLeft of 0-180, 1 - seaOnRight of 0-180, 2 - 360]
		public Double3D Direction = new Double3D(1, 0, 0);
		/// <summary>
		/// The default range of 0.02 to 1.0 cps makes GetMaxCutOffPeriod return 1 / 0.02 = 50 and
		/// GetMinCutOffPeriod return 1 / 1.0 = 1.
		/// </summary>
		public double MinFrequency = 0.02;
		public double MaxFrequency = 1.0;
		public double FrequencyInc = 0.005;
		public double WindVelocity;
		public double FetchInFt;
		public int ISeed;
		public int GenerationType;

		public int QualificationType = PM_SPECTRA;
		public double Hs;
		public double Tp;
		public double Gamma = 2.4;

		public double Hs2;
		public double Tp2;
		public double Lambda2 = 1.0;

		public double TimeMaxOccurs;
		public double WaveDurtion;
		public double TimeInterval = 0.1;

		public double TargetWaveHeight;
		public double WaveHeightTolRatio = 0.01;
		public double CrestToHmaxMin = 0.55;
		public double CrestToHmaxMax = 0.65;
		public int NoOfWaveComponents = 100;

		/// <summary>
		/// SetIrregularSea and SetDefaults replace these lists with new ones rather than clearing
		/// them, so outside references to the old lists do not change.
		/// </summary>
		public ArrayList UserSpectra = new ArrayList();
		public ArrayList WaveComps = new ArrayList();
		public ArrayList MDWaveComps = new ArrayList();
		
		public IrregularSea() : base()
		{
			
		}

		/// <summary>
		/// With a null source, only the base constructor runs and the field initializers stay in
		/// place.
		/// </summary>
		public IrregularSea(IrregularSea s) : base(s as Entity)
		{
			if(s != null) SetIrregularSea(s);
		}
		
		/// <summary>
		/// Only this class's fields are copied. The override does not call base.Set, and other
		/// types are ignored.
		/// </summary>
		public override void Set(Object o)
		{
			if(o is IrregularSea) SetIrregularSea((IrregularSea)o);
		}


		public void SetIrregularSea(IrregularSea s)
		{
			Depth = s.Depth;
			Cutoff = s.Cutoff;
			Tolerance = s.Tolerance;
			Iterations = s.Iterations;
			Type = s.Type;
			StretchCode = s.StretchCode;

			BlockType = s.BlockType;
			// A new Double3D is made so the two seas do not share one direction object.
			Direction = new Double3D(s.Direction);
			MinFrequency = s.MinFrequency;
			MaxFrequency = s.MaxFrequency;
			FrequencyInc = s.FrequencyInc;
			WindVelocity = s.WindVelocity;
			FetchInFt = s.FetchInFt;
			ISeed = s.ISeed;
			GenerationType = s.GenerationType;

			QualificationType = s.QualificationType;
			TimeMaxOccurs = s.TimeMaxOccurs;
			WaveDurtion = s.WaveDurtion;
			TimeInterval = s.TimeInterval;
			TargetWaveHeight = s.TargetWaveHeight;
			WaveHeightTolRatio = s.WaveHeightTolRatio;
			Gamma = s.Gamma;
			NoOfWaveComponents = s.NoOfWaveComponents;

			Hs = s.Hs;
			Tp = s.Tp;
			CrestToHmaxMin = s.CrestToHmaxMin;
			CrestToHmaxMax = s.CrestToHmaxMax;

			Lambda2 = s.Lambda2;
			Hs2 = s.Hs2;
			Tp2 = s.Tp2;

			// The list copies are renamed with this object's current Name. SetIrregularSea never
			// copies Name from s, so after Set this is the receiver's own name.
			UserSpectra = IrregWaveSpectra.New(s.UserSpectra, Name);
			WaveComps = IrregWaveComponent.New(s.WaveComps, Name);
			MDWaveComps = IrregMultiDirWaveComp.New1(s.MDWaveComps, Name);
		}

		/// <summary>
		/// This differs from the field initializers: Tolerance becomes 0.000001 instead of 0.001,
		/// Lambda2 becomes 2.4 instead of 1.0, and the frequency range becomes 0. TimeInterval is
		/// not reset, and base.SetDefaults is not called.
		/// </summary>
		public override void SetDefaults()
		{
			Depth = 0;
			Cutoff = 0;
			Tolerance = 0.000001;
			Iterations = 20;
			Type = 0;
			StretchCode = 1; //('0' for Extended Linear and '1' for Wheeler )

			BlockType = 0; //[0 - seaOnLeft of 0-180, 1 - seaOnRight of 0-180, 2 - 360]
			Direction = new Double3D();
			MinFrequency =0;
			MaxFrequency =0;
			FrequencyInc =0;
			WindVelocity =0;
			FetchInFt =0;
			ISeed =0;
			GenerationType=0;

			QualificationType = PM_SPECTRA;
			TimeMaxOccurs =0;
			WaveDurtion =0;
			TargetWaveHeight =0;
			WaveHeightTolRatio = 0.01;
			Gamma = 2.4;
			NoOfWaveComponents = 100;

			Hs = 0;
			Tp = 0;
			Lambda2 = 2.4;
			Hs2 = 0;
			Tp2 = 0;
			CrestToHmaxMin = 0.55;
			CrestToHmaxMax = 0.65;

			UserSpectra = new ArrayList();
			WaveComps = new ArrayList();
			MDWaveComps = new ArrayList();
		}

		/// <summary>
		/// Name and Id are not compared here, and a null s throws. The scalar fields are checked
		/// before the three list comparisons.
		/// </summary>
		public bool EqualD(IrregularSea s)
		{
			if(!CapObject.EqualD(Depth, s.Depth)) return false;
			if(!CapObject.EqualD(Cutoff, s.Cutoff)) return false;
			if(!CapObject.EqualD(Tolerance, s.Tolerance)) return false;

			if(Iterations != s.Iterations) return false;
			if(Type != s.Type) return false;
			if(StretchCode != s.StretchCode) return false;
			if(BlockType != s.BlockType) return false;
			if(GenerationType != s.GenerationType) return false;
			if(NoOfWaveComponents != s.NoOfWaveComponents) return false;
			if(QualificationType != s.QualificationType) return false;

			if(ISeed != s.ISeed) return false;
	
			if(!Direction.EqualD(s.Direction)) return false;	

			if(!CapObject.EqualD(MinFrequency, s.MinFrequency)) return false;
			if(!CapObject.EqualD(MaxFrequency, s.MaxFrequency)) return false;
			if(!CapObject.EqualD(FrequencyInc, s.FrequencyInc)) return false;	
			
			if(!CapObject.EqualD(WindVelocity, s.WindVelocity)) return false;
			if(!CapObject.EqualD(FetchInFt, s.FetchInFt)) return false;	

			if(!CapObject.EqualD(TimeMaxOccurs, s.TimeMaxOccurs)) return false;	
			if(!CapObject.EqualD(WaveDurtion, s.WaveDurtion)) return false;
			if(!CapObject.EqualD(TimeInterval, s.TimeInterval)) return false;
			if(!CapObject.EqualD(TargetWaveHeight, s.TargetWaveHeight)) return false;
			if(!CapObject.EqualD(WaveHeightTolRatio, s.WaveHeightTolRatio)) return false;	
			if(!CapObject.EqualD(CrestToHmaxMin, s.CrestToHmaxMin)) return false;	
			if(!CapObject.EqualD(CrestToHmaxMax, s.CrestToHmaxMax)) return false;	
			
			if(!CapObject.EqualD(Gamma, s.Gamma)) return false;	
			if(!CapObject.EqualD(Hs, s.Hs)) return false;
			if(!CapObject.EqualD(Tp, s.Tp)) return false;

			if(!CapObject.EqualD(Lambda2, s.Lambda2)) return false;	
			if(!CapObject.EqualD(Hs2, s.Hs2)) return false;
			if(!CapObject.EqualD(Tp2, s.Tp2)) return false;

			// Any nonzero Compare code, meaning a length mismatch or an unequal element, counts as
			// unequal.
			if(IrregWaveSpectra.Compare(UserSpectra, s.UserSpectra) != 0) return false;
			if(IrregWaveComponent.Compare(WaveComps, s.WaveComps) != 0) return false;
			if(IrregMultiDirWaveComp.Compare1(MDWaveComps, s.MDWaveComps) != 0) return false;

			return true;
		}

		public bool EqualForObjectsInTableOnly(HasName hn)
		{
			IrregularSea irSea = (IrregularSea)hn;
			// Two seas with the same settings but different Ids are unequal here.
			if(Id != irSea.Id) return false;
			return EqualD(irSea);		
		}
		
		public double GetMaxCutOffPeriod()
		{
			// A zero frequency returns 0 instead of dividing by zero. For example, 0.02 cps gives
			// 50.
			if(MinFrequency == 0) return 0;
			return 1.0/MinFrequency;
		}

		public double GetMinCutOffPeriod()
		{
			// For example, 1.0 cps gives a period of 1.
			if(MaxFrequency == 0) return 0;
			return 1.0/MaxFrequency;
		}


	}
}
