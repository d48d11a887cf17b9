/*
 * Writes a one-shot binary description of element groups: version, group count, then per group a
 * header followed by each element's own WriteBasic data. WriteAndClose opens and closes the file
 * itself.
 */
using System;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.CapStar.Objects;



namespace com.solvetix.CapStar.Elements {
   public class CsWriteElementsBasic : WriteBinary {

      const int VersionNo = 0;

      public CsWriteElementsBasic(string fileName) : base(fileName) {
 
      }

      public bool WriteAndClose(ArrayList groupList){
         
         // If Open fails, nothing is written and false is returned.
         if(!Open()) {
            return false;
         }
         
         Write(VersionNo);

         int  igrp = 0;

         Write(groupList.Count);

         foreach(FeGroup group in groupList){

            // Incremented before writing, so group numbers start at 1; three groups are written as
            // 1, 2, 3.
            igrp++;

            Write(igrp);  // group number

            Write(group.GroupType);
            Write(group.ndof);
            Write(group.SaveResult);

            // The element count precedes the element records, letting a reader know how many
            // follow.
            Write(group.ElementList.Count);
            Write(group.DataSizeInBytes);

            foreach(IElement elem in group.ElementList){

               elem.WriteBasic(this);
                 
            }
         }
         Close();
         return true;

      }
   }
}
