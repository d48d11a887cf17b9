/*
 * Base for text files of member-end forces. A subclass's GetAllData returns member id to
 * Double12D, and this class walks that list in key order with Rewind and GetNextRecord, or looks
 * up one member with GetForces, which gives null when the member is absent.
 */
using System;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using System.Windows.Forms;

namespace com.solvetix.SpecialFiles
{
	public abstract class FileMemberForces: TextFile
	{
		public com.solvetix.Objects.Double12D CurrentForce = null;

		public abstract SortedList GetAllData();

		public FileMemberForces(string path, string fileName)
			: base(path, fileName)
		{
		}

		public int CurrentMember = -1;
 
		private int currentForceIndex = -1;
		public void Rewind()
		{
			currentForceIndex = -1;
		}
		/// <summary>
		/// Fetches the list on each call. Past the end it resets the cursor, so the next call
		/// starts again at the first member.
		/// </summary>
		public bool GetNextRecord()
		{
			SortedList forcedata = GetAllData();
		  	currentForceIndex++;
			if (forcedata != null && currentForceIndex < forcedata.Count)
			{
				this.CurrentMember = (int)forcedata.GetKey(currentForceIndex);
				this.CurrentForce = (com.solvetix.Objects.Double12D)forcedata.GetByIndex(currentForceIndex);
				return true;
			}

			currentForceIndex = -1;
			return false;
		}

		public com.solvetix.Objects.Double12D GetForces(int iMeme)
		{
			SortedList forcedata = GetAllData();
			if (forcedata == null || !forcedata.ContainsKey(iMeme)) return null;

			return (com.solvetix.Objects.Double12D)forcedata[iMeme];
		}

	}
}
