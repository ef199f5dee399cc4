// Stands in for the font weight of the vendor's WPF base (PresentationCore), which Mono does not have; the
// flow-document stand-in reads it.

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
