/*
 * Supplies the grid column types used to show archive results, along with the type converters some
 * of them attach. Every column derives from a base column that centres both header and cell text.
 * Each derived constructor then either sets a format string, attaches a converter that turns a raw
 * cell value into display text, or does both. Each converter handles only conversion of its own
 * value type to string and passes every other request to the base TypeConverter.
 */
namespace Lanrotia.NoiseSafe.Archive_Results
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;

    using Lanrotia.NoiseSafe.Application_Helper;
    using Lanrotia.NoiseSafe.String_Resources;

    /// <summary>
    /// The base constructor runs before any derived constructor, so the centred alignment applies
    /// to every column type below.
    /// </summary>
    public class ArchiveDataGridViewTextBoxColumn : Telerik.WinControls.UI.GridViewTextBoxColumn
    {
        public ArchiveDataGridViewTextBoxColumn()
        {
            this.HeaderTextAlignment = ContentAlignment.MiddleCenter;
            this.TextAlignment = ContentAlignment.MiddleCenter;
        }
    }

    public class DataGridViewBoolYesNoColumn : ArchiveDataGridViewTextBoxColumn
    {
        public DataGridViewBoolYesNoColumn()
        {
            this.DataTypeConverter = new BooleanYesNoConverter();
        }
    }

    public class DataGridViewNumericYesNoColumn : ArchiveDataGridViewTextBoxColumn
    {
        public DataGridViewNumericYesNoColumn()
        {
            this.DataTypeConverter = new NumericYesNoConverter();
        }
    }

    /// <summary>
    /// N0 rounds to zero decimals and adds group separators for the current culture, so 85.6 shows
    /// as "86 dB".
    /// </summary>
    public class DataGridView0DpDbColumn : ArchiveDataGridViewTextBoxColumn
    {
        public DataGridView0DpDbColumn()
        {
            this.FormatString = "{0:N0} dB";
        }
    }

    public class DataGridView1DpDbColumn : ArchiveDataGridViewTextBoxColumn
    {
        public DataGridView1DpDbColumn()
        {
            // Unlike the 0- and 2-decimal dB columns, this one pairs its format string with a
            // DoubleConverter.
            this.DataTypeConverter = new DoubleConverter();
            this.FormatString = "{0:N1} dB";
        }
    }
    
    public class DataGridView2DpDbColumn : ArchiveDataGridViewTextBoxColumn
    {
        public DataGridView2DpDbColumn()
        {
            this.FormatString = "{0:N2} dB";
        }
    }

    public class DataGridView0DpColumn : ArchiveDataGridViewTextBoxColumn
    {
        public DataGridView0DpColumn()
        {
            this.FormatString = "{0:N0}";
        }
    }

    public class DataGridView1DpColumn : ArchiveDataGridViewTextBoxColumn
    {
        public DataGridView1DpColumn()
        {
            this.FormatString = "{0:N1}";
        }
    }

    public class DataGridView2DpColumn : ArchiveDataGridViewTextBoxColumn
    {
        public DataGridView2DpColumn()
        {
            this.FormatString = "{0:N2}";
        }
    }

    /// <summary>
    /// The percent sign is a literal suffix, and the value is not scaled by 100 as the P specifier
    /// would do, so 12.34 shows as "12.3 %".
    /// </summary>
    public class DataGridView1DpPercentColumn : ArchiveDataGridViewTextBoxColumn
    {
        public DataGridView1DpPercentColumn()
        {
            this.FormatString = "{0:N1} %";
        }
    }

    public class DataGridViewExchangeRateColumn : ArchiveDataGridViewTextBoxColumn
    {
        public DataGridViewExchangeRateColumn()
        {
            this.DataTypeConverter = new ExchangeRateConverter();
        }
    }

    public class DataGridViewMotionColumn : ArchiveDataGridViewTextBoxColumn
    {
        public DataGridViewMotionColumn()
        {
            this.DataTypeConverter = new MotionConverter();
        }
    }

    /// <summary>
    /// This uses the System.ComponentModel DateTimeConverter rather than a converter defined here.
    /// </summary>
    public class DataGridViewDateTimeColumn : ArchiveDataGridViewTextBoxColumn
    {
        public DataGridViewDateTimeColumn()
        {
            this.DataTypeConverter = new DateTimeConverter();
        }
    }

    /// <summary>
    /// Shows a bool as Yes or No.
    /// </summary>
    public class BooleanYesNoConverter : TypeConverter
    {
        /// <summary>
        /// Only a boxed bool headed for a string goes to the shared text substitution helper. Any
        /// other value or target type goes to the base converter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is bool)
            {
                return ApplicationHelper.TypeDependentTextSubstitution(value);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Shows a number as Yes when it is 1 and as No otherwise.
    /// </summary>
    public class NumericYesNoConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Strings are excluded even though they implement IConvertible, so a text cell holding
            // "1" is not turned into Yes.
            if (destinationType == typeof(string) && value is IConvertible && !(value is string))
            {
                // The test is exact equality after widening to double. So 1 and 1.0 give Yes, and
                // 0, 2 and 0.999 give No; a bool true converts to 1.0 and also gives Yes.
                return (Convert.ToDouble(value, CultureInfo.InvariantCulture) == 1.0) ? SRGeneral.Yes : SRGeneral.No;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Shows an exchange rate as Q3 or Q5.
    /// </summary>
    public class ExchangeRateConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The type test needs the boxed enum itself, so a plain integer holding the same value
            // falls through to the base converter.
            if (destinationType == typeof(string) && value is Instrument_Interface.CumulativeRecord.EExchangeRate)
            {
                return ApplicationHelper.TypeDependentTextSubstitution(value);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Shows a motion sensor state as Moving or Stationary.
    /// </summary>
    public class MotionConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // As with the exchange rate converter, only the motion sensor enum type is
            // substituted, and every other value goes to the base converter.
            if (destinationType == typeof(string) && value is Instrument_Interface.ProfileRecord.EMotionSensor)
            {
                return ApplicationHelper.TypeDependentTextSubstitution(value);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
