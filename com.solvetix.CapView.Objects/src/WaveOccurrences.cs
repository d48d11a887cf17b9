/*
 * Stores a wave occurrence table for one wave direction: a list of wave heights, a list of
 * periods, and a probability grid indexed [height, period], with an optional JSGammas grid of the
 * same shape. Read parses the table from a text stream and Write emits the same layout, converting
 * heights between database and display length units when a UnitSystem is given. Periods are held
 * as Tz, Tp or plain periods according to TypeOfPeriod, and the getters convert between Tz and Tp
 * with the factor 0.71037. Index strings split at "H" select a cell for GetProbability and
 * GetLabel.
 */
using System;
using System.IO;
using System.Collections;

using com.solvetix.Objects;
using com.solvetix.UtilG;


namespace com.solvetix.CapView.Objects {
  public class WaveOccurrences {
    public int TypeOfOccurrence = 0;    //0, Normal Wave Occurrence; 1, more conservative wave occurrence 
    public int TypeOfPeriod = 0;        //0, describing wave period by Tz; 1, by Tp; 2, normal wave period data
    public double WaveDirInDeg = 0.0;
    public double DirectionProbability = 0.0;   //applies only to wave sensitive member design where one wave heading will be applied
                                                //to one wave occurrence
    public double[,] Probabilities = null;
    /// <summary>
    /// Same shape as Probabilities; null means there is no gamma data, and Write then writes 0 as
    /// the gamma flag on the first line.
    /// </summary>
    public double[,] JSGammas = null;
    /// <summary>
    /// Holds boxed doubles that the code unboxes with (double) casts, so only double values may be
    /// added; Read stores them in database length units when a UnitSystem is given.
    /// </summary>
    public ArrayList WaveHeights = new ArrayList();
    public ArrayList WavePeriods = new ArrayList();

		public WaveOccurrences() {
    }

    /// <summary>
    /// The source must not be null.
    /// </summary>
    public WaveOccurrences(WaveOccurrences wo) {
      this.Set(wo);
    }

    /// <summary>
    /// Copies the lists and grids into new storage sized from the copied list counts, so the
    /// source's Probabilities must be at least that large; JSGammas is copied only when the source
    /// has one.
    /// </summary>
    public void Set(WaveOccurrences wo) {
      this.TypeOfOccurrence = wo.TypeOfOccurrence;
      this.TypeOfPeriod = wo.TypeOfPeriod;
      this.WaveDirInDeg = wo.WaveDirInDeg;
      this.DirectionProbability = wo.DirectionProbability;


      //Service for wave heights
      this.WaveHeights.Clear();
      foreach (double d in wo.WaveHeights) {
        this.WaveHeights.Add(d);
      }

      //Service for wave periods
      this.WavePeriods.Clear();
      foreach (double d in wo.WavePeriods) {
        this.WavePeriods.Add(d);
      }

      int iP = this.WavePeriods.Count;
      int iH = this.WaveHeights.Count;

      //Service for probabilities
      this.Probabilities = new double[iH, iP];
      for (int i = 0; i < iH; i++) {
        for (int j = 0; j < iP; j++) {
          this.Probabilities[i, j] = wo.Probabilities[i, j];
        }
      }
      
      //service for gammas
      this.JSGammas = null;
      if (wo.JSGammas != null) {
        this.JSGammas = new double[iH, iP];
        for (int i = 0; i < iH; i++) {
          for (int j = 0; j < iP; j++) {
            this.JSGammas[i, j] = wo.JSGammas[i, j];
          }
        }
      }
    } //end method Set

    /// <summary>
    /// When periods are stored as Tz (TypeOfPeriod 0), Tp is Tz / 0.71037, so 7.1037 s gives 10 s;
    /// for Tp or plain periods the stored value is returned.
    /// </summary>
    public double GetTpInSec(int idx) {
      if (this.TypeOfPeriod == 0) {
        return (((double)this.WavePeriods[idx]) / 0.71037);
      }
      else {
        return ((double)this.WavePeriods[idx]);
      }
    } //end method GetTpInSec(int idx) 

    /// <summary>
    /// The inverse of GetTpInSec: a stored Tz is returned as is, and any other stored period is
    /// multiplied by 0.71037, so 10 s gives 7.1037 s.
    /// </summary>
    public double GetTzInSec(int idx) {
      if (this.TypeOfPeriod == 0) {
        return (double)this.WavePeriods[idx];
      }
      else {
        return (((double)this.WavePeriods[idx]) * 0.71037);
      }
    }//end method GetTzInSec(int idx) 

    /// <summary>
    /// Returns 1/Tp for each period in list order; for a stored Tz, the 0.71037 numerator makes
    /// tempP / Tz equal 1/Tp, so Tz 7.1037 s gives 0.1 Hz.
    /// </summary>
    public ArrayList GetTpsInHz() {
      int iP = this.WavePeriods.Count;
      ArrayList alResult = new ArrayList();
      double tempP = 1.0;
      if (this.TypeOfPeriod == 0) {
        tempP = 0.71037;
      }
      for (int i = 0; i < iP; i++) {
        alResult.Add(tempP / (double)this.WavePeriods[i]);
      }
      return alResult;
    } //end method GetTpsInHz

    /// <summary>
    /// A zero or negative DirectionProbability counts as 1.0.
    /// </summary>
    public double GetDirectionProbability() {
      if (this.DirectionProbability > 0.0) {
        return this.DirectionProbability;
      }
      else {
        return 1.0;
      }
    }// end method GetDirectionProbability
   
    /// <summary>
    /// Sums every cell of the grid; an empty height list or period list gives 0.
    /// </summary>
    public double GetTotalProbability() {
      int iP = this.WavePeriods.Count;
      int iH = this.WaveHeights.Count;
      double dSum = 0;
      for (int i = 0; i < iH; i++) {
        for (int j = 0; j < iP; j++) {
          dSum += this.Probabilities[i, j];
        }
      }
      return dSum;
    } //end method GetTotalProbability()

    public double GetProbability(string idxStr) {
      Int2D i2 = this.GetSeparatedIndex(idxStr);
      return this.Probabilities[i2.Y, i2.X];
    }//end method GetProbability(idxStr) 

    /// <summary>
    /// Skips the first character, reads the period number up to "H" and the height number after it,
    /// and converts both from 1-based to 0-based. "P3H12" gives period index 2 and height index 11,
    /// which GetProbability and GetLabel read as X and Y.
    /// </summary>
    public Int2D GetSeparatedIndex(string idxStr) {
      int pos = idxStr.IndexOf("H");
      int idxP = int.Parse(idxStr.Substring(1, pos - 1));
      int idxH = int.Parse(idxStr.Substring(pos + 1));
      return new Int2D(idxP - 1, idxH - 1);
    } //end method GetSeparatedIndex

    /// <summary>
    /// The outer list holds one inner list per period, each with one value per height, and is
    /// transposed into Probabilities[height, period]. Probabilities is replaced before the inner
    /// lists are checked, so a false return for a short inner list can leave a partly filled new
    /// grid.
    /// </summary>
    public bool SetProbabilities(ArrayList probabilitiesList) {
      if (probabilitiesList.Count != this.WavePeriods.Count) {
        return false;
      }
      this.Probabilities = new double[this.WaveHeights.Count, this.WavePeriods.Count];
      int i = 0;
      foreach (ArrayList l1 in probabilitiesList) {
        if (l1.Count < this.WaveHeights.Count) {
          return false;
        }
        for (int j = 0; j < this.WaveHeights.Count; j++) {
          this.Probabilities[j, i] = (double)l1[j];
        }
        i++;
      }
      return true;
    } //end method SetProbabilities()

    /// <summary>
    /// Returns 1 when the first line has fewer than four tokens, 0 on success, and throws when the
    /// period or gamma lines are malformed. Heights and periods are appended to the existing lists,
    /// so row i matches WaveHeights[i] only when the object starts with empty lists.
    /// </summary>
    public int Read(StreamReader inpFile, UnitSystem unit) {
      //1. Line:WaveDirection HNo TNo tWeight OccurrenceType IfJSDataIncluded
      string[] arrS = FileUtil.ReadNextLineInStrings(inpFile);
      int iLen = (arrS == null ? 0 : arrS.Length);
      if (iLen < 4) {
        return 1;
      }
      int iOccurrenceType = 0;
      // The sixth token says whether gamma rows follow; the fifth sets TypeOfOccurrence.
      if (iLen >= 6) {
        iOccurrenceType = int.Parse(arrS[5]);
      }
      this.WaveDirInDeg = double.Parse(arrS[0]);
      int nH = int.Parse(arrS[1]);
      int nT = int.Parse(arrS[2]);
      if (iLen > 3) {
        this.DirectionProbability = double.Parse(arrS[3]);
      }
      else {
        this.DirectionProbability = 0.0;
      }

      this.TypeOfOccurrence = 0;
      if (iLen > 4) {
        this.TypeOfOccurrence = int.Parse(arrS[4]);
      }
        
      //2. Line (H Distribution): H p1 p2 p3...
      this.Probabilities = new double[nH, nT];
      // Each height row holds the height followed by nT probabilities; a row with fewer tokens
      // throws when the array index runs past its end.
      for (int i = 0; i < nH; i++) {
        arrS = FileUtil.ReadNextLineInStrings(inpFile);
        if (unit == null) {
          WaveHeights.Add(double.Parse(arrS[0]));
        }
        else {
          WaveHeights.Add(unit.ToDbLength(arrS[0]));
        }
        for (int j = 0; j < nT; j++) {
          Probabilities[i, j] = double.Parse(arrS[j + 1]);
        }
      }//end for


      //3. Line (T Distribution): // Note the heading Tz or Tp refers description not data
      arrS = FileUtil.ReadNextLineInStrings(inpFile);
      // Check if the data provided could be either Tz or Tp
      if (arrS[0].IndexOf("T") < 0) {
        throw new Exception("The type of period data is not defined. The data are not in a correct format: " + StringUtil.Merge(arrS, ""));
      }
      // Tz is tested before Tp; any other label containing T, such as a bare "T", means plain
      // periods (type 2). These are the same labels Write emits.
      if (arrS[0].IndexOf("Tz") >= 0) {
        this.TypeOfPeriod = 0;
      }
      else if (arrS[0].IndexOf("Tp") >= 0) {
        this.TypeOfPeriod = 1;
      }
      else {
        this.TypeOfPeriod = 2;
      }

      int iArrSLen = arrS.Length;
      if (iArrSLen < nT) {
        throw new Exception("The data for the number of periods are found to be inconsistent: " + StringUtil.Merge(arrS, ""));
      }
      // Periods are taken from the last nT tokens, which skips the label; for "Tz 5 6 7" with nT
      // 3, the loop reads tokens 1 to 3.
      for (int i = iArrSLen - nT; i < iArrSLen; i++) {
        this.WavePeriods.Add(double.Parse(arrS[i]));
      }

      //4. JS Sample files  
      if (iOccurrenceType == 1) {
        this.JSGammas = new double[nH, nT];
        for (int i = 0; i < nH; i++) {
          string[] arrSgamma = FileUtil.ReadNextLineInStrings(inpFile);
          // Each gamma row needs the height plus nT values, so it must have more than nT tokens.
          if ((arrSgamma == null) || (arrSgamma.Length <= nT)) {
            throw new Exception("The associated Gamma data are not provided correctly: " + StringUtil.Merge(arrSgamma, ""));
          }
          double d = double.Parse(arrSgamma[0]);
          if (unit != null) {
            d = unit.ToDbLength(d);
          }
          // The gamma row's height, converted to database units like the probability rows, is
          // compared against the height already stored in WaveHeights.
          if (!ObjectUtil.EqualUnderDisplay(d, (double)this.WaveHeights[i])) {
            throw new Exception("The wave height (" + d.ToString() + ") used to define Gamma data must be the samey to the wave height (" + ((double)this.WaveHeights[i]).ToString() + ") for the Probabiblites data: " + StringUtil.Merge(arrSgamma, ""));
          }

          for (int j = 0; j < nT; j++) {
            JSGammas[i, j] = double.Parse(arrSgamma[j + 1]);
          }
        }
      }
      
      return 0;
    }

    public bool Write(StreamWriter outFile) {
      return Write(outFile, null);
    }

    private string GetWaveHeightLabel() {
      if (this.TypeOfPeriod == 2) {
        return "//H";
      }
      else {
        return "//Hs";
      }
    }

    public bool Write(StreamWriter outFile, UnitSystem unit) {
      int iNoT = this.WavePeriods.Count;
      int iNoH = this.WaveHeights.Count;

      //Service for Line: WaveDirection HNo TNo tWeight OccurrenceType IfJSDataIncluded
      int iType = 0;
      // The gamma flag written here is the sixth token that Read uses to decide whether gamma rows
      // follow.
      if (this.JSGammas != null) {
        iType = 1;
      }
      outFile.WriteLine(this.WaveDirInDeg + " " + iNoH + " " + iNoT + " " + this.DirectionProbability + " " + this.TypeOfOccurrence + " " + iType + " //Deg nHs nT Probability TypeOfOccurrence IncludedGammaData");
      
      //H
      outFile.Write(GetWaveHeightLabel());
      if (unit!=null) {
        outFile.Write("("+unit.GetLengthUnit()+")");
      }
      
      //Reference number instead of periods
      for (int i = 1; i <= iNoT; i++) {
        outFile.Write(" p" + i);
      }
      outFile.WriteLine();

      for (int i = 0; i < iNoH; i++) {
        if (unit == null) {
          outFile.Write(this.WaveHeights[i]);
        }
        else {
          outFile.Write(ObjectUtil.ToDisplayString(unit.FromDbLength((double)this.WaveHeights[i])));
        }
        for (int j = 0; j < iNoT; j++) {
          outFile.Write(" " + ObjectUtil.ToDisplayStringShort(this.Probabilities[i, j]));
        }
        outFile.WriteLine("");
      }

      // The period label tells Read which TypeOfPeriod to restore.
      if (this.TypeOfPeriod == 0) {
        outFile.Write("Tz");
      }
      else if (this.TypeOfPeriod == 1) {
        outFile.Write("Tp");
      }
      else {
        outFile.Write("T");
      }
      for (int i = 0; i < iNoT; i++) {
        outFile.Write(" " + WavePeriods[i]);
      }
      outFile.WriteLine();

      //Services for JS Gamma Data
      if (iType == 1) {
        outFile.WriteLine(GetWaveHeightLabel() + " Gamma1 Gamma2 Gamma3 ...");
        for (int i = 0; i < iNoH; i++) {
          if (unit == null) {
            outFile.Write(this.WaveHeights[i]);
          }
          else {
            outFile.Write(ObjectUtil.ToDisplayString(unit.FromDbLength((double)this.WaveHeights[i])));
          }
          for (int j = 0; j < iNoT; j++) {
            outFile.Write(" " + ObjectUtil.ToDisplayStringShort(this.JSGammas[i, j]));
          }
          outFile.WriteLine("");
        }
      }
      return true;
    }//end method Write

    /// <summary>
    /// Compares the counts and types exactly and every value through ObjectUtil.EqualUnderDisplay,
    /// then compares the gamma grids through ObjectUtil.EqualD sized by this object's counts.
    /// </summary>
    public bool EqualD(WaveOccurrences wo) {
      if ((this.TypeOfOccurrence != wo.TypeOfOccurrence) ||
        (this.TypeOfPeriod != wo.TypeOfPeriod) ||
        (this.WaveHeights.Count != wo.WaveHeights.Count) || 
        (this.WavePeriods.Count != wo.WavePeriods.Count)) {
        return false;
      }
      if (!ObjectUtil.EqualUnderDisplay(this.WaveDirInDeg, wo.WaveDirInDeg)) {
        return false;
      }
      if (!ObjectUtil.EqualUnderDisplay(this.DirectionProbability, wo.DirectionProbability)) {
        return false;
      }
      
      int i, j;
      for (i = 0; i < this.WaveHeights.Count; i++) {
        if (!ObjectUtil.EqualUnderDisplay((double)this.WaveHeights[i], (double)wo.WaveHeights[i])) {
          return false;
        }
      }
      for (j = 0; j < this.WavePeriods.Count; j++) {
        if (!ObjectUtil.EqualUnderDisplay((double)this.WavePeriods[j], (double)wo.WavePeriods[j])) {
          return false;
        }
      }
      for (i = 0; i < this.WaveHeights.Count; i++) {
        for (j = 0; j < this.WavePeriods.Count; j++) {
          if (!ObjectUtil.EqualUnderDisplay(this.Probabilities[i, j], wo.Probabilities[i, j])) {
            return false;
          }
        }
      }
      if (!ObjectUtil.EqualD(JSGammas, wo.JSGammas, this.WaveHeights.Count, this.WavePeriods.Count)) {
        return false;
      }
      return true;
    } //end method EqualD

    /// <summary>
    /// Finds the period whose Tp matches tp under display rounding and returns 0.0 if none does;
    /// otherwise it returns the height with the highest probability in that column. Only a strictly
    /// larger value replaces the current pick, so ties keep the first height, and a column with no
    /// positive probability gives 0.0. With probabilities 0.1, 0.4 and 0.4 for heights 1, 2 and 3,
    /// it returns 2.
    /// </summary>
    public double GetMostLikelyWaveHeight(double tp) {
      int iSize = this.WavePeriods.Count;

      int i = 0;
      for (i = 0; i < iSize; i++) {
        double temp = this.GetTpInSec(i);
        if (ObjectUtil.EqualUnderDisplay(tp, temp)) {
           break;
        }
      }
      if (i >= iSize) {
        return 0.0;
      }
      double result = 0.0;
      int jSize = this.WaveHeights.Count;
      double prob = 0.0;
      for (int j = 0; j < jSize; j++) {
        if (this.Probabilities[j, i] > prob) {
          prob = this.Probabilities[j, i];
          result = (double)this.WaveHeights[j];
        }
      }
      return result;
    } //end method GetMostLikelyWaveHeight

    /// <summary>
    /// Builds 1-based labels of the form "1 - &lt;height&gt; &lt;unit&gt;"; unit is dereferenced,
    /// so it must be supplied.
    /// </summary>
    public string[] GetWaveHeightsInString(UnitSystem unit) {
      string unitStr = " " + unit.GetLengthUnit();
      int iSize = this.WaveHeights.Count;
      string[] result = new string[iSize];
      for (int i = 0; i < iSize; i++) {
        result[i] = (i + 1) + " - " + ObjectUtil.ToDisplayStringShort(unit.FromDbLength((double)this.WaveHeights[i])) + unitStr;
      }
      return result;
    } //end method GetWaveHeightsInString

    /// <summary>
    /// Always shows Tp in seconds, whatever TypeOfPeriod holds.
    /// </summary>
    public string[] GetTpsInString(UnitSystem unit) {
      int iSize = this.WavePeriods.Count;
      string[] result = new string[iSize];
      for (int i = 0; i < iSize; i++) {
        result[i] = (i + 1) + " - " + ObjectUtil.ToDisplayStringShort(this.GetTpInSec(i)) + " sec";
      }
      return result;
    } //end method GetTpsInString


    /// <summary>
    /// Produces "T" plus the Tp with at most three decimals, then "H" plus the display height; a Tp
    /// of 10.5 gives "T10.5H" followed by the height.
    /// </summary>
    public string GetLabel(string idxStr, UnitSystem unit) {
      Int2D i2d = this.GetSeparatedIndex(idxStr);
      return "T" + this.GetTpInSec(i2d.X).ToString("###0.###") + "H" + ObjectUtil.ToDisplayStringShort(unit.FromDbLength((double)this.WaveHeights[i2d.Y]));
    }// end method GetLabel

  } //end class WaveOccurrences
} //end namespace com.solvetix.CapView.Objects
