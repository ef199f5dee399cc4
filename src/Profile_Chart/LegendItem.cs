using System;
using System.Drawing;

namespace Lanrotia.NoiseSafe.Profile_Chart
{
	/// <summary>
	/// A simple class that represents a single item for a legend.
	/// </summary>
	public class LegendItem
	{
		/// <summary>
		/// The index into the collection of legend entries this item represents.
		/// May be used for an easier and quicker search instead of passing around the object for this class.
		/// </summary>
		public int Index { get; set; }

		/// <summary>
		/// A value used to indicate if the legend item is activated or not.
		/// </summary>
		public bool Enabled { get; set; }

		/// <summary>
		/// Text used as legend.
		/// </summary>
		public string Text { get; set; }

		/// <summary>
		/// First of the two colors used to visually represent the legend item.
		/// </summary>
		public Color Colour1 { get; set; }
		/// <summary>
		/// Second of the two colors used to visually represent the legend item.
		/// </summary>
		public Color Colour2 { get; set; }

		/// <summary>
		/// Constructs a new object.
		/// </summary>
		/// <param name="index">Index into the collection of legend items.</param>
		/// <param name="enabled">A value indicating if the item is enabled or not.</param>
		/// <param name="text">Legend item header text.</param>
		/// <param name="colour1">The colour on the top section of the line.</param>
		/// <param name="colour2">The colour on the bottom section of the line.</param>
		public LegendItem(int index, bool enabled, string text,
			Color colour1, Color colour2)
		{
			// The constructor only copies its arguments; nothing is checked, so a negative or
			// out-of-range index, a null text or an empty colour is stored as given and every
			// property can be changed afterwards.
			Index = index;
			Enabled = enabled;
			Text = text;
			// Colour1 is the top section of the line and Colour2 the bottom, so swapping them
			// inverts how the entry is drawn.
			Colour1 = colour1;
			Colour2 = colour2;
		}
	}
}
