/*
 * Picks an icon from a VerticalAlignment value and a parameter naming another alignment. When the
 * parameter is "Center", the value chooses leftCenter, leftTop or leftBottom. When the parameter
 * names the opposite end, or names Top or Bottom while the value is Center, the vertical icon is
 * chosen. Each picture first tries an application resource keyed by its name plus "Image", then
 * the embedded bitmap passed through BConverterB.BitmapToBitmapSource. Stretch, a missing
 * parameter and other pairs give the empty image; a null parameter with Center gives a bare
 * BitmapImage.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using CustomControl.Properties;

namespace CustomControl.UserClass
{
    public class VerticalConvertImage : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // A null value goes straight to the embedded empty bitmap, without the
                // "EmptyImage" lookup.
                if (value == null) return BConverterB.BitmapToBitmapSource(Resources.Empty);

                // A string such as "Top" is not parsed; the cast throws and the catch returns the
                // empty image.
                switch ((VerticalAlignment)value)
                {
                    case VerticalAlignment.Center:
                        if (parameter != null)
                        {
                            switch (parameter.ToString())
                            {
                                // Center paired with "Center" gives the leftCenter icon.
                                case "Center":
                                    if (Application.Current.TryFindResource("leftCenterImage") != null)
                                    {
                                        return (BitmapImage)Application.Current.TryFindResource("leftCenterImage");
                                    }
                                    else
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.leftCenter);
                                    }

                                // Center paired with either "Top" or "Bottom" gives the shared
                                // vertical icon.
                                case "Top":
                                case "Bottom":
                                    if (Application.Current.TryFindResource("verticalImage") != null)
                                    {
                                        return (BitmapImage)Application.Current.TryFindResource("verticalImage");
                                    }
                                    else
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.vertical);
                                    }
                                // Any other parameter text, such as "Stretch" or "center", gives
                                // the empty image.
                                default:
                                    if (Application.Current.TryFindResource("EmptyImage") != null)
                                    {
                                        return (BitmapImage)Application.Current.TryFindResource("EmptyImage");
                                    }
                                    else
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.Empty);
                                    }
                            }
                        }
                        else
                        {
                            // With a null parameter, Center returns a new BitmapImage that has no
                            // source, while Top and Bottom return the empty image.
                            return new BitmapImage();
                        }
                    // For a Top value, "Center" gives leftTop and "Bottom" gives vertical. "Top"
                    // itself falls to default and gives the empty image, unlike Center with
                    // "Center", which has its own icon.
                    case VerticalAlignment.Top:
                        if (parameter != null)
                        {
                            switch (parameter.ToString())
                            {
                                case "Center":
                                    if (Application.Current.TryFindResource("leftTopImage") != null)
                                    {
                                        return (BitmapImage)Application.Current.TryFindResource("leftTopImage");
                                    }
                                    else
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.leftTop);
                                    }

                                case "Bottom":
                                    // As above, a found resource that is not a BitmapImage makes
                                    // the cast throw, and the catch supplies the empty image.
                                    if (Application.Current.TryFindResource("verticalImage") != null)
                                    {
                                        return (BitmapImage)Application.Current.TryFindResource("verticalImage");
                                    }
                                    else
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.vertical);
                                    }
                                default:
                                    if (Application.Current.TryFindResource("EmptyImage") != null)
                                    {
                                        return (BitmapImage)Application.Current.TryFindResource("EmptyImage");
                                    }
                                    else
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.Empty);
                                    }
                            }
                        }
                        else
                        {
                            if (Application.Current.TryFindResource("EmptyImage") != null)
                            {
                                return (BitmapImage)Application.Current.TryFindResource("EmptyImage");
                            }
                            else
                            {
                                return BConverterB.BitmapToBitmapSource(Resources.Empty);
                            }
                        }
                    // Bottom mirrors Top: "Center" gives leftBottom, "Top" gives vertical, and
                    // "Bottom" or other text gives the empty image.
                    case VerticalAlignment.Bottom:
                        if (parameter != null)
                        {
                            switch (parameter.ToString())
                            {
                                case "Center":
                                    if (Application.Current.TryFindResource("leftBottomImage") != null)
                                    {
                                        return (BitmapImage)Application.Current.TryFindResource("leftBottomImage");
                                    }
                                    else
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.leftBottom);
                                    }

                                case "Top":
                                    if (Application.Current.TryFindResource("verticalImage") != null)
                                    {
                                        return (BitmapImage)Application.Current.TryFindResource("verticalImage");
                                    }
                                    else
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.vertical);
                                    }
                                default:
                                    if (Application.Current.TryFindResource("EmptyImage") != null)
                                    {
                                        return (BitmapImage)Application.Current.TryFindResource("EmptyImage");
                                    }
                                    else
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.Empty);
                                    }
                            }
                        }
                        else
                        {
                            if (Application.Current.TryFindResource("EmptyImage") != null)
                            {
                                return (BitmapImage)Application.Current.TryFindResource("EmptyImage");
                            }
                            else
                            {
                                return BConverterB.BitmapToBitmapSource(Resources.Empty);
                            }
                        }
                    // Stretch gives the empty image whatever the parameter is.
                    case VerticalAlignment.Stretch:
                        if (Application.Current.TryFindResource("EmptyImage") != null)
                        {
                            return (BitmapImage)Application.Current.TryFindResource("EmptyImage");
                        }
                        else
                        {
                            return BConverterB.BitmapToBitmapSource(Resources.Empty);
                        }
                    // All four named VerticalAlignment values have their own cases, so only a
                    // number outside the enum reaches this branch.
                    default:
                        if (Application.Current.TryFindResource("EmptyImage") != null)
                        {
                            return (BitmapImage)Application.Current.TryFindResource("EmptyImage");
                        }
                        else
                        {
                            return BConverterB.BitmapToBitmapSource(Resources.Empty);
                        }
                }


            }
            catch
            {
                // The type test keeps a non-BitmapImage "EmptyImage" resource from throwing again
                // inside the catch.
                if (Application.Current.TryFindResource("EmptyImage") is BitmapImage)
                {
                    return (BitmapImage)Application.Current.TryFindResource("EmptyImage");
                }
                else
                {
                    return BConverterB.BitmapToBitmapSource(Resources.Empty);
                }
            }

        }


        /// <summary>
        /// No alignment is rebuilt from an image, so this converter is only for one-way bindings.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
