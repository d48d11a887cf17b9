/*
 * Vessel RAO settings: a data format, the source, sampling and heading values, names, and a
 * SortedList of RAO entries keyed by double. Set and the copy constructor copy every field and
 * rebuild the list through SetRAOsFrom. EqualD compares the settings field by field and then the
 * list entry by entry in key order.
 */
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System;
using System.Collections;

namespace com.solvetix.CapView.Objects
{
	public class VesselRAOs : CapObject
	{
		public const int DataFormatVersion = 0;

		public int CurrentDataFormat;	// 0.  ssrao4.3		
		public string DataFileFirstName;
		public int SourceType;
		public int NoOfDataPoints;
		public double TimeInterval;
		public int InterpolationScheme;				
		public double HeadingAngleInDeg;		
		public string IrrWaveName;
		public double RampTime;

		public string TimeRecordName;

		public SortedList RAOs = new SortedList();

		#region constructors
		public VesselRAOs() {}					
		public VesselRAOs(VesselRAOs vRao)
		{
			Set(vRao);
		}
		public void Set(VesselRAOs vRao)
		{			
			CurrentDataFormat = vRao.CurrentDataFormat;
			DataFileFirstName = vRao.DataFileFirstName;
			SourceType = vRao.SourceType;
			NoOfDataPoints = vRao.NoOfDataPoints;
			TimeInterval = vRao.TimeInterval;
			InterpolationScheme = vRao.InterpolationScheme;
			HeadingAngleInDeg = vRao.HeadingAngleInDeg;
			IrrWaveName = vRao.IrrWaveName;
			RampTime = vRao.RampTime;
			TimeRecordName = vRao.TimeRecordName;
			SetRAOsFrom(vRao.RAOs);			
		}
		/// <summary>
		/// Clears first and then adds each pair, so keys must be doubles. The values added are the
		/// same objects held in raos, not new RAO instances.
		/// </summary>
		public void SetRAOsFrom(SortedList raos)
		{
			RAOs.Clear();
			foreach(double key in raos.GetKeyList())
				RAOs.Add(key, raos[key]);						
		}
		#endregion constructors
		
		#region Object overrides
		/// <summary>
		/// DataFileFirstName is not compared. Integers use !=, while doubles and strings use the
		/// inherited EqualD overloads.
		/// </summary>
		public bool EqualD(VesselRAOs vRao)
		{
			if(CurrentDataFormat != vRao.CurrentDataFormat) return false;
			if(SourceType != vRao.SourceType) return false;
			if(NoOfDataPoints != vRao.NoOfDataPoints) return false;
			if(InterpolationScheme != vRao.InterpolationScheme) return false;			
			// Checking the counts first keeps the index loop below in range for both lists.
			if(RAOs.Count != vRao.RAOs.Count) return false;
			
			if(!EqualD(HeadingAngleInDeg, vRao.HeadingAngleInDeg)) return false;
			if(!EqualD(RampTime, vRao.RampTime)) return false;
			if(!EqualD(TimeInterval, vRao.TimeInterval)) return false;						
		
			if(!EqualD(IrrWaveName, vRao.IrrWaveName))return false;
			if(!EqualD(TimeRecordName, vRao.TimeRecordName)) return false;

			// A SortedList keeps its keys in ascending order, so index i pairs the i-th smallest
			// key of each list. For example, keys {0.5, 1.0} against {0.5, 1.2} differ at i = 1 if
			// EqualD separates 1.0 from 1.2.
			for(int i = 0; i < this.RAOs.Count; i++)
			{
				if(!EqualD((double)RAOs.GetKey(i), (double)vRao.RAOs.GetKey(i))) return false;
				if(!((RAO)RAOs.GetByIndex(i)).EqualD((RAO)vRao.RAOs.GetByIndex(i))) return false;
			}

			return true;
		}		
		#endregion Object overrides
	}
}
