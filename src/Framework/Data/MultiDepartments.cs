/*
 * Answers department questions from the entity cache. Each property queries EntityManager again,
 * so results follow the latest pushed changes.
 */
using System.Collections.Generic;
using System.Linq;

using Brarovo.Data;
using Brarovo.UI;

namespace Brarovo.Framework.Data {
	public sealed class MultiDepartments {
		public static MultiDepartments Instance { get; } = new MultiDepartments();

		public IList<DepartmentEntity> NotDeletedDepartments => EntityManager.INSTANCE.GetAllNotDeleted<DepartmentEntity>();

		/// <summary>The not-deleted departments that belong to the chain.</summary>
		public IEnumerable<DepartmentEntity> ChainDepartments => NotDeletedDepartments.Where( department => department.InChain );

		/// <summary>
		/// True in the RMS edition, or with at most one not-deleted department, which includes an
		/// empty cache.
		/// </summary>
		public bool IsRmsOrSingleDepartmentMode => VisualConfiguration.INSTANCE.IsRMS || NotDeletedDepartments.Count <= 1;
	}
}
