using System;

namespace Brarovo.Framework.Common {
	/// <summary>A server call not yet run: AsyncCallHelper runs Invoke() off the UI thread.</summary>
	public class ServiceCall {
		private readonly Func<object> body;

		public ServiceCall( Func<object> body ) {
			this.body = body;
		}

		public object Invoke() => body();
	}
}
