using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Data {
	public class Role : NamedEntity {
		public bool Administrator { get; set; }
	}

	public class RemovalType : NamedEntity {
		public bool Writeoff { get; set; }
		public bool Manual { get; set; }
	}

	public class ProductCategory : NamedEntity {
	}

	public class PaymentType : NamedEntity {
	}

	/// <summary>An Unbound constraint forbids the discount type with the payment type.</summary>
	public class PaymentTypeDiscountConstraint : Entity {
		public PaymentType PaymentType { get; set; }
		public DiscountType DiscountType { get; set; }
		public bool Unbound { get; set; }
	}

	/// <summary>A payment type and discount type pair; a struct, so equal when both ids are.</summary>
	public struct PaymentTypeDiscountTypePair {
		public PaymentTypeDiscountTypePair( Guid paymentTypeId, Guid discountTypeId ) {
			PaymentTypeId = paymentTypeId;
			DiscountTypeId = discountTypeId;
		}

		public Guid PaymentTypeId { get; }
		public Guid DiscountTypeId { get; }
	}

	/// <summary>A hall of the restaurant.</summary>
	public class RestaurantSection : NamedEntity {
		public List<Table> Tables { get; } = new List<Table>();
		public IEnumerable<Table> NotDeletedTables => Tables.Where( table => !table.Deleted );
	}

	public class Table : Entity {
	}

	/// <summary>A node of the corporation's tree: the corporation itself (no Parent), a group or a department.</summary>
	public class CorporatedEntity : NamedEntity {
		public CorporatedEntity Parent { get; set; }
	}

	public class DepartmentEntity : CorporatedEntity {
		/// <summary>Stored flag: whether the department belongs to the chain.</summary>
		public bool InChain { get; set; }
	}
}
