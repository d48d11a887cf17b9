/*
 * Turns the member-group, hydrodynamic-coefficient and override lines of a text input deck into
 * the importer's group, section, material and coefficient tables. Lengths, areas, densities and
 * moduli are converted to feet-based units by the `units` flag: 'E' or blank takes the English
 * branch, and any other value takes the metric one. Each reader starts on a line carrying its card
 * tag, marks it processed, advances, and loops while the current line keeps that tag; it returns
 * false once input runs out. GRUP lines become GrupCard entries in GrupCardList, keyed by group
 * name plus getIString(segment index), and each name gets a DrGroup in GroupList holding the
 * segment count; the cleanup passes later merge segments and rewrite those keys, so counts and
 * keys must stay in step. CDM lines fill HydroList and HydroDefault, and GRPOV and MEMOV lines
 * fill grpOvList and MemovList through the shared ReadOverride parser.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
	public partial class ImportSacsInput : ImportTextInput
	{
		/// <summary>
		/// Builds one member override from the current line, keyed by its two end node names joined
		/// with a dash, e.g. "101-202". A later line with the same pair replaces the earlier entry
		/// after a warning, so the last one read wins.
		/// </summary>
		private  void  processElemHydOverride()
		{
            String endi = DF.ReadStringTrim(7, 4);
            String endj = DF.ReadStringTrim(11, 4);

            SacsMember ovrd = new SacsMember();
			ovrd.endi = endi;
			ovrd.endj = endj;
			ReadOverride(ovrd);

            String key = endi + "-" + endj;
            if (MemovList.Contains(key))
            {
                MemovList.Remove(key);
                WriteWarning("Member override (MEMOV) with same end nodes already exists. Override the earlier one.");
            }
            MemovList.Add(key, ovrd);
        }

		/// <summary>
		/// Consumes consecutive MEMOV lines after marking the entry line processed. A line that
		/// throws is logged as failed and skipped, so one bad card does not stop the rest. Returns
		/// false when input ends inside the loop.
		/// </summary>
		private System.Boolean getElemHydOverrides()
		{
			LineProcessSucceed();
			status.NextMessage("Reading Hydrodynamic MEMBER overrides...");
			bool end = false;
			while (!end && DF.CurrentLine.StartsWith("MEMOV"))
			{
				try
				{
					processElemHydOverride();
					LineProcessSucceed();
				}
				catch (Exception ex)
				{
					LineProcessFailed(ex.Message);
				}
				end = !DF.GetNextLine();
			}
			return !end;
		}

		/// <summary>
		/// Consumes consecutive GRPOV lines, numbering repeated lines of the same group as segments
		/// 0, 1, 2 in read order. Each line is stored as a GrupCard in grpOvList under the group
		/// name plus getIString(segment).
		/// </summary>
		private System.Boolean getGrupHydOverrides()
		{
			LineProcessSucceed();
			status.NextMessage("Reading Hydrodynamic GRUP overrides...");
			string lastGrup = ""; 
			int indexGrup = 0;
			bool end = false;
			while (!end && DF.CurrentLine.StartsWith("GRPOV"))
			{
                string grupName = DF.ReadStringTrim(15, 3);
                // Lines with a blank group name are skipped without any success or failure being
                // logged and without touching the segment counter.
                if (grupName == null || grupName.Trim().Length == 0)
				{
					end = !DF.GetNextLine();
					continue;
				}
				// Only adjacent repeats count as further segments; e.g. names A, A, B, A give A
				// segment 0, A segment 1, B segment 0, then A segment 0 again.
				if (grupName.Equals(lastGrup))
				{
					indexGrup++;
				}
				else
				{   // Just switch the seg number...
					// set the general flag for component 00 when present
					if (indexGrup == 0)
					{
						// When a new name begins and the previous name had a single line, that
						// entry is looked up under lastGrup + "-0" and flagged for all segments.
						// For the very first line lastGrup is empty, so this relies on the indexer
						// returning null for a missing key.
						GrupCard gc = (GrupCard)grpOvList[lastGrup + "-0"]; 
						if (gc != null)
							gc.IsForAllSegments = true;
					}
					indexGrup = 0;
					lastGrup = grupName;
				}

				String iString = getIString(indexGrup);
				String key = grupName + iString;

				GrupCard ovrd = new GrupCard();
				ReadOverride(ovrd);
				// A repeated key is merged into the stored card with Set rather than added again,
				// which keeps the first object and takes the new values.
				GrupCard ov = (GrupCard)grpOvList[key];
				if (ov == null)
				{
					grpOvList.Add(key, ovrd);
				}
				else
				{
					WriteWarning("GRPOV " + key + " already exists. This will override the earlier data.");
					ov.Set((SacsOverride)ovrd);
				}

				LineProcessSucceed();
				end = !DF.GetNextLine();
			}
			return !end;
		}

		/// <summary>
		/// Parses the fields shared by group and member override lines into o. Drag and projected
		/// coefficients each take the larger of two read values, e.g. 0.7 and 0.9 give 0.9. Sizes
		/// become feet and areas square feet, so 24 in gives 2.0 ft, 144 in² gives 1.0 ft², and
		/// 929.0304 cm² gives 1.0 ft².
		/// </summary>
		private void ReadOverride(SacsOverride o)
		{
            if (DF.ReadString(5, 2).Equals("AL"))
            {
                o.IsForAllSegments = true;
            }
            else
            {
                o.IsForAllSegments = false;
            }

            double cxSave = DF.strtof(53, 56);
            double cySave = DF.strtof(57, 60);
            double cMarineGrowth = DF.strtof(69, 72);
            double cProjSave = DF.strtof(61, 64);
            double snSave = DF.strtof(65, 68);

            double moh = DF.strtof(41, 46);

            o.FactorOption = DF.ReadChar(76);

            if (units == 'E' || units == ' ')
            {
                o.DimensionY = ReadDouble(40, 6) / 12; // to ft : in Horz
                o.CrossSectionArea = ReadDouble(26, 7) / 144; // to ft2
                o.DisplacedArea = ReadDouble(33, 7) / 144; // to ft2
                moh /= 12;
            }
            else
            {
                o.DimensionY = ReadDouble(40, 6) / 30.48; // to ft : in Horz
                const double sqmToSqft = 929.0304;
                o.CrossSectionArea = ReadDouble(26, 7) / sqmToSqft; // to ft2
                o.DisplacedArea = ReadDouble(33, 7) / sqmToSqft; // to ft2
                moh /= 30.48;
            }

            double cx = cxSave > cySave ? cxSave : cySave;
            double cp = cProjSave > snSave ? cProjSave : snSave;

            // A combined projected coefficient in (0, 0.001] replaces the moh value handed to Set;
            // zero or anything above 0.001 leaves moh as read and converted, e.g. 6 in becomes 0.5
            // ft.
            if (cp > 0 && cp <= 0.001)
            {
                moh = cp;
            }

            o.Set(cx, cMarineGrowth, cp, moh, DF.ReadChar(76));

            // The density goes through convertDensity, so an English value of 490 becomes 0.49.
            o.WeightDensity = convertDensity(ReadDouble(20, 6));
            o.MarineGrowthFlag = DF.ReadChar(18);
            o.FloodCond = DF.ReadChar(19);
        }

        /// <summary>
        /// The key is the diameter already converted to feet, so rows read in either unit system
        /// share one scale.
        /// </summary>
        private void AddHydro(double diam, double cd, double cm, double cdRought, double cmRought)
        {
            SacsCDM h = new SacsCDM(diam, cd, cm, cdRought, cmRought);
            HydroList.Add(diam, h);
        }

		/// <summary>
		/// Reads one CDM line. An "AP" marker sets the API flag with the fixed 0.65/1.6/1.05/1.2
		/// default and ignores the rest of the line. Otherwise a positive diameter adds a
		/// size-specific row, while a diameter of zero or less makes the row the default. E.g. 24
		/// in becomes 2.0 ft and 60.96 cm also becomes 2.0 ft.
		/// </summary>
		private void processHydro()
		{
            if (DF.ReadString(4, 2).Equals("AP"))
            {
                HydroPerAPI = true;
                HydroDefault = new SacsCDM(0.0, 0.65, 1.6, 1.05, 1.2);
                return;
            }

            double diam = DF.strtof(7, 12);
            double cd = DF.strtof(13, 18);
            double cm = DF.strtof(25, 30);
            double cdRought = DF.strtof(37, 43);
            double cmRought = DF.strtof(49, 55);

            if (units == 'E' || units == ' ')
            {
                diam /= 12.0;
            }
            else
            {
                diam /= 30.48;
            }
            if (diam > 0.0)
            {
                AddHydro(diam, cd, cm, cdRought, cmRought);
            }
            else
            {
                HydroDefault = new SacsCDM(diam, cd, cm, cdRought, cmRought);
            }
        }

		/// <summary>
		/// Gives a length in feet: English input passes through unchanged and metric input is
		/// treated as metres, e.g. 3.048 becomes 10.0.
		/// </summary>
		private double ChangeUnit2DBLength(double dataLength)
		{
			if (units == 'E' || units == ' ')
				return dataLength;
			else
				return dataLength/0.3048;
		}

		/// <summary>
		/// Returns false at once, with a status message, when the current line is not a GRPOV card.
		/// Otherwise it marks that line processed, advances, and hands each following GRPOV run to
		/// getGrupHydOverrides, advancing once more after each run. Returns false only when input
		/// ends.
		/// </summary>
		bool getGRPOV()
		{
			bool end = !DF.StartsWith("GRPOV");
			if (end)
			{
				status.NextMessage("No GRPOV card.");
				return false;
			}
			LineProcessSucceed();
			end = !DF.GetNextLine();
			while (! end && DF.CurrentLine.StartsWith("GRPOV"))
			{
				getGrupHydOverrides();
				end = !DF.GetNextLine();
			}
			return !end;
		}

		/// <summary>
		/// Same header-and-loop shape as getGRPOV, for MEMOV cards through getElemHydOverrides.
		/// </summary>
		bool getMEMOV()
		{
			bool end = !DF.StartsWith("MEMOV");
			if (end)
			{
				status.NextMessage("No MEMOV card.");
				return false;
			}
			LineProcessSucceed();
			end = !DF.GetNextLine();
			while (! end && DF.CurrentLine.StartsWith("MEMOV"))
			{
				getElemHydOverrides();
				end = !DF.GetNextLine();
			}
			return !end;
		}

		/// <summary>
		/// Always returns true, even when no CDM card exists. After the CDM block, when input
		/// remains, it passes over WINSHL, MGROV, GRPOV, REYFAC and MEMOV lines without parsing
		/// them, warning only for WINSHL and REYFAC. It stops at the first line with any other tag.
		/// </summary>
		private bool getHydros()
		{
			int r = processCDM();
			if (r == 0)
			{   // while loop...
				bool end = false;
				while (!end && (DF.CurrentLine.StartsWith("WINSHL")
					|| (DF.CurrentLine.StartsWith("MGROV")
					|| (DF.CurrentLine.StartsWith("GRPOV")
					|| (DF.CurrentLine.StartsWith("REYFAC")
					|| (DF.CurrentLine.StartsWith("GRPOV")
					|| DF.CurrentLine.StartsWith("MEMOV")))))))
				{
					if (DF.CurrentLine.StartsWith("WINSHL"))
					{
						WriteWarning("CAP doesn't process a WINSHL Hydro data card.");
					}
					else if (DF.CurrentLine.StartsWith("REYFAC"))
					{
						WriteWarning("CAP doesn't process a REYFAC Hydro data card.");
					}
					LineProcessSucceed();
					end = !DF.GetNextLine();
				}
			}
			return true;
		}

        /// <summary>
        /// Returns -1 when the current line is not a CDM card, 1 when input ran out while reading
        /// CDM lines, and 0 when a non-CDM line follows. Each bad line is logged and skipped.
        /// Afterwards the four default coefficients are written to the project properties, so a
        /// default always exists from here on.
        /// </summary>
        private int processCDM()
        {
            bool end = !DF.StartsWith("CDM");
            if (end)
            {
                String mesg = "Can't find CDM card.";
                status.NextMessage(mesg);
                WriteWarning(mesg);
                WriteWarning("No hydrodynamic data are available.");
                return -1;
            }
            LineProcessSucceed();
            end = !DF.GetNextLine();
            while (!end && DF.CurrentLine.StartsWith("CDM"))
            {
                // line type    1 2 3 4 5 6 7 8 9 0
                // "CDM"		CDM  DBAR
                // 9-10	Default 1
                //	 	A2 	This record contains the programs default values for CD's and CM's.    
                //	11-16	F6.0	DBAR 	Diameter , in inches, of the smallest element or sET of members to which the force and moment 
                // 	coefficient contained in this record apply.  If DBAR is blank then the remainder of the record contains the default values 
                //			for the wet smooth condition. An A2 of AP in columns 11 and 12 causes the program to use the factors given in API RP2A 
                //			for conductors. See Section 2.10 for further explanation.
                //	17-18			(blank) 
                //	19-24	F6.0	CD 	Drag coefficient for smooth member or members. (1) The default is 0.65.
                //	25-36	F6.0		 	 
                //	31-36	F6.0	CM 	Inertia coefficient for smooth member or members.  See note (1) below.  The default is 1.6.
                //	37-42			(blank) 
                //	43-48	F6.0	CDR 	Drag coefficient for rough members.  See note (1) below.  The default is 1.05.
                //	49-54			(blank) 
                //	55-60	F6.0	CMR 	Inertia coefficient for rough members.  See note (1) below.  The default is 1.2. 

                try
                {
                    processHydro();
                    LineProcessSucceed();
                }
                catch (Exception ex)
                {
                    LineProcessFailed(ex.Message);
                }
                end = !DF.GetNextLine();
            }

            // With no default row and more than one sized row, the default is a copy of the
            // MemberHydro(2.0) result. With at most one sized row or a null result, the fixed
            // 0.65/1.6/1.05/1.2 set applies.
            if (HydroDefault == null && HydroList.Count > 1)
            {
                // Find the default value for... 
                // Need to convert it... 
                SacsCDM scdmd = MemberHydro(2.0);
                if (scdmd != null)
                {
                    HydroDefault = new SacsCDM(scdmd);
                }
            }
            if (HydroDefault == null)
            {
                HydroDefault = new SacsCDM(0.0, 0.65, 1.6, 1.05, 1.2);
            }

            GS.ProjProp.Put(CapPropList.DRAG_COEFFICIENT, HydroDefault.CdSmooth);
            GS.ProjProp.Put(CapPropList.INERTIA_COEFFICIENT, HydroDefault.CmSmooth);
            GS.ProjProp.Put(CapPropList.DRAG_COEFFICIENT_ROUGH, HydroDefault.CdRought);
            GS.ProjProp.Put(CapPropList.INERTIA_COEFFICIENT_ROUGH, HydroDefault.CmRought);

            if (end)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// The taper pass runs first so the can pass sees already merged taper segments; the length
        /// pass runs last, over whatever segment counts remain.
        /// </summary>
        private void cleanupGrup()
		{
			if (options.CleanupTapers)
			{
				cleanupTaperedGrup();
			}
			if (options.CleanupCansFromGRUP)
			{
				cleanupCans();
			}
			CleanupGrupLength();
		}
		/// <summary>
		/// For groups with more than one segment whose memLength values sum to zero or less, each
		/// segment gets an equal share of 1/n, e.g. four segments get 0.25 each. Groups with a
		/// positive total are left alone. Every key from segment 0 to n-1 must exist in
		/// GrupCardList, since each looked-up card is used without a null check.
		/// </summary>
		private void CleanupGrupLength()
		{
			IEnumerator em = GroupList.Keys.GetEnumerator();
			while (em.MoveNext())
			{
				String gName = (String)em.Current;
				DrGroup g1 = (DrGroup)GroupList[gName];
				int n1 = g1.NumOfElements;
				if (n1 > 1)
				{
					double sumLength = 0;
					for (int i = 0; i < n1; i++)
					{
						String gcKey = gName + getIString(i);
						GrupCard gc = (GrupCard)GrupCardList[gcKey];
						sumLength += gc.memLength;
					}
					if (sumLength <= 0 && n1 > 1)
					{
						double val = 1.0/n1;
						for (int i = 0; i < n1; i++)
						{
							String gcKey = gName + getIString(i);
							GrupCard gc = (GrupCard)GrupCardList[gcKey];
							gc.memLength = val;
						}
					}
				}
			}
		}
		private void cleanupCans()
		{
			IEnumerator em = GroupList.Keys.GetEnumerator();
			while (em.MoveNext())
			{
				String gName = (String)em.Current;
				DrGroup g1 = (DrGroup)GroupList[gName];
				int n1 = g1.NumOfElements;
				if (n1 > 1)
				{
					GrupCard maxGc = null;
					double maxGcLength = 0;
					int indexMax = 0;
					for (int i = 0; i < n1; i++)
					{
						String gcKey = gName + getIString(i);
						GrupCard gc = (GrupCard)GrupCardList[gcKey];
						// Remove zero element.
						if (gc.memLength < 1.0E-6)
						{
							// A near-zero segment is chosen at once without scanning further, so
							// all later segments go to the end-J side. maxGc is never null after
							// the loop, because the first segment either breaks here or exceeds
							// the initial zero maximum.
							indexMax = i;
							maxGc = gc;
							break; // Because after this, can be found... 
						}
						if (gc.memLength > maxGcLength)
						{
							maxGc = gc;
							maxGcLength = gc.memLength;
							indexMax = i;
						}
					}
					// The kept card is removed under its old name and re-added under the segment-0
					// name at the end, since GetEndCanGrupCard takes index 0 out of the list when
					// segments precede it.
					GrupCardList.Remove(maxGc.name);
					if (indexMax > 0)
					{
						GrupCard gcBegin = GetEndCanGrupCard(gName, 0, indexMax);
						if (gcBegin != null)
						{
							GRUPEndIList.Add(gName, gcBegin);
						}
					}
					if (indexMax < n1 - 1)
					{
						GrupCard gcEnd = GetEndCanGrupCard(gName, indexMax + 1, n1);
						if (gcEnd != null)
						{
							GRUPEndJList.Add(gName, gcEnd);
						}

					}
					g1.NumOfElements = 1;
					maxGc.memLength = 0;
					maxGc.name = gName + getIString(0);
					GrupCardList.Add(maxGc.name, maxGc);
				}
			}
		}

		/// <summary>
		/// Takes the card at start out of GrupCardList and returns it as the end card. A near-zero
		/// length or a non-tube section returns it as it stands. Otherwise each later card up to
		/// endNotIncluded is folded in with Combine and removed, e.g. start 2 and end 5 fold
		/// indices 3 and 4 into index 2.
		/// </summary>
		private GrupCard GetEndCanGrupCard(String grupName, int start, int endNotIncluded)
		{
			String current = grupName + getIString(start);
			GrupCard gcEnd = (GrupCard)GrupCardList[current];
			GrupCardList.Remove(current);
			if (gcEnd.memLength <= 1.0E-6)
			{
				return gcEnd;
			}

			if (!IsValid(gcEnd))
				return gcEnd;

            // if multiple items at the end...
			for (int j = start + 1; j < endNotIncluded; j++)
			{
				current = grupName + getIString(j);

				GrupCard t = (GrupCard)GrupCardList[current];

				Combine(gcEnd, t);

				WriteInfo("Remove sub segment, " + current);
				GrupCardList.Remove(current);
			}
			return gcEnd;
		}

		
		/// <summary>
		/// True only when the card names a section that SecList holds as a SecTube; the tube
		/// merging in Combine needs that.
		/// </summary>
		private bool IsValid(GrupCard gcEnd)
		{
			if (gcEnd.secName == null || gcEnd.secName.Length == 0)
				return false;
			Object o = SecList[gcEnd.secName];
			if (o == null || ! (o is SecTube))
				return false;
			return true;
		}
		/// <summary>
		/// Folds a tube segment into the main one: the main section's diameter and wall thickness
		/// become the equivalent tube for the length ratio added/main, and the lengths add. E.g. 2
		/// ft added to 4 ft gives a ratio of 0.5 and a length of 6 ft. Nothing changes when the
		/// added card is not a tube. The info message shows sizes in inches for English input and
		/// centimetres otherwise.
		/// </summary>
		private void Combine(GrupCard gcMain, GrupCard gcToAdd)
		{
			if (!IsValid(gcToAdd))
				return;

			SecTube stMain = (SecTube)SecList[gcMain.secName];
			SecTube sbToAdd = (SecTube)SecList[gcToAdd.secName];
			SecTube gen = stMain.EquivalentTube(sbToAdd, gcToAdd.memLength/gcMain.memLength);

            double data2DspUnit = 12.0;
			String msgUnitString = "in";
			if (units != 'E' && units != ' ')
			{
				data2DspUnit = 30.48; // cm
				msgUnitString = "cm";
			}
			WriteInfo("Update segment, " + gcMain.name + ", from " + stMain.ToString(data2DspUnit, msgUnitString) 
				+ " to " + gen.ToString(data2DspUnit, msgUnitString) 
				+ " from sub segment, "+gcToAdd.name+", based on " + sbToAdd.ToString(data2DspUnit, msgUnitString));

			stMain.OutsideDiameter = gen.OutsideDiameter;
			stMain.WallThickness = gen.WallThickness;
			gcMain.memLength += gcToAdd.memLength;
		}

		/// <summary>
		/// Gives the begin card of a taper the average of its two end sections, stored in SecList
		/// under the two section names joined by a dash and reused when already present. Averaging
		/// happens only for two tubes, two general sections or two AISC sections; mixed kinds
		/// return false and leave the card unchanged. On success the taper flag is cleared and
		/// lengths 3 and 5 give 8; a begin length of 3 with a near-zero end gives 0, and a
		/// near-zero begin length stays as is.
		/// </summary>
		private bool SetGrupTaperB(GrupCard gcB, GrupCard gcE)
		{
			Object secB = SecList[gcB.secName];
			Object secE = SecList[gcE.secName];

			String sKey = gcB.secName + "-" + gcE.secName;
			Object secC = SecList[sKey];
			if (secC == null)
			{
				if (secB is SecTube)
				{
					if (secE is SecTube)
					{
						secC = ((SecTube)secB).Average((SecTube)secE);
						SecList.Add(sKey, secC);
					}
				}
				else if (secB is SecGeneral)
				{
					if (secE is SecGeneral)
					{
						secC = ((SecGeneral)secB).Average((SecGeneral)secE);
						((SecGeneral)secC).Name = sKey;
						SecList.Add(sKey, secC);
					}
				}
                else if (secB is SecAISC && secE is SecAISC)
                {
                    secC = ((SecAISC)secB).Average((SecAISC)secE);
                    ((SecAISC)secC).Name = sKey;
                    SecList.Add(sKey, secC);
                }
            }
			if (secC != null)
			{
				gcB.tapered = ' ';
				if (gcB.memLength > 1.0E-6)
				{
					if (gcE.memLength > 1.0E-6)
					{
						gcB.memLength += gcE.memLength;
					}
					else
					{
						gcB.memLength = 0;
					}
				}
				gcB.secName = sKey;
				return true;
			}
			return false;
		}

        /// <summary>
        /// Compacts each multi-segment group so that a tapered run collapses into one card at the
        /// end of the list. removedGroups is the next write index: a removed card decrements it and
        /// the loop end increments it, so only kept cards advance it. E.g. N, B, x, E, N keep index
        /// 0, re-key the last N to index 1, and place the taper card at index 2, giving a count of
        /// 3.
        /// </summary>
        private void cleanupTaperedGrup()
        { 
            IEnumerator em = GroupList.Keys.GetEnumerator();
            while (em.MoveNext())
            {
                String gName = (String)em.Current;
                DrGroup g1 = (DrGroup)GroupList[gName];
                int n1 = g1.NumOfElements;
                if (n1 > 1)
                {
                    GrupCard gcBegin = null;
                    GrupCard gcEnd = null;
                    int removedGroups = 0;
                    bool found = false;
                    for (int i = 0; i < n1; i++)
                    {
                        String gcKey = gName + getIString(i);
                        GrupCard gc = (GrupCard)GrupCardList[gcKey];
                        // Every card after a B, including the closing E, is dropped; when no E
                        // follows, the rest of the group is dropped and the B card alone is kept.
                        if (found)
                        {
                            GrupCardList.Remove(gcKey);
                            removedGroups--;
                            if (gc.tapered == 'E')
                            {
                                found = false;
                                gcEnd = gc;
                            }
                        }
                        else if (gc.tapered == 'B')
                        {
                            found = true;
                            gcBegin = gc;
                            GrupCardList.Remove(gcKey);
                            removedGroups--;
                        }
                        else if (gc.tapered == 'E')
                        {
                            WriteError("Taper flag E is defined but taper flag B is not yet provided in GRUP " + gName + ".");
                            gcEnd = gc;
                        }
                        else
                        {
                            if (i != removedGroups)
                            {
                                GrupCardList.Remove(gcKey);
                                gc.name = gName + getIString(removedGroups);
                                GrupCardList.Add(gc.name, gc);
                            }
                        }
                        removedGroups++;
                    }

                    // Cards placed after the loop go to this next free index, which follows every
                    // compacted card.
                    String gcKeyEnd = gName + getIString(removedGroups); // reused name from this point.

                    if (gcBegin == null)
                    {
                        if (gcEnd != null)
                        {   // Not able to handle,, because the sections are not defined.
                            WriteWarning("Use Taper E card properties since Taper B card is not provided in GRUP, " + gName + ".");
                            gcEnd.name = gcKeyEnd;
                            GrupCardList.Add(gcKeyEnd, gcEnd);
                            removedGroups++;
                        }
                    }
                    else
                    { 
                        if (gcEnd == null)
                        {
                            WriteWarning("Use Taper B card properties since Taper E card is not provided in GRUP, " + gName + ".");
                            gcBegin.name = gcKeyEnd;
                            GrupCardList.Add(gcKeyEnd, gcBegin);
                            removedGroups++;
                        }
                        else if (gcBegin.secName != null && gcEnd.secName != null && !gcBegin.secName.Equals(gcEnd.secName))
                        {
                            SetGrupTaperB(gcBegin, gcEnd);
                            gcBegin.name = gcKeyEnd;
                            GrupCardList.Add(gcKeyEnd, gcBegin);

                            removedGroups++;
                            WriteInfo("Use the average of tapering properties for Grup, " + gName + ".");
                        }
                        else
                        {
                            gcBegin.name = gcKeyEnd;
                            GrupCardList.Add(gcKeyEnd, gcBegin);
                            removedGroups++;
                        }
                    }

                    g1.NumOfElements = removedGroups;
                }
                }
        }

        /// <summary>
        /// Reads consecutive GRUP lines into one GrupCard each, collecting adjacent lines with the
        /// same name into a DrGroup whose segment count is the number of lines. A line whose
        /// material field block is blank reuses the previous material, but the first line always
        /// defines one. Each defining line creates a new material named Mat1, Mat2 and so on.
        /// Returns false when there is no GRUP card or when input ends.
        /// </summary>
        private bool getGrup()
        {
            bool end = !DF.StartsWith("GRUP");
            if (end)
            {
                status.NextMessage("Can't find GRUP card.");
                return false;
            }
            int noData = 1;
            maxMatNumber = 1;
            int nElem = 0;
            String mName = "";
            String mElem = "";
            String cName = "";
            // These values persist across lines: a read value of zero or less keeps the previous
            // line's value, so each property carries forward until some line sets it.
            double g1 = 29.0;
            double g2 = 11.6;
            double fyc = this.GlobalDefaultFy; // ksi, 36ksi
            double dw = 490; //lb/ft3, steel
            double ky = GlobalDefaultKy;
            double kz = GlobalDefaultKz;
            int clfmc = 1; // level 1
            char floodCding = 'N';

            DrGroup gr1 = new DrGroup();

            if (!dbGenMat.Get("A36"))
                dbGenMat.First();

            LineProcessSucceed();

            end = !DF.GetNextLine();
            while (!end && DF.CurrentLine.StartsWith("GRUP"))
            {

                String grName = DF.ReadStringTrim(5, 3);
                String secName = DF.ReadStringTrim(9, 7); // CST1

                char taperedCh = DF.ReadChar(8);

                // nElem is the zero-based index of the current line within its group, so a
                // finished group is stored with nElem + 1 segments; e.g. three A lines followed by
                // a B line store A with 3.
                if (grName.Equals(mName))
                {
                    nElem++;
                }
                else
                {
                    if (mName != null && mName.Trim().Length > 0)
                    {
                        nElem++;
                        gr1.NumOfElements = nElem;
                        GroupList.Add(gr1.Name, gr1);
                        gr1 = new DrGroup();
                    }
                    nElem = 0;
                    mName = grName;
                    gr1.Name = grName;
                }

                // A blank section name creates a tube section from the diameter and thickness on
                // the line, named by SeaStarName; e.g. group LG1 with maxSecNumber 5 gives
                // "LG1g1-5".
                if (secName==null || secName.Trim().Length == 0)
                {
                    maxSecNumber++;
                    secName = SeaStarName(grName, 1, maxSecNumber);
                    double D1 = DF.strtof(18, 23);
                    double t1 = DF.strtof(24, 29);
                    SecTube s1 = convertTube(D1, t1);
                    SecList.Add(secName, s1);
                }

                char floodCd = floodCding;
                if (!DF.ReadString(30, 15).StartsWith("               ") || noData==1)
                {
                    noData = 0;
                    double g1_t = DF.strtof(31, 35);
                    double g2_t = DF.strtof(36, 40);
                    double fy_t = DF.strtof(41, 45);
                    double dw_t = DF.strtof(71, 76);
                    double ky_t = DF.strtof(52, 55);
                    double kz_t = DF.strtof(56, 59);
                    int clfmc_t = DF.ReadChar(46) - '0';
                    floodCd = DF.ReadChar(69);

                    g1 = g1_t > 0 ? g1_t : g1;
                    g2 = g2_t > 0 ? g2_t : g2;
                    fyc = fy_t > 0 ? fy_t : fyc;
                    dw = dw_t > 0 ? dw_t : dw;
                    ky = ky_t > 0 ? ky_t : ky;
                    kz = kz_t > 0 ? kz_t : kz;
                    // Only codes 1 to 6 are accepted; a blank or any other character keeps the
                    // previous value.
                    clfmc = (0 < clfmc_t && clfmc_t < 7) ? clfmc_t : clfmc;
                    if (floodCd == ' ')
                    {
                        floodCd = floodCding;
                    }
                    DrGenericMaterial mat = new DrGenericMaterial(dbGenMat.GenericMaterial);
                    // With the default values, 29.0 / (2 × 11.6) − 1 gives a Poisson's ratio of
                    // 0.25.
                    mat.PoissonsRatio = g1 / (2.0 * g2) - 1.0;
                    mElem = "Mat" + maxMatNumber.ToString();
                    maxMatNumber++;
                    mat.YoungsModulus = convertMat(g1);
                    mat.YieldStress = convertMat(fyc / 1000.0);
                    mat.CompYieldStress = mat.YieldStress;
                    mat.WeightDensity = convertDensity(dw);
                    mat.Name = mElem;
                    mat.FluidDensity = waterData.WeightDensity;

                    MatList.Add(mat.Name, mat);
                }

                cName = grName + getIString(nElem); // MG00

                GrupCard gc = new GrupCard();
                gc.name = cName;
                gc.matName = mElem;
                gc.tapered = taperedCh;
                gc.memLength = DF.strtof(77, 80);
                gc.FloodCond = floodCd;
                gc.WeightDensity = convertDensity(dw);
                gc.ky = ky;
                gc.kz = kz;
                gc.CM = clfmc;

                gc.secName = secName;
                // A missing section is reported, but the name is still stored on the card.
                if (SecList[secName]==null)
                {
                    status.NextMessageNoSkip("Can't find section " + secName + ".");
                }
                else
                {
                    gc.secName = secName;
                }

                GrupCardList.Add(cName, gc);

                LineProcessSucceed();

                end = !DF.GetNextLine();
            }

            // Record for possible overrides if any
            GlobalDefaultKy = ky;
            // Together with ky just above, the last GRUP line's values become the global defaults;
            // the CM code goes through ConvertCmFromSacsToCAP and the yield stress through
            // convertMat.
            GlobalDefaultKz = kz;

            GlobalDefaultCM = ConvertCmFromSacsToCAP(clfmc);
            GlobalDefaultFy = convertMat(fyc / 1000.0);

            // The final group is never closed inside the loop, so its count is completed and it is
            // stored here.
            nElem++;

            gr1.NumOfElements = nElem;
            if (gr1.Name != null)
            {
                GroupList.Add(gr1.Name, gr1);
            }

            return !end;
        }

		/// <summary>
		/// Divides by 1000 for English input, e.g. 490 gives 0.49; metric input is scaled by
		/// 2.20462 and by 0.3048 cubed.
		/// </summary>
		private double convertDensity(double defaultD) 
		{ 
			if (units == 'E' || units == ' ')
			{ // kips-ft
				return defaultD/1000;
			}
            // kips-m
            return defaultD * 2.20462 * 0.3048 * 0.3048 * 0.3048;
        }
		/// <summary>
		/// English input is multiplied by 144000, e.g. 29.0 gives 4,176,000; metric input is
		/// divided by 4.4482 and scaled by 1000 × 30.48².
		/// </summary>
		private double convertMat(double defaultE) 
		{
            if (units == 'E' || units == ' ')
            {
                return defaultE * 144000;
            }
            return defaultE / 4.4482 * 1000 * 30.48 * 30.48;
        }
		/// <summary>
		/// Same as convertMat without the factor of 1000: English input times 144, metric input
		/// divided by 4.4482 and times 30.48².
		/// </summary>
		private double convertFy(double defaultFy) 
		{ 
			if (units == 'E' || units == ' ')
			{
				return defaultFy*144;
			}
			return defaultFy/4.4482*30.48*30.48;
		}
		
		/// <summary>
		/// Turns inches or centimetres into feet, e.g. 18 in gives 1.5 and 45.72 cm gives 1.5.
		/// </summary>
		private double convertLength(double defaultLength)
		{
			if (units == 'E' || units == ' ')
			{ // inch
				return defaultLength/12.0;
			}
			else
				return defaultLength/30.48;
		}

		/// <summary>
		/// Same as ChangeUnit2DBLength: English input passes through and metric input is treated as
		/// metres, e.g. 0.9144 gives 3.0.
		/// </summary>
		private double convertLengthToFt(double sacsDataLength)
		{
			if (units == 'E' || units == ' ')
			{ // inch
				return sacsDataLength;
			}
			else
				return sacsDataLength/0.3048;
		}


		/// <summary>
		/// Converts both sizes with the same factor, e.g. 24 in by 0.5 in gives a tube of 2.0 ft by
		/// about 0.0417 ft.
		/// </summary>
		private SecTube convertTube(double outsideDiam, double wallThickness)
		{
			if (units == 'E' || units == ' ')
			{
				double factEtoI = 1.0/12.0;
				outsideDiam *= factEtoI;
				wallThickness *= factEtoI;
			}
			else
			{
				outsideDiam /= 30.48;
				wallThickness /= 30.48;
			}
			return new SecTube(outsideDiam, wallThickness);
		}

		/// <summary>
		/// Joins the name, "g", igr, "-" and n, e.g. ("LG1", 1, 5) gives "LG1g1-5"; the running
		/// maxSecNumber passed by getGrup keeps generated names distinct.
		/// </summary>
		private String SeaStarName (String groupName, int igr, int n)
		{
			return groupName+"g"+igr.ToString()+"-"+n.ToString();
		}
	}
}
