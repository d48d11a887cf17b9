/*
 * Stores VIV group settings: algorithm and load codes, coefficients, times, a random seed, a Prony
 * method count and a bin file name. The default constructor fills the defaults through
 * SetDefaults, while Set and the copy constructor copy every field from another instance, and
 * EqualD compares every field.
 */
namespace com.solvetix.CapView.Objects
{
    using com.solvetix.Objects;

    public class GroupVIV : HasName, ISet
	{
		public int Algorithm;
		public int OscillatoryLoad;
		public int CorrelationNumber;
		public double StrouhalNumber;
		public double LiftCoefficient;
		public double DragCoefficient;
		public double TimeMotionTrackingBegin;
		public double TimeLockin;
		public double TimeMorisonStop;
		public double DistributionParam;
		public double CutoffAmplitudeRatio;
		public long RandomNumberSeed;
		public double LockinParameter;
		public int PronyMethodNOP;
		public string VIVBinFileName;

		public GroupVIV()
		{
			this.SetDefaults();
		}

		/// <summary>
		/// This constructor does not call SetDefaults, so with a null argument every field keeps
		/// its zero or null value instead of the defaults, for example LiftCoefficient 0 rather
		/// than 0.65.
		/// </summary>
		public GroupVIV(GroupVIV g) : base(g)
		{
			if(g != null)
			{
				SetGroupVIV(g);
			}
		}
		private void SetGroupVIV(GroupVIV g)
		{
			this.Name = g.Name;
			this.Algorithm = g.Algorithm;
			this.OscillatoryLoad = g.OscillatoryLoad;
			this.CorrelationNumber = g.CorrelationNumber;
			this.StrouhalNumber = g.StrouhalNumber;
			this.LiftCoefficient = g.LiftCoefficient;
			this.DragCoefficient = g.DragCoefficient;
			this.TimeMotionTrackingBegin = g.TimeMotionTrackingBegin;
			this.TimeLockin = g.TimeLockin;
			this.TimeMorisonStop = g.TimeMorisonStop;
			this.DistributionParam = g.DistributionParam;
			this.CutoffAmplitudeRatio = g.CutoffAmplitudeRatio;
			this.RandomNumberSeed = g.RandomNumberSeed;
			this.LockinParameter = g.LockinParameter;
			this.PronyMethodNOP = g.PronyMethodNOP;
			this.VIVBinFileName = g.VIVBinFileName;
		}

        /// <summary>
        /// Other types and null are ignored.
        /// </summary>
        public void Set(object o)
        {
            if (o is GroupVIV)
            {
                SetGroupVIV((GroupVIV)o);
            }
        }

		/// <summary>
		/// Integers and the seed are compared exactly, doubles and strings through
		/// CapObject.EqualD; the first difference returns false, and a null argument throws when
		/// its Name is read.
		/// </summary>
		public bool EqualD(GroupVIV g)
		{
			if (!CapObject.EqualD(Name, g.Name))
			{
				return false;
			}

			if (this.Algorithm != g.Algorithm ||
					this.OscillatoryLoad != g.OscillatoryLoad ||
					this.CorrelationNumber != g.CorrelationNumber)
			{
				return false;
			}
			if (!CapObject.EqualD(this.StrouhalNumber, g.StrouhalNumber)
				|| !CapObject.EqualD(this.LiftCoefficient, g.LiftCoefficient)
				|| !CapObject.EqualD(this.DragCoefficient, g.DragCoefficient)
				|| !CapObject.EqualD(this.TimeMotionTrackingBegin, g.TimeMotionTrackingBegin)
				|| !CapObject.EqualD(this.TimeLockin, g.TimeLockin)
				|| !CapObject.EqualD(this.TimeMorisonStop, g.TimeMorisonStop)
				|| !CapObject.EqualD(this.DistributionParam, g.DistributionParam)
				|| !CapObject.EqualD(this.CutoffAmplitudeRatio, g.CutoffAmplitudeRatio))
			{
				return false;
			}

			if (this.RandomNumberSeed != g.RandomNumberSeed
				|| this.PronyMethodNOP != g.PronyMethodNOP)
			{
				return false;
			}

			if (!CapObject.EqualD(this.LockinParameter, g.LockinParameter) ||
				!CapObject.EqualD(this.VIVBinFileName, g.VIVBinFileName))
			{
				return false;
			}
			return true;
		}

        /// <summary>
        /// The cast throws InvalidCastException for a HasName of another type.
        /// </summary>
        public bool EqualForObjectsInTableOnly(HasName hn)
        {
             return EqualD((GroupVIV)hn);
        }

		/// <summary>
		/// Also clears the name, so after a reset the group fails HasName.IsValidName until it is
		/// given a new name.
		/// </summary>
		public void SetDefaults()
		{
			Name = null;
			this.Algorithm = 1;
			this.OscillatoryLoad = 0;
			this.CorrelationNumber = 0;
			this.StrouhalNumber = 0.0;
			this.LiftCoefficient = 0.65;
			this.DragCoefficient = 0.8;
			this.TimeMotionTrackingBegin = 0.0;
			this.TimeLockin = 0.0;
			this.TimeMorisonStop = 0.0;
			this.DistributionParam = 0.2;
			this.CutoffAmplitudeRatio = 0.005;
			this.RandomNumberSeed = 946728;
			this.LockinParameter = 0.5;
			this.PronyMethodNOP = 10;
			this.VIVBinFileName = null;
		}
	}
}
