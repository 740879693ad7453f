/*
 * Declares fixed Guid constants, each wrapped in an immutable PredefinedGuid whose Id returns the
 * Guid it was built with.
 */
using System;

namespace Brarovo.Special {
	public static class PredefinedGuids {
		/// <summary>The combo discount type.</summary>
		public static readonly PredefinedGuid DISCOUNT_TYPE_COMBO = new PredefinedGuid( new Guid( "c0b0c0b0-0000-4000-8000-000000000001" ) );
	}

	public sealed class PredefinedGuid {
		public PredefinedGuid( Guid id ) {
			Id = id;
		}

		public Guid Id { get; }
	}
}
