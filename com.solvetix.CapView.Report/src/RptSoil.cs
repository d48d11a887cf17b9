/*
 * Collects soil P-Y material records and reports their general properties. The AllSoil flag set at
 * construction decides whether selection reads every material from DbSoilPyMat, or only those
 * named by selected pile elements outside soil-profile groups. RptSoilGeneral then writes sixteen
 * columns per material, converting densities, stresses and lengths through Unit and printing the
 * other factors as stored.
 */
using System;
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
	public abstract class RptSoil : Rpt
	{
		public ArrayList Materials = null;
		/// <summary>
		/// True reports every material; false limits the report to the pile selection.
		/// </summary>
		public bool AllSoil = true;
		public RptSoil(bool all) : base()
		{
			AllSoil = all;
		}
		public override void  GetSelected(object objOfInterest)
		{
			if (HasName(objOfInterest) && objOfInterest is DrSoilPyMat)
			{
				// Materials is created only when null, so repeated single-object calls add to the
				// existing list rather than replace it, while the fallback selection rebuilds it.
				if (Materials == null)
				{
					Materials = new ArrayList();
				}
				Materials.Add(objOfInterest);
			}
			else
			{
				GetSelected();
			}
		}
		public override void  GetSelected()
		{
			if (AllSoil)
			{
				GetAll();
			}
			else
			{
				GetThoseInSelectedPSAS();
			}
		}

		public void  GetThoseInSelectedPSAS()
		{
			Materials = new ArrayList();
			// Used only as a name set, with null values; piles with materials A, A and B give the
			// keys A and B.
			SortedList matL = new SortedList();
			foreach (DrPileElem m in DbScreen.PileElem.GetSelectedList())
			{
				if (m.MatName != null && m.MatName.Trim().Length != 0)
				{
					string groupName = GroupBase.GetGroupName(m.Name);
					// Piles in groups that the soil profiles treat as a profile model are skipped.
					if (!DbScreen.SoilProfiles.IsSoilProfileModel(groupName) && !matL.Contains(m.MatName))
					{
						matL.Add(m.MatName, null);
					}
				}
			}
			DbSoilPyMat db = new DbSoilPyMat();
			// First positions on the first record and Next advances until it returns false, so the
			// first record is checked before the loop; matches are kept in database order, not
			// name order.
			if (db.First())
			{
				if (matL.Contains(db.SoilPyMat.Name))
				{
					Materials.Add(db.SoilPyMat);
				}
				while (db.Next())
				{
					if (matL.Contains(db.SoilPyMat.Name))
					{
						Materials.Add(db.SoilPyMat);
					}
				}
			}
		}
		public void  GetAll()
		{
			Materials = new ArrayList();
			DbSoilPyMat db = new DbSoilPyMat();
			if (db.First())
			{
				Materials.Add(db.SoilPyMat);
				while (db.Next())
				{
					Materials.Add(db.SoilPyMat);
				}
			}
		}
	}

    public class RptSoilGeneral : RptSoil
	{
		public RptSoilGeneral(bool allSoil) : base(allSoil)
		{
            Title2 = "//" + CapPropList.IEF_SOIL_GENERAL + " (" + Unit.GetCurrentUnits() + ")";
		}
		public override void  SetTitle()
		{
			Title = "//CAP " + CapPropList.IEF_SOIL_GENERAL + " Report for Soil Materials" + GetTitleAppended();
		}
		public override void  SetHeaders()
		{
			string spu = Unit.GetStressUnit() + ")";
			string wdu = Unit.GetWeightDensityUnit() + ")";
			Headers = new string[]{"//Soil_Mat_Name", "Submerged_Unit_Weight(" + wdu, "Shear_Modulus_for_Radiation_Damping(" + spu, "Lateral_Beta", "Axial_Beta", "Lateral_Lamda", "Axial_Lamda", "Lateral_Signif._Deform", "Axial_Signif._Deform", "Nonlinear_Effect_Exponent", "P-Y_SF_for_Y", "T-Z_SF_for_Z", "Virgin_P-Y_SF_for_P", "Virgin_T-Z_for_T", "Degraded_P-Y_SF_for_P", "Degraded_T-Z_SF_for_T"};
		}
		public override void  SetData()
		{
			int count = (Materials == null) ? 0 : Materials.Count;
			Data = new string[count, 16];
			for (int i = 0; i < count; i++)
			{
				DrSoilPyMat p = ((DrSoilPyMat) Materials[i]);
				Data[i, 0] = p.Name;
				Data[i, 1] = ToDisplayString(Unit.FromDbWeightDensity(p.gamma));
				Data[i, 2] = ToDisplayString(Unit.FromDbStress(p.gMod));
				Data[i, 3] = ToDisplayString(p.betaL);
				Data[i, 4] = ToDisplayString(p.betaA);
				Data[i, 5] = ToDisplayString(p.lamdaL);
				Data[i, 6] = ToDisplayString(p.lamdaA);
				Data[i, 7] = ToDisplayString(Unit.FromDbLength(p.sigDefL));
				Data[i, 8] = ToDisplayString(Unit.FromDbLength(p.sigDefA));
				Data[i, 9] = ToDisplayString(p.exponent);
				Data[i, 10] = ToDisplayString(p.sfy);
				Data[i, 11] = ToDisplayString(p.sfz);
				Data[i, 12] = ToDisplayString(p.sfvp);
				Data[i, 13] = ToDisplayString(p.sfvt);
				Data[i, 14] = ToDisplayString(p.sfdp);
				Data[i, 15] = ToDisplayString(p.sfdt);
			}
		}
	}
}
