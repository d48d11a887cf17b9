/*
 * Builds the member deformation table for one load step. Group and member names are filled per
 * member. The fourteen deformation arrays, global and system for each axis, are handed with the
 * element ids to ToSeaStar for the current load case and step. The values in those arrays are then
 * formatted into the table.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Results.Forms {
	/// <summary>
	/// This class builds the member deformation report for a load step
	/// </summary>
	public	class	RptMembersDeformations	: RptMembersDeformationsBase {

		/// <summary>
		/// The load step passed to ToSeaStar with the current load case name.
		/// </summary>
		public int LoadStep;

		public RptMembersDeformations(int loadStep) {
			LoadStep = loadStep;
		}

		public override void SetData() {
			SetDataAll();
		}

		private void SetDataAll()
		{
			// Data has one row per member, and its arrays share the member's row index.
			int		nb = members.Length;
			Data = new string[nb, NoOfColumns];

			int		[]	elemId   = new int  [nb];
			int		[]	elemType = new int	[nb];
			int		[]	ononum	 = new int	[nb];
			string	[]	labels	 = new string[nb];
			float		[]	px_global	= new float	[nb];
			float		[]	py_global	= new float	[nb];
			float		[]	pz_global	= new float	[nb];
			float		[]	rx_global	= new float	[nb];
			float		[]	ry_global	= new float	[nb];
			float		[]	rz_global	= new float	[nb];
			float		[]	px_system	= new float [nb];
			float		[]	py_system	= new float [nb];
			float		[]	pz_system	= new float [nb];
			float		[]	rx_system	= new float [nb];
			float		[]	ry_system	= new float [nb];
			float		[]	rz_system	= new float [nb];

			// Every deformation slot starts at zero, so any value the ToSeaStar call leaves unset
			// shows as zero.
			for ( int i=0; i<nb; i++) {
				DrGenericMember	mbr = (DrGenericMember)members[i];
				DrGroup	grp		= GetGroup(mbr.Name);
				elemType		[i]	= grp.ElementType;

				Data[i, 0 ]	= GetGroupName(mbr.Name);
				Data[i, 1]	= GetMemberName(mbr.Name);
				labels		[i]	= mbr.Name;
				elemId		[i]	= grp.SequenceNumber;
				ononum      [i]	= mbr.ObjectNumber;

				px_global	[i]	= (float) 0;
				py_global	[i]	= (float) 0;
				pz_global	[i]	= (float) 0;
				rx_global	[i]	= (float) 0;
				ry_global	[i]	= (float) 0;
				rz_global	[i]	= (float) 0;
				px_system	[i]	= (float) 0;
				py_system	[i]	= (float) 0;
				pz_system	[i]	= (float) 0;
				rx_system	[i]	= (float) 0;
				ry_system	[i]	= (float) 0;
				rz_system	[i]	= (float) 0;
			}

			// The arrays are passed by reference and read back afterwards, so this call is
			// expected to fill them in place. The count nb sets how many entries it uses.
			ToSeaStar.ReportSeaStarDatafileProcessCodes(
				ToSeaStar.GetRptComponentsDef(
						LoadCaseUtil.GetLoadCaseFullName(),
						px_global,
						py_global,
						pz_global,
						rx_global,
						ry_global,
						rz_global,
						px_system,
						py_system,
						pz_system,
						rx_system,
						ry_system,
						rz_system,
						elemId,
						ononum,
						null,
						nb,
						LoadStep,
						labels));

			// Only translations are scaled by this multiplier, and rotations are shown unscaled.
			double	lengthMultiplier	= Unit.GetLengthMultiplier();

			for (	int i=0; i<nb; i++) {
				// Columns 2 to 7 hold rotations in the order Y, Z, X, each as a global and system
				// pair.
				Data[i, 2 ]	= ToDisplayString( (double) ry_global[i] );
				Data[i, 3 ]	= ToDisplayString( (double) ry_system[i] );
				Data[i, 4 ]	= ToDisplayString( (double) rz_global[i] );
				Data[i, 5 ]	= ToDisplayString( (double) rz_system[i] );
				Data[i, 6 ]	= ToDisplayString( (double) rx_global[i] );
				Data[i, 7 ]	= ToDisplayString( (double) rx_system[i] );

				// Columns 8 to 13 hold X, Y and Z translations as global and system pairs. With a
				// multiplier of 12, a stored 0.5 displays as 6.
				Data[i, 8 ]	= ToDisplayString( lengthMultiplier * px_global[i] );
				Data[i, 9 ]	= ToDisplayString( lengthMultiplier * px_system[i] );
				Data[i, 10]	= ToDisplayString( lengthMultiplier * py_global[i] );
				Data[i, 11]	= ToDisplayString( lengthMultiplier * py_system[i] );
				Data[i, 12]	= ToDisplayString( lengthMultiplier * pz_global[i] );
				Data[i, 13]	= ToDisplayString( lengthMultiplier * pz_system[i] );

			}
		}


	}

}
