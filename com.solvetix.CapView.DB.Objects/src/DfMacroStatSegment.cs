/*
 * Keeps the settings of one static analysis segment and moves them between three forms. The first
 * is a binary stream through Read and Write, the second a fixed-column text macro through
 * ReadMacro and WriteMacro, and the third a space-separated listing through WriteMacroCapStar.
 * Load pattern factors are kept as parallel arrays of a check char, a name and a factor for nodal
 * force, nodal displacement and temperature patterns. The writers look each case up by name in
 * these arrays, while ReadMacro fills them by position from the model's name lists. WriteMacro0
 * emits the control lines, and WriteMacro then appends the pattern lines, asking EdMacro which
 * extra pattern columns exist.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects {
	/// <summary>
	/// Char-typed codes such as ktys, kpas, kdir, ktyi and kpai are held 0-based and written
	/// 1-based; ievent, iquit and the other chars are written as their integer values.
	/// </summary>
	public class DfMacroStatSegment : MacroStatSegment {
        /// <summary>
        /// Dictionary key under which GetStaticLoadFactors reports the self-weight factor; the
        /// underscores keep it apart from ordinary case names.
        /// </summary>
        public static string GRAVITY_LOAD_LABEL = "_Gravity_Load_";
        /// <summary>
        /// Dictionary key under which GetStaticLoadFactors reports the buoyancy factor.
        /// </summary>
        public static string BUOYANCY_LOAD_LABEL = "_Buoyancy_Load_";
        /// <summary>
        /// Owning edit macro; WriteMacro reads its SelfWeightLoadNumber, WindLoadNumber,
        /// Nesc250WiLoadNumber and Nesc250TpLoadNumber, a value above -1 meaning that load gets its
        /// own pattern column, so it must be set before WriteMacro is called.
        /// </summary>
        public DfEditMacro EdMacro;

		public DfMacroStatSegment(DfEditMacro em) : base() { // batch 에서만 호출
            EdMacro = em;
		}
		public DfMacroStatSegment(int defaultCase, DfEditMacro em) : base(defaultCase)  { // new EditMacro 에 쓰임 // 피팅할 케이스번호, 기본값 들어있음
            EdMacro = em;
		}

		public DfMacroStatSegment(MacroStatSegment ss, DfEditMacro em) : base(ss) { // new EditMacro 에 쓰임 // DB 읽어들이면서 객체 만듬
            EdMacro = em;
		}

		#region IBinary Members

		/// <summary>
		/// Fields are read in exactly the order Write emits them, and each char field is preceded
		/// by an Int32 that is read and discarded. The wind pair is read only when
		/// CurrentDataFormat is above 1021, and the temperature block only when it is above 1026.
		/// Write always emits both, so a stream written here is read back in full only at format
		/// 1027 or later.
		/// </summary>
		public override bool Read(BinaryReader inFile) { // new EditMacro() 에서 리드
			inFile.ReadInt32();
			ktys = inFile.ReadChar();
			inFile.ReadInt32();
			kpas = inFile.ReadChar();
			disi = inFile.ReadDouble();
			nves = inFile.ReadInt32();
			// nvesLast mirrors nves after every load, and Write sets it the same way.
			nvesLast = nves;
			// Clearing first makes a repeated Read replace the vectors rather than append to them.
			steppingVector.Clear();
			for (int i = 0; i < nves; i++) { // vector
				DfMacroSteppingVector dmsv = new DfMacroSteppingVector();
				dmsv.Read(inFile);
				steppingVector.Add(dmsv);
			}
			inFile.ReadInt32(); kdir = inFile.ReadChar();

			stepi = inFile.ReadDouble();
			maxst = inFile.ReadInt32();
			inFile.ReadInt32(); ievent = inFile.ReadChar();
			ieventNo = inFile.ReadInt32();
			inFile.ReadInt32(); ktyi = inFile.ReadChar();
			inFile.ReadInt32(); kpai = inFile.ReadChar();
			maxit = inFile.ReadInt32();

			inFile.ReadInt32(); iquit = inFile.ReadChar();
			kufs = inFile.ReadInt32();
			kufi = inFile.ReadInt32();

			inFile.ReadInt32(); kbfgs = inFile.ReadChar();
			kufsd = inFile.ReadInt32();

			inFile.ReadInt32(); kprin = inFile.ReadChar();
			inFile.ReadInt32(); ksave = inFile.ReadChar();
			inFile.ReadInt32(); kpsav = inFile.ReadChar();
			inFile.ReadInt32(); kesave = inFile.ReadChar();
			kpsavn = inFile.ReadInt32();
			paccf = inFile.ReadDouble();

			inFile.ReadInt32(); inrm = inFile.ReadChar();
			inFile.ReadInt32(); mocd = inFile.ReadChar();
			tol = inFile.ReadDouble();
			tolf = inFile.ReadDouble();
			unbls = inFile.ReadDouble();
			maxls = inFile.ReadInt32();
			upls = inFile.ReadDouble();
			bmls = inFile.ReadDouble();
			tols = inFile.ReadDouble();
			nunb = inFile.ReadInt32();


			dnfac = inFile.ReadDouble();
			stpmin = inFile.ReadDouble();
			inFile.ReadInt32(); lquit = inFile.ReadChar();
			lquitcount = inFile.ReadInt32();
			minit = inFile.ReadInt32();
			upfac = inFile.ReadDouble();
			stpmax = inFile.ReadDouble();
			inFile.ReadInt32(); itrp = inFile.ReadChar();
			itrpcount = inFile.ReadInt32();
			grace = inFile.ReadDouble();
			wtfac = inFile.ReadDouble();
			tolmax = inFile.ReadDouble();

			ndlFFcrcount = inFile.ReadInt32();
			// A zero count reads nothing more and leaves the three force arrays as they were.
			if (ndlFFcrcount > 0) {
				ndlFFcrCh = FileUtil.ReadChars(inFile);
				ndlFFcrStr = ReadStrings(inFile, ndlFFcrcount);
				ndlFFcr = new double[ndlFFcrcount];
				for (int i = 0; i < ndlFFcrcount; i++) ndlFFcr[i] = inFile.ReadDouble();
			}
			ndlDFcrcount = inFile.ReadInt32();
			if (ndlDFcrcount > 0) {
				ndlDFcrCh = FileUtil.ReadChars(inFile);
				ndlDFcrStr = ReadStrings(inFile, ndlDFcrcount);
				ndlDFcr = new double[ndlDFcrcount];
				for (int i = 0; i < ndlDFcrcount; i++) ndlDFcr[i] = inFile.ReadDouble();
			}

			weight = FileUtil.ReadChar(inFile); facsw = inFile.ReadDouble();
			buoyancy = FileUtil.ReadChar(inFile); facby = inFile.ReadDouble();
			statCurrent = FileUtil.ReadChar(inFile); facic = inFile.ReadDouble();

			arcl = inFile.ReadDouble();
			stpsze = inFile.ReadDouble();

			ides = inFile.ReadInt32();

			if (MacroProperties.CurrentDataFormat > 1021) {
				IsWindApplied = inFile.ReadInt32();
				WindSF = inFile.ReadDouble();
			}

			if (MacroProperties.CurrentDataFormat > 1026) {
				ndlTFCount = inFile.ReadInt32();
				if (ndlTFCount > 0) {
					ndlTFChks = FileUtil.ReadChars(inFile);
					ndlTFNames = ReadStrings(inFile, ndlTFCount);
					ndlTFSFs = new double[ndlTFCount];
					for (int i = 0; i < ndlTFCount; i++) ndlTFSFs[i] = inFile.ReadDouble();
				}
			}
			return true;
		}

		/// <summary>
		/// Reads count names after a length prefix. When the length equals count*16, the names sit
		/// in fixed 16-char slots; for 3 names a length of 48 gives slots 0-15, 16-31 and 32-47.
		/// Otherwise the first name takes the prefixed length and every later name is read with
		/// FileUtil.ReadString. A length of 0 on that path leaves strs[0] null.
		/// </summary>
		private string[] ReadStrings(BinaryReader inFile, int ndlFFcrcount) {
			string[] strs = new string[ndlFFcrcount];
			int length = inFile.ReadInt32();
			if (length == ndlFFcrcount*16) {
				char[] chars = FileUtil.ReadChars(inFile, length);
				for (int i = 0; i < ndlFFcrcount; i++)
					strs[i] = GetString(chars, i);
			} else {
				if (length > 0) {
					char[] chars = FileUtil.ReadChars(inFile, length);
					strs[0] = FileUtil.ToString(chars);
				}
				for (int i = 1; i < ndlFFcrcount; i++) strs[i] = FileUtil.ReadString(inFile);
			}
			return strs;
		}

		/// <summary>
		/// Cuts at the first NUL and trims the rest. "AB\0\0" gives "AB" and "  AB  " gives "AB",
		/// while a slot starting with NUL gives "" without trimming.
		/// </summary>
		private string RemoveSpaces(string str) {
			int index = str.IndexOf('\0');
			if (index == 0) return "";
			if (index > 0) str = str.Substring(0, index);
			return str.Trim();
		}

		private string GetString(char[] chars, int index) {
			// Slot index selects chars index*16 to index*16+15, so index 2 reads chars 32-47.
			return RemoveSpaces(new string(chars, index*16, 16));
		}

		/// <summary>
		/// nves and the three pattern counts are recomputed from steppingVector.Count and from the
		/// factor array lengths, so the arrays, not the stored counts, decide what is written. Each
		/// pattern's check and name arrays must be at least as long as its factor array.
		/// </summary>
		public override bool Write(BinaryWriter outFile) {	// batch 에서만 쓰임
			FileUtil.Write(outFile, ktys);
			FileUtil.Write(outFile, kpas);
			outFile.Write(disi);
			nves = steppingVector.Count; outFile.Write(nves);
			nvesLast = nves;
			for (int i = 0; i < nves; i++) {
				// Each stepping vector is wrapped in a new DfMacroSteppingVector so it is written
				// by that type's Write.
				DfMacroSteppingVector dmsv = new DfMacroSteppingVector((MacroSteppingVector) steppingVector[i]); dmsv.Write(outFile);
			}

			FileUtil.Write(outFile, kdir);
			outFile.Write(stepi);
			outFile.Write(maxst);
			FileUtil.Write(outFile, ievent);
			outFile.Write(ieventNo);
			FileUtil.Write(outFile, ktyi);
			FileUtil.Write(outFile, kpai);
			outFile.Write(maxit);

			FileUtil.Write(outFile, iquit);
			outFile.Write(kufs);
			outFile.Write(kufi);

			FileUtil.Write(outFile, kbfgs);
			outFile.Write(kufsd);

			FileUtil.Write(outFile, kprin);
			FileUtil.Write(outFile, ksave);
			FileUtil.Write(outFile, kpsav);
			FileUtil.Write(outFile, kesave);
			outFile.Write(kpsavn);
			outFile.Write(paccf);

			FileUtil.Write(outFile, inrm);
			FileUtil.Write(outFile, mocd);
			outFile.Write(tol);
			outFile.Write(tolf);
			outFile.Write(unbls);
			outFile.Write(maxls);
			outFile.Write(upls);
			outFile.Write(bmls);
			outFile.Write(tols);
			outFile.Write(nunb);

			outFile.Write(dnfac);
			outFile.Write(stpmin);
			FileUtil.Write(outFile, lquit);
			outFile.Write(lquitcount);
			outFile.Write(minit);
			outFile.Write(upfac);
			outFile.Write(stpmax);
			FileUtil.Write(outFile, itrp);
			outFile.Write(itrpcount);
			outFile.Write(grace);
			outFile.Write(wtfac);
			outFile.Write(tolmax);

			ndlFFcrcount = (ndlFFcr != null)? ndlFFcr.Length : 0;
			outFile.Write(ndlFFcrcount);
			if (ndlFFcrcount > 0) {
				FileUtil.Write(outFile, ndlFFcrCh);
				FileUtil.Write(outFile, ndlFFcrStr);
				for (int i = 0; i < ndlFFcrcount; i++) outFile.Write(ndlFFcr[i]);
			}
			ndlDFcrcount = (ndlDFcr != null)? ndlDFcr.Length : 0;
			outFile.Write(ndlDFcrcount);
			if (ndlDFcrcount > 0) {
				FileUtil.Write(outFile, ndlDFcrCh);
				FileUtil.Write(outFile, ndlDFcrStr);
				for (int i = 0; i < ndlDFcrcount; i++) outFile.Write(ndlDFcr[i]);
			}

			FileUtil.Write(outFile, weight);
			outFile.Write(facsw);
			FileUtil.Write(outFile, buoyancy);
			outFile.Write(facby);
			FileUtil.Write(outFile, statCurrent);
			outFile.Write(facic);

			outFile.Write(arcl);
			outFile.Write(stpsze);

			outFile.Write(ides);
			outFile.Write(IsWindApplied);
			outFile.Write(WindSF);

			ndlTFCount = (ndlTFSFs != null)? ndlTFSFs.Length : 0;
			outFile.Write(ndlTFCount);
			if (ndlTFCount > 0) {
				FileUtil.Write(outFile, ndlTFChks);
				FileUtil.Write(outFile, ndlTFNames);
				for (int i = 0; i < ndlTFCount; i++) outFile.Write(ndlTFSFs[i]);
			}
			return true;
		}

		#endregion

		public override void WriteMacro(StreamWriter outFile, bool PrintLabels) { // 항상 마지막단계에서 호출되는 메소드
			// Delegates with a freshly constructed xSubModel, whose participating case lists then
			// decide the force and temperature columns.
			WriteMacro(outFile, PrintLabels, new xSubModel());
		}

		/// <summary>
		/// Writes the first four control blocks in fixed columns: 5-wide integers and 10-wide reals
		/// formatted by To10Chars. These column positions are the ones ReadMacro parses, so the two
		/// must change together.
		/// </summary>
		public void WriteMacro0(StreamWriter outFile, bool PrintLabels, xSubModel XSubModel) {
			if (PrintLabels) {
				outFile.WriteLine("#");
				outFile.WriteLine("# J.2.1 -- Static Analysis Segment Specification");
				outFile.WriteLine("#--------------------------------------------------------------------------------");
				outFile.WriteLine("#     Step           # of Step  Stepping Max. Elem      Iter Max.        Load");
				outFile.WriteLine("#Step Para   Segment Step Dir.    Factor # of Evnt Iter Para # of Term   Term");
				outFile.WriteLine("#Type metr     Value Vecs Code  (0 to 1) Step Code Type metr Iter Code  Factor");
				outFile.WriteLine("#---- ---- --------- ---- ---- --------- ---- ---- ---- ---- ---- ---- ----------");
			}

			outFile.Write("{0, 5:G}", ktys + 1);
			outFile.Write("{0, 5:G}", kpas + 1);
            outFile.Write("{0, 10:G}", To10Chars(disi));
			outFile.Write("{0, 5:G}", nves);

			outFile.Write("{0, 5:G}", kdir + 1);
            outFile.Write("{0, 10:G}", To10Chars(stepi));
            outFile.Write("{0, 5:G}", maxst);
			// When ievent is 0 or 1 the code itself is written; at 2 the event number ieventNo is
			// written in its place.
			outFile.Write("{0, 5:G}", (ievent < 2)? ievent : ieventNo);
			outFile.Write("{0, 5:G}", ktyi + 1);
			outFile.Write("{0, 5:G}", kpai + 1);
			outFile.Write("{0, 5:G}", maxit);
			outFile.WriteLine("{0, 5:G}", (int) iquit);

			// Stepping vectors are written only for ktys 1 with kpas 2, which are 2 and 3 in the
			// written 1-based form.
			if (ktys == 1 && kpas == 2) {
				for (int i = 0; i < nves; i++) {
					outFile.WriteLine("# Stepping Vector {0} of {1}", i + 1, nves);
					((DfMacroSteppingVector) steppingVector[i]).WriteMacro(outFile, PrintLabels);
				}
			}
			if (PrintLabels) {
				outFile.WriteLine("#");
				outFile.WriteLine("# J.2.3 -- Stiffness, State, and Output Control");
				outFile.WriteLine("#--------------------------------------------------------------------------------");
				outFile.WriteLine("#Step Iter      Iter Rslt Rslt Post .chk Post PostProc. Dbg  Ru    Initial   Current");
				outFile.WriteLine("#Stif Stif BFGS Stat Prnt Save Save Save Save Save      Prnt Zero   Arc-     Step");
				outFile.WriteLine("#Updt Updt Code Updt Code Code Code Code Code Factor    Code Code  Length    Size");
				outFile.WriteLine("#---- ---- ---- ---- ---- ---- ---- ---- ---- --------- ---- ---- --------- ---------");
			}

			outFile.Write("{0, 5:G}", kufs);
			outFile.Write("{0, 5:G}", kufi);
			outFile.Write("{0, 5:G}", (int) kbfgs);
			outFile.Write("{0, 5:G}", kufsd);
			outFile.Write("{0, 5:G}", (int) kprin);
			outFile.Write("{0, 5:G}", (int) ksave);
			outFile.Write("{0, 5:G}", (int) kpsav);
			outFile.Write("{0, 5:G}", (int) kesave);
			outFile.Write("{0, 5:G}", kpsavn);
			outFile.Write("{0, 10:G}", To10Chars(paccf));
			// Ten spaces leave two 5-wide columns blank. With them arcl starts at column 65 and
			// stpsze at 75, the positions ReadMacro reads.
			outFile.Write("          ");
            outFile.Write("{0, 10:G}", To10Chars(arcl));
            outFile.Write("{0, 10:G}", To10Chars(stpsze));
			outFile.WriteLine();


			if (PrintLabels) {
				outFile.WriteLine("#");
				outFile.WriteLine("# J.2.4 -- Convergence Criteria");
				outFile.WriteLine("#--------------------------------------------------------------------------------");
				outFile.WriteLine("#Unbl Mom. Unbalance Unbal.Tol Unbal.Tol Mx#  Upper LS  Lower LS  Con.Tol. No.of");
				outFile.WriteLine("#Type Code Tolerance Last Step Step Size L.S. Limit     Limit     LS        unbl");
			}

			outFile.Write("{0, 5:G}", (int) inrm);
			outFile.Write("{0, 5:G}", (int) mocd);
			outFile.Write("{0, 10:G}", To10Chars(tol));
			outFile.Write("{0, 10:G}", To10Chars(tolf));
			outFile.Write("{0, 10:G}", To10Chars(unbls));
			outFile.Write("{0, 5:G}", maxls);
			outFile.Write("{0, 10:G}", To10Chars(upls));
			outFile.Write("{0, 10:G}", To10Chars(bmls));
			outFile.Write("{0, 10:G}", To10Chars(tols));
			outFile.WriteLine("{0, 5:G}", nunb);
			// The restepping line exists only when iquit is 0, and ReadMacro reads it under the
			// same condition.
			if (iquit == 0) {
				if (PrintLabels) {
					outFile.WriteLine("#");
					outFile.WriteLine("# J.2.5 -- Restepping Criteria (omit of IQUIT not 0)");
					outFile.WriteLine("#--------------------------------------------------------------------------------");
					outFile.WriteLine("#Step      Minimum   StMn Min. Step      Maximum   Conv Grace     Weight    Maximum   Des.");
					outFile.WriteLine("#Reductoin Reduction Term Iter Increase  Increase  Pred Ratio     Factor    Tolerace  Iter");
					outFile.WriteLine("#Factor    Fact Mult Code Code Factor    Fact Mult Code Conv Pred Conv Pred Restep    Code");
					outFile.WriteLine("#--------- --------- ---- ---- --------- --------- ---- --------- --------- --------- ----");
				}

                outFile.Write("{0, 10:G}", To10Chars(dnfac));
                outFile.Write("{0, 10:G}", To10Chars(stpmin));
				// A cleared lquit writes 0, while a set lquit writes its count. ReadMacro turns 0
				// back into a cleared flag and any other value n into a set flag with count n;
				// itrp below follows the same rule.
				outFile.Write("{0, 5:G}", (lquit != 0)? lquitcount : lquit);
				outFile.Write("{0, 5:G}", minit);
                outFile.Write("{0, 10:G}", To10Chars(upfac));
                outFile.Write("{0, 10:G}", To10Chars(stpmax));
				outFile.Write("{0, 5:G}", (itrp != 0)? itrpcount : itrp);
                outFile.Write("{0, 10:G}", To10Chars(grace));
                outFile.Write("{0, 10:G}", To10Chars(wtfac));
                outFile.Write("{0, 10:G}", To10Chars(tolmax));
				outFile.WriteLine("{0, 5:G}", ides);
			}

			if (PrintLabels) {
				outFile.WriteLine("#");
				outFile.WriteLine("# J.2.6 -- Static Load Pattern Application Load Factor");
				outFile.WriteLine("#--------------------------------------------------------------------------------");
				outFile.WriteLine("# Line 1 = nodal force patterns");
				outFile.WriteLine("# Line 2 = follower force patterns");
				outFile.WriteLine("# Line 3 = nodal temperature patterns");
				outFile.WriteLine("# Line 4 = 4-node pressure patterns");
				outFile.WriteLine("# Line 5 = weight, buoyance, current");
				outFile.WriteLine("# Line 6 = imposed nodal displacements");
				outFile.WriteLine("#");
				outFile.WriteLine("#   Pat. 1    Pat. 2    Pat. 3    Pat. 4    Pat. 5    Pat. 6    Pat. 7    Pat. 8");
			}
		}

		public void WriteMacro(StreamWriter outFile, bool PrintLabels, xSubModel XSubModel) {
			// Self-weight counts only while the weight flag is set, so facsw 1.5 with weight 0
			// gives 0. The two NESC 250 factors are passed as 0.
			double sfSelfWeight = (weight != 0) ? facsw : 0;
			double sfWindLoad = GetWindLoadAppliedFactor();
			WriteMacro(outFile, PrintLabels, XSubModel, sfSelfWeight, sfWindLoad, 0, 0); 
		}

		/// <summary>
		/// After the control lines, writes the six pattern lines in the order their labels list:
		/// nodal force, follower (always blank), temperature, pressure (always blank),
		/// weight-buoyancy-current, and displacement. A long list wraps after every 8 values of 10
		/// chars.
		/// </summary>
		public void WriteMacro(StreamWriter outFile, bool PrintLabels, xSubModel XSubModel, double sfSelfWeight, double sfWindLoad, double lfNesc250WiLoad, double lfNesc250TpLoad) {
			WriteMacro0(outFile, PrintLabels, XSubModel);

			// Scales a copy of ndlFFcr by the value on line 25, columns 50–57, of each case's .wfor
			// file, so repeated calls do not compound the scaling. Index i follows DbNodalForceCase
			// order, not name matching, so it must line up with the array.
			double[] ndlFFcr = (this.ndlFFcr == null) ? null : (double[]) this.ndlFFcr.Clone();
			// i counts every case in DbNodalForceCase order, including cases without a readable
			// file, so the clone index always matches that case's position.
			DbNodalForceCase dbCase = new DbNodalForceCase();
			bool doNext = dbCase.First();
			int i = 0;
			String fname = null;
			String line = null;
			while (doNext) {
				fname = ((DrNodalForceCase)dbCase.ODr).Name + ".wfor";
				System.IO.StreamReader fstarter = ProjectUtil.GetStreamReaderWithoutMessage(fname);
				if (fstarter != null) {
					try {
						// Only the 25th line is kept; a file with fewer lines leaves line null.
						for (int j = 0; j < 25; j++) {
							line = fstarter.ReadLine();
						}
					} catch (Exception e) {
						System.Windows.Forms.MessageBox.Show(e.Message, "File, " + fname + ", Reading Error");
						line = null;
					} finally {
						fstarter.Close();
					}
					// A failed read, a file of fewer than 25 lines, a line without a number from
					// column 50, or a case beyond the factors leaves the factor as it is.
					double d;
					if (line != null && line.Length > 50 && i < ndlFFcrcount && Double.TryParse(line.Substring(50, Math.Min(8, line.Length - 50)), out d))
						ndlFFcr[i] = ndlFFcr[i]*d;
				}
				doNext = dbCase.Next();
				i++;
				continue;
			}

			// DbNodalForceCase.List
			IList cases = XSubModel.GetParticipatedNodalForceCaseList().GetValueList();
			i = 0;
			// Only participating cases are listed. Each takes its factor from the scaled clone,
			// matched by name, with 0 for an unknown name or an unchecked entry.
			foreach (NodalForceCase item in cases) {
				// The wrap test runs before a value is written, so 10 cases put 8 values on the
				// first line and 2 on the next.
				if (i == 8) { i = 0; outFile.WriteLine(); }
				double param = 0;
				for (int j = 0; j < ndlFFcrcount; j++) {
					if (item.NameWithoutDash.Equals(ndlFFcrStr[j])) {
						if (ndlFFcrCh[j] == 0) break;
						param = ndlFFcr[j];
						break;
					}
				}
				outFile.Write("{0, 10:G}", To10Chars(param));
				i++;
			}
			// The extra columns share the running count i with the cases. With 7 cases,
			// self-weight is the 8th value on the first line and the wind factor wraps onto a new
			// line.
			if (EdMacro.SelfWeightLoadNumber > -1) {
				if (i == 8) { i = 0; outFile.WriteLine(); }
				outFile.Write("{0, 10:G}", To10Chars(sfSelfWeight));
				i++;
			}
			if (EdMacro.WindLoadNumber > -1) {
				if (i == 8) { i = 0; outFile.WriteLine(); }
				outFile.Write("{0, 10:G}", To10Chars(sfWindLoad));
				i++;
			}
			if (EdMacro.Nesc250WiLoadNumber > -1) {
				if (i == 8) { i = 0; outFile.WriteLine(); }
				outFile.Write("{0, 10:G}", To10Chars(lfNesc250WiLoad));
				i++;
			}
			// Ends the nodal force line; the following WriteLine(" ") is the blank follower line.
			outFile.WriteLine(" ");

			if (PrintLabels) outFile.WriteLine("# J.2.6.2");

			outFile.WriteLine(" ");

			if (PrintLabels) outFile.WriteLine("# J.2.6.3");
			// DbNodalTempCase.List
			cases = XSubModel.GetParticipatedNodalTempCaseList().GetValueList();
			i = 0;
			foreach (LoadPatternTemperature item in cases) {
				if (i == 8) { i = 0; outFile.WriteLine(); }
				double param = 0;
				for (int j = 0; j < ndlTFCount; j++) {
					if (item.NameWithoutDash.Equals(ndlTFNames[j])) {
						if (ndlTFChks[j] == 0) break;
						param = ndlTFSFs[j];
						break;
					}
				}
				outFile.Write("{0, 10:G}", To10Chars(param));
				i++;
			}
			if (EdMacro.Nesc250TpLoadNumber > -1) {
				if (i == 8) { i = 0; outFile.WriteLine(); }
				outFile.Write("{0, 10:G}", To10Chars(lfNesc250TpLoad));
				i++;
			}
			outFile.WriteLine(" ");

			if (PrintLabels) outFile.WriteLine("# J.2.6.4");
			// Blank pressure line.
			outFile.WriteLine(" ");

			if (PrintLabels) {
				outFile.WriteLine("# J.2.6.5");
				outFile.WriteLine("#   weight  buoyance   current");
			}
			double[] d2 = new double[3];
			// When self-weight already has its own column in the nodal force line, it is written
			// here as 0 so that line alone carries it.
			if (EdMacro.SelfWeightLoadNumber > -1) {
				d2[0] = 0;
			} else {
				d2[0] = sfSelfWeight;
			}
			
			d2[1] = (buoyancy != 0) ? facby : 0;
			d2[2] = (statCurrent != 0) ? facic : 0;
			outFile.Write("{0, 10:G}", To10Chars(d2[0]));
			outFile.Write("{0, 10:G}", To10Chars(d2[1]));
			outFile.WriteLine("{0, 10:G}", To10Chars(d2[2]));

			if (PrintLabels) outFile.WriteLine("# J.2.6.6");
			// DbNodalDispCase.List
			cases = DbNodalDispCase.List.GetValueList();
			i = 0;
			foreach (NodalDispCase item in cases) {
				if (i == 8) { i = 0; outFile.WriteLine(); }
				double param = 0;
				for (int j = 0; j < ndlDFcrcount; j++) {
					if (item.NameWithoutDash.Equals(ndlDFcrStr[j])) {
						if (ndlDFcrCh[j] == 0) break;
						param = ndlDFcr[j];
						break;
					}
				}
				outFile.Write("{0, 10:G}", To10Chars(param));
				i++;
			}
			outFile.WriteLine(" ");
		}

		/// <summary>
		/// Parses the fixed-column macro that WriteMacro0 and WriteMacro produce, using the same
		/// column starts. Integer codes are turned back to 0-based chars, and a code of 0 or blank
		/// leaves the existing field unchanged. For example, a 3 in columns 0-4 sets ktys to 2.
		/// </summary>
		public override void ReadMacro(ReadAsciiFixedFormatFile DF) {
			DF.GetNextLine();
			int ktys = DF.ReadInt(0, 5);
			int kpas = DF.ReadInt(5, 5);
			disi = DF.ReadDouble(10, 10);
			nves = DF.ReadInt(20, 5);
			int kdir = DF.ReadInt(25, 5);
			stepi = DF.ReadDouble(30, 10);
			maxst = DF.ReadInt(40, 5);
			int kevnt = DF.ReadInt(45, 5);
			int ktyi = DF.ReadInt(50, 5);
			int knmi = DF.ReadInt(55, 5);
			maxit = DF.ReadInt(60, 5);
			iquit = (char) DF.ReadInt(65, 5);
			if (ktys > 0) this.ktys = (char) (ktys - 1);
			if (kpas > 0) this.kpas = (char) (kpas - 1);
			if (kdir > 0) this.kdir = (char) (kdir - 1);
			if (kevnt > 1) { // 3 은 없으므로 2로 보정
				this.ievent = (char) 2;
			} else if (kevnt > 0) {
				this.ievent = (char) kevnt;
			}
			if (ktyi > 0) this.ktyi = (char) (ktyi - 1);
			if (knmi > 0) this.kpai = (char) (knmi - 1);

			int i;
			// Stepping vectors are read whenever kpas is 2, each from its own lines handled by
			// DfMacroSteppingVector.ReadMacro.
			if (this.kpas == 2) {
				for (i = 0; i < nves; i++) {
					DfMacroSteppingVector dmsv = new DfMacroSteppingVector();
					dmsv.ReadMacro(DF);
					steppingVector.Add(dmsv);
				}
			}

			DF.GetNextLine();
			kufs = DF.ReadInt(0, 5);
			kufi = DF.ReadInt(5, 5);
			kbfgs = (char) DF.ReadInt(10, 5);
			kufsd = DF.ReadInt(15, 5);
			kprin = (char) DF.ReadInt(20, 5);
			ksave = (char) DF.ReadInt(25, 5);
			kpsav = (char) DF.ReadInt(30, 5);
			kesave = (char) DF.ReadInt(35, 5);
			kpsavn = DF.ReadInt(40, 5);
			paccf = DF.ReadDouble(45, 10);
			// Columns 55-64 are the blank columns WriteMacro0 leaves, so arcl starts at 65.
			arcl = DF.ReadDouble(65, 10);
			stpsze = DF.ReadDouble(75, 10);

			DF.GetNextLine();
			inrm = (char) DF.ReadInt(0, 5);
			mocd = (char) DF.ReadInt(5, 5);
			tol = DF.ReadDouble(10, 10);
			tolf = DF.ReadDouble(20, 10);
			unbls = DF.ReadDouble(30, 10);
			maxls = DF.ReadInt(40, 5);
			upls = DF.ReadDouble(45, 10);
			bmls = DF.ReadDouble(55, 10);
			tols = DF.ReadDouble(65, 10);
			nunb = DF.ReadInt(75, 5);

			int lquit0, itrp0;
			if (iquit == 0) {
				DF.GetNextLine();
				dnfac = DF.ReadDouble(0, 10);
				stpmin = DF.ReadDouble(10, 10);
				lquit0 = DF.ReadInt(20, 5);
				minit = DF.ReadInt(25, 5);
				upfac = DF.ReadDouble(30, 10);
				stpmax = DF.ReadDouble(40, 10);
				itrp0 = DF.ReadInt(50, 5);
				grace = DF.ReadDouble(55, 10);
				wtfac = DF.ReadDouble(65, 10);
				tolmax = DF.ReadDouble(75, 10);
				ides = DF.ReadInt(85, 5);

				if (lquit0 == 0) {
					lquit = (char) 0;
					lquitcount = 1;
				} else {
					lquit = (char) 1;
					lquitcount = lquit0;
				}
				if (itrp0 == 0) {
					itrp = (char) 0;
					itrpcount = 1;
				} else {
					itrp = (char) 1;
					itrpcount = itrp0;
				}
			}
			// Force factors are taken by position against DbStatic.NFC's name list, each marked
			// checked. With 10 names, values 1-8 come from columns 0, 10 … 70, and values 9-10
			// come from columns 0 and 10 of the next line.
			DF.GetNextLine(false);
			this.ndlFFcrcount = DbStatic.NFC.GetNameList().Count;
			this.ndlFFcr = new double[ndlFFcrcount];
			this.ndlFFcrCh = new char[ndlFFcrcount];
			this.ndlFFcrStr = new string[ndlFFcrcount];
			IList keys = DbStatic.NFC.GetNameList();
			int n = 0;
			for (i = 0; i < ndlFFcrcount; i++) {
				if (n == 8) { DF.GetNextLine(); n = 0; }
				this.ndlFFcrCh[i] = (char) 1;
				this.ndlFFcrStr[i] = GroupBase.GetGroupName(keys[i].ToString());
				this.ndlFFcr[i] = DF.ReadDouble(10*n, 10);
				n++;
			}
			// Skips the follower line, reads the temperature line, skips the pressure line, then
			// reads weight, buoyancy and current.
			DF.GetNextLine(false);
			DF.GetNextLine(false);
			// Temperature factors are read on the temperature line, positionally against the
			// LPTemperature names.
			if (MacroProperties.CurrentDataFormat > 1026) {
				IList names = DbStatic.LPTemperature.GetNameList();
				this.ndlTFCount = names.Count;
				this.ndlTFSFs = new double[ndlTFCount];
				this.ndlTFChks = new char[ndlTFCount];
				this.ndlTFNames = new string[ndlTFCount];
				n = 0;
				for (i = 0; i < ndlTFCount; i++) {
					if (n == 8) { DF.GetNextLine(); n = 0; }
					this.ndlTFChks[i] = (char) 1;
					this.ndlTFNames[i] = GroupBase.GetGroupName(names[i].ToString());
					this.ndlTFSFs[i] = DF.ReadDouble(10*n, 10);
					n++;
				}
			}
			DF.GetNextLine(false);
			DF.GetNextLine(false);
			// Weight, buoyancy and current factors come from the weight line, columns 0, 10 and
			// 20.
			this.facsw = DF.ReadDouble(0, 10);
			this.facby = DF.ReadDouble(10, 10);
			this.facic = DF.ReadDouble(20, 10);
			this.weight = this.buoyancy = this.statCurrent = (char)0;
			// A flag is set only for a factor above 0.001 in magnitude. So 0.0005 clears weight,
			// and later writers then output 0 for it.
			if (Math.Abs(facsw) > 0.001) weight = (char)1;
			if (Math.Abs(facby) > 0.001) buoyancy = (char)1;
			if (Math.Abs(facic) > 0.001) statCurrent = (char)1;

			// Displacement factors are read by position against DbStatic.NDC's names, in the same
			// 8-per-line layout as the force factors.
			DF.GetNextLine(false);
			keys = DbStatic.NDC.GetNameList();
			this.ndlDFcrcount = keys.Count;
			this.ndlDFcr = new double[ndlDFcrcount];
			this.ndlDFcrCh = new char[ndlDFcrcount];
			this.ndlDFcrStr = new string[ndlDFcrcount];
			n = 0;
			for (i = 0; i < ndlDFcrcount; i++) {
				if (n == 8) { DF.GetNextLine(); n = 0; }
				this.ndlDFcrCh[i] = (char) 1;
				this.ndlDFcrStr[i] = GroupBase.GetGroupName(keys[i].ToString());
				this.ndlDFcr[i] = DF.ReadDouble(10*n, 10);
				n++;
			}
		}

		#region Save CapSTAR00.dat...

		/// <summary>
		/// Writes the same settings as space-separated values under // header lines, with the same
		/// 1-based codes, event rule, stepping vector condition and iquit condition as WriteMacro0.
		/// </summary>
		public override void WriteMacroCapStar(StreamWriter outFile, bool PrintLabels) {
			// Line 1
			outFile.WriteLine("//ktps knms disi ndnm kdir stepi maxst kevent ktyi knmi maxit iquit");
			int revent = (ievent < 2)? ievent : ieventNo;
			outFile.WriteLine((ktys+1)+" "+(kpas+1)+" "+disi+" "+nves+" "+(kdir+1)+" "+stepi+" "+maxst+" "+revent+" "+(ktyi+1)+" "+(kpai+1)+" "+maxit+" "+(int) iquit);

			if (ktys == 1 && kpas == 2) {
				for (int i = 0; i < nves; i++) {
					outFile.WriteLine("//Stepping Vector "+(i+1)+" of "+nves);
					((DfMacroSteppingVector) steppingVector[i]).WriteMacroCapStar(outFile, PrintLabels);
				}
			}

			// Line 2
			outFile.WriteLine("//kufs kufi kbfgs kufsd kprin kpsav arcl stpszi");
			// This line holds eight values, kufs, kufi, kbfgs, kufsd, kprin, kpsavn, arcl and
			// stpsze, fewer than the fixed-column version.
			outFile.Write(kufs+" "+kufi+" "+(int) kbfgs+" "+kufsd+" "+(int) kprin);
			outFile.Write(" "+kpsavn);
			outFile.WriteLine(" "+arcl+" "+stpsze);

			// Line 3
			outFile.WriteLine("//inrm mocd tolf tolfl unbls maxls upls bmls tols");
			outFile.WriteLine((int) inrm+" "+(int) mocd+" "+tol+" "+tolf+" "+unbls+" "+maxls+" "+upls+" "+bmls+" "+tols);

			if (iquit == 0) {
				outFile.WriteLine("//dnfac stpmin lquit minit upfac stpmax itpr grace wtfac");	// Line 4
				int lquit0 = (lquit != 0)? lquitcount : lquit;
				int itrp0 = (itrp != 0)? itrpcount : itrp;
				// Nine values are written here; tolmax and ides appear only in the fixed-column
				// macro.
				outFile.WriteLine(dnfac+" "+stpmin+" "+lquit0+" "+minit+" "+upfac+" "+stpmax+" "+itrp0+" "+grace+" "+wtfac);
			}

			// Line 5
			outFile.WriteLine("//Gravity buoyancy current loads");
			double[] d = new double[3];
			d[0] = (weight != 0)? facsw : 0;
			d[1] = (buoyancy != 0)? facby : 0;
			d[2] = (statCurrent != 0)? facic : 0;
			outFile.WriteLine(d[0]+" "+d[1]+" "+d[2]);

			// DbNodalForceCase
			outFile.WriteLine("//Nodal Force Loads");
			// Each force case in DbNodalForceCase.List is written with its name and the stored,
			// unscaled factor, after a count line. The .wfor scaling applies only in WriteMacro.
			IList list = DbNodalForceCase.List.GetValueList();
			outFile.WriteLine(list.Count+" = Number of Nodal Force Loads");
			foreach (NodalForceCase item in list) {
				double param = 0;
				for (int j = 0; j < ndlFFcrcount; j++) {
					if (item.NameWithoutDash.Equals(ndlFFcrStr[j])) {
						if (ndlFFcrCh[j] == 0) break;
						param = ndlFFcr[j];
						break;
					}
				}
				outFile.WriteLine(item.NameWithoutDash+" "+param);
			}
			outFile.WriteLine("//Nodal Displacement Loads");
			list = DbNodalDispCase.List.GetValueList();
			outFile.WriteLine(list.Count+" = Number of Nodal Displacement Loads");
			foreach (NodalDispCase item in list) {
				double param = 0;
				for (int j = 0; j < ndlDFcrcount; j++) {
					if (item.NameWithoutDash.Equals(ndlDFcrStr[j])) {
						if (ndlDFcrCh[j] == 0) break;
						param = ndlDFcr[j];
						break;
					}
				}
				outFile.WriteLine(item.NameWithoutDash+" "+param);
			}
		}

		#endregion

		/// <summary>
		/// Collects every nonzero, enabled factor keyed by name: gravity and buoyancy under the
		/// label keys, plus each checked force pattern. Current and displacement factors are left
		/// out. SortedList.Add throws on a duplicate key, so two identical pattern names end the
		/// call with an exception.
		/// </summary>
		public SortedList GetStaticLoadFactors() {
			SortedList sl = new SortedList();
			if (weight != 0 && facsw != 0) sl.Add(GRAVITY_LOAD_LABEL, facsw);
			if (buoyancy != 0 && facby != 0) sl.Add(BUOYANCY_LOAD_LABEL, facby);
			for (int i = 0; i < ndlFFcrcount; i++) {
				if (ndlFFcrCh[i] != 0 && ndlFFcr[i] != 0) sl.Add(ndlFFcrStr[i], ndlFFcr[i]);
			}
			return sl;
		}

		/// <summary>
		/// Uses the same rule as sfSelfWeight in WriteMacro: facsw while the weight flag is set,
		/// otherwise 0.
		/// </summary>
		public double GetSelfWeightLoadFactor() {
			if (weight != 0) return facsw;
			return 0;
		}

	}
}
