using Telerik.WinControls.UI;

namespace Lanrotia.NoiseSafe.Profile_Chart
{
	/// <summary>
	/// Class hides base implementation from the client so original format is preserved.
	/// </summary>
	public class ColorDialogLocalizationProvider : Telerik.WinControls.UI.ColorDialogLocalizationProvider
	{
		/// <summary>
		/// Creates a new instance of ProfileChart.ColorDialogLocalizationProvider.
		/// </summary>
		/// <param name="captionIn">The caption to be used.</param>
		public ColorDialogLocalizationProvider(string captionIn)
		{
			caption = captionIn;
		}

		private string caption;

		/// <summary>
		/// Gets the string related to the specified id.
		/// </summary>
		/// <param name="id">The id of the string to be returned.</param>
		/// <returns>The localized string.</returns>
		public override string GetLocalizedString(string id)
		{
			// Only the dialog caption is replaced; the id must match exactly, since string
			// equality is case-sensitive.
			if (id == "ColorDialogCaption")
				return caption;

			// Every other id falls through to the Telerik provider, so all remaining dialog text
			// keeps its default wording.
			return base.GetLocalizedString(id);
		}
	}
}
