using System;

using com.solvetix.CapStar.Objects;

using com.solvetix.CapStar.Elements;
using System.Collections;


namespace com.solvetix.CapStar.Main
{
    /// <summary>
    /// Copies and updates lists of FeGroup. When the two lists differ in length, the target is
    /// rebuilt with new FeGroup copies instead of being updated one item at a time.
    /// </summary>
    public class CsElements
    {

        public CsElements() { }



        /// <summary>
        /// This is to re-create structure of elements in CapStar Analysis
        /// Creates a list of groups, each a copy of the corresponding group.
        /// </summary>
        /// <param name="from"></param>
        /// <returns></returns>
        public static ArrayList Copy(ArrayList from)
        {

            ArrayList to = new ArrayList();

            foreach (FeGroup group in from)
            {
                to.Add(new FeGroup(group));
            }

            return to;
        }

        /// <summary>
        /// This is to re-created the structured elements for analysis
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>

        private static void CreateGroupList(ArrayList from, ArrayList to)
        {
            to.Clear();

            foreach (FeGroup group in from)
            {
                to.Add(new FeGroup(group));
            }
        }

        /// <summary>
        /// [to] <- [from]
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public static ArrayList Copy(ArrayList from, ArrayList to)
        {
            if (from.Count != to.Count)
            {
                CreateGroupList(from, to); // This would not happen when called from analysis
            }
            else
            {
                for (int i = 0; i < from.Count; i++)
                {
                    ((CsGroup)to[i]).Set((CsGroup)from[i]);
                }
            }

            return to;
        }


        /// <summary>
        /// Updates [to] values from [from]
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public static ArrayList Update(ArrayList from, ArrayList to)
        {
            if (from.Count != to.Count)
            {
                CreateGroupList(from, to);
            }
            else
            {
                for (int i = 0; i < from.Count; i++)
                {
                    ((FeGroup)to[i]).Update((FeGroup)from[i]);
                }
            }

            return to;
        }


        public static ArrayList UpdateState(ArrayList from, ArrayList to)
        {
            // A null source returns null and leaves the target untouched. respd1 relies on this
            // before the saved copy exists.
            if (from == null) return from;
            if (from.Count != to.Count)
            {
                CreateGroupList(from, to); // This would not happen when called from analysis
            }
            else
            {
                for (int i = 0; i < from.Count; i++)
                {
                    ((FeGroup)to[i]).UpdateState((FeGroup)from[i]);
                }
            }

            return to;

        }

        public static ArrayList UpdateStiffness(ArrayList from, ArrayList to)
        {
            if (from.Count != to.Count)
            {
                CreateGroupList(from, to);
            }
            else
            {
                for (int i = 0; i < from.Count; i++)
                {
                    ((FeGroup)to[i]).UpdateStiffness((FeGroup)from[i]);
                }
            }

            return to;

        }

    }
}
