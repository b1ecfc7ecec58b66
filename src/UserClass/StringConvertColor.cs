/*
 * Maps a status code, compared as text, to a SolidColorBrush. "1", "2" and "100" each get a fixed
 * RGB color, while "3", null and every other value get white.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Data;
using System.Windows.Media;

namespace CustomControl.UserClass
{
    /// <summary>
    /// Although the attribute names Color, every path returns a SolidColorBrush, so the bound
    /// property must accept a Brush.
    /// </summary>
    [ValueConversion(typeof(string), typeof(Color))]
    public class StringConvertColor : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return new SolidColorBrush(Colors.White);

            // Comparing ToString output lets an int 1 and the string "1" both match; " 1" with a
            // space does not match and gives white.
            string sValue = value.ToString();

            switch (sValue)
            {
                case "1": 
                    return new SolidColorBrush(Color.FromRgb(230,146,4));

                case "2":
                    return new SolidColorBrush(Color.FromRgb(18, 250, 177));

                case "3":
                    return new SolidColorBrush(Colors.White);

                case "100":
                    return new SolidColorBrush(Color.FromRgb(43, 52, 61));

            }

            // Unlisted codes come here and also get white.
            return new SolidColorBrush(Colors.White);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
