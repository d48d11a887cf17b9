/*
 * Reads the constant-time-step dynamic analysis block into an InpDynConstStep and echoes it to the
 * output file. Get reads three control lines in a fixed field order and rejects a non-positive
 * step count or step size. It then echoes the main values and calls dynapp. dynapp reads the
 * ground-motion, dynamic-load and imposed-displacement command lines, whose presence and line
 * counts come from IGM, NDLGC and NSDGC. Each command becomes one or more ApplyRecord entries,
 * with the record number shifted from the file's 1-based form to 0-based.
 */
using System;
using com.solvetix.UtilG;
using com.solvetix.CapStar.Objects;
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.CapStar.Input
{
	/// <summary>
	/// Summary description for ReadDynConstStep.
	/// </summary>
	public class ReadDynConstStep : ReadCapStarInput
	{
		public ReadDynConstStep(ReadAsciiFile inpFile, WriteToTextFile outFile) : base(inpFile, outFile)
		{
		}

		/// <summary>
		/// Three control lines, then the load application commands:
		/// NSTEPS DT BETA DELTA DAMPM KEVENT KSD /
		/// IGM NDLGC NSDGC NITHJ NITHE NIENV KSAVE NPPS /
		/// MAXIT KUF KSUF ISDUF TOL ITUNB IMUNB IQUIT.
		/// </summary>
		public InpDynConstStep Get()
		{
			InpDynConstStep d = new InpDynConstStep();
			OutFile.WriteLine(" DYNAMIC ANALYSIS, CONSTANT TIME STEP");
			string[] sa = InpFile.GetNextLineDataInArray();
			d.NSTEPS = StringUtil.ToInt(sa, 0);
			d.DT = StringUtil.ToDouble(sa, 1);
			d.BETA = StringUtil.ToDouble(sa, 2);
			d.DELTA = StringUtil.ToDouble(sa, 3);
			d.DAMPM = StringUtil.ToDouble(sa, 4);
			d.KEVENT = StringUtil.ToInt(sa, 5);
			d.KSD = StringUtil.ToInt(sa, 6);
			sa = InpFile.GetNextLineDataInArray();
			d.IGM = StringUtil.ToInt(sa, 0);
			d.NDLGC = StringUtil.ToInt(sa, 1);
			d.NSDGC = StringUtil.ToInt(sa, 2);
			d.NITHJ = StringUtil.ToInt(sa, 3);
			d.NITHE = StringUtil.ToInt(sa, 4);
			d.NIENV = StringUtil.ToInt(sa, 5);
			d.KSAVE = StringUtil.ToInt(sa, 6);
			d.NPPS = StringUtil.ToInt(sa, 7);
			sa = InpFile.GetNextLineDataInArray();
			d.MAXIT = StringUtil.ToInt(sa, 0);
			d.KUF = StringUtil.ToInt(sa, 1);
			d.KSUF = StringUtil.ToInt(sa, 2);
			d.ISDUF = StringUtil.ToInt(sa, 3);
			d.TOL = StringUtil.ToDouble(sa, 4);
			d.ITUNB = StringUtil.ToInt(sa, 5);
			d.IMUNB = StringUtil.ToInt(sa, 6);
			d.IQUIT = StringUtil.ToInt(sa, 7);
			// The method returns here before dynapp runs, so the command lines after the three
			// control lines stay unread and the caller gets null instead of partial data.
			if (d.NSTEPS <= 0 || d.DT <= 0.0)
			{
				OutFile.WriteLine("     The number of steps and the time step must be positive.");
				return null;
			}

			OutFile.WriteLine("     Number of Time Steps ............................... = " + d.NSTEPS);
			OutFile.WriteLine("     Time Step .......................................... = " + d.DT);
			OutFile.WriteLine("     Newmark Beta (0: from Delta) ....................... = " + d.BETA);
			OutFile.WriteLine("     Numerical Damping Delta ............................ = " + d.DELTA);
			OutFile.WriteLine("     Mass Proportional Damping .......................... = " + d.DAMPM);
			OutFile.WriteLine("     Print Interval (steps) ............................. = " + d.NITHJ);
			// dynapp has to come after the control lines because it reads the lines that follow
			// them and depends on IGM, NDLGC and NSDGC already being set.
			dynapp(d);
			return d;
		}

		private void dynapp(InpDynConstStep iDyn2)
		{
			OutFile.WriteLine(" GROUND ACCELERATION SPECIFICATION COMMANDS");
			// IGM acts only as a switch: any nonzero value makes the reader take exactly one
			// ground-motion line.
			if(iDyn2.IGM == 0)
			{
				OutFile.WriteLine(" (NONE)");
			}
			else
			{
				iDyn2.ApplyGroundMotionList = ReadGroundMotionApplyList();
			}

			OutFile.WriteLine(" DYNAMIC LOAD SPECIFICATION COMMANDS");
			if(iDyn2.NDLGC == 0)
			{
				OutFile.WriteLine(" (NONE)");
			}
			else
			{
				iDyn2.ApplyForceRecordList = ReadDynamicForceApplyList(iDyn2.NDLGC);
			}

			OutFile.WriteLine(" IMPOSED DISPLACEMENT SPECIFICATION, COMMANDS");
			if(iDyn2.NSDGC == 0)
			{
				OutFile.WriteLine(" (NONE)");
				return;
			}

			// Imposed displacements use the same line layout as dynamic loads, so the force reader
			// is reused here with NSDGC as the line count.
			iDyn2.ApplyDisplacementList = ReadDynamicForceApplyList (iDyn2.NSDGC);
		}

		private ArrayList ReadGroundMotionApplyList()
		{
			// One line holds three triplets of record, time at step zero and scale, one triplet
			// each for directions 0, 1 and 2, so the list always has three records. With fields "1
			// 0.0 9.81 0 0.0 0 ..." the direction 0 record gets RecordNumber 0 and the direction 1
			// record gets -1.
			ArrayList list = new ArrayList();

			String[] sa = InpFile.GetNextLineDataInArray();
			ApplyRecord recordApply = new ApplyRecord();
			recordApply.RecordNumber      = StringUtil.ToInt(sa, 0) - 1;
			recordApply.Direction   = 0;
			recordApply.RecordTimeAtStepZero = StringUtil.ToDouble (sa, 1);
			recordApply.ScaleFactor = StringUtil.ToDouble (sa, 2);
			list.Add(recordApply);
			
			recordApply = new ApplyRecord ();
			recordApply.RecordNumber = StringUtil.ToInt (sa, 3) - 1;
			recordApply.Direction = 1;
			recordApply.RecordTimeAtStepZero = StringUtil.ToDouble (sa, 4);
			recordApply.ScaleFactor = StringUtil.ToDouble (sa, 5);
			list.Add (recordApply);

			recordApply = new ApplyRecord ();
			recordApply.RecordNumber = StringUtil.ToInt (sa, 6) - 1;
			recordApply.Direction = 2;
			recordApply.RecordTimeAtStepZero = StringUtil.ToDouble (sa, 7);
			recordApply.ScaleFactor = StringUtil.ToDouble (sa, 8);
			list.Add (recordApply);

			return list;
		}

		private ArrayList ReadDynamicForceApplyList(int nuOfLines)
		{
			ArrayList list = new ArrayList();
			for(int i=0; i<nuOfLines; ++i)
			{
				String[] sa = InpFile.GetNextLineDataInArray();
				ApplyRecord recordApply = new ApplyRecord();
				// Each line gives a record, a direction, a time at step zero, a scale and one or
				// more node names; the direction is kept as written and only the record number is
				// made 0-based.
				recordApply.RecordNumber      = StringUtil.ToInt(sa, 0) - 1;
				recordApply.Direction   = StringUtil.ToInt(sa, 1);
				recordApply.RecordTimeAtStepZero = StringUtil.ToDouble (sa, 2);
				recordApply.ScaleFactor = StringUtil.ToDouble (sa, 3);
				recordApply.NodeName    = sa[4];
				list.Add(recordApply);
			    
				// Each node name after the first gets its own ApplyRecord, built from the first
				// record and given its own node name. "2 1 0.0 1.5 N1 N2 N3" yields three records
				// with RecordNumber 1 and Direction 1 for N1, N2 and N3, so the list can be longer
				// than nuOfLines.
				for(int j = 5; j < sa.Length; j++)
				{
					ApplyRecord  recordApply2 = new ApplyRecord(recordApply);
					recordApply2.NodeName = sa[j];
					list.Add(recordApply2);
				}
			}
			return list;
		}
	}
}
