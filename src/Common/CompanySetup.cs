using System.Linq;

using Brarovo.Data;
using Brarovo.Framework.Data;

namespace Brarovo.Common {
	public static class CompanySetup {
		/// <summary>The root of the corporation's tree: the corporated entity without a parent.</summary>
		public static CorporatedEntity Corporation =>
			EntityManager.INSTANCE.GetAll<CorporatedEntity>().FirstOrDefault( entity => entity.Parent == null && !( entity is DepartmentEntity ) );
	}
}
