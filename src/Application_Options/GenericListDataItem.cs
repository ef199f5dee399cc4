/*
 * List item that also carries a width and a hidden flag.
 */
using Telerik.WinControls.UI;

namespace Lanrotia.NoiseSafe.Application_Options
{
    public class GenericListDataItem : RadListDataItem
    {
        public int Width { get; set; }

        public bool Hidden { get; set; }
    }
}
