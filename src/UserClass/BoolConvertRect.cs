using System;
using System.Windows;
using System.Windows.Data;

namespace CustomControl.UserClass
{
    /// <summary>
    /// Places an arrow of the ccPLScale drawing (100 by 200, Themes/Generic.xaml) by PORL: true puts
    /// it on the right-hand side, false on the left-hand side.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(Rect))]
    public class BoolConvertRect : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (parameter != null && !string.IsNullOrWhiteSpace(parameter.ToString()))
                {
                    // A value that is not a bool fails the cast and lands in the catch.
                    bool bValue = (bool)value;

                    switch (parameter.ToString())
                    {
                        // The arrow to the middle bucket, under the relay tank.
                        case "PLTMB":
                            if (bValue)
                            {
                                return new Rect(60, 142, 16, 16);
                            }
                            else
                            {
                                return new Rect(24, 142, 16, 16);
                            }

                        // The arrow to the mixer, at the foot of the drawing.
                        case "PLTM":
                            if (bValue)
                            {
                                return new Rect(60, 180, 16, 16);
                            }
                            else
                            {
                                return new Rect(24, 180, 16, 16);
                            }

                        default:
                            return Rect.Empty;
                    }
                }
                else
                {
                    return Rect.Empty;
                }
            }
            catch
            {
                return Rect.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
