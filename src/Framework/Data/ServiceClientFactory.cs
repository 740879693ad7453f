using System;

using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.ServerStandIn;

namespace Brarovo.Framework.Data {
	/// <summary>The client's service proxies, set at start.</summary>
	public static class ServiceClientFactory {
		/// <summary>
		/// Both properties are null until assigned, as Program.Start does. Calling through a proxy
		/// read before then throws NullReferenceException.
		/// </summary>
		public static IDiscountService DiscountService { get; set; }
		public static IPaymentConstraintsManager PaymentConstraintsManager { get; set; }
	}

	public interface IDiscountService {
		ServiceCall AddDiscountType( ByValue<DiscountType> discountType );
		ServiceCall UpdateDiscountType( ByValue<DiscountType> discountType );
		ServiceCall RemoveDiscountType( Guid id );
		ServiceCall RestoreDiscountType( Guid id );
		ServiceCall AddDiscountPeriod( ByValue<DiscountPeriod> period );
		ServiceCall CreateOrUpdateDiscountPeriod( ByValue<DiscountPeriod> period );
		ServiceCall RemoveDiscountPeriod( Guid id );
		ServiceCall RestoreDiscountPeriod( Guid id );
		ServiceCall CreateBraratroCard5Discount( string name, string shortName, bool applyBeforeExcludedVat );
	}

	public interface IPaymentConstraintsManager {
		ServiceCall SetConstraint( PaymentType paymentType, DiscountType discountType, bool unbound );
	}

	/// <summary>Wraps each call to the server in a ServiceCall that runs it when invoked.</summary>
	public sealed class DiscountService : IDiscountService {
		private readonly BackOfficeServer server;

		/// <summary>
		/// The server is not checked here, so a null server surfaces only when a built call is
		/// invoked.
		/// </summary>
		public DiscountService( BackOfficeServer server ) {
			this.server = server;
		}

		/// <summary>
		/// Invoke returns whatever the server method returns, as an object.
		/// </summary>
		public ServiceCall AddDiscountType( ByValue<DiscountType> discountType ) => new ServiceCall( () => server.AddDiscountType( discountType ) );
		public ServiceCall UpdateDiscountType( ByValue<DiscountType> discountType ) => new ServiceCall( () => server.UpdateDiscountType( discountType ) );
		public ServiceCall RemoveDiscountType( Guid id ) => new ServiceCall( () => server.RemoveDiscountType( id ) );
		public ServiceCall RestoreDiscountType( Guid id ) => new ServiceCall( () => server.RestoreDiscountType( id ) );
		public ServiceCall AddDiscountPeriod( ByValue<DiscountPeriod> period ) => new ServiceCall( () => server.AddDiscountPeriod( period ) );
		public ServiceCall CreateOrUpdateDiscountPeriod( ByValue<DiscountPeriod> period ) => new ServiceCall( () => server.CreateOrUpdateDiscountPeriod( period ) );
		public ServiceCall RemoveDiscountPeriod( Guid id ) => new ServiceCall( () => server.RemoveDiscountPeriod( id ) );
		public ServiceCall RestoreDiscountPeriod( Guid id ) => new ServiceCall( () => server.RestoreDiscountPeriod( id ) );

		public ServiceCall CreateBraratroCard5Discount( string name, string shortName, bool applyBeforeExcludedVat ) =>
			new ServiceCall( () => server.CreateBraratroCard5Discount( name, shortName, applyBeforeExcludedVat ) );
	}

	public sealed class PaymentConstraintsManager : IPaymentConstraintsManager {
		private readonly BackOfficeServer server;

		public PaymentConstraintsManager( BackOfficeServer server ) {
			this.server = server;
		}

		/// <summary>
		/// Any result of the server method is discarded and the body returns null to fit
		/// Func&lt;object&gt;, so invoking this call always yields null.
		/// </summary>
		public ServiceCall SetConstraint( PaymentType paymentType, DiscountType discountType, bool unbound ) =>
			new ServiceCall( () => {
				server.SetConstraint( paymentType, discountType, unbound );
				return null;
			} );
	}
}
