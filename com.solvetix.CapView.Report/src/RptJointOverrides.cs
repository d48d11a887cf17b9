/*
 * Gathers the joint override records that belong to a set of report nodes. For each node in turn,
 * it asks the joint override table for the overrides stored under the node's name, then returns
 * them all in one list.
 */
using System;
using System.Collections.Generic;
using com.solvetix.CapView.DB.Objects;
using System.Collections;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Report
{
    public abstract class RptJointOverrides : RptNodes
    {

   
        public RptJointOverrides()
            : base()
        {

        }

        public ArrayList GetSelectedJOs()
        {
            return GetSelectedJOs(this.nodes);
        }
        
        /// <summary>
        /// This method is static so that callers outside this class hierarchy can pass any node
        /// array. Each element is cast to DrNode by the foreach loop, so any other type throws.
        /// </summary>
        public static ArrayList GetSelectedJOs(Object[] drNodes)
         {

             ArrayList jos = new ArrayList();
             foreach (DrNode node in drNodes)
             {
                 ArrayList arrayList = DbScreen.DxJointOv.GetxJointOverrides(node.Name);
                 jos.AddRange(arrayList);
             }
             return jos;
         }

      
    }
}
