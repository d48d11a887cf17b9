/*
 * Reads member event records one at a time through a native reader that fills a 9-int vector and a
 * 21-double vector for each record. The records feed two consumers. ProcessEvent writes a
 * fixed-width summary file and a headed report file, and GetAllEventData builds an in-memory table
 * keyed by step and then by element number. NeedProcessEvent compares file write times, so reports
 * are rebuilt only when the input is newer than the summary file. Both readers open, read and
 * close through the same unit field, so their calls must not overlap.
 */
using com.solvetix;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace com.solvetix.SpecialFiles
{
	public class CapEvent
	{
		/// <summary>
		/// A negative return means end of data or a read error; both loops treat any negative value
		/// as end of file and stop. The caller's ivec and s arrays are filled in place, so they
		/// must be at least 9 and 21 long.
		/// </summary>
		[DllImport("CapFortranUtil.dll") ]
		public 
			static extern int ReadEventData(ref int fileUnit, int[] ivec, double[] s);

		private string Path = "";
		private string inputFile = "SSModel.ovr";
		private string loadOutFile = "SSModel.evt";
		private string capOutFile = "SSModel.pvt";
		/// <summary>
		/// Passed by ref to open, read and close, so the native side can change it; the same field
		/// must carry it through all three calls.
		/// </summary>
		private int inputFileUnit = 1;
        public CapEvent(string path)
        {
            Path = path;
            // With a null or empty path the bare file names stay, so they resolve against the
            // process's current directory.
            if ( path !=null && path.Length > 0 )
            {
                string p =  path + "\\"; 
                inputFile = p + "SSModel.ovr";
                loadOutFile = p + "SSModel.evt";
                capOutFile = p + "SSModel.pvt";
            }
        }

        /// <summary>
        /// Returns false if the input is missing. If the summary file exists, the result depends on
        /// its age: when it is older than the input, both outputs are deleted and the method
        /// returns true; when it is as new or newer, it returns false. If the summary file is
        /// absent, it returns true whatever the state of the load file. Example: input written at
        /// 10:05 and summary at 10:00 gives CompareTo &gt; 0, so both outputs are deleted and the
        /// result is true.
        /// </summary>
        public bool NeedProcessEvent()
        {
			
            if (!File.Exists(inputFile) )
            {
                Console.WriteLine("Input File, " + inputFile + ", doesn't exist.");
                Console.WriteLine("Exit Application without process. ");
                    return false;
            }

                DateTime creationTime = File.GetLastWriteTime(inputFile);

                if (File.Exists(capOutFile))
                {
                    DateTime capOutTime = File.GetLastWriteTime(capOutFile);
                    creationTime.CompareTo(capOutTime);
                    if (creationTime.CompareTo(capOutTime) > 0)
                    {
                        // Deleting here means that if ProcessEvent later fails to open the input,
                        // no stale reports are left behind.
                        File.Delete(capOutFile);
                        if (File.Exists(loadOutFile))
                            File.Delete(loadOutFile);
                    }
                    else
                        return false;
                }
            return true;
        }
        public void CheckAndProcessEvent()
        {
            if (!NeedProcessEvent())
            {
                return;
            }
            ProcessEvent();

        }

		/// <summary>
		/// Returns a list keyed by step (ivec[8]) whose values are lists keyed by element number
		/// (ivec[1]). Repeated records for the same step and element are merged with KeepWorst
		/// rather than added. An unopenable file yields an empty list, and a positive maxLoadStep
		/// shows a progress window.
		/// </summary>
		public SortedList GetAllEventData(int maxLoadStep)
		{
			SortedList topList = new SortedList();
			// open event data file for read
			if( ToFortranFile.OpenReadFile( ref inputFileUnit, inputFile ) < 0 )
			{
				Console.WriteLine("Fail to open file "+ inputFile +".");
				return topList;
			}

			// The window exists only when maxLoadStep > 0, and every later use checks that same
			// condition.
			FrmStatusReport exp = null; 
			 if (maxLoadStep> 0)
			  exp = new FrmStatusReport("Reading member event data ... ", maxLoadStep);

			try
			{
				int lastKey = 0;
				// read data
				bool eof = false;
				// These buffers are reused and overwritten by every read; each record's values are
				// copied out into a new MemberEventData.
				int [] ivec = new int[9];
				double[] s = new double[21];
				int[] inelasticEvent = new int[3];
				while (!eof )
				{
					if ( CapEvent.ReadEventData( ref inputFileUnit, ivec, s ) < 0 )
					{
						eof = true;
						break;
					}
					double time = s[0]; 
					MemberEventData data = new MemberEventData();
					data.eventTime = time;
					data.elemType = ivec[0];
					int groupNo = ivec[7];
					data.elemNum = ivec[1];

					inelasticEvent[0] = ivec[4];
					inelasticEvent[1] = ivec[5];
					inelasticEvent[2] = ivec[6];

					// For element type 18, the first two event codes are raised according to the
					// ratios s[1] and s[2]; the third code is kept as read.
					if ( ivec[0] == 18 )
					{
						inelasticEvent[0] = getE18UpdatedCode(inelasticEvent[0], s[1]);
						inelasticEvent[1] = getE18UpdatedCode(inelasticEvent[1], s[2]);
					}
					data.SetInelasticEventCode(inelasticEvent);
					data.eventStep = ivec[8];

					// The non-generic SortedList indexer returns null for a missing key, which
					// signals the first record for this step.
					SortedList list = (SortedList) topList[data.eventStep];
					if ( list == null )
					{
						list = new SortedList();
						topList.Add( data.eventStep, list ); 
					}

					MemberEventData preData = (MemberEventData)list[data.elemNum];
					if ( preData != null ) 
					{
						preData.KeepWorst( data );
					}
					else
					{
						list.Add( data.elemNum, data );
					}
					// Progress advances only when a step exceeds the highest seen so far. For
					// example, steps 1,1,2,2,3 call Next three times, and a lower step appearing
					// later adds nothing.
					if ( lastKey < data.eventStep )
					{
						if ( maxLoadStep > 0 )
						  exp.Next();
						lastKey = data.eventStep;
					}
				}
			}
			catch 
			{
				// After a failure the partly built table is still returned, once the window is
				// closed below.
				MessageBox.Show("Fail to process file "+ inputFile +".");
			}
			finally 
			{
				ToFortranFile.CloseFile( ref inputFileUnit );
			}

			 if (maxLoadStep> 0)
			    exp.Exit();
			return topList;
		}

		/// <summary>
		/// Never lowers a code. A ratio of 0 or less keeps the code; ratios at or above 1000 raise
		/// it to at least 4; ratios from 1 up to 1000 raise it to at least 3; ratios between 0 and
		/// 1 raise it to at least 1. Example: code 2 with ratio 5.0 becomes 3, while code 5 with
		/// ratio 5.0 stays 5.
		/// </summary>
		int getE18UpdatedCode(int eventCode, double eventRatio)
		{
			if( eventRatio <= 0) 
				return eventCode;
			if ( eventRatio >= 1000.0 )
			{
				if ( eventCode < 4 )
					return 4;
			}
			else if ( eventRatio >= 1.0 )
			{
				if ( eventCode < 3 )
					return 3;
			} 
			else 
			{
				if ( eventCode < 1)
					return 1;
			}
			return eventCode;
		}

		/// <summary>
		/// Read SSModel.ovr and create SSModel.evt and SSModel.pvt.
		/// Cap request.
		/// </summary>
        public void ProcessEvent()
        {
            // open event data file for read
			if( ToFortranFile.OpenReadFile( ref inputFileUnit, inputFile ) < 0 )
			{
				Console.WriteLine("Fail to read Input File, " + inputFile + ".");
				return;
			}

			// Open File For Output
			StreamWriter capOut = new StreamWriter( capOutFile );
			StreamWriter loadOut = new StreamWriter( loadOutFile );
            bool failed = false;
            try
            {
				// Holds the element type of the previous record, so a section header goes to
				// loadOut only when the type changes. Types 4 and 14 both store 4 and share one
				// header. Types 12, 13 and 18 print the same header but store their own values, so
				// switching among them repeats it. Types not listed in the switch produce no
				// output.
				int lastEvent = -1;
				// read data and write the output
				bool eof = false;
				int [] ivec = new int[9];
				double[] s = new double[21];
				while ( ! eof )
				{
					if ( CapEvent.ReadEventData( ref inputFileUnit, ivec, s ) < 0 )
					{
						eof = true;
						break;
					}
					int elemType = ivec[0]; 
					int groupNo = ivec[7];
					// Drops the sign for the report file, so -7 prints as 7; print4000 still
					// writes the raw ivec[7] with its sign.
					int absGroupNo = groupNo < 0 ? -groupNo : groupNo;
					double time = s[0]; 
					switch ( elemType )
					{
						// Type 1 writes a summary line; in the report file it writes only the
						// section header.
						case 1:
							if ( lastEvent != 1 )
							{
								lastEvent = 1;
								this.print2020(loadOut );
							}
							this.print4000(capOut, time, ivec, s);
							break;
						case 4:
						case 14:
							if ( lastEvent != 4 )
							{
								lastEvent = 4;
								this.print2030(loadOut );
							}
							from330(capOut, loadOut, time, absGroupNo, ivec, s );
							break;
						// Type 8 writes a summary line and one report row, with true selecting
						// s[5] for the seven-wide column.
						case 8:
							if ( lastEvent != 8 )
							{
								lastEvent = 8;
								this.print2040(loadOut );
							}
							this.print4000(capOut, time, ivec, s);
							
							this.print2041(loadOut, time, absGroupNo, ivec, s, true);
							break;
						case 12:
							if ( lastEvent != 12 )
							{
								lastEvent = 12;
								this.print2030(loadOut );
							}
							from330(capOut, loadOut, time, absGroupNo, ivec, s );
							break;
						case 13:
							if ( lastEvent != 13 )
							{
								lastEvent = 13;
								this.print2030(loadOut );
							}
							from330(capOut, loadOut, time, absGroupNo, ivec, s );
							break;
						case 18:
							if ( lastEvent != 18 )
							{
								lastEvent = 18;
								this.print2030(loadOut );
							}
							from330(capOut, loadOut, time, absGroupNo, ivec, s );
						break;
						// The type 21 header differs from the 2030 header only in two column
						// labels; its rows use the same from330 layout.
						case 21:
							if ( lastEvent != 21 )
                            {
                                lastEvent = 21;
                                this.printE21(loadOut);
                            }

                            from330(capOut, loadOut, time, absGroupNo, ivec, s);
							break;
					}
				}
            }
            catch
            {
                failed = true;
                Console.WriteLine("Fail to process file " + inputFile + ".");
            }
            finally
            {
                ToFortranFile.CloseFile(ref inputFileUnit);
                capOut.Close();
                loadOut.Close();
            }
            // Runs after finally has closed both writers, so the partial reports are removed and
            // no truncated output survives a failure.
            if (failed)
            {
                File.Delete(capOutFile);
                File.Delete(loadOutFile);
            }
        }
       
        /// <summary>
        /// One summary line: the time in a 15-wide field, then type, signed group, element, the
        /// three event codes ivec[4..6] and the step ivec[8], each right-aligned in 5 columns.
        /// </summary>
        private void print4000( StreamWriter capOut, double TIME, int[] IVEC, double[] S )
		{
			capOut.Write("{0, 15:G}     ", TIME);  
			capOut.Write("{0, 5:G}", IVEC[0]);  
			capOut.Write("{0, 5:G}", IVEC[7]);  
			capOut.Write("{0, 5:G}", IVEC[1]);  
			capOut.Write("{0, 5:G}", IVEC[4]);  
			capOut.Write("{0, 5:G}", IVEC[5]);  
			capOut.Write("{0, 5:G}", IVEC[6]);  
			capOut.WriteLine("{0, 5:G}", IVEC[8]);
		}

        private void print2021(StreamWriter loadOut, int KKPR, double TIME, int[] IVEC, double[] S)
        {
            loadOut.Write("    {0, 6:G}", TIME);
            loadOut.Write("{0, 5:G}", KKPR);
            loadOut.Write("{0, 9:G}", IVEC[1]);
            loadOut.Write("{0, 9:G}", IVEC[2]);
            loadOut.Write("{0, 9:G}", IVEC[3]);
            loadOut.Write("{0, 9:G}", IVEC[4]);
            loadOut.Write("{0, 13:G}", S[1]);
            loadOut.Write("{0, 13:G}  ", S[2]);
            loadOut.Write("{0, 13:G}", S[3]);
            loadOut.Write("{0, 13:G}", S[4]);
            loadOut.WriteLine("   {0, 13:G}", S[5]);
        }
        /// <summary>
        /// Column headings for the type 1 section.
        /// </summary>
        private void print2020(StreamWriter loadOut)
        {
            loadOut.WriteLine();
            loadOut.Write("     TIME GROUP");
            loadOut.Write("     ELEM     NODE     NODE    YIELD        AXIAL");
            loadOut.Write("      TOTAL     ACCUM. PLASTIC EXTENSIONS ");
            loadOut.WriteLine("     ACCUM. CREEP ");
            loadOut.Write("                      NO.         I        J      CODE        FORCE");
            loadOut.WriteLine("    EXTENSION     POSITIVE     NEGATIVE        DEFORMATION ");
            loadOut.WriteLine();
        }

        private void print2030(StreamWriter loadOut)
        {
            loadOut.WriteLine();
            loadOut.WriteLine("     TIME GROUP");
            loadOut.Write(" ELEM NODE YLD ---------------");
            loadOut.Write("ELEMENT FORCES IN LOCAL COORDINATE SYSTEM");
            loadOut.WriteLine("--------------  ---------TOTAL PLASTIC-DEFORMATION----------");
            loadOut.Write("           KOD     M-Y         M-Z         M-X         P-Y");
            loadOut.WriteLine("         P-Z         P-X        ROT-Y       ROT-Z       ROT-X       DEL-X");
            loadOut.WriteLine();
        }
		private void printE21(StreamWriter loadOut)
		{
			loadOut.WriteLine();
			loadOut.WriteLine("     TIME GROUP");
			loadOut.Write(" ELEM NODE YLD ---------------");
			loadOut.Write("ELEMENT FORCES IN LOCAL COORDINATE SYSTEM");
			loadOut.WriteLine("--------------  ---------TOTAL PLASTIC-DEFORMATION----------");
			loadOut.Write("           KOD     M-Y         M-Z      DutilityR      P-Y");
			loadOut.WriteLine("         P-Z         P-X        ROT-Y       ROT-Z    Damage_Index   DEL-X");
			loadOut.WriteLine();
		}

        private void print2040(StreamWriter loadOut)
        {
            loadOut.WriteLine();
            loadOut.WriteLine("     TIME GROUP");
            loadOut.Write(" NAME   NODE   NODE     AXIAL      TOTAL  ACCUM INELAST DEFOR");
            loadOut.Write("  DUCTILITY RATIOS       -EXCURSIONS-  YIELD     CURRENT");
            loadOut.WriteLine();
            loadOut.Write("                          I      J     FORCE  ");
            loadOut.Write("EXTENSION  POSITIVE   NEGATIVE  DISPL     ENERGY");
            loadOut.Write("  SUM  YIELD  BUCKL   CODE   STIFFNESS");
            loadOut.WriteLine();
        }
		/// <summary>
		/// Formatting is left to ObjectUtil; the 10-wide format fields here only pad what it
		/// returns.
		/// </summary>
		protected string To10Chars(double value1)
		{
			return ObjectUtil.To10Chars( value1);
		}

		protected string To5Chars(double value1)
		{
			return ObjectUtil.To5Chars(value1);
		}

        /// <summary>
        /// Writes the time and group on their own line (WriteLine after the group), then the end-I
        /// line: node ivec[2], code ivec[4], forces s[1..6] and deformations s[13..16].
        /// </summary>
        private void print2031(StreamWriter loadOut, int KKPR, double TIME, int[] IVEC, double[] S)
        {
            loadOut.Write("    {0, 6:G}", TIME);
            loadOut.WriteLine("{0, 5:G}", KKPR);
            loadOut.Write(" {0, 4:G}", IVEC[1]);
            loadOut.Write("{0, 5:G}", IVEC[2]);
            loadOut.Write(" {0, 2:G}", IVEC[4]);
            loadOut.Write(" {0, 10:G}", To10Chars(S[1]));
            loadOut.Write("  {0, 10:G}", To10Chars(S[2]));
            loadOut.Write("  {0, 10:G}", To10Chars(S[3]));
            loadOut.Write("  {0, 10:G}", To10Chars(S[4]));
            loadOut.Write("  {0, 10:G}", To10Chars(S[5]));
            loadOut.Write("  {0, 10:G}", To10Chars(S[6]));
            loadOut.Write("  {0, 10:G}", To10Chars(S[13]));
            loadOut.Write("  {0, 10:G}", To10Chars(S[14]));
            loadOut.Write("  {0, 10:G}", To10Chars(S[15]));
            loadOut.WriteLine("  {0, 10:G}", To10Chars(S[16]));

        }

        /// <summary>
        /// End-J line: node ivec[3], code ivec[5], forces s[7..12] and deformations s[17..20], then
        /// a blank line separating elements. Together with print2031 this uses s[1] through s[20].
        /// </summary>
        private void print2032(StreamWriter loadOut, int[] IVEC, double[] S)
        {
            loadOut.Write(" {0, 9:G}", IVEC[3]);
            loadOut.Write(" {0, 2:G}", IVEC[5]);
            loadOut.Write(" {0, 10:G}", To10Chars(S[7]));
            loadOut.Write("  {0, 10:G}", To10Chars(S[8]));
            loadOut.Write("  {0, 10:G}", To10Chars(S[9]));
            loadOut.Write("  {0, 10:G}", To10Chars(S[10]));
            loadOut.Write("  {0, 10:G}", To10Chars(S[11]));
            loadOut.Write("  {0, 10:G}", To10Chars(S[12]));
            loadOut.Write("  {0, 10:G}", To10Chars(S[17]));
            loadOut.Write("  {0, 10:G}", To10Chars(S[18]));
            loadOut.Write("  {0, 10:G}", To10Chars(S[19]));
            loadOut.WriteLine("  {0, 10:G}", To10Chars(S[20]));
            loadOut.WriteLine();
        }

        /// <summary>
        /// One summary line plus three report lines and a blank line per record; shared by types 4,
        /// 14, 12, 13, 18 and 21.
        /// </summary>
        private void from330(StreamWriter capOut, StreamWriter loadOut, double TIME, int KKPR, int[] IVEC, double[] S)
        {
            this.print4000(capOut, TIME, IVEC, S);
            this.print2031(loadOut, KKPR, TIME, IVEC, S);
            this.print2032(loadOut, IVEC, S);
        }


		/// <summary>
		/// A single report row. type6 chooses s[5] or s[6] for the seven-wide column, s[10] goes
		/// through the 5-character formatter, and the codes ivec[4..6] come before s[11] at the
		/// end.
		/// </summary>
		private void print2041(StreamWriter loadOut, double TIME, int KKPR, int[] IVEC, double[] S, bool type6)
		{
			loadOut.Write("    {0, 6:G}", TIME);
			loadOut.Write("{0, 5:G}", KKPR); 
			loadOut.Write(" {0, 4:G}", IVEC[1]);
			loadOut.Write(" {0, 6:G}", IVEC[2]);
			loadOut.Write(" {0, 6:G}", IVEC[3]);
			loadOut.Write("{0, 10:G}", To10Chars(S[1]));
			loadOut.Write(" {0, 10:G}", To10Chars( S[2]));
			loadOut.Write("{0, 10:G}", To10Chars( S[3]));
			loadOut.Write(" {0, 10:G}", To10Chars( S[4]));
			if ( type6 )
				loadOut.Write("{0, 7:G}", S[5]);
			else
				loadOut.Write("{0, 7:G}", S[6]);
			loadOut.Write(" {0, 11:G}", To10Chars(S[7]));
			loadOut.Write("{0, 5:G}", To5Chars(S[10]));
			loadOut.Write(" {0, 7:G}", IVEC[4]);
			loadOut.Write(" {0, 7:G}", IVEC[5]);
			loadOut.Write(" {0, 7:G}", IVEC[6]);
			loadOut.WriteLine("{0, 12:G}", S[11]);
		}

	}
}
