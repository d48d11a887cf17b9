/*
 * Holds a name and six integer settings: NoOfNodes, MaterialModel, the R and S integration orders,
 * ConstitutiveModel and MaxNoOfPoints. Copying goes through SetType, which ignores null, and
 * Equal, EqualD and EqualForObjectsInTableOnly all end in the same comparison of the name and the
 * six integers.
 */
namespace com.solvetix.CapView.Objects
{
    using com.solvetix.Objects;

    public class GroupQuad : HasName, ISet
	{
		public int NoOfNodes = 4;
		public int MaterialModel = 4;
		public int RIntegrationOrder = 2;
		public int SIntegrationOrder = 2;
		public int ConstitutiveModel = 1;
		public int MaxNoOfPoints = 1;

		public GroupQuad()
		{
		}

		/// <summary>
		/// The base constructor already copies the name; SetType copies it again together with the
		/// rest.
		/// </summary>
		public GroupQuad(GroupQuad q) : base(q)
		{
			if (q != null)
			{
				SetType(q);
			}
		}

        /// <summary>
        /// Objects of any other type, and null, leave this instance unchanged.
        /// </summary>
        public void Set(object o)
        {
            if (o is GroupQuad)
            {
                SetType((GroupQuad)o);
            }
        }

		public void SetType(GroupQuad s)
		{
			if (s == null)
			{
				return;
			}
			Name = s.Name;
			NoOfNodes = s.NoOfNodes;
			MaterialModel = s.MaterialModel;
			RIntegrationOrder = s.RIntegrationOrder;
			SIntegrationOrder = s.SIntegrationOrder;
			ConstitutiveModel = s.ConstitutiveModel;
			MaxNoOfPoints = s.MaxNoOfPoints;
		}

		/// <summary>
		/// Restores the same values as the field initializers and keeps the name.
		/// </summary>
		public void SetDefaults()
		{
			NoOfNodes = 4;

			MaterialModel = 4;
			RIntegrationOrder = 2;
			SIntegrationOrder = 2;
			ConstitutiveModel = 1;
			MaxNoOfPoints = 1;
		}

		/// <summary>
		/// Returns false for null or any other type; the name is compared through CapObject.EqualD
		/// and the integers exactly.
		/// </summary>
		public override bool Equal(HasName n1)
		{
			if (!(n1 is GroupQuad))
			{
				return false;
			}
			var sectionModel = (GroupQuad) n1;
			if (!Equal1(sectionModel))
			{
				return false;
			}

			return true;
		}

		public bool EqualD(GroupQuad q)
		{
			return Equal(q);
		}

		private bool Equal1(GroupQuad q)
		{
			if (!CapObject.EqualD(Name, q.Name))
			{
				return false;
			}

			if (this.NoOfNodes != q.NoOfNodes ||
				this.MaterialModel != q.MaterialModel ||
				this.RIntegrationOrder != q.RIntegrationOrder ||
				this.SIntegrationOrder != q.SIntegrationOrder ||
				this.ConstitutiveModel != q.ConstitutiveModel ||
				this.MaxNoOfPoints != q.MaxNoOfPoints)
			{
				return false;
			}

			return true;
		}

        public bool EqualForObjectsInTableOnly(HasName hn)
        {
            return Equal(hn);
        }
    }
}
