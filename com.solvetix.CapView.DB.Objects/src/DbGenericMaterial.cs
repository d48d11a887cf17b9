/*
 * Holds the generic material records in one static list shared by all instances, with
 * GenericMaterial as the current record exposed through ODr. Besides the base-class overrides and
 * GetOrAdd, which matches on data rather than name, it resolves materials by name with an optional
 * fallback name. It also draws a colour legend for the materials that members use.
 */
using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    public class DbGenericMaterial : DbListHasName
    {
        public static SortedList List = new SortedList();
        public static bool IsDataChanged, IsDataChangedBk;
        public DrGenericMaterial GenericMaterial = new DrGenericMaterial();

        public override SortedList GetList()
        {
            return List;
        }

        public override void SetList(SortedList list)
        {
            List = list;
        }

        public override object NewObject(object obj)
        {
            // Same double cast as the other lists: obj must be a DrGenericMaterial, and the outer
            // cast chooses the GenericMaterial constructor overload.
            return new DrGenericMaterial((GenericMaterial) (DrGenericMaterial) obj);
        }

        public override object NewObject(DataRow dr)
        {
            return new DrGenericMaterial(dr);
        }

        public override object NewObject(string[] dr)
        {
            return new DrGenericMaterial(dr);
        }

        public static void Initialization()
        {
        }

        public override void SetIsDataChanged(bool flag)
        {
            SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
        }

        public override bool GetIsDataChanged()
        {
            return GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
        }

        public override string[] GetDbColumnNames()
        {
            return DrGenericMaterial.DbColumnNames;
        }

        public override object ODr
        {
            get { return GenericMaterial; }
            set { GenericMaterial = (DrGenericMaterial) value; }
        }

        public DbGenericMaterial()
        {
        }

        public DbGenericMaterial(string name) : base(name)
        {
        }

        public DbGenericMaterial(DataRow dr) : base(dr)
        {
        }

        public DrGenericMaterial GetOrAdd(DrGenericMaterial genMat)
        {
            var isFound = false;
            if (First())
            {
                // Matches on data only, so an existing material with another name is returned
                // instead of adding genMat.
                if (GenericMaterial.EqualDExceptName(genMat)) isFound = true;
                while (!isFound && Next())
                    if (GenericMaterial.EqualDExceptName(genMat))
                        isFound = true;
            }

            if (!isFound)
            {
                GenericMaterial = genMat;
                Name = genMat.Name;
                Add();
            }

            return GenericMaterial;
        }

        /// <summary>
        /// Legend of the materials used by members, by colour.
        /// </summary>
        public static void DrawMaterialColorCodeLegend(System.Drawing.Graphics g, int startX, ref int startY,
            System.Drawing.Font font, System.Drawing.SolidBrush defaultBrush, int fontHeight)
        {
            // A null result from GetAllUsedMaterialNames1 is treated as no filter, so every
            // material appears in the legend.
            SortedList used = DbGenericMember.GetAllUsedMaterialNames1();
            ArrayList records = new ArrayList();
            // Records follow the list's sorted name order.
            foreach (DrGenericMaterial m in List.GetValueList())
                if (used == null || used.ContainsKey(m.Name)) records.Add(m);
            // startY is passed on by reference, so any advance DbGroup.DrawColorCodeLegend makes
            // reaches the caller.
            DbGroup.DrawColorCodeLegend(g, startX, ref startY, font, defaultBrush, fontHeight, records, "Material Colors:");
        }
        public DrGenericMaterial GetMaterial(string matName)
        {
            // GenericMaterial is returned only after Get(matName) reports true; a null or empty
            // name returns null without a lookup.
            if (matName != null && matName.Length > 0 && Get(matName)) return GenericMaterial;
            return null;
        }

//      returns the material of that Name.  If no material found with that name, it returns the second choice, defaultName
        public DrGenericMaterial Get(string matName, string defaultName)
        {
            // For example, Get("", "Steel") skips the empty name and returns the Steel record if
            // present; when the fallback is missing too, the result is null. defaultName is passed
            // to Get without a null or empty check.
            if (matName == null || matName.Length == 0 || !Get(matName))
            {
                if (Get(defaultName)) return GenericMaterial;
                return null;
            }

            return GenericMaterial;
        }
    }
}
