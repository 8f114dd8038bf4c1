using System;
using System.Globalization;
using Xamarin.Forms;

namespace VeldeTra.Converters
{
    /// <summary>Fills a status light: the normal dial colour when on, the alarm colour when off.</summary>
    public class StatusColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            new SolidColorBrush((Color)Application.Current.Resources[value is true ? "dialNormal" : "dialAlarm"]);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
