/*
 * Describes one can of a member: a tube section with material and stiffener names, length,
 * joint-type shares, gaps to neighbouring braces, eccentricity, end releases and local yield
 * settings. Copying, Set and the comparisons all work on the field lists in SetMemberCan and
 * EqualForInputData. A new field therefore has to be added to each of them and to SetDefaults.
 */
namespace com.solvetix.CapView.Objects
{
    using System;
    using System.Collections;
    using com.solvetix.Objects;
    /// <summary>
	/// Member Can
	/// to store the cans parts of a member according to the sections and length.
	/// The tube can is regarded as a default member.
	/// </summary>
	public class MemberCan : HasName, ISet
	{
        public string MatName;
        public string StiffName;
        public SecTube Tube = new SecTube();
        public double Length;
        public JointTypeInPercentage JTP = new JointTypeInPercentage();
        public double GapTo2ndBrace;
        public double GapTo3rdBrace;
        public Double3D Eccentricity = new Double3D(0.0, 0.0, 0.0);
        public Bool6D EndRelease = new Bool6D();

        public bool IsLocalFy4CC;
        public double Fy4CC;
        public double LcETL;
        public int FatigueCheck = 0;


        public MemberCan() : base()
        {
        }
        /// <summary>
        /// Name comes from the base copy constructor and the other fields are copied here. Tube,
        /// Eccentricity and EndRelease are replaced by new instances, while JTP is copied into its
        /// existing instance.
        /// </summary>
        public MemberCan(MemberCan c) : base(c)
        {
            if (c != null)
            {
                SetMemberCan(c);
            }
        }
        private void SetMemberCan(MemberCan c)
        {
            MatName = c.MatName;
            StiffName = c.StiffName;
            Tube = new SecTube (c.Tube); 
            Length = c.Length;
            JTP.Set (c.JTP);
            GapTo2ndBrace = c.GapTo2ndBrace;
            GapTo3rdBrace = c.GapTo3rdBrace;
            Eccentricity = new Double3D(c.Eccentricity);
            EndRelease = new Bool6D(c.EndRelease);

            IsLocalFy4CC = c.IsLocalFy4CC;
            Fy4CC = c.Fy4CC;
            LcETL = c.LcETL;

            FatigueCheck = c.FatigueCheck;
        }

        /// <summary>
        /// Only a MemberCan argument is applied and any other type is silently ignored; Name is not
        /// copied here.
        /// </summary>
        public void Set(object o)
        {
            if (o is MemberCan) SetMemberCan((MemberCan)o);
        }

        public bool EqualD(MemberCan can)
        {
            if (!CapObject.EqualD(Name, can.Name)) return false;
           
            return EqualForInputData(can);
        }
        /// <summary>
        /// Leaves out Name, so two cans with different names but identical data compare equal;
        /// EqualD adds the name check.
        /// </summary>
        public bool EqualForInputData(MemberCan can)
        {
            if (!CapObject.EqualD(MatName, can.MatName)) return false;

            if (!CapObject.EqualD(StiffName, can.StiffName)) return false;

            if (FatigueCheck != can.FatigueCheck) return false;

            if (!Tube.EqualD(can.Tube)) return false;

            if (!CapObject.EqualD(Length, can.Length)) return false;
            if (!JTP.EqualD(can.JTP)) return false;
            if (!CapObject.EqualD(GapTo2ndBrace, can.GapTo2ndBrace)) return false;
            if (!CapObject.EqualD(GapTo3rdBrace, can.GapTo3rdBrace)) return false;
            if (!CapObject.EqualD(LcETL, can.LcETL)) return false;

            if (IsLocalFy4CC != can.IsLocalFy4CC) return false;
            if (!CapObject.EqualD(Fy4CC, can.Fy4CC)) return false;

            if (!Eccentricity.EqualD(can.Eccentricity)) return false;
            if (!EndRelease.Equals(can.EndRelease)) return false;

            return true;
        }
        /// <summary>
        /// Casts directly, so an argument of another HasName type throws InvalidCastException.
        /// </summary>
        public bool EqualForObjectsInTableOnly(HasName hn)
        {
            return EqualD((MemberCan)hn);
        }
       

		public void SetDefaults()
		{
			MatName = null;
			StiffName = null;

			Tube.SetDefaults();
			Length = 0.0;
			JTP.Reinitialized();
            GapTo2ndBrace = 0.0;
            GapTo3rdBrace = 0.0;

            Eccentricity.SetDefaults();
            EndRelease.SetDefaults();

            IsLocalFy4CC = false;
            Fy4CC = 0;
            LcETL = 0;
            FatigueCheck = 0;
        }
       
		/// <summary>
		/// Drops the last character of the can name, so "M12a" gives "M12". A null or empty name
		/// gives null, and a one-character name gives an empty string.
		/// </summary>
		public string GetMemberName()
		{
			if ((Name == null) || (Name.Length < 1)) return null;
			return  Name.Substring(0, Name.Length - 1);
		}

		/// <summary>
		/// Shortens the can but never below zero, and a can without a positive length is left
		/// alone: Length 3 minus 1 gives 2, and minus 5 gives 0.
		/// </summary>
		public void SubtractCanLengthBy(double reducedLength)
		{
			if (Length <= 0) return;

			if (Length > reducedLength)
            {
                Length -= reducedLength; 
			}
            else 
            {
				Length = 0; 
			}
		}
        /// <summary>
        /// List including at least two free space distances to braces 
        /// with first one is the smaller one
        /// </summary>
        /// <param name="gapWidths"></param>
        public void SetGapWidths(SortedList gapWidths)
        {
            // Both gaps are reset first, so a list with one entry clears the third-brace gap and
            // an empty list clears both. Values are read by index in the list's key order and must
            // be boxed doubles, or the cast throws.
            GapTo2ndBrace = 0;
            GapTo3rdBrace = 0;

            int count = gapWidths.Count;

            if (count > 0)
            {
                GapTo2ndBrace = (double)gapWidths.GetByIndex(0);
            }

            if (count > 1)
            {
                GapTo3rdBrace = (double)gapWidths.GetByIndex(1);
            }
        }

        public static int WAVE_MOMENT_NOT_RELEVANT = -1;
        public static int WAVE_MOMENT_EXISTS = 0;
        public static int WAVE_MOMENT_NOT_EXIST = 1;
	}
}
