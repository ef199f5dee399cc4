using System;
using System.Drawing;

namespace Lanrotia.NoiseSafe.Octave_Chart
{
	/// <summary>
	/// A single entry of the octave chart legend: one band set, drawn in one colour.
	/// </summary>
	public class LegendItem
	{
		/// <summary>
		/// The position of the band set in the view configuration's octave lists.
		/// </summary>
		public int Index { get; set; }

		/// <summary>
		/// A value used to indicate if the band set is shown or not.
		/// </summary>
		public bool Enabled { get; set; }

		/// <summary>
		/// Text used as legend.
		/// </summary>
		public string Text { get; set; }

		/// <summary>
		/// The colour of the band set's bars.
		/// </summary>
		public Color Colour { get; set; }

		/// <summary>
		/// Constructs a new object.
		/// </summary>
		/// <param name="index">Index into the view configuration's octave lists.</param>
		/// <param name="enabled">A value indicating if the item is enabled or not.</param>
		/// <param name="text">Legend item header text.</param>
		/// <param name="colour">The colour of the bars.</param>
		public LegendItem(int index, bool enabled, string text, Color colour)
		{
			Index = index;
			Enabled = enabled;
			Text = text;
			Colour = colour;
		}
	}
}
