/*
 * Describes a member group by element type, sequence number, element count, first element, result
 * saving, Gauss points, wave moment code, Dk0, Dkt, a special code and the color from
 * HasNameColor. The default constructor applies SetDefaults, while Set and the copy constructor
 * copy every field, and EqualD compares them all.
 */
namespace com.solvetix.CapView.Objects
{
    using System.Drawing;
	using com.solvetix.Objects;

	public class MemberGroup : GroupBase
	{
		public int SequenceNumber;
		public int ElementType;
		public int NumOfElements;
		public string FirstElement;
		public int SaveResults;
		public int NumOfGaussPoints = 2;
		public int WaveMomentCode;
		/// <summary>
		/// Element types (indexes of MemberUtil.ElementTypes) the solver writers and data checks
		/// single out, and the SaveResults code for the summary save of large displacement beams.
		/// </summary>
		public const int BEAM = 0, BEAM3D = 7, PSAS = 8, SHIM = 10, WAVE_LOAD = 18;
		public const int SAVE_AS_SUMMARY = 2;
		/// <summary>
		/// These four codes are static fields rather than constants, so they can be reassigned at
		/// run time and cannot serve as case labels in a switch.
		/// </summary>
		public static int WAVE_MOMENT_NOT_RELEVANT = -1;
		public static int WAVE_MOMENT_EXISTS = 0;
		public static int WAVE_MOMENT_NOT_EXIST = 1;
		public static int WAVE_TI_HIGHER_NODE = 2;

		public double Dk0;
		public double Dkt;
		public int SpecialCode;

		public MemberGroup()
		{
			SetDefaults();
		}

		/// <summary>
		/// Without g, only the initializers apply: NumOfGaussPoints 2, ColorRep yellow and zero or
		/// null elsewhere, so FirstElement is null instead of "0" and SaveResults is 0 instead of
		/// 1.
		/// </summary>
		public MemberGroup(MemberGroup g)
		{
			if (g != null)
			{
				SetGroup(g);
			}
		}

		private void SetGroup(MemberGroup g)
		{
			this.Name = g.Name;
			this.ColorRep = g.ColorRep;
			this.ElementType = g.ElementType;
			this.SequenceNumber = g.SequenceNumber;
			this.NumOfElements = g.NumOfElements;
			this.FirstElement = g.FirstElement;
			this.SaveResults = g.SaveResults;
			this.NumOfGaussPoints = g.NumOfGaussPoints;

			this.WaveMomentCode = g.WaveMomentCode;

			this.Dk0 = g.Dk0;
			this.Dkt = g.Dkt;

			this.SpecialCode = g.SpecialCode;
		}

        public override void Set(object o)
        {
            if (o is MemberGroup)
            {
                SetGroup((MemberGroup)o);
            }
        }

		/// <summary>
		/// Keeps the name and sets FirstElement to the text "0".
		/// </summary>
		public void SetDefaults()
		{
			this.ElementType = 0;
			this.SequenceNumber = 0;
			this.NumOfElements = 0;
			this.FirstElement = "0";
			this.SaveResults = 1;
			this.NumOfGaussPoints = 2;

            this.WaveMomentCode = WAVE_MOMENT_EXISTS;

			this.Dk0 = 0;
			this.Dkt = 0;
			this.SpecialCode = 0;
			this.ColorRep = Color.Yellow;
		}

		/// <summary>
		/// SpecialCode is compared through CapObject.EqualD as a double, and colors compare by
		/// ToArgb, so a named Color and an unnamed one with the same ARGB value count as equal. A
		/// null argument throws when its Name is read.
		/// </summary>
		public bool EqualD(MemberGroup g)
		{
			if (!CapObject.EqualD(Name, g.Name))
			{
				return false;
			}
			if (this.ElementType != g.ElementType ||
				this.SequenceNumber != g.SequenceNumber ||
				this.NumOfElements != g.NumOfElements ||
				!CapObject.EqualD(this.FirstElement, g.FirstElement) ||
				this.SaveResults != g.SaveResults ||
				this.NumOfGaussPoints != g.NumOfGaussPoints ||
				this.WaveMomentCode != g.WaveMomentCode||
				!CapObject.EqualD(this.Dk0, g.Dk0) ||
				!CapObject.EqualD(this.Dkt, g.Dkt))
			{
				return false;
			}
			if (!CapObject.EqualD((double)SpecialCode, (double)g.SpecialCode))
			{
				return false;
			}
			if (this.ColorRep.ToArgb() != g.ColorRep.ToArgb())
			{
				return false;
			}

			return true;
		}


        /// <summary>
        /// A HasName of another type throws InvalidCastException in the cast.
        /// </summary>
        public bool EqualForObjectsInTableOnly(HasName hn)
        {
            return EqualD((MemberGroup)hn);
        }
    }
}
