/*
 * Keeps a group of elements in step with another group of the same kind. The copy constructor and
 * the three update methods each pair elements by index when both lists have the same count, and
 * otherwise rebuild this list from duplicates of the source's elements. The base constructor runs
 * first, and the copy constructor then reconciles the element list it left.
 */
using com.solvetix.CapStar.Objects;

namespace com.solvetix.CapStar.Elements
{

    public class FeGroup : CsGroup
    {
        public FeGroup(int groupType, int noDegOfFreedom, int dataSize)
            : base(groupType, noDegOfFreedom, dataSize)
        {
        }

        public FeGroup(FeGroup g) : base(g)
        {
            // Equal counts let each existing element take the source element's values through
            // SetAll at the same index.
            if (this.ElementList.Count != g.ElementList.Count)
            {
                this.CreateNewElementList(g);
            }
            else
            {
                for (int i = 0; i < this.ElementList.Count; i++)
                {
                    ((com.solvetix.CapStar.Objects.IElement)this.ElementList[i]).SetAll(
                      g.ElementList[i]);
                }
            }
        }

        private void CreateNewElementList(FeGroup g)
        {
            // Clearing first makes the counts equal afterwards. For example, 3 elements against a
            // 5-element source become 5 duplicates in source order, so later calls pair them by
            // index.
            this.ElementList.Clear();
            foreach (com.solvetix.CapStar.Objects.IElement e in g.ElementList)
            {
                this.ElementList.Add(e.DuplicateObject());
            }
        }

        public void Update(FeGroup g)
        {
            // On a count mismatch the per-element Update never runs; this group gets duplicates of
            // the source's elements instead.
            if (this.ElementList.Count != g.ElementList.Count)
            {
                CreateNewElementList(g);
            }
            else
            {
                for (int i = 0; i < this.ElementList.Count; i++)
                {
                    ((com.solvetix.CapStar.Objects.IElement)this.ElementList[i]).Update(
                      g.ElementList[i]);
                }
            }
        }

        public void UpdateState(FeGroup g)
        {
            if (this.ElementList.Count != g.ElementList.Count)
            {
                CreateNewElementList(g);
            }
            else
            {
                for (int i = 0; i < this.ElementList.Count; i++)
                {
                    ((com.solvetix.CapStar.Objects.IElement)this.ElementList[i]).UpdateState(
                      g.ElementList[i]);
                }
            }
        }

        /// <summary>
        /// Same pattern as Update, but each matched element takes only the stiffness from its
        /// counterpart.
        /// </summary>
        public void UpdateStiffness(FeGroup g)
        {
            if (this.ElementList.Count != g.ElementList.Count)
            {
                CreateNewElementList(g);
            }
            else
            {
                for (int i = 0; i < this.ElementList.Count; i++)
                {
                    ((IElement)this.ElementList[i]).UpdateStiffness(
                      g.ElementList[i]);
                }
            }
        }
    }
}
