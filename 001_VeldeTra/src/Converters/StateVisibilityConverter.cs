using System;
using System.Globalization;
using Xamarin.Forms;

namespace VeldeTra.Converters
{
    /// <summary>
    /// True when the bound state (a page state, an orientation, or a bool) reads the same as the
    /// converter parameter, ignoring case.
    /// </summary>
    public class StateVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            string.Equals(value?.ToString(), parameter?.ToString(), StringComparison.OrdinalIgnoreCase);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
