using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using System.Collections;
namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A member group of the MemberGroup table: the element type and solver options of the elements whose names start with the group name.
    /// </summary>
    public class DrGroup : MemberGroup, IDrHasName
    {
        public static string[] DbColumnNames = { "Name", "ColorRep", "SequenceNumber", "ElementType", "NumOfElements", "FirstElement", "SaveResults", "NumOfGaussPoints", "WaveMomentCode", "Dk0", "Dkt", "SpecialCode" };

        public DrGroup() : base() { }
        public DrGroup(MemberGroup o) : base(o) { }
        public DrGroup(DataRow dr) { SetFrom(dr); }
        public DrGroup(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            ColorRep = Color.FromArgb(r.Int());
            SequenceNumber = r.Int();
            ElementType = r.Int();
            NumOfElements = r.Int();
            FirstElement = r.Str();
            SaveResults = r.Int();
            NumOfGaussPoints = r.Int();
            WaveMomentCode = r.Int();
            Dk0 = r.Dbl();
            Dkt = r.Dbl();
            SpecialCode = r.Int();
        }
        public void SetFrom(DataRow dr)
        {
            SetFrom(DrRecord.ToStrings(dr, DbColumnNames));
        }
        public void ConvertTo(DataRow dr)
        {
            DrRecord.ToRow(dr, DbColumnNames, ConvertToStrings());
        }
        public string[] ConvertToStrings()
        {
            return new DrRecord.Writer()
                .Add(Name)
                .Add(ColorRep.ToArgb())
                .Add(SequenceNumber)
                .Add(ElementType)
                .Add(NumOfElements)
                .Add(FirstElement)
                .Add(SaveResults)
                .Add(NumOfGaussPoints)
                .Add(WaveMomentCode)
                .Add(Dk0)
                .Add(Dkt)
                .Add(SpecialCode)
                .ToArray();
        }
        public string GetTableName()
        {
            return "MemberGroup";
        }
        public string GetInsertStmt()
        {
            return DrRecord.GetInsertStmt(GetTableName(), DbColumnNames, ConvertToStrings());
        }
        public string GetUpdateStmt()
        {
            return DrRecord.GetUpdateStmt(GetTableName(), DbColumnNames, ConvertToStrings());
        }
        /// <summary>
        /// Equal when the rows of the two records are.
        /// </summary>
        public new bool EqualForObjectsInTableOnly(HasName hn)
        {
            return DrRecord.EqualRows(this, hn);
        }
        #endregion

        /// <summary>
        /// Element types whose elements are generic members (see DbGroup.GetElementList).
        /// </summary>
        private static readonly int[] GenericBeamTypes = { 0, 1, 2, 3, 5, 6, 7, 10, 11, 12, 15, 22, 23 };
        /// <summary>
        /// Generic member types carrying axial force only: truss, Marshall strut and shim.
        /// </summary>
        private static readonly int[] AxialOnlyTypes = { 0, 7, 10 };
        /// <summary>
        /// Element types that only apply loads and add no stiffness.
        /// </summary>
        private static readonly int[] LoadOnlyTypes = { 16, 18, 19, 20 };

        public static bool IsGenericBeam(int elementType)
        {
            return System.Array.IndexOf(GenericBeamTypes, elementType) >= 0;
        }
        public static bool HasEndEccentricities(int elementType)
        {
            return IsGenericBeam(elementType) && System.Array.IndexOf(AxialOnlyTypes, elementType) < 0;
        }
        /// <summary>
        /// The table holding the elements of the type: generic members, gaps, piles, cables,
        /// plates or solids; the other types each have their own.
        /// </summary>
        private static int GetElementTable(int elementType)
        {
            if (IsGenericBeam(elementType)) return 0;
            if (elementType == 13 || elementType == 14 || elementType == 26) return 13;
            if (elementType == 24 || elementType == 25) return 24;
            return elementType;
        }
        /// <summary>
        /// Two types are consistent when their elements are kept in the same table.
        /// </summary>
        public static bool AreElementTyesConsistent(int elementType1, int elementType2)
        {
            return GetElementTable(elementType1) == GetElementTable(elementType2);
        }
        /// <summary>
        /// The groups, by name, whose elements add stiffness but whose results are not saved.
        /// </summary>
        public static SortedList GroupNamesHasStiffButNotSave(IList groups)
        {
            SortedList list = new SortedList();
            foreach (MemberGroup g in groups)
            {
                if (g.SaveResults == 0 && System.Array.IndexOf(LoadOnlyTypes, g.ElementType) < 0 && !list.ContainsKey(g.Name))
                    list.Add(g.Name, g);
            }
            return list;
        }
        public Color GetElementTypeDisplayColor()
        {
            return DbScreen.GetColor(ElementType);
        }
    }
}
