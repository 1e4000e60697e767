using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace cyneVex.Tools.SlideShow.Converters
{
    /// <summary>
    /// FullScreen on maximises the window; off gives it its normal size.
    /// </summary>
    public class FullScreenToWindowState : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (bool)value ? WindowState.Maximized : WindowState.Normal;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
