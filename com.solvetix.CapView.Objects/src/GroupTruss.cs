/*
 * Holds a truss group's name, KBUCK value and a list of Double2D points, with deep copying, two
 * comparison paths and a helper that trims the points. SetType copies each point into a new
 * Double2D, so the two groups share no point objects. Equal and EqualD both first check name,
 * KBUCK and list length in Equal0, then compare points in order, Equal with Double2D.Equals and
 * EqualD with Double2D.EqualD.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class GroupTruss : HasName, ISet
    {
        public int KBUCK;
        /// <summary>
        /// Every use casts elements to Double2D, so any other element type makes copying and
        /// comparing throw InvalidCastException.
        /// </summary>
        public ArrayList D2FList = new ArrayList(); //Double2DF

        #region Constructor
        public GroupTruss()
        {
        }

        public GroupTruss(GroupTruss t) : base(t)
        {
            if (t != null)
            {
                SetType(t);
            }
        }
        #endregion
        
        #region ISet Members
        public void Set(object o)
        {
            if (o is GroupTruss)
            {
                SetType((GroupTruss)o);
            }
        }

        public void SetType(GroupTruss s)
        {
            if (s == null) return;
            if (this == s) return;
            this.Name = s.Name;
            this.KBUCK = s.KBUCK;
            // Clearing first makes SetType replace the list instead of appending to it.
            D2FList.Clear();
            foreach (Double2D d2 in s.D2FList)
            {
                D2FList.Add(new Double2D(d2));
            }
        }

        public void SetDefaults()
        {
            this.KBUCK = 0;
            D2FList.Clear();
        }

        public override bool Equal(HasName n1)
        {
            if (!(n1 is GroupTruss))
            {
                return false;
            }
            else
            {
                if (!Equal1((GroupTruss)n1))
                {
                    return false;
                }
                return true;
            }
        }

        public bool EqualD(GroupTruss gt)
        {
            if (!Equal0(gt))
            {
                return false;
            }
            // Equal0 has already required equal counts, so indexing gt.D2FList[i] stays in range.
            int size = D2FList.Count;
            for (int i = 0; i < size; i++)
            {
                if (!((Double2D)D2FList[i]).EqualD((Double2D)gt.D2FList[i]))
                {
                    return false;
                }
            }
            return true;
        }

        private bool Equal0(GroupTruss gt)
        {
            if (!CapObject.EqualD(this.Name, gt.Name)) return false;
            if (this.KBUCK != gt.KBUCK) return false;
            if (this.D2FList.Count != gt.D2FList.Count) return false;
            return true;
        }

        private bool Equal1(GroupTruss gt)
        {
            if (!Equal0(gt))
            {
                return false;
            }
            int size = D2FList.Count;
            for (int i = 0; i < size; i++)
            {
                if (!((Double2D)D2FList[i]).Equals((Double2D)gt.D2FList[i]))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region IEqual methods
        public bool EqualForObjectsInTableOnly(HasName hn)
        {
            return Equal(hn);
        }
        #endregion

        //Get a condensed list of D2FList that strain is always increading
        public ArrayList GetD2FCondensedList()
        {
            // Returns copies of the leading points whose X strictly increases and stops at the
            // first point that does not; X values 0, 1, 3, 2, 5 give the points at 0, 1, 3, and 5
            // is never reached. An empty list gives an empty result.
            ArrayList d2FList2 = new ArrayList();

            int size = D2FList.Count;
            if (size > 0)
            {
                Double2D d21 = new Double2D((Double2D)D2FList[0]);
                d2FList2.Add(d21);
                double lastD0 = d21.X;
                for (int i = 1; i < size; i++)
                {
                    Double2D d2i = new Double2D((Double2D)D2FList[i]);
                    if (d2i.X <= lastD0)
                    {
                        break;
                    }
                    d2FList2.Add(d2i);
                    lastD0 = d2i.X;
                }
            }

            return d2FList2;
        }

        #region Labels
        public static string[] BuckNames = new String[4] 
        { 
	       "Inelastic Behavior",
	       "Elastic Buckling Behavior",
	       "Cable Behavior",
	       "Elastic Tension Only"
        };
        #endregion

    }

}
