/*
 * One-way binding converter that reduces a path to its file name with extension; for example, a
 * value ending in "\docs\plan.pdf" becomes "plan.pdf". A null value passes through as null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Shapes;
using System.Globalization;

namespace UIFramework.PdfImport.Converters
{
    public class PathGetFileNameConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return null;

            // Debug-only check that the binding target is a string; release builds skip it.
            System.Diagnostics.Debug.Assert(string.Compare(targetType.Name, "String") == 0);

            return System.IO.Path.GetFileName(value.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
