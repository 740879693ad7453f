using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Brarovo.Data;

namespace Brarovo.Framework.Data {
	/// <summary>The client's cache of the server's entities. Thread-safe: the server pushes changes from any thread.</summary>
	public sealed class EntityManager {
		public static readonly EntityManager INSTANCE = new EntityManager();

		private readonly Dictionary<Guid, Entity> entities = new Dictionary<Guid, Entity>();

		/// <summary>Raised, on the pushing thread, for each changed entity.</summary>
		internal event Action<Entity> Changed;

		public Entity Get( Guid id ) {
			lock ( entities )
				return entities.TryGetValue( id, out var entity ) ? entity : null;
		}

		public T Get<T>( Guid id ) where T : Entity => Get( id ) as T;

		/// <summary>All entities of T or a subclass, deleted ones included, in the order they came.</summary>
		public IList<T> GetAll<T>() where T : Entity {
			lock ( entities )
				return entities.Values.OfType<T>().ToList();
		}

		public IList<T> GetAllNotDeleted<T>() where T : Entity => GetAll<T>().Where( entity => !entity.Deleted ).ToList();

		/// <summary>Stores the entities (replacing those with the same Id) and tells the listeners.</summary>
		public void Update( params Entity[] changed ) {
			lock ( entities )
				foreach ( var entity in changed )
					entities[entity.Id] = entity;
			foreach ( var entity in changed )
				Changed?.Invoke( entity );
		}

		public void Clear() {
			lock ( entities )
				entities.Clear();
		}
	}

	public static class EntityListenerExtensions {
		/// <summary>
		/// Calls handler(EntityManager, entity) for each change of a T (or a subclass) until the control is disposed:
		/// through BeginInvoke on the control's thread when its handle exists, directly otherwise.
		/// </summary>
		public static void SubscribeEntityListener<T>( this Control control, Action<object, T> handler ) where T : Entity {
			Action<Entity> listener = entity => {
				if ( !( entity is T changed ) || control.IsDisposed )
					return;
				Action run = () => {
					if ( !control.IsDisposed )
						handler( EntityManager.INSTANCE, changed );
				};
				if ( !control.IsHandleCreated || !control.InvokeRequired ) {
					run();
					return;
				}
				try {
					control.BeginInvoke( run );
				} catch ( InvalidOperationException ) {
					// The handle went away meanwhile: the control no longer shows anything.
				}
			};
			EntityManager.INSTANCE.Changed += listener;
			control.Disposed += ( sender, e ) => EntityManager.INSTANCE.Changed -= listener;
		}
	}
}
