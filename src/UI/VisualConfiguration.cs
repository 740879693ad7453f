namespace Brarovo.UI {
	/// <summary>The edition the back office works in, set at start from the server's edition.</summary>
	public sealed class VisualConfiguration {
		public static VisualConfiguration INSTANCE { get; set; } = new VisualConfiguration();

		public bool IsRMS { get; set; }
		public bool IsChain { get; set; }
	}
}
