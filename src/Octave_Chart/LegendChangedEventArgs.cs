using System;

namespace Lanrotia.NoiseSafe.Octave_Chart
{
	/// <summary>
	/// Event args used to tell that an octave legend item has been switched or recoloured.
	/// </summary>
	public class LegendChangedEventArgs : EventArgs
	{
		/// <summary>
		/// The item that has been clicked or otherwise changed.
		/// </summary>
		public LegendItem Item { get; private set; }

		/// <summary>
		/// Constructs a new object.
		/// </summary>
		/// <param name="item">The legend item that has changed.</param>
		public LegendChangedEventArgs(LegendItem item)
		{
			Item = item;
		}
	}
}
