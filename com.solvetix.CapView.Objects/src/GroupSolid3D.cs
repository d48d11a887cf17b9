/*
 * Keeps a solid group's name and integration order, which starts at 1, and copies or compares
 * them. SetType copies the name and the order, while SetDefaults resets only the order. Equal,
 * EqualD and EqualForObjectsInTableOnly all end in Equal1, which matches the name through
 * CapObject.EqualD and the order exactly, so the three agree.
 */
using System.Collections.Generic;

using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class GroupSolid3D : HasName, ISet
    {
        public int IntegrationOrder = 1;

        #region Constructor
        public GroupSolid3D()
        {
        }

        public GroupSolid3D(GroupSolid3D q) : base(q)
        {
            if (q != null)
            {
                SetType(q);
            }
        }
        #endregion

        #region ISet Members
        public void Set(object o)
        {
            if (o is GroupSolid3D)
            {
                SetType((GroupSolid3D)o);
            }
        }

        public void SetType(GroupSolid3D s)
        {
            if (s == null) return;
            this.Name = s.Name;
            this.IntegrationOrder = s.IntegrationOrder;
        }

        public void SetDefaults()
        {
            this.IntegrationOrder = 1;
        }

        public override bool Equal(HasName n1)
        {
            if (!(n1 is GroupSolid3D))
            {
                return false;
            }
            else
            {
                GroupSolid3D s1 = (GroupSolid3D)n1;
                if (!Equal1(s1))
                {
                    return false;
                }
                return true;
            }
        }

        public bool EqualD(GroupSolid3D q)
        {
            // Passing through Equal means a null q returns false here rather than throwing.
            return Equal(q);
        }

        private bool Equal1(GroupSolid3D q)
        {
            if (!CapObject.EqualD(this.Name, q.Name)) return false;
            if (this.IntegrationOrder != q.IntegrationOrder) return false;
            return true;
        }
        #endregion

        #region IEqual methods
        public bool EqualForObjectsInTableOnly(HasName hn)
        {
            return Equal(hn);
        }
        #endregion
    }
}
