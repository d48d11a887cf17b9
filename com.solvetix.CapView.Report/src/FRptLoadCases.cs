/*
 * Writes a tab-separated input summary with one row per setting and one column per load case, in
 * list order. Report() loads only the current case, while a derived class can pass a whole list to
 * Report(ArrayList). Report(ArrayList) writes case names, analysis modes and wave flags, then the
 * wave section, brace-capacity options, static load factors and, when needed, mass factors. Each
 * row builder adds one tab-prefixed cell per case, leaving an empty cell where a value does not
 * apply, so the columns stay aligned under the names row. OutFile must be opened before any row is
 * written.
 */
using System;
using System.IO;
using System.Collections;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Each row is label, per-case cells, then "\t//" and a description, built by WriteLine from
	/// strings that ToTabString and ToYesOrNo produce.
	/// </summary>
	public class FRptLoadCases: FlexibleRpt
	{
		/// <summary>
		/// Wrapped in parentheses once at construction so it can be appended directly to row labels
		/// and descriptions.
		/// </summary>
		protected String lengthUnit;
		/// <summary>
		/// Set by Initialize or by a derived Report; the helper WriteLine skips writing when it is
		/// null, but the direct OutFile.WriteLine calls do not.
		/// </summary>
		protected StreamWriter OutFile;
		/// <summary>
		/// Loaded in Initialize and used only for the lateral load reduction wave properties.
		/// </summary>
		protected DfWaterData waterData= new DfWaterData();
		public FRptLoadCases()
		{
			lengthUnit = "("+Unit.GetLengthUnit()+")";
		}
		/// <summary>
		/// Opens the output before reading water data; returning false when no writer could be
		/// opened lets callers stop before anything is written.
		/// </summary>
		public bool Initialize()
		{
			OutFile = OpenStreamWriter();
			if (OutFile==null)
				return false;
			waterData.Read();
			return true;
		}
		/// <summary>
		/// When the current case cannot be read, a single failure line replaces the table, but the
		/// file is still closed and shown.
		/// </summary>
		public virtual void Report()
		{
			if (!Initialize())
				return;
			String LCName = Util.LoadCaseUtil.GetLoadCaseNameOnly();
			OutFile.WriteLine("//***** Input Data Summary for Load Case "+LCName+" ****");
			String loadCase = Util.LoadCaseUtil.GetLoadCaseFullName();
			DfEditMacro tEdMac = new DfEditMacro();
			if (tEdMac.Read(loadCase))
			{
				ArrayList a = new ArrayList();
				a.Add(tEdMac);
				Report(a);
			}
			else
				OutFile.WriteLine("Failed to read Load case data:"+loadCase);

			CloseAndViewTable();
		} 
		/// <summary>
		/// Every element must be a DfEditMacro, because each foreach casts to that type; the order
		/// of the list fixes the column order of all rows.
		/// </summary>
		public void Report(ArrayList LoadCases)
		{
			OutFile.WriteLine("//");
			String tStr="";
			foreach (DfEditMacro tEdit in LoadCases)
				tStr += "\t"+UtilG.FileUtil.GetFirstName(UtilG.FileUtil.GetLastPortionName(tEdit.LoadCaseFoldername));
			WriteLine("LCName",tStr,"Load Case Names");
			
			tStr="";
			foreach (DfEditMacro tEdit in LoadCases)
				tStr += "\t"+EditMacro.ANALYSIS_MODES_NAMES[(int)tEdit.AnalysisMode];
			WriteLine("AnMode",tStr,"Analysis Mode");

			// Set when any case has wave loading on; it decides whether the wave section is
			// written.
			bool doWaveLoad = false;
			tStr = "";
			// Set when any case has a dynamic or eigen macro; it decides whether the mass section
			// is written.
			bool colState=false;
			foreach (DfEditMacro tEdit in LoadCases)
			{
				// Once one case qualifies, later cases are not scanned. Within a case the scan
				// stops at the first MacroNone, so dynamic or eigen macros after it are not
				// counted.
				if (!colState)
				{
					for (int i=0;i<tEdit.MacroList.Count;i++)
					{
						if (tEdit.MacroList[i] is MacroDyn || tEdit.MacroList[i] is MacroEign)
						{
							colState = true;
							break;
						}
						else if (tEdit.MacroList[i] is MacroNone)
							break;
					}
				}
				// Only the value 1 counts as applied; any other value prints No.
				if (tEdit.WaveLoad==1)
				{
					tStr += "\tYes";
					doWaveLoad=true;
				}
				else
					tStr += "\tNo";

			}
			WriteLine("Wave",tStr,"Wave and Currend Load Applied");
			if (doWaveLoad) ReportWaveLoad(LoadCases);
			ReportBraceCapacityOptions(LoadCases);
			ReportNodalLoadTotalFactors(LoadCases);
			if (colState)
				ReportMassScaleFactors(LoadCases);
		}
		/// <summary>
		/// Writes one row per nodal-force group with each case's mass scale factor, looked up by
		/// the group key itself.
		/// </summary>
		private void ReportMassScaleFactors(ArrayList LoadCases)
		{
			OutFile.WriteLine("//");
			OutFile.WriteLine("//Mass Summary");
			OutFile.WriteLine("//Load_Pattern_Name and Mass_Scale_Factor for each load case");
			
			ArrayList nfs = new ArrayList();
			foreach (DfEditMacro tEdit in LoadCases)
				nfs.Add(tEdit.Mass.NodalForces);
			String tStr= null;
			foreach (string key in DbStatic.NFC.GetList().GetKeyList())
			{
				String name = GroupBase.GetGroupName(key);
				tStr = GetFactorsInString(key,nfs);
				WriteLine(name,tStr,null);
			}
		}
		/// <summary>
		/// Writes gravity and buoyancy rows first, then one row per nodal-force group, each showing
		/// every case's summed static factor.
		/// </summary>
		private void ReportNodalLoadTotalFactors(ArrayList LoadCases)
		{
			OutFile.WriteLine("//");
			OutFile.WriteLine("//Static Nodal Load Summary");
			OutFile.WriteLine("//Pattern_Name and Total_Factor for each load case (Sum of all effective scale factors)");
			
			ArrayList nfs = new ArrayList();
			foreach (DfEditMacro tEdit in LoadCases)
				nfs.Add(tEdit.GetStaticLoadTotalFactors());
			String tStr = GetFactorsInString(DfMacroStatSegment.GRAVITY_LOAD_LABEL,nfs);
			WriteLine(DfMacroStatSegment.GRAVITY_LOAD_LABEL,tStr,null);
			tStr = GetFactorsInString(DfMacroStatSegment.BUOYANCY_LOAD_LABEL,nfs);
			WriteLine(DfMacroStatSegment.BUOYANCY_LOAD_LABEL,tStr,null);
			foreach (string key in DbStatic.NFC.GetList().GetKeyList())
			{
				String name = GroupBase.GetGroupName(key);
				// Unlike the mass rows, the lookup here uses the group name rather than the raw
				// key.
				tStr = GetFactorsInString(name,nfs);
				WriteLine(name,tStr,null);
			}
		}
		/// <summary>
		/// Makes one cell per case list: the factor when the key is present, otherwise "0.0". For
		/// two cases where the first holds 1.5 and the second lacks the key, the result is a tab,
		/// the display form of 1.5, then a tab and "0.0".
		/// </summary>
		private String GetFactorsInString(string nfcName, ArrayList tFactors)
		{
			String tStr="";
			foreach (SortedList nfs in tFactors)
			{
				if (nfs.Contains(nfcName))
				{
					// An unboxing cast, so the stored value must be a boxed double or this throws.
					double sf = (double)nfs[nfcName]; 
					tStr += "\t"+ObjectUtil.ToDisplayStringShort(sf);
				}
				else
					tStr +="\t0.0";
			}
			return tStr;
		}

		/// <summary>
		/// In most rows, a case with wave loading uses its own value when its local flag is 1 and
		/// otherwise falls back to the project-wide wave settings. A case without wave loading gets
		/// an empty cell.
		/// </summary>
		private void ReportWaveLoad(ArrayList LoadCases)
		{
			OutFile.WriteLine("//");
			OutFile.WriteLine("//Wave and Current Load Data Summary ");
			// Reused as a scratch flag for the deformed-position, added-mass and relative-velocity
			// rows.
			bool useLarge=false; 
			DrWaveLoad waveLoadMain = DbScreen.LoadCaseWaveLoad;
			
			String tStr="";
			foreach (DfEditMacro tEdit in LoadCases) 
				tStr += ToTabString(Unit.FromDbLength(tEdit.StormSurge));
			WriteLine("Surge"+lengthUnit,tStr,"Storm Surge "+lengthUnit);
		
			tStr = "";
			foreach (DfEditMacro tEdit in LoadCases)
			{
				if (tEdit.WaveLoad==1)
				{
					if (tEdit.RampTimeLocal==1)
						tStr += ToTabString(tEdit.RampTime);
					else
						tStr += ToTabString(waveLoadMain.RampTime);
				}
				else
					tStr += ToTabString(null);
			}		
			WriteLine("Ramp",tStr,"Ramp Time (sec)");
		
			tStr = "";
			foreach (DfEditMacro tEdit in LoadCases)
			{
				if (tEdit.WaveLoad==1)
				{
					if (tEdit.WaveKSFFlag==1)
						tStr += ToTabString(tEdit.WaveKSF);
					else
						tStr += ToTabString(waveLoadMain.KinematicSF);
				}
				else
					tStr += ToTabString(null);
			}	
			WriteLine("WKF",tStr,"Wave Kinematic Factor");
		
			tStr = "";
			foreach (DfEditMacro tEdit in LoadCases)
			{
				if (tEdit.WaveLoad==1)
				{
					// Reset to the project default for each case, so a local override in one case
					// does not carry into the next.
					useLarge=waveLoadMain.UseLargeDisp;
					if (tEdit.WaveKiDeformedLocal==1)
					{
						useLarge = tEdit.WaveKiDeformed == 1;
					}
					tStr += ToYesOrNo(useLarge);
				}
				else
					tStr += ToTabString(null);
			}	
			WriteLine("LrgDis",tStr,"Kinematics computed at deformed position");


			tStr = "";
			foreach (DfEditMacro tEdit in LoadCases)
			{
				if (tEdit.WaveLoad==1)
				{
					useLarge=waveLoadMain.UseVarAddedMass;
					if (tEdit.VariableAddedMassLocal==1)
					 {
						 useLarge = tEdit.VariableAddedMass == 1;
					}
					tStr += ToYesOrNo(useLarge);
				}
				else
					tStr += ToTabString(null);
			}	
			WriteLine("VarAM",tStr,"Variable Added Mass");


			tStr = "";
			foreach (DfEditMacro tEdit in LoadCases)
			{
				if (tEdit.WaveLoad==1)
				{
					useLarge=waveLoadMain.UseRelVelocity;
					if (tEdit.DragForceRelVelocityLocal==1)
					 {
						 useLarge = tEdit.DragForceRelVelocity == 1;
					}
					tStr += ToYesOrNo(useLarge);
				}
				else
					tStr += ToTabString(null);
			}	
			WriteLine("RelVel",tStr,"Releative Velocity");

			tStr = "";
			foreach (DfEditMacro tEdit in LoadCases)
			{
				if (tEdit.WaveLoad==1)
					tStr += ToTabString(Unit.FromDbLength(tEdit.CutoffDiamRelVel));
				else
					tStr += ToTabString(null);
			}	
			WriteLine("CODiam",tStr,"Relative Velocity Cutoff Diameters for Line Beams Only "+lengthUnit);

			// The project-wide current history is read once and used for any case that has no
			// profile of its own.
			DfCurrentHistory currentMain = new DfCurrentHistory();
			currentMain.Read();
			bool isCurrentApplied=false;
			tStr = "";
			String degStr="";
			foreach (DfEditMacro tEdit in LoadCases)
			{
				if (tEdit.WaveLoad == 1)
				{
					CurrentHistory current1 = currentMain;
					// A case with wave loading but no applied current reports the fields of this
					// freshly built Double2D.
					Double2D currentVelDeg = new Double2D();
					if (tEdit.IsCurrentLoadApplied())
					{
						isCurrentApplied=true;
						if (tEdit.CurrentProfileFlag==1)
							current1 = new DfCurrentHistory(tEdit.CurrentHistory);
						currentVelDeg = current1.GetMaximumVelocityAndDireciton();
					}
					// X holds a velocity and is converted from database length units; Y holds an
					// angle in degrees and is written unchanged.
					tStr += ToTabString(Unit.FromDbLength(currentVelDeg.X));
					degStr += ToTabString(currentVelDeg.Y);
				}
				else
				{
					tStr += ToTabString(null);
					degStr += ToTabString(null);
				}
			}		
			WriteLine("CurVel",tStr,"Maximum current velocity in defined data ("+Unit.GetLengthUnit()+")");
			WriteLine("CurDeg",degStr,"Current controlling angle (deg)");
			
			// The blockage row appears only when at least one case applies current.
			if (isCurrentApplied)
			{
				tStr = "";
				foreach (DfEditMacro tEdit in LoadCases)
				{
					if (tEdit.WaveLoad == 1)
					{
						tStr += ToTabString(tEdit.GetCurrentBlockageFactor());
					}
					else
					{
						tStr += ToTabString(null);
					}
				}		
				WriteLine("CBF",tStr,"Current Blockage Factor");
			}

			tStr="";
			
			bool isWaveApplied=false;
			bool isRegApplied=false;
			bool isIrregApplied=false;

			foreach (DfEditMacro tEdit in LoadCases)
			{
				String type = null;
				// A case gets a type only when wave loading is on and a wave is actually applied;
				// otherwise its cell stays empty.
				if (tEdit.WaveLoad == 1 && tEdit.IsWaveLoadApplied())
				{
					type = "None";
					isWaveApplied=true;
					// Selection 0 is regular and 1 is irregular; any other value is shown as
					// nonlinear. Nonlinear also sets the irregular flag, so the record name row
					// appears for it.
					if (tEdit.WaveSelection==0)
					{
						isRegApplied=true;
						type ="Regular";
					}
					else if (tEdit.WaveSelection==1)
					{
						type ="Irregular";
						isIrregApplied=true;
					}
					else
					{
						type ="Nonlinear";
						isIrregApplied=true;
					}					
				}
				tStr += ToTabString(type);
			}
			WriteLine("WavTyp",tStr,"Wave Type (None, Regular or Irregular or Nonlinear)");
			if (isWaveApplied)
			{
				// The regular-wave rows fill a cell for every case with wave loading on, including
				// cases whose wave is irregular.
				if (isRegApplied)
				{
					tStr = "";
					foreach (DfEditMacro tEdit in LoadCases)
					{
						if (tEdit.WaveLoad == 1)
						{
							tStr += ToTabString(Unit.FromDbLength(tEdit.GetRegularWaveHeight()));
						}
						else
						{
							tStr += ToTabString(null);
						}
					}		
					WriteLine("WaveH",tStr,"Wave Height "+lengthUnit);

					tStr = "";
					foreach (DfEditMacro tEdit in LoadCases)
					{
						if (tEdit.WaveLoad == 1)
						{
							tStr += ToTabString(tEdit.GetRegularWavePeriod());
						}
						else
						{
							tStr += ToTabString(null);
						}
					}		
					WriteLine("WaveT",tStr,"Wave Period (sec) ");

					tStr = "";
					foreach (DfEditMacro tEdit in LoadCases)
					{
						if (tEdit.WaveLoad == 1)
						{
							tStr += ToTabString(tEdit.GetRegularWaveAngleInDeg());
						}
						else
						{
							tStr += ToTabString(null);
						}
					}		
					WriteLine("WavAng",tStr,"Wave Angle (deg)");
				} // if (isRegApplied)
				if (isIrregApplied)
				{
					tStr = "";
					foreach (DfEditMacro tEdit in LoadCases)
					{
						if (tEdit.WaveLoad == 1)
						{
							tStr += ToTabString(tEdit.IrregularWaveName);
						}
						else
						{
							tStr += ToTabString(null);
						}
					}		
					WriteLine("IrWave",tStr,"Irregular Wave Record Name");
					
				}
			} // if (isWaveApplied)
			 
		}
		/// <summary>
		/// The four option rows index static name arrays with stored integers, so a value outside
		/// an array throws. The lateral-reduction rows follow only when at least one case uses
		/// reduction.
		/// </summary>
		public void ReportBraceCapacityOptions(ArrayList LoadCases)
		{
			OutFile.WriteLine("//");
			OutFile.WriteLine("//Brace Capacity Option Summary");
			String tStr="";
			foreach (DfEditMacro tEdit in LoadCases)
				tStr += ToTabString(EditMacro.Pcr_TUBULAR_OPTIONS[tEdit.StrengthPcrForTubular]);
			WriteLine("PcrTub",tStr,"Buckling Capacity Option for Tubular Members");
			tStr="";
			foreach (DfEditMacro tEdit in LoadCases)
				tStr += ToTabString(EditMacro.Pcr_NONTUBULAR_OPTIONS[tEdit.StrengthPcrForAisc]);
			WriteLine("PcrNTb",tStr,"Buckling Capacity Option for Nontubular Members");
			tStr="";
			foreach (DfEditMacro tEdit in LoadCases)
				tStr += ToTabString(EditMacro.PostPcr_TUBULAR_OPTIONS[tEdit.StrengthPostPcrForTubular]);
			WriteLine("PPcrTb",tStr,"Post Buckling Curve Option for Tubular Members");
			tStr="";
			foreach (DfEditMacro tEdit in LoadCases)
				tStr += ToTabString(EditMacro.PostPcr_NONTUBULAR_OPTIONS[tEdit.StrengthPostPcrForAisc]);
			WriteLine("PPcrNT",tStr,"Post Buckling Curve Option for NonTubular Members");
			
			tStr="";
			bool somNoneZero=false;
			foreach (DfEditMacro tEdit in LoadCases)
			{
				bool usLatRedForBP = tEdit.StrengthReduct==1;
				if (usLatRedForBP)
					somNoneZero = true;
				tStr += ToYesOrNo(usLatRedForBP);
			}
			WriteLine("LRdct",tStr,"Lateral Load Reduction for Strut Strength");
			if (somNoneZero)
			{
				tStr="";
				bool someWaveRed = false;
				bool someEarthRed = false;
				foreach (DfEditMacro tEdit in LoadCases)
				{
					if (tEdit.StrengthReduct==1)
					{
						// StrengthRType 0 means wave-based reduction; any other value is treated
						// as earthquake.
						if (tEdit.StrengthRType==0)
						{
							tStr += ToTabString("Wave");
							someWaveRed = true;
						}
						else
						{
							tStr += ToTabString("Earthquake");
							someEarthRed = true;
						}
					}
					else
						tStr += ToTabString(null);
				}

				WriteLine("RedTyp",tStr,"Wave or Earthquake Load Reduction");
				if (someEarthRed)
				{
					tStr="";
					foreach (DfEditMacro tEdit in LoadCases)
					{
						if (tEdit.StrengthReduct==1)
						{
							// A wave-reduction case shows "0.0" in the acceleration row, so it
							// stays distinct from cases that use no reduction.
							if (tEdit.StrengthRType!=0)
								tStr += ToTabString(tEdit.SeismicALSR);
							else
								tStr += ToTabString("0.0");
						}
						else
							tStr += ToTabString(null);
					}
					WriteLine("MaxAcc",tStr,"Maximum Lateral Accelerations for Load Reduction in a ratio to gravity");
				}

				if (someWaveRed)
				{
					tStr="";
					String tStr1 = "";
					String tStr2 = "";
					foreach (DfEditMacro tEdit in LoadCases)
					{
						if (tEdit.StrengthReduct==1)
						{
							// The three components fill the height, period and depth rows below.
							// The call relies on waterData, so Initialize must have run first.
							Double3D wp = tEdit.GetLatRedWaveProperties(waterData, DbScreen.LoadCaseWaveData);
							tStr += ToTabString(wp.X);
							tStr1 += ToTabString(wp.Y);
							tStr2 += ToTabString(wp.Z);
						}
						else
						{
							tStr += ToTabString(null);
							tStr1 += ToTabString(null);
							tStr2 += ToTabString(null);
						}
					}
					WriteLine("LLRWH",tStr,"Wave Height for Load Reducation "+lengthUnit);
					WriteLine("LLRWT",tStr1,"Wave Period for Load Reducation (sec)");
					WriteLine("LLRWD",tStr2,"Water Depth for Load Reducation "+lengthUnit);
				}
			}
		}
		/// <summary>
		/// A null value yields a lone tab, so an empty cell still keeps the columns aligned; for
		/// example, 2.5 gives a tab followed by "2.5".
		/// </summary>
		protected String ToTabString(Object str)
		{
			if (str==null)
				return "\t";
			return "\t"+str;
		}
		protected String ToYesOrNo(bool flag)
		{
			if (flag)
				return "\tYes";
			return "\tNo";
		}
		/// <summary>
		/// The label is joined directly to data, which already starts with a tab. A null
		/// description leaves the line ending in "\t//".
		/// </summary>
		protected void WriteLine(String label,String data,String description)
		{
			if (OutFile!=null)
				OutFile.WriteLine(label+data+"\t//"+description);
		}
	}
}
