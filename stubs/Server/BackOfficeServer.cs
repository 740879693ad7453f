// Stand-in for the back-office server, which cannot be had here. It keeps an in-memory store loaded from an XML data
// file (RmsEdition.xml or ChainEdition.xml), implements the discount service calls on it and pushes every changed entity
// into the client's EntityManager, as the real server's change notifications do.
//
// Data file: a root <Server Edition="RMS|Chain"> holding one element per entity, named after its Brarovo.Data class.
// Attributes set the properties of the same name: Guids, numbers, flags and enums as text, LocalizableValue from text,
// an entity by its Id, a collection as a space-separated list. Children: <Table> in a RestaurantSection, <Period Begin
// End Days> in a DiscountPeriod, <Category Id Percent> in a DiscountCardType, <Rights> in a discount type, and the
// CorporatedEntity/DepartmentEntity elements nested in their parent. An entity is referred to only after its element.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using Brarovo.Data;
using Brarovo.Framework.Data;

namespace Brarovo.ServerStandIn {
	public enum Edition { RMS, Chain }

	public sealed class BackOfficeServer {
		/// <summary>The RMS data file, copied next to the program.</summary>
		public static string DefaultDataFile => Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "Server", "RmsEdition.xml" );

		/// <summary>The store: what the server received, in the order it came.</summary>
		private readonly Dictionary<Guid, Entity> entities = new Dictionary<Guid, Entity>();

		private BackOfficeServer( Edition edition ) {
			Edition = edition;
		}

		public Edition Edition { get; }

		public static BackOfficeServer Load( string dataFile ) {
			var root = XDocument.Load( dataFile ).Root;
			var server = new BackOfficeServer( (Edition)Enum.Parse( typeof( Edition ), (string)root.Attribute( "Edition" ) ) );
			foreach ( var element in root.Elements() )
				server.Read( element, null );
			return server;
		}

		/// <summary>Fills the client's EntityManager, emptied first, with copies of all the stored entities.</summary>
		public void FillClient() {
			lock ( entities ) {
				EntityManager.INSTANCE.Clear();
				EntityManager.INSTANCE.Update( entities.Values.Select( entity => entity.Copy() ).ToArray() );
			}
		}

		public DiscountServiceResult AddDiscountType( ByValue<DiscountType> discountType ) => Save( discountType.Value, "Тип скидки" );
		public DiscountServiceResult UpdateDiscountType( ByValue<DiscountType> discountType ) {
			// The editor does not send the server's own flags: the stored ones stay.
			lock ( entities ) {
				if ( entities.TryGetValue( discountType.Value.Id, out var stored ) && stored is DiscountType storedType ) {
					discountType.Value.IsConfigurable = storedType.IsConfigurable;
					if ( discountType.Value is DiscountCardType card && storedType is DiscountCardType storedCard )
						card.IsSelectable = storedCard.IsSelectable;
				}
				return Save( discountType.Value, "Тип скидки" );
			}
		}
		public bool RemoveDiscountType( Guid id ) => SetDeleted<DiscountType>( id, true );
		public bool RestoreDiscountType( Guid id ) => SetDeleted<DiscountType>( id, false );

		public DiscountServiceResult AddDiscountPeriod( ByValue<DiscountPeriod> period ) => Save( period.Value, "Период" );
		public DiscountServiceResult CreateOrUpdateDiscountPeriod( ByValue<DiscountPeriod> period ) => Save( period.Value, "Период" );
		public bool RemoveDiscountPeriod( Guid id ) => SetDeleted<DiscountPeriod>( id, true );
		public bool RestoreDiscountPeriod( Guid id ) => SetDeleted<DiscountPeriod>( id, false );

		/// <summary>A new Braratro 5.1 card discount; the default one when there is no other not-deleted Braratro 5.1 card.</summary>
		public DiscountCardType CreateBraratroCard5Discount( string name, string shortName, bool applyBeforeExcludedVat ) {
			lock ( entities ) {
				var card = new DiscountCardType( Guid.NewGuid(), name ) {
					ShortName = new LocalizableValue( shortName ),
					ApplyBeforeExcludedVat = applyBeforeExcludedVat,
					IsBraratroCard51Discount = true,
					IsDefaultBraratroCard51 = !entities.Values.OfType<DiscountCardType>().Any( c => c.IsBraratroCard51Discount && !c.Deleted ),
					Activated = true,
					IsCard = true,
					CanApplyByCardNumber = true
				};
				card.ServiceTypes.UnionWith( (OrderServiceType[])Enum.GetValues( typeof( OrderServiceType ) ) );
				Put( card );
				return (DiscountCardType)card.Copy();
			}
		}

		/// <summary>Stores the constraint of the pair: an unbound one forbids the discount type with the payment type.</summary>
		public void SetConstraint( PaymentType paymentType, DiscountType discountType, bool unbound ) {
			lock ( entities ) {
				var constraint = entities.Values.OfType<PaymentTypeDiscountConstraint>()
					.FirstOrDefault( c => c.PaymentType?.Id == paymentType.Id && c.DiscountType?.Id == discountType.Id )
					?? new PaymentTypeDiscountConstraint { Id = Guid.NewGuid(), PaymentType = paymentType, DiscountType = discountType };
				constraint.Unbound = unbound;
				constraint.Deleted = false;
				Put( constraint );
			}
		}

		/// <summary>Stores the entity as sent, unless another not-deleted entity of its kind has the same name.</summary>
		private DiscountServiceResult Save<T>( T entity, string kind ) where T : NamedEntity {
			lock ( entities ) {
				if ( entities.Values.OfType<T>().Any( other => other.Id != entity.Id && !other.Deleted
						&& string.Equals( other.NameLocal?.Trim(), entity.NameLocal?.Trim(), StringComparison.CurrentCultureIgnoreCase ) ) )
					return new DiscountServiceResult( false, $"{kind} с названием «{entity.NameLocal}» уже существует." );
				Put( entity );
				return new DiscountServiceResult( true, string.Empty );
			}
		}

		private bool SetDeleted<T>( Guid id, bool deleted ) where T : Entity {
			lock ( entities ) {
				if ( !( entities.TryGetValue( id, out var entity ) && entity is T ) )
					return false;
				entity.Deleted = deleted;
				Put( entity );
				return true;
			}
		}

		/// <summary>Stores the entity and pushes a copy to the client, so that the client's changes stay its own.</summary>
		private void Put( Entity entity ) {
			entities[entity.Id] = entity;
			EntityManager.INSTANCE.Update( entity.Copy() );
		}

		private void Read( XElement element, CorporatedEntity parent ) {
			var type = typeof( Entity ).Assembly.GetType( "Brarovo.Data." + element.Name.LocalName, true );
			var id = (Guid?)element.Attribute( "Id" ) ?? Guid.NewGuid();
			var entity = type == typeof( DiscountCardType ) ? new DiscountCardType( id, null )
				: type == typeof( FlyerDiscountType ) ? new FlyerDiscountType( id )
				: type == typeof( DiscountPeriod ) ? new DiscountPeriod( id, null )
				: (Entity)Activator.CreateInstance( type );
			entity.Id = id;
			Fill( entity, element );
			entities[entity.Id] = entity;

			switch ( entity ) {
				case CorporatedEntity corporated:
					corporated.Parent = parent;
					foreach ( var child in element.Elements() )
						Read( child, corporated );
					break;
				case RestaurantSection section:
					foreach ( var table in element.Elements( "Table" ) )
						section.Tables.Add( Fill( new Table { Id = Guid.NewGuid() }, table ) );
					break;
				case DiscountPeriod period:
					period.Periods.AddRange( element.Elements( "Period" ).Select( item => new PeriodScheduleItem(
						TimeSpan.Parse( (string)item.Attribute( "Begin" ), CultureInfo.InvariantCulture ),
						TimeSpan.Parse( (string)item.Attribute( "End" ), CultureInfo.InvariantCulture ),
						Words( item.Attribute( "Days" ) ).Select( day => WeekDays.FromDayOfWeek( (DayOfWeek)Enum.Parse( typeof( DayOfWeek ), day ) ) ).ToHashSet() ) ) );
					break;
			}
			if ( entity is DiscountCardType card )
				foreach ( var category in element.Elements( "Category" ) )
					card.CategoryToPercent.Add( (ProductCategory)entities[(Guid)category.Attribute( "Id" )], (decimal)category.Attribute( "Percent" ) );
			if ( entity is DiscountType discount && element.Element( "Rights" ) is XElement rights )
				discount.Rights = Fill( new DiscountRights(), rights );
		}

		/// <summary>Sets the object's properties from the element's attributes of the same names.</summary>
		private T Fill<T>( T target, XElement element ) {
			foreach ( var attribute in element.Attributes() ) {
				var property = target.GetType().GetProperty( attribute.Name.LocalName )
					?? throw new InvalidDataException( $"{element.Name} has no property {attribute.Name}." );
				var type = property.PropertyType;
				if ( type.IsGenericType && type.GetGenericTypeDefinition() != typeof( Nullable<> ) ) {
					var items = property.GetValue( target ) ?? Activator.CreateInstance( type );
					foreach ( var word in Words( attribute ) )
						type.GetMethod( "Add" ).Invoke( items, new[] { Parse( type.GetGenericArguments()[0], word ) } );
					if ( property.CanWrite )
						property.SetValue( target, items );
				} else {
					property.SetValue( target, Parse( Nullable.GetUnderlyingType( type ) ?? type, attribute.Value ) );
				}
			}
			return target;
		}

		private object Parse( Type type, string text ) =>
			type == typeof( LocalizableValue ) ? new LocalizableValue( text )
			: typeof( Entity ).IsAssignableFrom( type ) ? entities[Guid.Parse( text )]
			: type == typeof( Guid ) ? Guid.Parse( text )
			: type.IsEnum ? Enum.Parse( type, text )
			: Convert.ChangeType( text, type, CultureInfo.InvariantCulture );

		private static string[] Words( XAttribute attribute ) =>
			( (string)attribute ?? string.Empty ).Split( new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries );
	}
}
