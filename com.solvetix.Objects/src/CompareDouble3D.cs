/*
 * Sorts Double3D points through the non-generic IComparer interface, in one of twelve orderings
 * chosen by CompareType. Codes 0 to 5 put larger coordinates first, and codes 6 to 11 use the same
 * six axis orders with smaller coordinates first. Compare dispatches on the code to one helper,
 * which compares the axes one after another and moves to the next axis only on a tie. The code is
 * set in the constructor and read on every call, so one instance keeps one fixed ordering unless
 * the public field is changed.
 */
using System.Collections;

namespace com.solvetix.Objects {

    public class CompareDouble3D : IComparer {
        /// <summary>
        /// Read on every Compare call. Codes 0 to 5 sort descending by axis order ZYX, ZXY, XYZ,
        /// YXZ, XZY and YZX, and codes 6 to 11 sort ascending by those same orders. Changing it
        /// during a sort changes the ordering partway through.
        /// </summary>
        public int CompareType;

        public CompareDouble3D(int type) {
            this.CompareType = type;
        }

        /// <summary>
        /// The chosen helper casts both arguments to Double3D, so passing any other object type
        /// raises an InvalidCastException.
        /// </summary>
        public int Compare(object x, object y) {
            int i = 0;
            switch (this.CompareType) {
                case 0:
                    i = this.CompareZYXLarger(x, y);
                    break;
                case 1:
                    i = this.CompareZXYLarger(x, y);
                    break;
                case 2:
                    i = this.CompareXYZLarger(x, y);
                    break;
                case 3:
                    i = this.CompareYXZLarger(x, y);
                    break;
                case 4:
                    i = this.CompareXZYLarger(x, y);
                    break;
                case 5:
                    i = this.CompareYZXLarger(x, y);
                    break;
                case 6:
                    i = this.CompareZYXSmaller(x, y);
                    break;
                case 7:
                    i = this.CompareZXYSmaller(x, y);
                    break;
                case 8:
                    i = this.CompareXYZSmaller(x, y);
                    break;
                case 9:
                    i = this.CompareYXZSmaller(x, y);
                    break;
                case 10:
                    i = this.CompareXZYSmaller(x, y);
                    break;
                case 11:
                    i = this.CompareYZXSmaller(x, y);
                    break;
            }
            // A tie on all three axes becomes 1, and so does any CompareType outside 0 to 11,
            // where i stays 0. As a result this method never returns 0, and it reports equal
            // points as x greater than y.
            if (i == 0)
                i = 1;
            return i;
        }

        /// <summary>
        /// Swaps the usual operands, comparing y's value against x's, so the larger Z sorts first.
        /// For x=(1,2,3) and y=(0,0,5), 5.CompareTo(3) gives 1, which places x after y. When Z is
        /// equal, the larger Y decides, then the larger X.
        /// </summary>
        protected int CompareZYXLarger(object x, object y) {
            Double3D d = (Double3D)x;
            Double3D d1 = (Double3D)y;

            int i = d1.Z.CompareTo(d.Z);
            if (i == 0)
                i = d1.Y.CompareTo(d.Y);
            if (i == 0)
                i = d1.X.CompareTo(d.X);

            return i;
        }

        /// <summary>
        /// Same descending pattern as CompareZYXLarger, with the axes taken in the order Z, then X,
        /// then Y.
        /// </summary>
        protected int CompareZXYLarger(object x, object y) {
            Double3D d = (Double3D)x;
            Double3D d1 = (Double3D)y;

            int i = d1.Z.CompareTo(d.Z);
            if (i == 0)
                i = d1.X.CompareTo(d.X);
            if (i == 0)
                i = d1.Y.CompareTo(d.Y);

            return i;
        }

        protected int CompareXYZLarger(object x, object y) {
            Double3D d = (Double3D)x;
            Double3D d1 = (Double3D)y;

            int i = d1.X.CompareTo(d.X);
            if (i == 0)
                i = d1.Y.CompareTo(d.Y);
            if (i == 0)
                i = d1.Z.CompareTo(d.Z);

            return i;
        }

        protected int CompareYXZLarger(object x, object y) {
            Double3D d = (Double3D)x;
            Double3D d1 = (Double3D)y;

            int i = d1.Y.CompareTo(d.Y);
            if (i == 0)
                i = d1.X.CompareTo(d.X);
            if (i == 0)
                i = d1.Z.CompareTo(d.Z);

            return i;
        }

        protected int CompareXZYLarger(object x, object y) {
            Double3D d = (Double3D)x;
            Double3D d1 = (Double3D)y;

            int i = d1.X.CompareTo(d.X);
            if (i == 0)
                i = d1.Z.CompareTo(d.Z);
            if (i == 0)
                i = d1.Y.CompareTo(d.Y);

            return i;
        }

        protected int CompareYZXLarger(object x, object y) {
            Double3D d = (Double3D)x;
            Double3D d1 = (Double3D)y;

            int i = d1.Y.CompareTo(d.Y);
            if (i == 0)
                i = d1.Z.CompareTo(d.Z);
            if (i == 0)
                i = d1.X.CompareTo(d.X);

            return i;
        }


        /// <summary>
        /// Compared with the Larger helpers, the Smaller helpers swap which argument becomes d and
        /// which becomes d1. x is then compared with y the usual way, so smaller values sort first.
        /// For x=(1,2,3) and y=(0,0,5), 3.CompareTo(5) gives -1, which places x before y.
        /// </summary>
        protected int CompareZYXSmaller(object x, object y) {
            Double3D d = (Double3D)y;
            Double3D d1 = (Double3D)x;

            int i = d1.Z.CompareTo(d.Z);
            if (i == 0)
                i = d1.Y.CompareTo(d.Y);
            if (i == 0)
                i = d1.X.CompareTo(d.X);
            return i;
        }

        protected int CompareZXYSmaller(object x, object y) {
            Double3D d = (Double3D)y;
            Double3D d1 = (Double3D)x;

            int i = d1.Z.CompareTo(d.Z);
            if (i == 0)
                i = d1.X.CompareTo(d.X);
            if (i == 0)
                i = d1.Y.CompareTo(d.Y);

            return i;
        }

        protected int CompareXYZSmaller(object x, object y) {
            Double3D d = (Double3D)y;
            Double3D d1 = (Double3D)x;

            int i = d1.X.CompareTo(d.X);
            if (i == 0)
                i = d1.Y.CompareTo(d.Y);
            if (i == 0)
                i = d1.Z.CompareTo(d.Z);

            return i;
        }

        protected int CompareYXZSmaller(object x, object y) {
            Double3D d = (Double3D)y;
            Double3D d1 = (Double3D)x;

            int i = d1.Y.CompareTo(d.Y);
            if (i == 0)
                i = d1.X.CompareTo(d.X);
            if (i == 0)
                i = d1.Z.CompareTo(d.Z);

            return i;
        }

        protected int CompareXZYSmaller(object x, object y) {
            Double3D d = (Double3D)y;
            Double3D d1 = (Double3D)x;

            int i = d1.X.CompareTo(d.X);
            if (i == 0)
                i = d1.Z.CompareTo(d.Z);
            if (i == 0)
                i = d1.Y.CompareTo(d.Y);

            return i;
        }

        protected int CompareYZXSmaller(object x, object y) {
            Double3D d = (Double3D)y;
            Double3D d1 = (Double3D)x;

            int i = d1.Y.CompareTo(d.Y);
            if (i == 0)
                i = d1.Z.CompareTo(d.Z);
            if (i == 0)
                i = d1.X.CompareTo(d.X);

            return i;
        }
    }
}
