/*
 * Parses fixed-column FTCASE, SCWAV and SCPER lines from an input file into wave occurrence tables
 * of direction probability, wave heights, periods and a probability grid. SCATD lines are skipped,
 * and any exception is shown in a message box before the file is closed and the list returned.
 */
using System;
using System.Collections;
using com.solvetix.CapView.Objects;
using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.DB.Objects
{
	public class DfWaveOccurrences : WaveOccurrences
	{
		public static ArrayList ReadWaveProbabilitiesFromSacsFTCASE(string sacsFile)
		{
			ReadSeaStarInputFile inFile = new ReadSeaStarInputFile(sacsFile);
			ArrayList statWaveOccurrencess = new ArrayList();
			if(!inFile.OpenFile()) return statWaveOccurrencess;
			inFile.Delimitors = new string[]{"//", "#"};
			try
			{
				// Returns an empty list unless an FTCASE line is found.
				bool eof = !inFile.StartsWith("FTCASE");
				if(eof) return statWaveOccurrencess;
				WaveOccurrences statOccurrences = null;
				ArrayList statPrs = new ArrayList();
				while(!eof)
				{
					if(inFile.CurrentLine.StartsWith("FTCASE"))
					{
						// save an old occurrence
						if(statOccurrences != null)
							statWaveOccurrencess.Add(statOccurrences);
						statOccurrences = new WaveOccurrences();
						statOccurrences.DirectionProbability = inFile.ReadDouble(13,7);
						statOccurrences.WaveDirInDeg = inFile.ReadDouble(51,5);

						// The result list and the probability rows are reset at each FTCASE line,
						// so the list returned holds the occurrence that is open when the input
						// ends.
						statWaveOccurrencess.Clear();
						statPrs = new ArrayList();
					}
					else if(!inFile.CurrentLine.StartsWith("SCATD"))
					{
						if(inFile.CurrentLine.StartsWith("SCWAV"))
						{
							int pos = 12; 
							int j = 6;
							// Heights sit in 6-column fields from position 12 and end at the first
							// zero field; heights 2, 4 and 6 followed by a zero give three
							// heights.
							double ht = inFile.ReadDouble(pos,j);
							while(ht != 0.0)
							{
								statOccurrences.WaveHeights.Add(ht);
								pos += j;
								ht = inFile.ReadDouble(pos,j);
							}
						}
						else if(inFile.CurrentLine.StartsWith("SCPER"))
						{
							double t = inFile.ReadDouble(8,4);
							statOccurrences.WavePeriods.Add(t);
							ArrayList prs1D = new ArrayList();
							int pos = 12; 
							int j = 6;
							// Each period line reads one probability per height already known, in
							// the same 6-column fields, and becomes one row of the grid.
							for(int i=0;i<statOccurrences.WaveHeights.Count;i++)
							{
								double pr = inFile.ReadDouble(pos,j);
								prs1D.Add(pr);
								pos += j;
							}
							statPrs.Add(prs1D);
						}
					}

					eof = !inFile.GetNextLine();
				}
				statOccurrences.SetProbabilities(statPrs);
				statWaveOccurrencess.Add(statOccurrences);
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}

			inFile.CloseFile();
			return statWaveOccurrencess;
		}
	}
}
