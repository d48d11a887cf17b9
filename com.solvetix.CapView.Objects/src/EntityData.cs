/*
 * Plain holder for the four identification and display values behind Entity's properties, which
 * can copy from an Entity and compare against one.
 */
using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class EntityData
    {
        public long Id = 0;
        public int ObjectNumber = 0;
        public bool QuerySelected = false;
        public bool Visible = true;

        public EntityData() { }

        public virtual void SetDefaults()
        {
            Id = 0;
            ObjectNumber = 0;
            QuerySelected = false;
            Visible = true;
        }

        /// <summary>
        /// A null entity leaves the field initial values in place.
        /// </summary>
        public EntityData(Entity e)
        {
            if (e != null) SetEntity(e);
        }

        public virtual void Set(object o)
        {
            if (o is Entity) SetEntity((Entity)o);
        }

        /// <summary>
        /// Copies only the four ED-backed values. The Entity's distance and IsInDiplayBoundary have
        /// no counterpart here.
        /// </summary>
        public void SetEntity(Entity e)
        {
            Id = e.Id;
            ObjectNumber = e.ObjectNumber;
            QuerySelected = e.QuerySelected;
            Visible = e.Visible;
        }

        /// <summary>
        /// Reads e's properties, which come from e's own ED, so this effectively compares two
        /// EntityData instances.
        /// </summary>
        public bool Equals(Entity e)
        {
            if (QuerySelected != e.QuerySelected) return false;
            return EqualExceptQuerySelected(e);
        }

        /// <summary>
        /// Only QuerySelected is excluded; Visible is still compared.
        /// </summary>
        public bool EqualExceptQuerySelected(Entity e)
        {
            if (Id != e.Id) return false;
            if (ObjectNumber != e.ObjectNumber) return false;
            if (Visible != e.Visible) return false;
            return true;
        }

    }
}
