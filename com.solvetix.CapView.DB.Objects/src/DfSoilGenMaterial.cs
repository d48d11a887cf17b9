/*
 * Reads one soil material record from a fixed binary layout. Thirteen leading integers are
 * skipped, then come a 16-character name, nine material constants, two 8-entry curve tables filled
 * at indices 1 to 8, the point counts and six scale factors. The reads must stay in this exact
 * order.
 */
using System.IO;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
	public class DfSoilGenMaterial : SoilGenMaterial
	{
		#region Construction

		public DfSoilGenMaterial()
		{
		}

		#endregion Construction

		#region Methods

		public virtual bool Read(BinaryReader inFile)
		{
			inFile.ReadInt32();
			inFile.ReadInt32();
			inFile.ReadInt32();
			inFile.ReadInt32();

			inFile.ReadInt32();
			inFile.ReadInt32();
			inFile.ReadInt32();
			inFile.ReadInt32();
			inFile.ReadInt32();
			inFile.ReadInt32();
			inFile.ReadInt32();
			inFile.ReadInt32();
			inFile.ReadInt32();

			// The name is always 16 characters as stored; any padding is kept in the string.
			Name = new string(FileUtil.ReadChars(inFile, 16));

			Gamma = inFile.ReadDouble();
			GMod = inFile.ReadDouble();
			BetaL = inFile.ReadDouble();
			BetaA = inFile.ReadDouble();
			LamdaL = inFile.ReadDouble();
			LamdaA = inFile.ReadDouble();
			SigDefL = inFile.ReadDouble();
			SigDefA = inFile.ReadDouble();
			Exponent = inFile.ReadDouble();

			// Index 0 of Py and Tqz is never filled by this reader.
			for(int i = 1; i<9; i++)
			{
				Py[i].Yv = inFile.ReadDouble();
				Py[i].Pv = inFile.ReadDouble();
				Py[i].Pd = inFile.ReadDouble();
			}

			for(int i = 1; i<9; i++)
			{
				Tqz[i].Yv = inFile.ReadDouble();
				Tqz[i].Pv = inFile.ReadDouble();
				Tqz[i].Pd = inFile.ReadDouble();
			}

			NYPoints = inFile.ReadInt32();
			NZPoints = inFile.ReadInt32();

			Sfy = inFile.ReadDouble();
			Sfz = inFile.ReadDouble();
			Sfvp = inFile.ReadDouble();
			Sfvt = inFile.ReadDouble();
			Sfdp = inFile.ReadDouble();
			Sfdt = inFile.ReadDouble();

			return true;
		}

		#endregion Methods
	}
}
