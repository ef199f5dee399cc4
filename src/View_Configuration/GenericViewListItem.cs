/*
 * Mutable data item pairing a parameter name with a selected flag and an integer width.
 */
namespace Lanrotia.NoiseSafe.View_Configuration
{
    public class GenericViewListItem
    {
        public string ParameterName { get; set; }

        public bool Selected { get; set; }

        public int Width { get; set; }

        public GenericViewListItem() { }

        /// <summary>
        /// Chains to the empty constructor, then copies all three arguments into the properties
        /// without checks.
        /// </summary>
        public GenericViewListItem(string parameterName, bool selected, int width) : this()
        {
            ParameterName = parameterName;
            Selected = selected;
            Width = width;
        }
    }
}
