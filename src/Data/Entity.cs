using System;

namespace Brarovo.Data {
	/// <summary>A server entity: entities compare by Id.</summary>
	public abstract class Entity {
		public Guid Id { get; set; }
		public bool Deleted { get; set; }

		public override bool Equals( object obj ) => obj is Entity other && other.Id == Id;
		public override int GetHashCode() => Id.GetHashCode();

		/// <summary>A shallow copy: the server stand-in hands the client copies, not its own objects.</summary>
		internal Entity Copy() => (Entity)MemberwiseClone();
	}

	public abstract class NamedEntity : Entity {
		public LocalizableValue Name { get; set; }

		public string NameLocal {
			get => Name?.Local;
			set => Name = new LocalizableValue( value );
		}
	}

	public sealed class LocalizableValue {
		public LocalizableValue( string local ) {
			Local = local;
		}

		public string Local { get; }
	}

	/// <summary>Wraps an entity sent to the server by value.</summary>
	public sealed class ByValue<T> {
		public ByValue( T value ) {
			Value = value;
		}

		public T Value { get; }
	}

	public sealed class DiscountServiceResult {
		public DiscountServiceResult( bool success, string message ) {
			Success = success;
			Message = message;
		}

		public bool Success { get; }
		public string Message { get; }
	}
}
