/*
 * Writes element results to a binary file. WriteHeaders must run first: it opens the file and
 * writes the version number. Each WriteMain0 call then appends one step's record.
 */
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.CapStar.Objects;


namespace com.solvetix.CapStar.Elements {
   public class CsWriteElementForces : WriteBinary {

      const int VersionNo = 0;

      public CsWriteElementForces(string fileName)  : base(fileName) {

      }


      public bool WriteHeaders(){

         if(!Open()) {
            return false;
         }
         
         Write(VersionNo);

         return true;
      }

      public void WriteMain(int stepNo, double time, ArrayList groups){
      }

      /// <summary>
      /// Record layout: step number, time, then each element's data from WMFNew, only for groups
      /// whose SaveResult is positive.
      /// </summary>
      public void WriteMain0(int stepNo, double time, ArrayList groups){
   
         Write(stepNo);
         Write(time);
         
         foreach (FeGroup group in groups){
            if(group.SaveResult > 0){
               
               foreach(IElement elem in group.ElementList){

                  elem.WMFNew(this);
               }
            }
         }
      }
   }
}
