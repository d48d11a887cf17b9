/*
 * Builds a table of beam-column strength ratios for the selected materials, with one row per
 * material and ten columns. The columns are the name, then the force, torsion, My and Mz ratios
 * for the second and third values against the first, then only the force ratio for the fourth. The
 * public SetData passes the inherited Materials list to the protected SetData. The NoDefault
 * subclass first keeps only materials whose strength ratios differ from a tubular default set,
 * then reuses the same row builder.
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
	///	RptMaterialBcStrength is the report for the Material Beam-Column Strength Report in ReportWindow.
	/// </summary>
	public class RptMaterialBcStrength : RptMaterialSelectedOnly
	{
		public RptMaterialBcStrength() 
		{
			this.Title2 = "//" + CapPropList.IEF_MATERIAL_BC_STRENGTH + " (" + Unit.GetCurrentUnits() + ")";
		}

		public override void SetTitle() 
		{
			this.Title = "//CAP Member Material Beam-Column Strength Report for Selected Members " + this.GetTitleAppended();;
		}	//	SetTitle()
	
		public override void SetHeaders() 
		{
			this.Headers = new string[] { 
											"//Material Name",  
											"F2/F1", 
											"T2/T1", 
											"My2/My1", 
											"Mz2/Mz1", 
											"F3/F1", 
											"T3/T1", 
											"My3/My1", 
											"Mz3/Mz1", 
											"F4/F1"
										};
		}

		public override void SetData() 
		{
			this.SetData(this.Materials);
		}

		protected void SetData(IList materials) 
		{

			// A null list gives zero rows, so Data becomes an empty array that is 10 columns wide.
			int	rows = materials == null ? 0 :materials.Count;
			this.Data = new string[rows, 10];

			for(int i = 0; i < rows; i ++) 
			{
				DrGenericMaterial m = (DrGenericMaterial) materials[i];
				MatBeamColRatio b = m.Bc;

				this.Data[i, 0] = m.Name;
				// Columns 1 to 4 read First and 5 to 8 read Second of the A, T, My and Mz ratio
				// pairs, matching the header order F2/F1 through Mz3/Mz1.
				this.Data[i, 1] = ToDisplayString(b.ARatio.First);
				this.Data[i, 2] = ToDisplayString(b.TRatio.First);
				this.Data[i, 3] = ToDisplayString(b.MyRatio.First);
				this.Data[i, 4] = ToDisplayString(b.MzRatio.First);
				this.Data[i, 5] = ToDisplayString(b.ARatio.Second);
				this.Data[i, 6] = ToDisplayString(b.TRatio.Second);
				this.Data[i, 7] = ToDisplayString(b.MyRatio.Second);
				this.Data[i, 8] = ToDisplayString(b.MzRatio.Second);
				// Only the axial Third value is reported, which closes the table at ten columns;
				// any added column needs a wider array and a matching header.
				this.Data[i, 9] = ToDisplayString(b.ARatio.Third);
			}	//	for()
		}
	}	//	RptMaterialBcStrength

	/// <summary>
	///	RptMaterialBcStrengthNoDefault is the report for the Material Beam-Column Strength Report in ReportWindow.
	/// </summary>
	public class RptMaterialBcStrengthNoDefault : RptMaterialBcStrength
	{
		public RptMaterialBcStrengthNoDefault() {}

		public override void SetTitle() 
		{
			this.Title = "//CAP Member Material Beam-Column Strength Report for Selected Members (No Default) " + 
				this.GetTitleAppended();;
		}	//	SetTitle()
	
		public override void SetData() 
		{
			ArrayList list = new ArrayList();
			MatBeamColRatio def = new MatBeamColRatio();
			def.SetDefaultsForTubular();
			
			foreach(DrGenericMaterial m in 	this.Materials) 
			{
				MatBeamColRatio mat = m.Bc;

				// Only the strength comparison decides, so a material that differs from the
				// defaults in stiffness alone does not appear in this report.
				if (!mat.EqualDStrength(def)) 
				{
					list.Add(m);
				}
			}	//	foreach()

			this.SetData(list);

		}
	}	//	RptMaterialBcStrengthNoDefault
}	//	namespace
