using System;

namespace Lanrotia.NoiseSafe.Profile_Chart
{
	/// <summary>
	/// Event args used to tell that a legend item has changed state, feel free to extend this class.
	/// </summary>
	public class LegendChangedEventArgs : EventArgs
	{
		/// <summary>
		/// The type of change that has happened.
		/// </summary>
		public ProfileLegend.LegendChange State { get; set; }

		/// <summary>
		/// The item that has been clicked or otherwise changed.
		/// </summary>
		public LegendItem Item { get; set; }

		/// <summary>
		/// Constructs a new object.
		/// </summary>
		/// <param name="state">An enum value indicating the type of change that has happened to the legend.</param>
		public LegendChangedEventArgs(ProfileLegend.LegendChange state)
		{
			// Item is not set here and stays null until the raiser assigns it, so handlers must
			// check it before use.
			State = state;
		}
	}
}
