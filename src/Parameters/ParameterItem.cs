namespace Lanrotia.NoiseSafe.Parameters
{
    /// <summary>
    /// Display definition of one parameter: its translated name, where its header breaks, the
    /// dosimeter it belongs to, its text format and its archive column type. The dictionaries in
    /// ParameterBase hand out shared instances, so an item never changes after construction.
    /// </summary>
    public class ParameterItem
    {
        private readonly string _displayName;
        private readonly int _newlineIndex;
        private readonly int _dosimeterIndex;
        private readonly string _displayFormat;
        private readonly ParameterBase.EParameterColumnType _columnType;

        /// <param name="displayName">Translated name shown to the user.</param>
        /// <param name="newlineIndex">The space (counted from 1) at which a column header breaks onto a second line; -1 never breaks.</param>
        /// <param name="dosimeterIndex">-1 for a general parameter, 0, 1 or 2 for dosimeter 1, 2 or 3.</param>
        /// <param name="displayFormat">Composite format for the value, e.g. "{0:N1} dB".</param>
        /// <param name="columnType">Archive grid column type.</param>
        public ParameterItem(string displayName, int newlineIndex, int dosimeterIndex, string displayFormat, ParameterBase.EParameterColumnType columnType)
        {
            _displayName = displayName;
            _newlineIndex = newlineIndex;
            _dosimeterIndex = dosimeterIndex;
            _displayFormat = displayFormat;
            _columnType = columnType;
        }

        public string GetDisplayName()
        {
            return _displayName;
        }

        /// <summary>
        /// The display name after an indent, for the rows of a zone or event below its heading.
        /// </summary>
        public string GetIndentDisplayName(string indent)
        {
            return indent + _displayName;
        }

        public string GetDisplayFormat()
        {
            return _displayFormat;
        }

        public int GetNewlineIndex()
        {
            return _newlineIndex;
        }

        public int GetDosimeterIndex()
        {
            return _dosimeterIndex;
        }

        public ParameterBase.EParameterColumnType GetColumnType()
        {
            return _columnType;
        }
    }
}
