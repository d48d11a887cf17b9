/*
 * Holds one inelastic event of an element: its step, time, element type and number, a severity
 * code elemCode from 0 to 7, and two joint states. The string-array constructor parses a record
 * and passes its three raw event codes to SetInelasticEventCode. That method clears the code and
 * joints, then dispatches by elemType to a mapper that turns the raw codes into elemCode.
 * KeepWorst merges another record into this one, keeping the more severe code.
 */
using com.solvetix.Objects;

namespace com.solvetix.SpecialFiles
{
	public class MemberEventData:CapObject
	{
		public int eventStep = 0;
		public double eventTime = 0.0;
		public int elemType = 0;
		public int elemNum = -1; // for Beam and Pannel hinge only
		public int elemCode = 0;
		public int joint1 = 0;
		public int joint2 = 0;
		public MemberEventData():base()
		{
		}

		public MemberEventData(MemberEventData e)
		{
			SetMemberEventData(e);
		}
		public void SetMemberEventData(MemberEventData e)
		{
			eventStep = e.eventStep;
			eventTime = e.eventTime;
			elemType = e.elemType;
			elemNum = e.elemNum;
			elemCode = e.elemCode;
			joint1 = e.joint1;
			joint2 = e.joint2;
		}

		/// <summary>
		/// Fields are read by position: time, element type, an unused integer, element number,
		/// three raw event codes and the step; any parse failure throws.
		/// </summary>
		public MemberEventData(string[] data)
		{
			int[] eventCode = new int[3];
			eventTime = double.Parse(data[0]);
			elemType = int.Parse(data[1]);
			int.Parse(data[2]);//SN not in use
			elemNum = int.Parse(data[3]);
			eventCode[0] = int.Parse(data[4]);
			eventCode[1] = int.Parse(data[5]);
			eventCode[2] = int.Parse(data[6]);
			eventStep = int.Parse(data[7]);
			SetInelasticEventCode(eventCode);
		}
		/// <summary>
		/// Severity ranks indexed by elemCode for KeepWorst. In eventWeight21, for example, code 7
		/// ranks 8, while code 6 ranks only 2, below the 5 of code 1.
		/// </summary>
		static int[] eventWeight08 = new int[] {0, 3, 4, 1, 2, 0, 0, 5};
		static int[] eventWeight21 = new int[] {0, 5, 6, 3, 4, 1, 2, 8};
		/// <summary>
		/// The switch uses the incoming record's elemType. The time follows the code only when the
		/// code is replaced, while for types 4, 13, 14 and 21 each joint keeps its own maximum.
		/// </summary>
		public void KeepWorst( MemberEventData eData )
		{
			switch( eData.elemType )
			{
				case 4:
				case 13:
				case 14:
				case 21:
					if( eventWeight21[eData.elemCode] > eventWeight21[elemCode] )
					{
						elemCode = eData.elemCode;
						eventTime = eData.eventTime;
					}
					if( eData.joint1 > joint1 ) joint1 = eData.joint1;
					if( eData.joint2 > joint2 ) joint2 = eData.joint2 ;
					break;
				case 8:
					if( eventWeight08[eData.elemCode] > eventWeight08[elemCode] )
					{
						elemCode = eData.elemCode;
						eventTime = eData.eventTime;
					}
					break;
				default:
					if( eData.elemCode > elemCode ) 
					{
						elemCode = eData.elemCode;
						eventTime = eData.eventTime;
					}
					break;
			}
		}

		/// <summary>
		/// Raw codes 0 to 4 in the first slot are mapped; any other value leaves the reset code 0.
		/// </summary>
		private void SetInelasticEventCodeNLTruss(int[] eventCode)
		{
			if(eventCode[0] >= 100)
				elemCode = 0;
			switch(eventCode[0])
			{
				case 0:
					elemCode = 0;	// Elastic
					break;					
				case 1:
					elemCode =4;
					break;
				case 2:  //Buckling
				case 3:
				case 4:
					elemCode = 7;	// Hinge at both ends. 
					break;					
			}
		}
		/// <summary>
		/// joint1 copies the second raw code whatever the third code is.
		/// </summary>
		private void SetInelasticEventCodeMTrut(int[] eventCode)
		{
			switch(eventCode[2])
			{
				case 0:
					if(eventCode[1] == 1) { elemCode = 3;}
					break;					
				case 1:
					elemCode =4;
					break;
				case 2:
					elemCode = 1; // Hinge at I end
					break;
				case 3:
					elemCode = 2;  // Hinge at J end
					break;
				case 4:
					elemCode = 3; // Hinge at middle
					break;
				case 5:
				case 6:
				case 7:
					elemCode = 7;	// Hinge at both ends
					break;					
			}
			joint1 = eventCode[1];
		}
		private void SetInelasticEventCodeParallelBC(int[] eventCode)
		{
			joint1 = eventCode[0];
			joint2 = eventCode[1];
			elemCode = 0;
			// Example: codes (1, 2) give 6 here, since 2 exceeds 1; the InelasticBC mapper below
			// turns the same pair into 5.
			if(eventCode[0]+eventCode[1]>0)
			{
				if(eventCode[0]>2 || eventCode[1]>2)
					elemCode = 7;
				else if(eventCode[0]>1 || eventCode[1]>1)
					elemCode = 6;
				else
					elemCode = 5;
			}
		}
		private void SetInelasticEventCodeInelasticBC(int[] eventCode)
		{
			joint1 = eventCode[0];
			joint2 = eventCode[1];
			elemCode = 0;
			if(eventCode[0]+eventCode[1]>0)
			{
				if(eventCode[0]>3 || eventCode[1]>3)
					elemCode = 7;
				else if(eventCode[0]>2 || eventCode[1]>2)
					elemCode = 6;
				else
					elemCode = 5;
			}
		}
		private void SetInelasticEventCodeUBC(int[] eventCode)
		{
			// Third codes below 6 are graded by joints as in ParallelBC; a zero joint sum keeps
			// elemCode at 0 from the reset.
			if(eventCode[2]<6) 
			{
				joint1 = eventCode[0];
				joint2 = eventCode[1];
				if(eventCode[0]+eventCode[1]>0)
				{
					if(eventCode[0]>2 || eventCode[1]>2)
						elemCode = 7;
					else if(eventCode[0]==2 || eventCode[1]==2)
						elemCode = 6;
					else
						elemCode = 5;
				}
				return;
			}
			switch(eventCode[2])
			{
				case 6:
				case 7:
					elemCode = 1;  // Hinge at I end
					break;
				case 8:
					elemCode = 2; // Hinge at J end
					break;
				case 9:
				case 10:
				case 11:
					elemCode = 3; // Hinge at middle
					break;
				case 12:
					elemCode = 4; // Truss yield
					break;					
				case 13:
					elemCode = 3;  // Hinge at Rocking U
				    break;					
				case 14:
					elemCode = 7; // Total Failure all four Hngs
				    joint1 = 0;
				    joint2 = 0;
					break;					
			}
		}

		public void SetInelasticEventCode(int[] eventCode)
		{
			// Resetting first means element types without a mapper, and raw codes that no case
			// matches, end as code 0 with both joints 0.
			joint1 = 0;
			joint2 = 0;
			elemCode = 0;
			
			switch(elemType)
			{
				// Nonlinear Truss
				case 1:
					SetInelasticEventCodeNLTruss(eventCode);
					break;
				// MTruss
				case 8:
					SetInelasticEventCodeMTrut(eventCode);
					break;
				// ParallelBC
				case 4:
					SetInelasticEventCodeParallelBC(eventCode);
					break;
				// Nonlinear Beam-Column
				case 12:
				// Level Two Universal Nonlinear Beam-Column
				case 13:
				// Level Two Universal Nonlinear SBrace-Column
				case 14:				
				// TS Professional beam-column
				case 18:	
					SetInelasticEventCodeInelasticBC(eventCode);
					break;
				// Universal Nonlinear Beam-Column
				case 21:	
					SetInelasticEventCodeUBC(eventCode);
					break;
				default:
					break;
			}
		}
	}
}
