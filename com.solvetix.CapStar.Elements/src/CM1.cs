/*
 * Only static fields, so the values are shared process-wide; constructing instances adds no state.
 */
using System.Collections;
using com.solvetix.CapStar.Objects;


namespace com.solvetix.CapStar.Elements {
	public class CM1 {

      public static double[]       DIS;
      public static double[]       RU;
      public static ArrayList      ElementGroups;
      public static double         ALFA;
      public static ArrayList      ElementGroupsNT12;

      public CM1(){
      }
	}
}
