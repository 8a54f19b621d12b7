using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;

namespace UIFramework
{
    /// <summary>
    ///     Specifies action to perform on visual elements, or control item, when an event provider,
    ///     a project data source, is not present in current application session
    /// </summary>
    [TypeConverter(typeof(IfProviderNotPresentConverter))]
    public enum IfProviderNotPresentOption
    {
        /// <summary>
        /// No action needed
        /// </summary>
        None = 0x0,
        /// <summary>
        /// Element visibility should be set to collapse
        /// </summary>
        Hide = 0x1,
        /// <summary>
        /// Element IsEnabled property should be set to false.
        /// </summary>
        Disable = 0x2
    }
    internal class IfProviderNotPresentConverter : TypeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context,
            CultureInfo culture, object value)
        {
            // A value that is not a string becomes null here and falls through to the warning.
            var stringValue = value as string;
            IfProviderNotPresentOption ifProviderNotPresentOption;
            if (!string.IsNullOrEmpty(stringValue) &&
                Enum.TryParse(stringValue, true, out ifProviderNotPresentOption))
            {
                // None is rejected even though it parses, so only Hide or Disable, matched without
                // regard to case, are returned from here.
                if (ifProviderNotPresentOption != IfProviderNotPresentOption.None)
                    return ifProviderNotPresentOption;
            }

            // Blank, unparseable and None input all end here with a modal warning and a null
            // result, not an exception.
            MessageBox.Show("IfProviderNotPresentOption property should be Hide or Disable");
            return null;
        }
    }
}
