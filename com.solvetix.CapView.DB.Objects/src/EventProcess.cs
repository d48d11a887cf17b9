/*
 * Reads inelastic member events and turns them into fixed-width text reports. The events come
 * either from a SortedList keyed by load step, whose values are SortedLists of MemberEventData, or
 * by parsing the capOutFile text file line by line. GetEventList reduces them to one entry per
 * element number in one of three modes: events exactly at the step, the last event at or before
 * it, or the worst event up to it. The short report prints that reduced list, while the detailed
 * report prints every event. Both report writers look each element up in memberList and skip
 * elements it lacks. Read and write errors are swallowed, and streams are closed in finally
 * blocks.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;

using com.solvetix.UtilG;
using com.solvetix.SpecialFiles;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Summary description for EventProcess.
	/// </summary>
	public class EventProcess
	{
		string Path="";
		string loadOutFile="SSModel.evt";
		string capOutFile="SSModel.pvt";
		public string DetailedReportFile="DetailedEventReport.tbl";
		public string ShortReportFile="ShortEventReport.tbl";
		public string[] EventNames= {"Elastic                ", 	
										"Strut Buckling         ", 
										"Strut Residual         ", 
										"Strut Reloading        ", 
										"Plastic Strut/NLTruss  ", 
										"Beam Clmn Initial Yield", 
										"Beam Clmn Fully Plastic", 
										"Fracture               "};
		/// <summary>
		/// Taken once when the object is built, so members added to the model afterwards are
		/// missing from the lookup that print uses.
		/// </summary>
		SortedList memberList=DbScreen.GenericMember.GetListInNumberOrder();

		/// <summary>
		/// When path is null or empty, the bare file names stay and resolve against the working
		/// directory; otherwise each is prefixed with path and a backslash.
		/// </summary>
		public EventProcess(string path) 
		{
			Path=path;
			if (path!=null && path.Length>0) {
				string ss=path + "\\";
				loadOutFile=ss + "SSModel.evt";
				capOutFile=ss + "SSModel.pvt";
				DetailedReportFile=ss + "DetailedEventReport.tbl";
				ShortReportFile=ss + "ShortEventReport.tbl";
			}
		}//end constructor 

		protected string To10Chars(double value1)
		{
			return ObjectUtil.To10Chars( value1 );
		}

		protected string To5Chars(double value1)
		{
			return ObjectUtil.To5Chars( value1 );
		}

		/// <summary>
		/// Unpacks an InelasticEventOption into the same three filter settings used by the overload
		/// below.
		/// </summary>
		public static SortedList GetEventList(SortedList allEvents,
											InelasticEventOption option)
		{
			return GetEventList(allEvents,
								option.currentloadStep,
								option.includePrevious,
								option.preserveWorst );
		}

		/// <summary>
		/// Steps are walked in ascending key order, so later steps act on what earlier ones left.
		/// Example: element 12 has events at steps 3 and 5 and loadStep is 4. Step 5 is skipped,
		/// and the result holds the step-3 event in every mode. With loadStep 5 and includePrevious
		/// false, only step 5 is read.
		/// </summary>
		public static SortedList GetEventList(SortedList allEvents,
											int loadStep,
											bool includePrevious,
											bool preserveWorst)
		{
			// Worst-event tracking only makes sense across several steps, so it is dropped when
			// only the exact step is wanted; the header and the short report repeat this rule so
			// all three agree.
			if ( !includePrevious ) {
				preserveWorst=false;
			}

			MemberInelasticEvent me;

			SortedList rSortedList=new SortedList();
			for ( int i=0; i<allEvents.Count; i++) {
				int step=(int)allEvents.GetKey(i);
				if ( step > loadStep ) {
					continue;
				}
				// Keeps a single MemberInelasticEvent per element and lets KeepWorst compare each
				// newer event against it.
				if ( preserveWorst ) {
					foreach (MemberEventData eData1 in ((SortedList)allEvents.GetByIndex(i)).GetValueList()) {
						me = (MemberInelasticEvent)rSortedList[eData1.elemNum];
						if ( me == null ) {
							rSortedList.Add( eData1.elemNum, new MemberInelasticEvent(eData1) );
						} else {
							me.KeepWorst(eData1);
						}
					}  
				} else {
					// Without includePrevious only the exact step passes; with it, every earlier
					// step is visited and SetMemberEventData replaces the stored data, leaving the
					// last event.
					if ( !includePrevious && loadStep != step ) {
						continue;
					}
					foreach (MemberEventData eData2 in ((SortedList)allEvents.GetByIndex(i)).GetValueList()) {
						me = (MemberInelasticEvent)rSortedList[eData2.elemNum];
						if ( me == null ) {
							me = new MemberInelasticEvent(eData2);
							rSortedList.Add( eData2.elemNum, new MemberInelasticEvent(eData2) );
						} else {
							me.SetMemberEventData(eData2);
						}
					}  
				}
			}
			return rSortedList;
		}

		/// <summary>
		/// Applies the same three modes to the text file instead of the in-memory list. Lines are
		/// taken in file order, not sorted by step, and the values stored are MemberEventData.
		/// </summary>
		public SortedList GetEventList(int loadStep,
												bool includePrevious,
												bool preserveWorst)
		{
			if ( !includePrevious ) {
				preserveWorst=false;
			}

			string lineString;
			string[] retStringArray;
			MemberEventData eData; 
			MemberEventData me;
			SortedList rSortedList=new SortedList();

			// The reader is opened before the try, so a missing or unreadable file throws out of
			// this method rather than returning an empty list.
			StreamReader readFP=new StreamReader( capOutFile );
			try {
				lineString=readFP.ReadLine();
				while (lineString!=null) {
					retStringArray=StringUtil.SplitBlank(lineString);
					// Only lines with more than seven blank-separated fields are parsed. A line
					// that fails to parse is dropped by the inner catch, and reading goes on.
					if (retStringArray.Length>7) {
						try {
							eData=new MemberEventData(retStringArray);
							if ( eData.eventStep <= loadStep ) {
								if ( preserveWorst ) {
									int index=rSortedList.IndexOfKey(eData.elemNum);
									if ( index < 0 ) {
										rSortedList.Add( eData.elemNum, eData );
									} else {
										me = (MemberEventData)rSortedList.GetByIndex(index);
										me.KeepWorst(eData);
									}
								} else if ( includePrevious || loadStep == eData.eventStep ) {
									// A later line for the same element replaces the earlier one:
									// it is removed first, because Add throws on a duplicate key.
									if (rSortedList.IndexOfKey(eData.elemNum) >=0) {
										rSortedList.Remove(eData.elemNum);
									}
									rSortedList.Add( eData.elemNum, eData );
								}
							}
						} catch {
						}
					}
					lineString=readFP.ReadLine(); 
				}
				return rSortedList;
			} catch {
				return rSortedList;
			} finally {
			readFP.Close();
			}
		}//end GetEventList

		/// <summary>
		/// The heading is chosen by the same reduced flags, so it describes the mode the list was
		/// actually built in.
		/// </summary>
		private void printShortEventHeader(StreamWriter reportFP,
											int loadStep,
											bool includePrevious,
											bool preserveWorst)
		{
			if ( !includePrevious ) {
				preserveWorst=false;
			}
			reportFP.WriteLine();
			reportFP.WriteLine("CAP Inelastic Event Short Report          {0}",
				StringUtil.TimeString( LoadCaseUtil.GetResultsTime() ) );
			reportFP.WriteLine();
			reportFP.Write("Project: ");
			reportFP.WriteLine(Path);
			reportFP.WriteLine();
			if (preserveWorst) {
				reportFP.WriteLine(@"    Summary of Worst Events up to Load Step = {0}", loadStep);
			} else if ( includePrevious ) {
				reportFP.WriteLine(@"    Summary of Last Events that occur at or before Load Step = {0}", 
					loadStep);
			} else {
				reportFP.WriteLine(@"    Summary of Events right at Load Step = {0}", loadStep);
			}
			reportFP.WriteLine();
			reportFP.WriteLine(       "Member Name     First Yield      Element Type    Event Description (Event Codes)");
			reportFP.WriteLine(       "                Load  Time                                         (I-End,J-End)");
			reportFP.WriteLine(    "                Step");
			reportFP.WriteLine();
		}

		/// <summary>
		/// A null allEvents means reading from capOutFile. Any exception, including a missing input
		/// file, leaves a report holding only what was written so far.
		/// </summary>
		public void GenerateShortEventReport(SortedList allEvents,
											int loadStep,
											bool includePrevious,
											bool preserveWorst)
		{
			if ( !includePrevious ) {
				preserveWorst=false;
			}

			StreamWriter reportFP=new StreamWriter( ShortReportFile );
			try {
				printShortEventHeader(reportFP, loadStep, includePrevious, preserveWorst);

				SortedList sl;
				if ( allEvents == null ) {
					sl = GetEventList(loadStep, includePrevious, preserveWorst);
				} else {
					sl = GetEventList(allEvents, loadStep, includePrevious, preserveWorst);
				}

				MemberEventData eData; 
				for ( int i=0; i<sl.Count; i++) {
					int elemNum=(int)sl.GetKey(i);
					eData = (MemberEventData)sl.GetByIndex(i);
					print(reportFP, eData);
				}
			} catch {
			} finally {
				reportFP.Close();
			}
		}

		public void GenerateShortEventReport(int loadStep,
												bool includePrevious,
												bool preserveWorst)
		{
			GenerateShortEventReport(null, loadStep, includePrevious, preserveWorst);
		}

		/// <summary>
		/// Writes one fixed-width row. Elements not found in memberList produce no row. EventNames
		/// is indexed by elemCode, so codes run from 0 to 7.
		/// </summary>
		private void print(StreamWriter reportFP, MemberEventData eData)
		{
			int index=memberList.IndexOfKey(eData.elemNum);
			if (index <= -1) {
				return;
			}
			DrGenericMember gen=(DrGenericMember)memberList.GetByIndex(index);
			reportFP.Write("{0, 14:G}",gen.Name); 
			reportFP.Write(" {0, 5:G} ",eData.eventStep); 
			reportFP.Write(eData.eventTime.ToString(" 00000.000"));
			// The element type comes from the group that carries the member's name, not from the
			// event data.
			DrGroup grp = DbGroup.GetGroup(gen.Name);
			reportFP.Write(" {0, 15:G}",MemberUtil.ElementTypes[grp.ElementType]); 
			reportFP.Write(" {0, 23:G}",EventNames[eData.elemCode]); 
			reportFP.Write(" ({0},",eData.joint1);
			reportFP.WriteLine("{0})",eData.joint2);
		}

		private void printDetailedEventHeader(StreamWriter reportFP)
		{
			reportFP.WriteLine();
			reportFP.WriteLine("CAP Inelastic Event Detailed Report          {0}",
				StringUtil.TimeString( LoadCaseUtil.GetResultsTime() ) );
			reportFP.WriteLine();
			reportFP.Write("Project: ");
			reportFP.WriteLine(Path);
			reportFP.WriteLine();
			reportFP.WriteLine(       "Member Name     First Yield      Element Type    Event Description (Event Codes)");
			reportFP.WriteLine(       "                Load  Time                                         (I-End,J-End)");
			reportFP.WriteLine();
		}

		/// <summary>
		/// Prints every event of every step in ascending step order, with no filtering or reduction
		/// by element.
		/// </summary>
		public void GenerateDetailedEventReport( SortedList allEvents)
		{
			StreamWriter reportFP=new StreamWriter( DetailedReportFile );
			try {
				printDetailedEventHeader(reportFP);
				for ( int i=0; i<allEvents.Count; i++) {
					int step=(int)allEvents.GetKey(i);
					foreach (MemberEventData eData2 in ((SortedList)allEvents.GetByIndex(i)).GetValueList()) {
						print(reportFP, eData2);
					}  
				}
			} catch {
				return;
			} finally {
				reportFP.Close();
			}
		}//end GenerateDetailedEventReport(SortedList allEvents)

		/// <summary>
		/// Prints every parsable line of capOutFile in file order. If the reader cannot be opened,
		/// the writer created just before it has already created the report file, which is then
		/// never closed here.
		/// </summary>
		public void GenerateDetailedEventReport()
		{
			StreamWriter reportFP=new StreamWriter( DetailedReportFile );
			StreamReader readFP=new StreamReader( capOutFile );

			try {
				printDetailedEventHeader(reportFP);
				string lineString;
				string[] retStringArray;
				MemberEventData eData; 

				lineString=readFP.ReadLine();
				while (lineString!=null) {
					retStringArray=StringUtil.SplitBlank(lineString);
					if (retStringArray.Length>7) {
						try {
							eData=new MemberEventData(retStringArray);
							print(reportFP, eData);
						} catch {
						}
					}
					lineString=readFP.ReadLine(); 
				}
			} catch {
				return;
			} finally {
				reportFP.Close();
				readFP.Close();
			}
		}//end GenerateDetailedEventReport
	}//end class EventProcess
}
