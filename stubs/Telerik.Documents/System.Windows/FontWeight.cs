// Stands in for WPF's FontWeight and FontWeights (PresentationCore), which Mono does not have; the
// flow-document stand-in for the vendor library reads them.

namespace System.Windows
{
	public struct FontWeight
	{
		internal FontWeight(int weight)
		{
			Weight = weight;
		}

		/// <summary>
		/// OpenType weight class, 400 normal and 700 bold.
		/// </summary>
		internal int Weight { get; }
	}

	public static class FontWeights
	{
		public static FontWeight Normal => new FontWeight(400);

		public static FontWeight Bold => new FontWeight(700);
	}
}
