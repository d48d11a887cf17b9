/*
 * Derives a truss section's axial value, wall thickness and hydrodynamic data from a member's
 * tubular, AISC or general section. Write emits these as one line, followed by the hydro block.
 * Equality compares only Area, Thickness and Hydro.
 */
using System;
using System.IO;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.SeaStar
{
	public class E01Section : SsBase, IEqual, IWrite
	{
		public double Area;
		public double Thickness;
		public SecHydroForce Hydro;
		/// <summary>
		/// The default of 2 holds only for the parameterless constructor; the other constructor
		/// overwrites it.
		/// </summary>
		public int SeaStarVersion = 2;

		protected DfEditMacro editMacro;

		public E01Section()
		{
		}

		public E01Section(DrGenericMember elem, DfEditMacro em, int ssVersion)
		{
			// Hydro and editMacro must be set before ConvertFrom, because it reads both.
			SeaStarVersion = ssVersion;
			Hydro = new SecHydroForce(ssVersion);
			editMacro = em;
			ConvertFrom(elem, em);
		}
		
		//*****************************************
		public bool Equal(object sec)
		{
			return (sec is E01Section) && Equals((E01Section)sec);
		}

		public bool Equals(E01Section sec)
		{
			if (Area != sec.Area ||
				Thickness != sec.Thickness)
				return false;

			return Hydro.Equal(sec.Hydro);
		}

		public virtual void ConvertFrom(DrGenericMember elem, DfEditMacro em)
		{
			//=====Marine growth
			double marg = elem.GetMarineGrowth();
			// Marine growth density is read from the global properties only when the member has
			// growth; otherwise Hydro keeps its own value.
			if (marg != 0)
				Hydro.MarineGrowthDensity = 
					GS.GetDouble(CapPropList.MARINE_GROWTH_DENSITY, 0);

			//=====wave load coefficients	
			Hydro.Coeffs = elem.GetWaveLoadCoeffs();

			//=====Cross-section
			switch (elem.SecType)
			{
				case (int) Entity.TUBULAR:
					SecTube tube = null;
					// Any equivalent-diameter setting other than NoAdjustment uses the member's
					// equivalent tube.
					if (editMacro.EquivalentDiameterType != EditMacro.NoAdjustment)
					{
						tube = elem.GetEquivalentTube();
					}
					else
					{
						tube = new SecTube(elem.Tube);
					}

					// For tubes, Area holds the outside diameter, not an area. E01List relies on
					// this when it rebuilds a SecTube from Area and Thickness.
					Area = tube.OutsideDiameter;
					Thickness = tube.WallThickness;
					Hydro.SetTube(tube, marg);
					break;

				case (int) Entity.AISC_EXPANDED:
					SecAISC aisc = elem.GetAiscExpandedAtMidPoint();
					if (aisc == null)
						throw new Exception("Data Error: Member, " + 
							elem.Name + ", has a undefined special (AISC) section, " +
							elem.SecName + ".");

					// Thickness stays 0 for AISC and general sections, so E01List skips its
					// pipe-density update for them.
					Area = aisc.GetAxialArea();
					Hydro.SetAisc(aisc, marg);
					editMacro.UpdateHydroForceDragCoefficients(Hydro, aisc, elem, marg);
					// Rotation happens after the hydro data and drag coefficients have been taken
					// from the section.
					aisc.Rotate(elem.AngleInDegMSR);
					break;

				case (int) Entity.GENERAL:
					SecGeneral secGen = DbScreen.SecGen.GetSecGeneral(elem.SecName);
					if (secGen == null)
						throw new Exception("Data Error: Member, " + 
							elem.Name + ", has a undefined general section, " +
							elem.SecName + ".");

					Area = secGen.AreaAxial;
					Hydro.Set(secGen.WaveDiameter, marg);
					Hydro.SH.RiserIntD = secGen.InternalFluidDiameter;
					break;

				// Other section types leave Area and Thickness at 0.
				default:
					break;
			}
		
			// Coefficients are pushed back to the member only when wave loads are on and the
			// coefficient type is ASK. The last argument says whether marine growth is present.
			if (em.WaveLoad == EditMacro.WAVE_LOAD_ON && 
				em.WaveCoefficientType == EditMacro.ASK)
				elem.Update(Hydro.Coeffs, em.WlcApi, marg > 0);
		}

		//*****************************************
		public int Write(StreamWriter outFile, int grpElemType)
		{
			outFile.Write(To10Chars(Area));
			outFile.Write(To10Chars(Thickness));
			outFile.WriteLine(To10Chars(Hydro.SH.RiserIntD));
			Hydro.Write(outFile);
			
			return 0;
		}
	}
}
