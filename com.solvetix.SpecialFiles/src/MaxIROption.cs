namespace com.solvetix.SpecialFiles
{
	/// <summary>
	/// Display choices for interaction ratios; the codes are listed beside the two int fields.
	/// </summary>
	public class MaxIROption
	{
		public int IrDisplayType;  // 0-Show Member IR, 1-Show Joint IR, 2-Show Member and Joint IR
		public int DisplayValueOption; // 0-Inelastic Joint only, 1-All members, 2-Select and then show IRs
		public bool DisplayJointIR
		{
			get{ return IrDisplayType==1 || IrDisplayType==2;}
		}
		public bool DisplayMemberIR
		{
			get{ return IrDisplayType==0 || IrDisplayType==2;}
		}
		public bool includePrevious = true;
		public int  currentloadStep = -1;
		public MaxIROption()
		{
		}

		/// <summary>
		/// Values are shown for every member with option 1, only for queried selections with option
		/// 2, and never otherwise.
		/// </summary>
		public bool IsIrValueShown( bool querySelected )
		{
			if( DisplayValueOption  == 0 ) return false;
			if( DisplayValueOption == 1 ) return true;
			if( DisplayValueOption == 2 & querySelected ) return true;
			return false;
		}
	}
}
