/*
 * Turns a bool into one of two manual-button pictures. It prefers the application resources
 * "ManualButtonTImage" for true and "ManualButtonFImage" for false, and falls back to the embedded
 * bitmaps passed through BConverterB.BitmapToBitmapSource.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using CustomControl.Properties;

namespace CustomControl.UserClass
{
    [ValueConversion(typeof(bool), typeof(BitmapImage))]
    public class ManualBoolConvertImage : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // A null value looks up the key "Empty", not "EmptyImage", and casts it. If the
                // key is missing, the cast of null yields null, so no image is shown.
                if (value == null) return (BitmapImage)Application.Current.TryFindResource("Empty");

                // A value that is not a boxed bool throws, and the catch returns null.
                bool bValue = (bool)value;

                if (bValue)
                {
                    // The lookup runs twice. A resource of another type under this key makes the
                    // cast throw, and the catch then returns null.
                    if (Application.Current.TryFindResource("ManualButtonTImage") != null)
                    {
                        return (BitmapImage)Application.Current.TryFindResource("ManualButtonTImage");
                    }
                    else
                    {
                        return BConverterB.BitmapToBitmapSource(Resources.ManualButtonT);
                    }

                }
                else
                {
                    if (Application.Current.TryFindResource("ManualButtonFImage") != null)
                    {
                        return (BitmapImage)Application.Current.TryFindResource("ManualButtonFImage");
                    }
                    else
                    {
                        return BConverterB.BitmapToBitmapSource(Resources.ManualButtonF);
                    }
                }
            }
            catch
            {
                // Unlike the other image converters, a failure here gives null rather than an
                // empty picture.
                return null;
            }
        }

        /// <summary>
        /// Nothing is converted back; this converter is only for one-way bindings.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
