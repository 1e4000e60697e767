using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace cyneVex.Tools.SlideShow.Converters
{
    /// <summary>
    /// FullScreen on takes the window's border and title bar away; off gives them back.
    /// </summary>
    public class FullScreenToWindowStyle : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (bool)value ? WindowStyle.None : WindowStyle.SingleBorderWindow;
        }

        /// <summary>
        /// A window given its border back, as any key does, leaves full screen.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (WindowStyle)value == WindowStyle.None;
        }
    }
}
