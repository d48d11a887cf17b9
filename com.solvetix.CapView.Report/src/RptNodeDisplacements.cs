/*
 * Tabulates the displacements and rotations of one node for each load step, from a list keyed by
 * step number. Only the degrees of freedom flagged in DOFs get columns, or all six when DOFs is
 * null. SetData builds the headers first, because the column count depends on DOFs, and then fills
 * each row in the same order.
 */
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Printing;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Summary description RptNodeDisplacements.
	/// </summary>
	public class RptNodeDisplacements : RptNodes
	{
		private SortedList DeformedList;
		private Bool6D DOFs;
		private string NodeName;

		public RptNodeDisplacements (SortedList deformedList, Bool6D dofs, string nodeName)
		{
			DeformedList = deformedList;
			DOFs = dofs;
			NodeName = nodeName;
		} // end of Constructor

		public override void SetTitle ()
		{
			Title = "//CAP Nodal Displacement Report for Node " + NodeName + 
				GetTitleAppended ();
		} // end of SetTitle

		public override void SetHeaders ()
		{
			//do nothing. put it here to override the base method.
		} // end of SetHeaders

		private void SetHeadersFirst ()
		{
			if (DOFs == null)
			{
				Headers = new string [] {"//Load_Step", "X_Disp", "Y_Disp", "Z_Disp", 
										"X_Rot", "Y_Rot", "Z_Rot"};
			}
			else
			{
				ArrayList headers = new ArrayList ();
				headers.Add ("//Load_Step");
				if (DOFs.X)
					headers.Add ("X_Disp");
				if (DOFs.Y)
					headers.Add ("Y_Disp");
				if (DOFs.Z)
					headers.Add ("Z_Disp");
				if (DOFs.Rx)
					headers.Add ("X_Rot");
				if (DOFs.Ry)
					headers.Add ("Y_Rot");
				if (DOFs.Rz)
					headers.Add ("Z_Rot");

				Headers = VectorUtil.ToStrings (headers);
			}
		} // end of SetHeadersFirst

		public override void SetData ()
		{
			SetHeadersFirst ();
			int n = (DeformedList == null) ? 0 : DeformedList.Count;
			// With no steps, SetData returns after setting the headers and leaves Data as it was.
			if (n == 0)
				return;
			int ncols = Headers.Length;
			Data = new string [n, ncols];
			bool all = (DOFs == null);

			for (int i = 0; i < n; i ++)
			{
				int key = (int) DeformedList.GetKey (i);
				Double6D deformed = (Double6D) DeformedList [key];
				Data [i, 0] = key.ToString ();
				// A step with a null entry keeps only its step number.
				if (deformed != null)
				{
					// nc moves right only for included components. With only X and Rz flagged, the
					// values land in columns 1 and 2, under X_Disp and Z_Rot.
					int nc = 1;
					if (all || DOFs.X)
					{
						Data [i, nc] = ToDisplayString (Unit.FromDbLength (deformed.Data [0]));
						nc ++;
					}
					if (all || DOFs.Y)
					{
						Data [i, nc] = ToDisplayString (Unit.FromDbLength (deformed.Data [1]));
						nc ++;
					}
					if (all || DOFs.Z)
					{
						Data [i, nc] = ToDisplayString (Unit.FromDbLength (deformed.Data [2]));
						nc ++;
					}
					if (all || DOFs.Rx)
					{
						// Rotations are shown as stored; only the three displacements go through
						// length conversion.
						Data [i, nc] = ToDisplayString (deformed.Data [3]);
						nc ++;
					}
					if (all || DOFs.Ry)
					{
						Data [i, nc] = ToDisplayString (deformed.Data [4]);
						nc ++;
					}
					if (all || DOFs.Rz)
					{
						Data [i, nc] = ToDisplayString (deformed.Data [5]);
						nc ++;
					}
				}
			}
		} // end of SetData
	} // end of RptNodeDisplacements
} // end of com.solvetix.CapView.Report
