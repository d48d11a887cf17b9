/*
 * Imports load data from a fixed-column card file, read line by line through DF, into edit macros
 * and load cases. ImportLoadCardsOnly wraps ImportLoadCardsOnly0, which either hands LOADCN data
 * to processLOADCNCards or, for a named LOAD group, asks the user for a load pattern name and runs
 * processIndividualLoadCards. That loop dispatches each card by its prefix. The DEAD, WIND, CURR
 * and WAVE handlers step to the next line first, read fixed columns into the DfEditMacro for the
 * load condition, and tell the loop whether it still has to advance, so DF's current line is the
 * state they all share. Unsupported options produce warnings instead of data, and createLoadCases
 * separately builds an eigen case from LCSEL/LCFAC selections plus one load case per LCOMB number.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System;
using System.Collections;
using System.Windows.Forms;

namespace com.solvetix.CapView.Import
{
	public partial class ImportSacsInput : ImportTextInput
	{
		/// <summary>
		/// Walks consecutive load cards until EOF or a line with no recognised prefix, and returns
		/// the updated end-of-file flag. Each handler result goes into condition: true means the
		/// loop still has to step one line; false means the handler already left DF on a line that
		/// must be examined again, so no line is skipped.
		/// </summary>
		private bool processIndividualLoadCards(bool eofFlag, string lcName, double totalLoadCaseFactor, int query)
		{
			while (!eofFlag && (DF.CurrentLine.StartsWith("LOADLB")
						|| DF.CurrentLine.StartsWith("LOAD ") || DF.CurrentLine.StartsWith("DEAD")
						|| DF.CurrentLine.StartsWith("INCWGT") || DF.CurrentLine.StartsWith("ACCEL")
						|| DF.CurrentLine.StartsWith("GRPOV") || DF.CurrentLine.StartsWith("MEMOV")
						|| DF.CurrentLine.StartsWith("WIND") || DF.CurrentLine.StartsWith("CURR")
						|| DF.CurrentLine.StartsWith("DRAG") || DF.CurrentLine.StartsWith("SFRC") || DF.CurrentLine.StartsWith("WAVE")))
			{
				// Defaults to true so cards without a handler, and cards whose handler threw
				// before returning, still advance one line.
				bool condition = true;

				try
				{
					// Resolved once per card; the handlers use it as the key of the macro or list
					// they fill.
					string temp = GetLoadCN(lcName);

					if (DF.CurrentLine.StartsWith("DEAD"))
						condition = ProcessLoadDeadCards(temp);
					else if (DF.CurrentLine.StartsWith("LOADLB"))
					{
						//Internal Load Computation with Load Conditions from LOADLB
					}
					else if (DF.CurrentLine.StartsWith("LOAD "))
					{
						// A query value of 2 skips LOAD cards; ImportLoadCardsOnly passes 1.
						if (query != 2)
						{
							processLoad0(lcName, totalLoadCaseFactor);
						}
					}
					else if (DF.CurrentLine.StartsWith("GRPOV"))
					{
						WriteWarning("CAP doesn't process a GRPOV LOAD card.");
					}
					else if (DF.CurrentLine.StartsWith("MEMOV"))
					{
						WriteWarning("CAP doesn't process a MEMOV LOAD card.");

					}
					else if (DF.CurrentLine.StartsWith("WIND"))
					{
						//Specifies wind velocity, wind variation formula, direction, and elements to which wind load is applicable
						condition = ProcessLoadWINDCards(temp);
					}
					else if (DF.CurrentLine.StartsWith("CURR"))
					{
						//Specifies current profile, direction, mud line, etc.
						condition = ProcessLoadCURRCards(temp);
					}
					else if (DF.CurrentLine.StartsWith("WAVE"))
					{
						//Specifies wave type, position, height period

						condition = ProcessLoadWaveCards(temp);
					}
					else if (DF.CurrentLine.StartsWith("SFRC"))
					{
						//Specifies surface reaction loads

						condition = ProcessLoadSFRCCards(temp);
					}
					else if (DF.CurrentLine.StartsWith("INCWGT"))
					{
						//Specifies inclusion of weight attached to objects not otherwise included in the inline structure

						WriteWarning("CAP doesn't process an INCWGT LOAD card.");
					}
					else if (DF.CurrentLine.StartsWith("ACCEL"))
					{
						//Specifies Nomial Angle, Depth Below Mean Water Surface, etc.

						WriteWarning("CAP doesn't process an ACCEL LOAD card.");
					}
					else if (DF.CurrentLine.StartsWith("DRAG"))
					{
						//Specifies inline object motions from time history motion response input file
						WriteWarning("CAP doesn't process a DRAG LOAD card.");
					}
					LineProcessSucceed();
				}
				catch (Exception exc)
				{
					// The failure is logged against the current line and the loop carries on with
					// the next card.
					LineProcessFailed(exc.Message);
				}
				if (condition)
					eofFlag = !DF.GetNextLine();
			}
			return eofFlag;
		}


		/// <summary>
		/// Reads the card after the DEAD line. A -Z direction in the two characters at offset 10
		/// records the load condition in LoadConditionDeadList with R or M, chosen by the character
		/// at offset 44; other directions record nothing. Returns true at end of file or after
		/// reading, and false when the next line isn't a DEAD card so the caller re-examines it.
		/// </summary>
		private bool ProcessLoadDeadCards(string loadCondNo)
		{
			if (!DF.GetNextLine())
				return true;

			if (!DF.CurrentLine.StartsWith("DEAD"))
				return false;

			if ("-Z".Equals(DF.ReadString(10, 2)))
			{
				char fromMudline = DF.ReadChar(44);
				if ('R' == fromMudline)
				{
					LoadConditionDeadList.Add(loadCondNo, "R");
					LineProcessWarning("CAP doesn't process DEAD LOAD with a R option.");
				}
				else
				{
					LoadConditionDeadList.Add(loadCondNo, "M");
				}
			}
			return true;
		}


		/// <summary>
		/// Fills the wind fields of the condition's edit macro from the line after the WIND header:
		/// velocity, direction, storm surge, variation formula and the element groups the wind
		/// applies to. Returns false, without reading, when that line isn't a WIND card.
		/// </summary>
		private bool ProcessLoadWINDCards(string loadCondNo)
		{
			if (!DF.GetNextLine())
				return true;

			if (!DF.CurrentLine.StartsWith("WIND"))
				return false;

			DfEditMacro em = GetEditMacro(loadCondNo);

			string elevationOption = DF.ReadStringTrim(5, 1);
			if (elevationOption != null && elevationOption.Equals("S"))
			{
				LineProcessWarning("CAP doesn't process the ORIGIN ELEVATION option for WIND cards.");
			}
			// The value at offset 6 is read and not used.
			DF.ReadStringTrim(6, 1);
			string lengthUnit = DF.ReadStringTrim(7, 1);
			//wind velocity colum 8 - 16
			double windVel = DF.ReadDouble(8, 8);
			//convert all into ft/sec
			if (units == 'E' || units == ' ')
			{
				// Under English or blank project units, a missing or unrecognised unit letter and
				// M each get their own factor, while F leaves the value as read. Example: a
				// velocity of 10 with no letter becomes 16.878.
				if (null == lengthUnit)
				{
					windVel *= 1.68780986;
				}
				else if (lengthUnit.Equals("M"))
				{
					windVel *= 1.46667;
				}
				else if (!lengthUnit.Equals("F"))
				{
					windVel *= 1.68780986;
				}
			}
			else
			{
				// Any other project units are divided by 0.3048, whatever the unit letter says; 10
				// becomes about 32.81.
				windVel /= 0.3048;
			}
			em.WindVelocity = windVel;
			// Only a nonzero duration triggers the warning; the value itself is dropped.
			if (DF.ReadDouble(16, 8) != 0)
			{
				LineProcessWarning("CAP doesn't process the DURATION OF WIND option for WIND Cards.");
			}
			em.WindDirDeg = DF.ReadDouble(24, 8);

			double stromSurge = DF.ReadDouble(32, 8);
			// Storm surge is stored relative to the mean water depth: with the mean surface at 100
			// and the mudline at 0, a value converting to 105 stores 5. Zero leaves any StormSurge
			// already on the macro untouched.
			if (stromSurge != 0)
			{
				em.StormSurge = ChangeUnit2DBLength(stromSurge) -
					(waterData.WaterSurfaceZElevMean - waterData.MudLineZElev);

			}
			String windFormule = DF.ReadStringTrim(40, 4);
			// Type 0 covers 21AP, a blank field and every warned formula; only an unlisted code
			// gives type 1.
			em.WindVariationType = 0;
			if (windFormule != null)
			{
				if (windFormule.Equals("21AP"))
				{
					em.WindVariationType = 0;
				}
				else if (windFormule.Equals("ABS"))
				{
					LineProcessWarning("CAP doesn't process WIND for ABS 200 wind variation for WIND Cards.");
				}
				else if (windFormule.Equals("AB32"))
				{
					LineProcessWarning("CAP doesn't process WIND for ABS 200 wind variation for WIND Cards.");
				}
				else if (windFormule.StartsWith("AP"))
				{
					LineProcessWarning("CAP doesn't process WIND for AP07 to AP13 wind variation options for WIND Cards.");
				}
				else if (windFormule.StartsWith("AS"))
				{
					LineProcessWarning("CAP doesn't process WIND for AS01 to AS04 Australian AS1170 Categories one to four wind variation options for WIND Cards.");
				}
				else if (windFormule.Equals("RH01"))
				{
					LineProcessWarning("CAP doesn't process WIND for cyclonic RH01 wind Formula for WIND Cards.");
				}
				else if (windFormule.Equals("RH02"))
				{
					LineProcessWarning("CAP doesn't process WIND for non-cyclonic RH01 wind Formula for WIND Cards.");
				}
				else
				{
					em.WindVariationType = 1;
				}
			}
			// Group codes are two characters each from offset 44 until a blank code. Every name in
			// WindLoadE that starts with the code plus a hyphen is added, so code AB picks AB-1
			// and AB-2 but not ABC.
			int colStart = 44;
			//two column one code
			string groupType = DF.ReadStringTrim(colStart, 2);
			while (groupType != null && groupType.Length > 0)
			{
				foreach (IDrHasName index in DbScreen.WindLoadE.GetNamesStartWith(groupType + "-"))
				{
					em.WindApplicableElements.Add(index.GetName(), null);
				}
				colStart += 2;
				groupType = DF.ReadStringTrim(colStart, 2);
			}
			// Cleared even when no group code was given.
			em.WindAllApplicable = 0;
			return true;
		}


		/// <summary>
		/// Builds one current profile for the condition from the run of CURR lines after the
		/// header. Returns false when it stops on a non-CURR line, so the caller re-examines that
		/// line, and true when the file ended inside the run.
		/// </summary>
		private bool ProcessLoadCURRCards(string loadCondNo)
		{
			if (!DF.GetNextLine())
				return true;

			if (!DF.CurrentLine.StartsWith("CURR"))
				return false;

			DfEditMacro em = GetEditMacro(loadCondNo);
			// These flags and the current load are set once per call, before any line is read.
			em.CurrentProfileFlag = (char)1;
			em.CurrentBFFlag = (char)1;
			em.AddCurrentLoad();
			double mudline = waterData.MudLineZElev;
			// Uses the StormSurge already on this macro, so a WIND or WAVE card processed earlier
			// for the same condition raises or lowers the surface.
			double surfaceElev = waterData.WaterSurfaceZElevMean + em.StormSurge;
			double depth = surfaceElev - mudline;
			ArrayList al = new ArrayList();

			int stretchType = 1;
			bool eofFlag = false;
			// stormSurge, BF, bfQry, lengthUnitQry, mudlineDefFlag, wPFlag and awpFlag keep the
			// last nonblank value seen, so a field given on one CURR line also applies to the
			// following lines that leave it blank.
			double stormSurge = 0;
			double BF = 1;
			string bfQry = null;

			string lengthUnitQry = null;
			string mudlineDefFlag = null;
			string wPFlag = null;
			string awpFlag = null;
			while (DF.CurrentLine.StartsWith("CURR"))
			{
				if (DF.ReadDouble(4, 4) != 0)
				{
					LineProcessWarning("CAP doesn't process MINIMUM INLINE CURRENT VALUE for CURR Card.");
				}

				double cdpt = DF.ReadDouble(8, 8);
				double dfdc = DF.ReadDouble(16, 8);
				string cursu = DF.ReadStringTrim(24, 8);
				if (cursu != null && cursu.Length > 0)
				{
					// The surge is kept as read in each profile point, without the length
					// conversion WIND and WAVE apply.
					stormSurge = DF.ReadDouble(24, 8);
				}

				int len = 0;
				string itopm = DF.ReadStringTrim(32, 8);
				if (itopm != null)
				{
					len = itopm.Length;
				}
				if (len > 0)
				{
					LineProcessWarning("CAP doesn't process MUDLINE ELEVATION OVERRIDE for CURR Card.");
				}
				string buoyancyFactor = DF.ReadStringTrim(40, 8);
				if (buoyancyFactor != null && buoyancyFactor.Length > 0)
				{
					// A buoyancy factor of zero or below is read but doesn't replace CurrentBF.
					BF = DF.ReadDouble(40, 8);
					if (BF > 0)
					{
						em.CurrentBF = BF;
					}
				}
				string lockingOption = DF.ReadStringTrim(56, 2);
				if (lockingOption != null && lockingOption.Length > 0)
				{
					bfQry = lockingOption;
					if (bfQry != null && bfQry.Equals("BC"))
					{
						LineProcessWarning("CAP doesn't process the LOCKING FACTOR BC Option for CURR Card.");
					}
				}
				string stretching = DF.ReadStringTrim(59, 2);
				if (stretching != null && stretching.Length > 0)
				{
					// The last LN or NL seen decides stretchType; other codes leave it as it was,
					// starting from 1.
					lengthUnitQry = stretching;
				}
				if (lengthUnitQry != null)
				{
					if (lengthUnitQry.Equals("LN"))
					{
						stretchType = 1;
					}
					else if (lengthUnitQry.Equals("NL"))
					{
						stretchType = 2;
					}
				}
				string velocityUnits = DF.ReadStringTrim(62, 3);
				if (velocityUnits != null && velocityUnits.Length > 0)
				{
					mudlineDefFlag = velocityUnits;
				}
				//convert all into ft/sec
				if (units == 'E' || units == ' ')
				{
					// Under English or blank units the velocity is scaled unless the remembered
					// code is FPS; under other units it is divided by 0.3048 whatever the code.
					if (null == mudlineDefFlag || !mudlineDefFlag.Equals("FPS"))
					{
						dfdc *= 1.68780986;
					}
				}
				else
				{
					dfdc /= 0.3048;
				}
				string warter = DF.ReadStringTrim(66, 3);
				if (warter != null && warter.Length > 0)
				{
					wPFlag = warter;
				}
				// Both forms give the height above the mudline: water depth minus cdpt, or with
				// WDP, cdpt taken as a percentage so the height is (100 − cdpt)% of depth. Example
				// with depth 50: cdpt 20 gives z 30, or 40 with WDP.
				double z = surfaceElev - (cdpt + mudline);
				if ((wPFlag != null) && wPFlag.Equals("WDP"))
				{
					z = ((100 - cdpt) * depth) / 100;
				}
				// A zero velocity becomes 0.001, so no profile point carries exactly zero.
				if (dfdc == 0)
				{
					dfdc = 0.001;
				}
				// Each point is stored as (height, storm surge, velocity).
				al.Add(new Double3D(z, stormSurge, dfdc));
				string appWaveHeight = DF.ReadStringTrim(70, 3);
				if (appWaveHeight != null && appWaveHeight.Length > 0)
				{
					awpFlag = appWaveHeight;
					if (awpFlag != null && awpFlag.Equals("AWP"))
					{
						LineProcessWarning("CAP doesn't process the APPARENT WAVE PERIOD Option for CURR Card.");
					}
				}

				//Read the next line
				if (!DF.GetNextLine())
				{
					// Reaching EOF ends the run; returning true lets the caller's own GetNextLine
					// call set its end-of-file flag.
					eofFlag = true;
					break;
				}
			}

			//set stretch type
			GS.ProjProp.Put(CapPropList.CURRENT_STRETCH_TYPE, stretchType);

			// The stretch type written to the project properties just above is project-wide, so
			// the last CURR run imported decides it. Points are flattened into triples; with three
			// or more points whose first height exceeds the second, the order is reversed, e.g.
			// 70, 40, 10 becomes 10, 40, 70. One or two points keep file order.
			int sizeOfCd = al.Count;
			if (sizeOfCd > 0)
			{
				double[] cProfile = new double[sizeOfCd * 3];
				int ii = 0;
				if (sizeOfCd > 2)
				{
					Double3D d03D = (Double3D)al[0];
					Double3D d13D = (Double3D)al[1];
					if (d03D.X > d13D.X)
					{
						for (int i = sizeOfCd - 1; i >= 0; i--)
						{
							Double3D d3D = (Double3D)al[i];
							cProfile[ii++] = d3D.X;
							cProfile[ii++] = d3D.Y;
							cProfile[ii++] = d3D.Z;
						}
					}
					else
					{
						for (int i = 0; i < sizeOfCd; i++)
						{
							Double3D d3D = (Double3D)al[i];
							cProfile[ii++] = d3D.X;
							cProfile[ii++] = d3D.Y;
							cProfile[ii++] = d3D.Z;
						}
					}
				}
				else
				{
					foreach (Double3D d3D in al)
					{
						cProfile[ii++] = d3D.X;
						cProfile[ii++] = d3D.Y;
						cProfile[ii++] = d3D.Z;
					}
				}
				// Each CURR run with at least one point adds another profile to the condition's
				// current history.
				CurrentProfile cp = new CurrentProfile(cProfile, 0);
				cp.Type = 0;
				em.CurrentHistory.Profiles.Add(cp);
			}
			return eofFlag;
		}



		/// <summary>
		/// Consumes nothing; returning true makes the caller step past the SFRC line, and each
		/// further SFRC line warns again.
		/// </summary>
		private bool ProcessLoadSFRCCards(string loadCondNo)
		{
			WriteWarning("CAP doesn't process an SFRC card. Skip SFRC Cards.");
			return true;
		}


		/// <summary>
		/// Fills the wave fields of the condition's edit macro from the line after the WAVE header
		/// and returns true so the caller steps past it, or false when that line isn't a WAVE card.
		/// </summary>
		private bool ProcessLoadWaveCards(string loadCondNo)
		{
			if (!DF.GetNextLine())
				return true;

			if (!DF.CurrentLine.StartsWith("WAVE"))
				return false;

			DfEditMacro em = GetEditMacro(loadCondNo);
			em.AddWaveLoad();

			// A nonzero value at offset 4 sets WaveKSF and its flag; zero leaves the flag cleared.
			double ksf = DF.ReadDouble(4, 4);
			em.WaveKSFFlag = (char)0x0;
			if (ksf != 0)
			{
				em.WaveKSF = ksf;
				em.WaveKSFFlag = (char)1;
			}

			string waveType = DF.ReadStringTrim(8, 4);
			// Defaults describe an airy wave: AIRY, AIRC and every unsupported or unknown type
			// keep RegularWaveType 0, STOK sets 1 and both stream types set 2.
			em.WaveSelection = 0;
			em.RegularWaveTypeFlag = 1;
			em.RegularWaveType = 0;
			if (!waveType.Equals("AIRY") && !waveType.Equals("AIRC"))
			{
				if (waveType.Equals("STOK"))
				{
					em.RegularWaveType = 1;
				}
				else if (waveType.Equals("STRE"))
				{
					em.RegularWaveType = 2;
					em.WaveOrderStreamF = DF.ReadInt(76, 2);
					// Only STRE replaces a missing or non-positive order with 9; STRN keeps
					// whatever was read.
					if (em.WaveOrderStreamF <= 0)
					{
						em.WaveOrderStreamF = 9;
					}
				}
				else if (waveType.Equals("STRN"))//the diference between STRE and STRN is in whether END BUOY ANGLEIN WAVE DIRECTION were given 
				{
					em.RegularWaveType = 2;
					em.WaveOrderStreamF = DF.ReadInt(76, 2);
				}
				else if (waveType.Equals("CNOI"))
				{
					LineProcessWarning("CAP doesn't process the CNOIDAL WAVE Option for WAVE Card.");
				}
				else if (waveType.Equals("SOLI"))
				{
					LineProcessWarning("CAP doesn't process the SOLITARY WAVE Option for WAVE Card.");
				}
				else if (waveType.Equals("LINE"))
				{
					LineProcessWarning("CAP doesn't process the LINE (WAVE DESCRIPTION) Option for WAVE Card.");
				}
				else if (waveType.Equals("REPT"))
				{
					LineProcessWarning("CAP doesn't process the REPT Option for WAVE Card.");
				}
				else
				{
					LineProcessWarning(waveType + " Wave Type for WAVE Card is not recognized (set to an AIRY wave).");
				}
			}
			// A non-positive height is stored as read, unconverted and without its flag.
			em.WaveHeight = DF.ReadDouble(12, 6);
			if (em.WaveHeight > 0)
			{
				em.WaveHeightFlag = (char)1;
				em.WaveHeight = convertLengthToFt(em.WaveHeight);
			}

			double stormSurge = DF.ReadDouble(18, 6);
			// The same relative storm surge as on WIND cards, but only positive values are
			// applied.
			if (stormSurge > 0)
			{
				em.StormSurge = ChangeUnit2DBLength(stormSurge) -
						(waterData.WaterSurfaceZElevMean - waterData.MudLineZElev);
			}
			em.WavePeriod = DF.ReadDouble(24, 6);
			if (em.WavePeriod > 0)
			{
				em.WavePeriodFlag = (char)1;
				// wavePeriodMin is shared by all WAVE cards of the import and keeps the smallest
				// positive period.
				if (wavePeriodMin > em.WavePeriod)
				{
					wavePeriodMin = em.WavePeriod;
				}
			}
			if (DF.ReadDouble(30, 8) > 0)
			{
				LineProcessWarning("CAP doesn't process the WAVE LENGTH Option for WAVE Card.");
			}
			em.WaveAngleInDeg = DF.ReadDouble(38, 6);
			// The angle becomes a unit direction vector in the XY plane, e.g. 90 degrees gives
			// roughly (0, 1).
			double dirAngleInRad = MathUtil.ToRadian(em.WaveAngleInDeg);
			em.WaveDirectionX = Math.Cos(dirAngleInRad);
			em.WaveDirectionY = Math.Sin(dirAngleInRad);
			em.WaveDirFlag = (char)1;
			em.WaveDirType = 1;
			if (DF.ReadDouble(44, 6) > 0)
			{
				LineProcessWarning("CAP doesn't process the MUDLINE ELEVATION Option for WAVE Card.");
			}
			string refOption = DF.ReadStringTrim(50, 1);
			// A blank or L reference option takes the start position from offset 51; any other
			// option leaves the start position and its flag unset.
			if (null == refOption || refOption.Equals("L"))
			{
				//left to right
				em.WaveStartPos2Origin = DF.ReadDouble(51, 7);
				em.WaveStartPos2Origin = convertLengthToFt(em.WaveStartPos2Origin);
				em.WaveStartPos2OriginFlag = 1;
			}
			//Done
			return true;
		}


		/// <summary>
		/// Runs a load-only import: PreProcess must succeed first, then the LOAD cards are read
		/// between status messages. Here eofFlag holds success; a false result or any exception
		/// shows a message box. PostProcess and a redraw run whenever PreProcess succeeded.
		/// </summary>
		public bool ImportLoadCardsOnly()
		{
			bool eofFlag = PreProcess();
			if (!eofFlag) { return false; }

			eofFlag = false;

			try
			{
				status.NextMessage("----- Importing LOAD Card Data ...");
				eofFlag = ImportLoadCardsOnly0(1);
				status.NextMessage("----- Finished LOAD Card Data Processing--------");
			}
			catch (Exception se)
			{
				LineProcessFailed("Fail to process the data. " + se.Message + se.StackTrace);
				eofFlag = false;
			}

			if (!eofFlag)
			{
				MessageBox.Show("Processing Load Data is incomplete. You may want to exist CapView without saving project.");
			}
			PostProcess();
			com.solvetix.CapView.DB.Objects.DbScreen.NewDraw();
			return eofFlag;
		}


		/// <summary>
		/// Returns true when processing stops before the end of the file. A LOADCN line, or a LOAD
		/// line with a blank group name at offset 4 followed by LOADCN data, goes to
		/// processLOADCNCards; a named group instead asks the user for a load pattern group name,
		/// which replaces the name on the card.
		/// </summary>
		private bool ImportLoadCardsOnly0(int query)
		{
			string loadGroupName = null;

			bool eofFlag = !DF.StartsWith("LOAD");
			if (eofFlag)
			{
				status.NextMessage("Can't find LOAD card.");
				return false;
			}

			if (DF.CurrentLine.StartsWith("LOADCN"))
			{
				eofFlag = !processLOADCNCards(eofFlag, query);
			}
			else
			{
				loadGroupName = DF.ReadStringWithSpaces(4, 7).Trim();
				if (loadGroupName.Length == 0)
				{
					eofFlag = !DF.GetNextLine();
					eofFlag = !processLOADCNCards(eofFlag, query);
				}
				else
				{
					FrmGetString fgs = new FrmGetString("Specify a Load Pattern group name for the LOAD data to be imported:");
					if (DialogResult.OK == fgs.ShowDialog())
					{
						loadGroupName = GroupBase.GetGroupName(fgs.TextBox.Text.Trim());
					}
					else
					{
						// Cancelling the dialog, giving an empty name or declining to extend an
						// existing group ends the import with false.
						return false;
					}
					if (loadGroupName == null || loadGroupName.Length == 0)
					{
						return false;
					}
					if (!QueryLoadPatternToContinue(loadGroupName))
					{
						return false;
					}

					// Starts on the LOAD line itself, so processIndividualLoadCards handles it as
					// a LOAD card, with factor 1.0.
					eofFlag = processIndividualLoadCards(eofFlag, loadGroupName, 1.0, query);
				}
			}

			return !eofFlag;
		}



		/// <summary>
		/// Returns false only when dbNFC already has the group and the user doesn't answer Yes; new
		/// groups pass without a prompt.
		/// </summary>
		private bool QueryLoadPatternToContinue(string lcName)
		{
			if (dbNFC.Get(lcName))
			{
				if (System.Windows.Forms.DialogResult.Yes.Equals(MessageUtil.Confirmation("The input Load Pattern group, "
						+ lcName + ", already exists. Do you want to add new loads to the existing ones? Click No to cancel the import process.")))
				{
				}
				else { return false; }
			}
			return true;
		}

		/// <summary>
		/// Collects LCSEL and LCFAC lines into a list keyed by the two-character type at offset 6,
		/// each entry mapping load group name to factor. Returns null when DF.StartsWith finds no
		/// LCSEL card.
		/// </summary>
		private SortedList ReadLCSELandLCFAC()
		{
			bool eofFlag = !DF.StartsWith("LCSEL");
			SortedList sl = null;
			if (!eofFlag)
			{
				sl = new SortedList();
				while (DF.CurrentLine.StartsWith("LCSEL") || DF.CurrentLine.StartsWith("LCFAC"))
				{
					string forType = DF.ReadStringTrim(6, 2);
					SortedList loadCaseSel = (SortedList)sl[forType];
					if (null == loadCaseSel)
					{
						loadCaseSel = new SortedList();
						sl.Add(forType, loadCaseSel);
					}

					// LCSEL names get factor 1; LCFAC reads a factor at offset 10, and zero
					// becomes 1.
					double factor = 1.0;
					if (DF.CurrentLine.StartsWith("LCFAC"))
					{
						factor = DF.ReadDouble(10, 6);
						if (factor == 0)
						{
							factor = 1;
						}
					}
					// Names are four characters every five columns from offset 16 while the column
					// stays below 76, so at most 12 per line; a blank name ends the line early. A
					// repeated name replaces its earlier factor. Example: LCFAC with factor 0.9
					// and names A and B gives {A: 0.9, B: 0.9}.
					int col = 16;
					string name = DF.ReadStringTrim(col, 4);
					while (name != null && name.Length > 0 && col < 76)
					{
						name = GetLoadGroupName(name);
						if (loadCaseSel.Contains(name))
						{
							loadCaseSel.Remove(name);
						}
						loadCaseSel.Add(name, factor);
						col += 5;
						name = DF.ReadStringTrim(col, 4);
					}
					LineProcessSucceed();
					DF.GetNextLine();
				}
			}
			return sl;
		}


		/// <summary>Whenever possible, induce static load cases based
		/// on static load selection codes ....
		/// 
		/// --- create a static case for
		/// by calculating static load for structures and then the
		/// combined case states by load combination codes.
		/// 
		/// </summary>
		/// <returns> if true EOF is not reached. if false EOF is reached</returns>
		private bool createLoadCases()
		{
			// The eigen case uses selfweight and buoyancy at factor 1.0; a DY entry from
			// LCSEL/LCFAC also fills the mass and segment selections.
			status.NextMessage("Create an eigen analysis load case based on selfweight and buoyancy.");
			DfMacroStat statGenral = MacroStatGeneral();
			statGenral.MacTitle = "Gravity and Buoyancy Loads Only";
			DfMacroStatSegment stSeg = (DfMacroStatSegment)statGenral.segments[0];
			stSeg.weight = (char)1;
			stSeg.facsw = 1.0;
			stSeg.buoyancy = (char)1;
			stSeg.facby = 1.0;

			SortedList selfWeightNbuoyancySl = ReadLCSELandLCFAC();
			DfEditMacro em = new DfEditMacro();
			if (selfWeightNbuoyancySl != null && selfWeightNbuoyancySl.Count > 0)
			{
				SortedList sl = (SortedList)selfWeightNbuoyancySl["DY"];
				if (sl != null)
				{
					em.Mass.Set(sl);
					stSeg.Set(sl);
				}
			}
			CreateLoadCase("eign.lcd", statGenral, null, true, em);

			// Without an LCOMB card the method returns false after creating only the eigen case.
			bool eofFlag = !DF.StartsWith("LCOMB");

			if (!eofFlag)
			{
				string preLoadCondNo = null;
				Hashtable loadCondition = new Hashtable();
				ArrayList loadGroupName = null;
				eofFlag = !DF.GetNextLine();
				while (!eofFlag && DF.CurrentLine.StartsWith("LCOMB"))
				{
					string loadCondNo = DF.ReadStringTrim(6, 4);
					status.NextMessage("Load Combination No " + loadCondNo);
					if (loadCondNo != null && loadCondNo.Length > 0)
					{
						try
						{
							// Consecutive lines with the same number build one list; a new number
							// stores the finished list under the previous number.
							if (preLoadCondNo == null || !loadCondNo.Equals(preLoadCondNo))
							{
								if (loadGroupName != null)
								{
									loadCondition.Add(preLoadCondNo, loadGroupName);
								}
								preLoadCondNo = loadCondNo;
								loadGroupName = new ArrayList();
							}
							if (loadGroupName != null)
							{
								// Each line holds up to six pairs of a four-character load case
								// name and a six-wide factor, ten columns apart from offset 11.
								AddLoadCase(DF.ReadStringTrim(11, 4), ReadDouble(15, 6), loadGroupName);
								AddLoadCase(DF.ReadStringTrim(21, 4), ReadDouble(25, 6), loadGroupName);
								AddLoadCase(DF.ReadStringTrim(31, 4), ReadDouble(35, 6), loadGroupName);
								AddLoadCase(DF.ReadStringTrim(41, 4), ReadDouble(45, 6), loadGroupName);
								AddLoadCase(DF.ReadStringTrim(51, 4), ReadDouble(55, 6), loadGroupName);
								AddLoadCase(DF.ReadStringTrim(61, 4), ReadDouble(65, 6), loadGroupName);
								LineProcessSucceed();
							}
							else
							{
								LineProcessWarning("No load cases are processed. Skip the following line of data.");
							}
						}
						catch (Exception e)
						{
							LineProcessFailed(e.Message);
						}
					}
					eofFlag = !DF.GetNextLine();
				}
				//the last one still needs to be processed
				if (loadGroupName != null && preLoadCondNo != null)
				{
					loadCondition.Add(preLoadCondNo, loadGroupName);
				}
				DfMacroStat selfWeightNbouyancy = MacroStatGeneral();
				DfMacroStat loadCombinationMacroStat = null;
				// Each combination gets fresh gravity/buoyancy and other-load macro stats, filled
				// by SetMacroStat and saved as LCOMB_<number>.lcd; Hashtable enumeration order
				// doesn't follow file order.
				foreach (string loadCombination in loadCondition.Keys)
				{
					selfWeightNbouyancy = MacroStatGeneral();
					selfWeightNbouyancy.MacTitle = "Gravity and Buoyancy Loads Only";
					loadCombinationMacroStat = MacroStatGeneral();
					loadCombinationMacroStat.MacTitle = "Other Static Loads";
					DfEditMacro oLc = SetMacroStat(selfWeightNbouyancy,
							loadCombinationMacroStat,
							loadCombination,
							(ArrayList)loadCondition[loadCombination], 1.0, loadCondition);

					CreateLoadCase("LCOMB_" + loadCombination + ".lcd",
							selfWeightNbouyancy,
							loadCombinationMacroStat, false, oLc);
				}
			}
			// True when LCOMB reading stopped before the end of the file.
			return !eofFlag;
		}

		/// <summary>
		/// Passes only the second macro stat, with no first stat and no edit macro.
		/// </summary>
		private void CreateLoadCase(String loadCaseName, DfMacroStat macroStat)
		{
			CreateLoadCase(loadCaseName, null, macroStat, false, null);
		}
	}
}
