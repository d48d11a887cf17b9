/*
 * Base class for named model objects. Id, ObjectNumber, QuerySelected and Visible are properties
 * that forward to an EntityData held in ED, while distance and IsInDiplayBoundary are plain fields
 * on the object. Copying goes through SetEntity, equality compares the four ED-backed values, and
 * Write and Read move those four values through a binary stream in one fixed order.
 */
using System;
using System.IO;

using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class Entity : HasName, ISet
    {
        /// <summary>
        /// These strings are the names of the ED-backed properties, spelled exactly as declared
        /// below.
        /// </summary>
        public const string DcEntityId = "EntityId";
        public const string DcId = "Id";
        public const string DcObjectNumber = "ObjectNumber";
        public const string DcQuerySelected = "QuerySelected";
        public const string DcVisible = "Visible";

        /// <summary>
        /// Member section types (tube, special section expanded along the member, general
        /// section), and the original (SACS) member local axes option.
        /// </summary>
        public const int TUBULAR = 0, AISC_EXPANDED = 1, GENERAL = 2;
        public const int ORIGINAL = 0;

        /// <summary>
        /// This and the next three properties store nothing locally. Replacing ED changes all four
        /// values at once.
        /// </summary>
        public long Id
        {
            set { ED.Id = value; }
            get { return ED.Id; }
        }

        public int ObjectNumber
        {
            set { ED.ObjectNumber = value; }
            get { return ED.ObjectNumber; }
        }

        public bool QuerySelected
        {
            set { ED.QuerySelected = value; }
            get { return ED.QuerySelected; }
        }

        public bool Visible
        {
            set { ED.Visible = value; }
            get { return ED.Visible; }
        }

        public EntityData ED = new EntityData();
        public int distance;
        public bool IsInDiplayBoundary;

        // Constructors

        public Entity() : base() { }

        public Entity(string name) : base(name) { }

        /// <summary>
        /// Resets the four ED values and the two local fields. The name is not touched here.
        /// </summary>
        public virtual void SetDefaults()
        {
            Id = 0;
            ObjectNumber = 0;
            QuerySelected = false;
            Visible = true;
            distance = 0;
            IsInDiplayBoundary = false;
        }

        public Entity(Entity e) : base(e)
        {
            if (e != null) SetEntity(e);
        }

        public virtual void Set(object o)
        {
            if (o is Entity) SetEntity((Entity)o);
        }

        /// <summary>
        /// Copies the ED values field by field into this object's own ED, plus the two local
        /// fields. The name comes only through base(e) in the copy constructor.
        /// </summary>
        public void SetEntity(Entity e)
        {
            Id = e.Id;
            ObjectNumber = e.ObjectNumber;
            QuerySelected = e.QuerySelected;
            Visible = e.Visible;
            distance = e.distance;
            IsInDiplayBoundary = e.IsInDiplayBoundary;
        }

        /// <summary>
        /// The order is Id, ObjectNumber, QuerySelected, Visible. The booleans come out as "True"
        /// or "False".
        /// </summary>
        public String[] ConvertToIdStrings()
        {
            String[] s = {
				Id.ToString(),
				ObjectNumber.ToString(),
				QuerySelected.ToString(),
				Visible.ToString()
				};
            return s;
        }

        /// <summary>
        /// Name, distance and IsInDiplayBoundary are not compared.
        /// </summary>
        public bool Equals(Entity e)
        {
            if (QuerySelected != e.QuerySelected) return false;
            if (Visible != e.Visible) return false;
            return EqualForIdAndObjectNumber(e);
        }

        public bool EqualForIdAndObjectNumber(Entity e)
        {
            if (Id != e.Id) return false;
            if (ObjectNumber != e.ObjectNumber) return false;
            return true;
        }

        /// <summary>
        /// A HasName that is not an Entity is not equal.
        /// </summary>
        public override bool Equal(HasName e)
        {
            return e is Entity && Equals((Entity)e);
        }

        /// <summary>
        /// Comparison helpers for subclasses: doubles go through ObjectUtil.EqualUnderDisplay and
        /// strings through ObjectUtil.Equal.
        /// </summary>
        protected bool	Equal(double a, double b) {
		return ObjectUtil.EqualUnderDisplay(a,b);
	}

	protected bool Equal(String a, String b) {
		return ObjectUtil.Equal(a, b);
	}

        /// <summary>
        /// The record layout is an 8-byte Id, a 4-byte ObjectNumber, then two 2-byte flags stored
        /// as 1 or 0, for 16 bytes in all. Read must consume the fields in the same order.
        /// </summary>
        public virtual void Write(BinaryWriter bw)
        {
            bw.Write(Id);
            bw.Write(ObjectNumber);
            bw.Write((Int16)(QuerySelected == true ? 1 : 0));
            bw.Write((Int16)(Visible == true ? 1 : 0));
        }

        /// <summary>
        /// Any flag value other than 1 reads as false. The name, distance and IsInDiplayBoundary
        /// are not read.
        /// </summary>
        public void Read(BinaryReader br)
        {
            Id = br.ReadInt64();
            ObjectNumber = br.ReadInt32();
            QuerySelected = br.ReadInt16() == 1 ? true : false;
            Visible = br.ReadInt16() == 1 ? true : false;
        }

    }
}
