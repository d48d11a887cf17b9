/*
 * Holds process-wide copies of the four named-factor arrays taken from an InpStatInc. Set
 * refreshes them: each static array is reallocated only when it is null or its length differs from
 * the source, and is then filled by CsUtil.CopyTo. Same-length arrays are reused in place, so
 * existing references to them see the new values.
 */
using System;
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;





namespace com.solvetix.CapStar.Elements {

   public class CMLoads {

      public const string GravityLoadName  = "GravityFACG";
      public const string BuoyancyLoadName = "BuoyancyFACB";
      public const string CurrentLoadName  = "CurrentFACC";

      public static string[]  facilName;
      public static double[]  facil;
      public static string[]  facildName;
      public static double[]  facild;

      /// <summary>
      /// Precondition: inc and its four arrays must be non-null, since their Length is read
      /// directly.
      /// </summary>
      public static void Set(InpStatInc inc){
   
         // Example: a stored length of 3 and an incoming length of 5 gives a new 5-slot array;
         // incoming 3 keeps the existing array.
         if(facilName == null || facilName.Length != inc.facilName.Length){
            facilName = new string[inc.facilName.Length];
         }
         CsUtil.CopyTo(facilName,inc.facilName);

         if(facil == null || facil.Length != inc.facil.Length){
            facil = new double[inc.facil.Length];
         }
         CsUtil.CopyTo(facil,inc.facil);

         if(facildName == null || facildName.Length != inc.facildName.Length){
            facildName = new string[inc.facildName.Length];
         }
         CsUtil.CopyTo(facildName,inc.facildName);

         if(facild == null || facild.Length != inc.facild.Length){
            facild = new double[inc.facild.Length];
         }
         CsUtil.CopyTo(facild,inc.facild);
      
      }

   }
}
