/*
 * Keeps a named set of wave occurrence tables, one per wave direction, in a SortedList keyed by
 * the direction in degrees. Tables arrive in one of two ways. Read(StreamReader, int) reads a
 * name, a count and that many blocks. The dialog-driven Read appends blocks from a chosen file and
 * asks the user whenever a direction already holds different data. Set and the copy constructor
 * rebuild the list from another instance through the WaveOccurrences copy constructor. The query
 * methods walk the keys in ascending order to produce direction lists, per-direction sets of
 * periods above a probability cut, and a direction-weighted total probability.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Objects
{
    public class WaveScatterDiagrams
    {
        public string Name;

        /// <summary>
        /// Keys are double angles taken from WaveDirInDeg and values are WaveOccurrences, kept in
        /// ascending key order. Adding a direction that is already present throws
        /// ArgumentException.
        /// </summary>
        public SortedList WaveOccurrenceList = new SortedList();

        public WaveScatterDiagrams()
        {
        }

        public WaveScatterDiagrams(WaveScatterDiagrams wsd)
        {
            Set(wsd);
        }

        public void Set(WaveScatterDiagrams wsd)
        {
            Name = wsd.Name;
            // Clearing first makes Set replace the current directions rather than merge into them.
            WaveOccurrenceList.Clear();
            foreach (double key in wsd.WaveOccurrenceList.GetKeyList())
            {
                var waveOccurrences = (WaveOccurrences)wsd.WaveOccurrenceList[key];
                WaveOccurrenceList.Add(key, new WaveOccurrences(waveOccurrences));
            }
        }

        /// <summary>
        /// Removes each direction whose table has no heights or no periods and returns how many
        /// were removed. Keys are collected first because removing entries while enumerating the
        /// key list would break the enumeration.
        /// </summary>
        public int RemoveEmptyData()
        {
            var emptyDirs = new ArrayList();
            foreach (double key in WaveOccurrenceList.GetKeyList())
            {
                var waveOccurrences = (WaveOccurrences)WaveOccurrenceList[key];
                if (waveOccurrences.WaveHeights.Count == 0 || waveOccurrences.WavePeriods.Count == 0)
                    emptyDirs.Add(key);
            }

            foreach (double key in emptyDirs)
            {
                WaveOccurrenceList.Remove(key);
            }

            return emptyDirs.Count;
        }

        /// <summary>
        /// Returns a fresh ArrayList, so callers can change it without touching WaveOccurrenceList.
        /// </summary>
        public ArrayList GetDirsList()
        {
            var dirs = new ArrayList();
            foreach (double key in WaveOccurrenceList.GetKeyList())
            {
                dirs.Add(key);
            }

            return dirs;
        }

        public object[] GetDirs()
        {
            return GetDirsList().ToArray();
        }

        public ArrayList GetDirsListInString()
        {
            var dirs = new ArrayList();
            foreach (double key in WaveOccurrenceList.GetKeyList())
            {
                // The format "##0.#" keeps at most one decimal, so 22.5 gives "22.5", 45.0 gives
                // "45" and 0.0 gives "0".
                dirs.Add(key.ToString("##0.#"));
            }

            return dirs;
        }

        /// <summary>
        /// Matches when Name equals wsdName and either dirLabel is null, blank or contains "All",
        /// or every direction string appears in dirLabel with a space on each side. For directions
        /// 0 and 45, the label " 0 45 " matches but "0 45" does not, because "0" has no leading
        /// space there.
        /// </summary>
        public bool Equals(string wsdName, string dirLabel)
        {
            if (!Name.Equals(wsdName))
            {
                return false;
            }

            if (dirLabel == null || dirLabel.Trim().Length == 0 || dirLabel.Contains("All"))
            {
                return true;
            }

            foreach (string dirsListInString in GetDirsListInString())
            {
                // The surrounding spaces stop "45" from matching inside "145".
                if (!dirLabel.Contains(" " + dirsListInString + " "))
                {
                    return false;
                }
            }

            return true;
        }

        public object[] GetDirsInString()
        {
            return GetDirsListInString().ToArray();
        }

        /// <summary>
        /// Returns 1 when no name line is read, 0 when the direction count is zero or negative, and
        /// otherwise the result of the last block read. A negative block result stops the loop but
        /// keeps the directions read before it.
        /// </summary>
        public int Read(StreamReader inpFile, int currentDataFormat)
        {
            Name = FileUtil.ReadNextLineWithoutCommentWithTrim(inpFile);
            if (Name == null || Name.Length == 0)
            {
                return 1;
            }

            int dirCount = FileUtil.ReadNextLeadingInteger(inpFile, 0);
            if (dirCount <= 0)
            {
                return 0;
            }

            var readResult = 0;
            for (var i = 0; i < dirCount; i++)
            {
                var waveOccurrences = new WaveOccurrences();
                // No unit system is passed to the block reader on this path.
                readResult = waveOccurrences.Read(inpFile, null);
                if (readResult < 0)
                {
                    break;
                }

                // A second block with the same direction throws here, and this method does not
                // catch it.
                WaveOccurrenceList.Add(waveOccurrences.WaveDirInDeg, waveOccurrences);
            }

            return readResult;
        }

        /// <summary>
        /// Returns -1 when the dialog is not confirmed, the file does not exist, or the user
        /// cancels on a conflict. It returns -2 on an exception, after showing its message, and 0
        /// when at least one direction was added or replaced. It returns 1 when nothing changed.
        /// Directions added before a cancel or an exception stay in the list.
        /// </summary>
        public int Read(OpenFileDialog openfd, UnitSystem unit)
        {
            if (openfd.ShowDialog() != DialogResult.OK)
            {
                return -1;
            }

            if (!File.Exists(openfd.FileName))
            {
                return -1;
            }

            var streamReader = new StreamReader(openfd.FileName);
            var result = 1;
            try
            {
                var readResult = 0;
                // Any nonzero result from the block reader ends the loop, so the end of the file
                // and a failed block are handled the same way.
                while (readResult == 0)
                {
                    var waveOccurrences = new WaveOccurrences();
                    readResult = waveOccurrences.Read(streamReader, unit);
                    if (readResult != 0)
                    {
                        break;
                    }

                    // The SortedList indexer returns null for a missing key, so null here means
                    // the direction is new.
                    var existing = (WaveOccurrences)WaveOccurrenceList[waveOccurrences.WaveDirInDeg];
                    if (existing == null)
                    {
                        WaveOccurrenceList.Add(waveOccurrences.WaveDirInDeg, waveOccurrences);
                        result = 0;
                    }
                    else if (!existing.EqualD(waveOccurrences))
                    {
                        // Data identical to what is already stored is skipped without a prompt.
                        // Only differing data asks the user.
                        var dialogResult = MessageUtil.ConfirmationCancel("The data for Wave Direction " +
                            waveOccurrences.WaveDirInDeg +
                            " deg already exist. Do you want to replace them? Click 'Cancel' to abort the import process.");
                        // Answering No keeps the existing table and goes on reading the next
                        // block.
                        if (DialogResult.Yes.Equals(dialogResult))
                        {
                            existing.Set(waveOccurrences);
                            result = 0;
                        }
                        else if (DialogResult.Cancel.Equals(dialogResult))
                        {
                            // Cancel sets the result and stops reading further blocks.
                            result = -1;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                result = -2;
            }
            finally
            {
                // The reader is closed on every path, including the cancel break and the exception
                // path.
                streamReader.Close();
            }

            return result;
        }

        /// <summary>
        /// Writes the name line, the count line, then each table in ascending direction order. It
        /// always returns true.
        /// </summary>
        public bool Write(StreamWriter outFile)
        {
            outFile.WriteLine(Name + " //Name of Wave Scatter Data");
            outFile.WriteLine(WaveOccurrenceList.Count + " //Number of Directions");
            foreach (object value in WaveOccurrenceList.GetValueList())
            {
                var waveOccurrences = (WaveOccurrences)value;
                waveOccurrences.Write(outFile);
            }

            return true;
        }

        /// <summary>
        /// The count check plus finding every own key in the other list means both instances have
        /// the same set of directions. A missing key returns false.
        /// </summary>
        public bool EqualD(WaveScatterDiagrams wcd)
        {
            if (!ObjectUtil.Equal(wcd.Name, Name))
            {
                return false;
            }

            if (wcd.WaveOccurrenceList.Count != WaveOccurrenceList.Count)
            {
                return false;
            }

            foreach (double key in WaveOccurrenceList.GetKeyList())
            {
                var otherOccurrences = (WaveOccurrences)wcd.WaveOccurrenceList[key];
                if (otherOccurrences == null)
                {
                    return false;
                }

                var ownOccurrences = (WaveOccurrences)WaveOccurrenceList[key];
                if (!otherOccurrences.EqualD(ownOccurrences))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// For each direction, collects the set of Tp values from the periods that have at least
        /// one height cell whose weighted probability reaches the cut. Directions with no such
        /// period are left out. For example, a direction probability of 0.2 times a cell of 0.05
        /// gives 0.01, which passes a cut of 0.01.
        /// </summary>
        public SortedList GetTpsInAngles(double cutOfProbability)
        {
            var tpsInAngles = new SortedList();
            foreach (double key in WaveOccurrenceList.GetKeyList())
            {
                var waveOccurrences = (WaveOccurrences)WaveOccurrenceList[key];
                var directionProbability = waveOccurrences.GetDirectionProbability();
                var periodCount = waveOccurrences.WavePeriods.Count;
                var heightCount = waveOccurrences.WaveHeights.Count;
                // The SortedList is used as a sorted set: keys are Tp values and all values are
                // null.
                var tps = new SortedList();
                for (var i = 0; i < periodCount; i++)
                {
                    for (var j = 0; j < heightCount; j++)
                    {
                        // Probabilities is indexed [height, period]. The negated test also skips
                        // cells whose product is NaN.
                        if (!(directionProbability * waveOccurrences.Probabilities[j, i] >= cutOfProbability))
                        {
                            continue;
                        }

                        double tp = waveOccurrences.GetTpInSec(i);
                        // Two periods can map to the same Tp, and adding it twice would throw. In
                        // either case, the first qualifying height for a period ends that period's
                        // scan.
                        if (tps.Contains(tp))
                        {
                            break;
                        }

                        tps.Add(tp, null);
                        break;
                    }
                }

                if (tps.Count > 0)
                {
                    tpsInAngles.Add(key, tps);
                }
            }

            return tpsInAngles;
        }

        /// <summary>
        /// Each direction's total is weighted by its direction probability. For example, totals of
        /// 1.0 with direction probabilities 0.6 and 0.4 sum to 1.0.
        /// </summary>
        public double GetTotalProbability()
        {
            var total = 0.0;
            foreach (double key in WaveOccurrenceList.GetKeyList())
            {
                var waveOccurrences = (WaveOccurrences)WaveOccurrenceList[key];
                total += waveOccurrences.GetTotalProbability() * waveOccurrences.GetDirectionProbability();
            }

            return total;
        }
    }
}
