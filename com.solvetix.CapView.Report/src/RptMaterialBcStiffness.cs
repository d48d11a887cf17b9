/*
 * Builds a table of beam-column stiffness ratios for the selected materials, with one row per
 * material and thirteen columns. The first column is the material name; the rest are the axial,
 * torsional and two bending rigidity ratios for the second, third and fourth values, each taken
 * against the first. The public SetData passes the inherited Materials list to the protected
 * SetData, which fills Data. The NoDefault subclass first keeps only the materials whose stiffness
 * ratios differ from a tubular default set, then passes that shorter list to the same protected
 * SetData. Title, Title2 and Headers are plain strings set apart from the data.
 */
using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	///	RptMaterialBcStiffness is the report for the Material Beam-Column Stiffness Report in ReportWindow.
	/// </summary>
	public class RptMaterialBcStiffness : RptMaterialSelectedOnly
	{
		public RptMaterialBcStiffness() 
		{
			this.Title2 = "//" + CapPropList.IEF_MATERIAL_BC_STIFFNESS + " (" + Unit.GetCurrentUnits() + ")";
		}

		public override void SetTitle() 
		{
			this.Title = "//CAP Member Material Beam-Column Stiffness Report for Selected Members " + this.GetTitleAppended();;
		}	//	SetTitle()
	
		public override void SetHeaders() 
		{
			this.Headers = new string[] { 
											"//Material_Name",  
											"EAx2/EAx1", 
											"GIx2/GIx1", 
											"EIy2/EIy1", 
											"EIz2/EIz1", 
											"EAx3/EAx1", 
											"GIx3/GIx1", 
											"EIy3/EIy1", 
											"EIz3/EIz1", 
											"EAx4/EAx1", 
											"GIx4/GIx1", 
											"EIy4/EIy1", 
											"EIz4/EIz1"
										};
		}

		public override void SetData() 
		{
			this.SetData(this.Materials);
		}

		protected void SetData(IList materials) 
		{

			// A null list gives zero rows instead of an exception, so Data becomes an empty array
			// that is 13 columns wide.
			int	rows = materials == null ? 0 :materials.Count;
			this.Data = new string[rows, 13];

			for(int i = 0; i < rows; i ++) 
			{
				DrGenericMaterial m = (DrGenericMaterial) materials[i];
				MatBeamColRatio b = m.Bc;
				
				this.Data[i, 0] = m.Name;
				// Columns are grouped by ratio: columns 1 to 4 read First, 5 to 8 read Second and
				// 9 to 12 read Third of the A, T, My and Mz rigidity pairs. This follows the
				// header order EAx2/EAx1 through EIz4/EIz1, so reordering either side misaligns
				// the table.
				this.Data[i, 1] = ToDisplayString(b.ARigidity.First);
				this.Data[i, 2] = ToDisplayString(b.TRigidity.First);
				this.Data[i, 3] = ToDisplayString(b.MyRigidity.First);
				this.Data[i, 4] = ToDisplayString(b.MzRigidity.First);
				this.Data[i, 5] = ToDisplayString(b.ARigidity.Second);
				this.Data[i, 6] = ToDisplayString(b.TRigidity.Second);
				this.Data[i, 7] = ToDisplayString(b.MyRigidity.Second);
				this.Data[i, 8] = ToDisplayString(b.MzRigidity.Second);
				this.Data[i, 9] = ToDisplayString(b.ARigidity.Third);
				this.Data[i, 10] = ToDisplayString(b.TRigidity.Third);
				this.Data[i, 11] = ToDisplayString(b.MyRigidity.Third);
				this.Data[i, 12] = ToDisplayString(b.MzRigidity.Third);
			}	//	for()
		}
	}	//	RptMaterialBcStiffness

	/// <summary>
	///	RptMaterialBcStiffnessNoDefault is the report for the Material Beam-Column Stiffness Report in ReportWindow.
	/// </summary>
	public class RptMaterialBcStiffnessNoDefault : RptMaterialBcStiffness
	{
		public RptMaterialBcStiffnessNoDefault() {}

		public override void SetTitle() 
		{
			this.Title = "//CAP Member Material Beam-Column Stiffness Report for Selected Members (No Default) " + 
						this.GetTitleAppended();;
		}	//	SetTitle()
	
		public override void SetData() 
		{
			ArrayList list = new ArrayList();
			// The reference is a new MatBeamColRatio with tubular defaults, and a material is kept
			// only if its ratios differ from these.
			MatBeamColRatio def = new MatBeamColRatio();
			def.SetDefaultsForTubular();

			foreach(DrGenericMaterial m in 	this.Materials) 
			{
				MatBeamColRatio mat = m.Bc;

				// The filter goes through EqualDStiffness, so only the stiffness ratios decide which
				// rows appear here.
				if (!mat.EqualDStiffness(def)) 
				{
					list.Add(m);
				}
			}	//	foreach()

			// This reuses the base row builder, so filtered and unfiltered reports share one
			// column layout; if no material differs, the table is empty.
			this.SetData(list);
		}
	}	//	RptMaterialBcStiffnessNoDefault
}	//	namespace
