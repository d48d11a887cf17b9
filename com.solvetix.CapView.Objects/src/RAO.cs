/*
 * Holds one frequency row of motion-response data as thirteen public doubles. The array
 * constructors hand their input to private Set overloads, which walk the array from a start index
 * and assign one field per item, parsing text with double.Parse. The copy constructor and Set(RAO)
 * duplicate a row field by field, and EqualD compares two rows under the CapObject.EqualD
 * tolerance. The only state is the fields themselves, so a row can be refilled by calling Set
 * again at any time.
 */
using System;

using com.solvetix.Objects ;

namespace com.solvetix.CapView.Objects
{
    /// <summary>
    /// Rows from any source share the same field layout, so an RAO parsed from text can be compared
    /// with EqualD to one built by copying.
    /// </summary>
    public class RAO : CapObject
    {
      /// <summary>
      /// One row of motion response at a single frequency: Freq, then an amplitude and phase angle
      /// for each of the six motions in the order shown.
      /// </summary>
      public double Freq ;
      //--------------------           surge               sway             heave             roll             pitch               yaw
      public double SurgeRao, SurgePAng, SwayRao, SwayPAng, HeaveRao, HeavePAng, RollRao, RollPAng, PitchRao, PitchPAng, YawRao, YawPAng ;
      
      /// <summary>
      /// All thirteen fields start at 0.0 until a Set call fills them.
      /// </summary>
      public RAO()
      {
      }

      /// <summary>
      /// Items before startIdx are ignored. With startIdx 1, the array needs 14 items to fill every
      /// field, and item 13 lands in YawPAng.
      /// </summary>
      public RAO(Object [] rao, int startIdx)
      {
          // A parse or cast failure is thrown out of the constructor, so no partly filled object
          // reaches the caller.
          Set(rao, startIdx);
      }

      /// <summary>
      /// Item 0 is always taken as Freq, so the array must not start with a label or other leading
      /// column.
      /// </summary>
      public RAO(string[] rao)
      {
          Set(rao, 0);
      }

      /// <summary>
      /// Fields are filled in the order Freq, surge, sway, heave, roll, pitch, yaw, amplitude
      /// before phase; a short array leaves the trailing fields at their current values. With
      /// startIdx 2 and 5 items, only Freq, SurgeRao and SurgePAng are set. A value that does not
      /// parse throws FormatException and leaves the earlier fields already assigned.
      /// </summary>
      private void Set(string[] rao, int startIdx)
      {
          // A null array or a start index past the end changes nothing.
          if (rao == null || rao.Length <= startIdx)
          {
              // Returning here keeps the current values. For a new object that means every field
              // stays 0.0.
              return;
          }

          if (rao.Length > startIdx)
          {
              // double.Parse(string) follows the current culture, so the decimal separator in the
              // text must match the machine's settings. A null item throws ArgumentNullException.
              Freq = double.Parse(rao[startIdx] ); 
          }
          // startIdx is a value parameter, so advancing it here does not move the caller's index.
          startIdx++;

          if (rao.Length > startIdx)
          {
              SurgeRao = double.Parse(rao[startIdx] );
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              SurgePAng = double.Parse(rao[startIdx]);
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              SwayRao = double.Parse(rao[startIdx]);
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              SwayPAng = double.Parse(rao[startIdx] );
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              HeaveRao = double.Parse(rao[startIdx]);
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              // With startIdx 0 and 7 items, parsing stops after HeavePAng, and the roll, pitch
              // and yaw values keep their earlier values.
              HeavePAng = double.Parse(rao[startIdx] );
          }
          startIdx++;


          if (rao.Length > startIdx)
          {
              RollRao = double.Parse(rao[startIdx]);
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              RollPAng = double.Parse(rao[startIdx] );
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              PitchRao = double.Parse(rao[startIdx]);
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              PitchPAng = double.Parse(rao[startIdx] );
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              YawRao = double.Parse(rao[startIdx] );
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              // Items past startIdx + 12 are never read, so extra trailing columns are ignored.
              YawPAng = double.Parse(rao[startIdx] );
          }

      }
    
      /// <summary>
      /// Same layout as the string overload; each item must be a string, otherwise the cast throws
      /// InvalidCastException.
      /// </summary>
      private void Set(Object [] rao, int startIdx)
      {
          if (rao == null || rao.Length <= startIdx)
          {
              return;
          }

          if ( rao.Length > startIdx)
          {
            // A null item casts to a null string, and double.Parse then throws
            // ArgumentNullException rather than InvalidCastException.
            Freq = double.Parse( (string) rao[startIdx] ); 
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              SurgeRao = double.Parse( (string)rao[startIdx] );
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              SurgePAng = double.Parse((string)rao[startIdx]);
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              SwayRao = double.Parse((string)rao[startIdx]);
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              SwayPAng = double.Parse( (string)rao[startIdx] );
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              HeaveRao = double.Parse((string)rao[startIdx]);
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              HeavePAng = double.Parse( (string)rao[startIdx] );
          }
          startIdx++;


          if (rao.Length > startIdx)
          {
              RollRao = double.Parse((string)rao[startIdx]);
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              RollPAng = double.Parse( (string) rao[startIdx] );
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              PitchRao = double.Parse((string)rao[startIdx]);
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              PitchPAng = double.Parse( (string)rao[startIdx] );
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              YawRao = double.Parse( (string) rao[startIdx] );
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              YawPAng = double.Parse( (string) rao[startIdx] );
          }

      }
    
      /// <summary>
      /// Same layout as the string overload without parsing.
      /// </summary>
      private void Set(double[] rao, int startIdx)
      {
          // Nothing is parsed, so NaN or infinite items are stored exactly as given.
          if (rao == null || rao.Length <= startIdx)
          {
              return;
          }

          if (rao.Length > startIdx)
          {
              Freq = rao[startIdx];
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              SurgeRao = rao[startIdx];
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              SurgePAng = rao[startIdx];
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              SwayRao = rao[startIdx];
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              SwayPAng = rao[startIdx];
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              HeaveRao = rao[startIdx];
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              HeavePAng = rao[startIdx];
          }
          startIdx++;


          if (rao.Length > startIdx)
          {
              RollRao = rao[startIdx];
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              RollPAng = rao[startIdx];
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              PitchRao = rao[startIdx];
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              PitchPAng = rao[startIdx];
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              YawRao = rao[startIdx];
          }
          startIdx++;

          if (rao.Length > startIdx)
          {
              YawPAng = rao[startIdx];
          }
        }

      /// <summary>
      /// A null argument throws NullReferenceException on the first field read inside Set.
      /// </summary>
      public RAO(RAO rao)
      {
          // Every field is overwritten, so the zeroed starting values leave no trace in the copy.
          Set(rao);
      }

      /// <summary>
      /// rao must not be null; every field is copied.
      /// </summary>
      public void Set(RAO rao)
      {
          // All fields are doubles copied by value, so later changes to either row do not affect
          // the other.
          this.Freq = rao.Freq ;

          this.SurgeRao = rao.SurgeRao ;
          this.SurgePAng = rao.SurgePAng ;
          this.SwayRao = rao.SwayRao ;
          this.SwayPAng = rao.SwayPAng ;
          this.HeaveRao = rao.HeaveRao ;
          this.HeavePAng = rao.HeavePAng ;
          
          this.RollRao = rao.RollRao ;
          this.RollPAng = rao.RollPAng ;

          this.PitchRao = rao.PitchRao ;
          this.PitchPAng = rao.PitchPAng ;

          this.YawRao = rao.YawRao ;
          this.YawPAng = rao.YawPAng ;

      }

      /// <summary>
      /// Compares all thirteen values with the CapObject.EqualD tolerance and stops at the first
      /// difference.
      /// </summary>
      public bool EqualD(RAO rao)
      {
          // Freq is checked first, so rows at different frequencies are rejected before any
          // response value is compared. A null rao throws NullReferenceException here.
          if (CapObject.EqualD(this.Freq, rao.Freq) == false)
          {
              return false;
          }

          if (CapObject.EqualD(this.SurgeRao, rao.SurgeRao) == false)
          {
              return false;
          }

          if (CapObject.EqualD(this.SurgePAng, rao.SurgePAng) == false)
          {
              return false;
          }

          if (CapObject.EqualD(this.SwayRao, rao.SwayRao) == false)
          {
              return false;
          }
          
          if (CapObject.EqualD(this.SwayPAng, rao.SwayPAng) == false)
          {
              return false;
          }
          
          
          
          if (CapObject.EqualD(this.HeaveRao, rao.HeaveRao) == false)
          {
              return false;
          }
          
          if (CapObject.EqualD(this.HeavePAng, rao.HeavePAng) == false)
          {
              return false;
          }
          

          if (CapObject.EqualD(this.RollRao, rao.RollRao) == false)
          {
              return false;
          }
          
          if (CapObject.EqualD(this.RollPAng, rao.RollPAng) == false)
          {
              return false;
          }
          

          if (CapObject.EqualD(this.PitchRao, rao.PitchRao) == false)
          {
              return false;
          }
          
          if (CapObject.EqualD(this.PitchPAng, rao.PitchPAng) == false)
          {
              return false;
          }
          

          if (CapObject.EqualD(this.YawRao, rao.YawRao) == false)
          {
              return false;
          }
          
          if (CapObject.EqualD(this.YawPAng, rao.YawPAng) == false)
          {
              return false;
          }


          // Reached only when all thirteen values match within the tolerance.
          return true;
      }

        

    }
}
