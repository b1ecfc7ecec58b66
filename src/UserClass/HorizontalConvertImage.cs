/*
 * Two WPF value converters that turn a bound value into an image. HorizontalConvertImage chooses
 * from a HorizontalAlignment and a string converter parameter, and SuctionIntConvertImage chooses
 * from an integer code. Most branches first look up a keyed resource with
 * Application.Current.TryFindResource and cast it to BitmapImage. When that key is not found, they
 * fall back to a bitmap from the project's Resources class, passed through
 * BConverterB.BitmapToBitmapSource. An exception inside Convert is caught and answered with the
 * empty image. ConvertBack returns null, so both converters are meant for one-way bindings.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using CustomControl.Properties;

namespace CustomControl.UserClass
{
    /// <summary>
    /// Maps an alignment plus a parameter of "center", "left" or "right" to one of four images
    /// (Bottomcenter, across, rightBottom, leftBottom) or to the empty image.
    /// </summary>
    public class HorizontalConvertImage : IValueConverter
    {
        /// <summary>
        /// The application resource with a given key wins over the built-in bitmap, so a theme can
        /// replace any image by defining that key.
        /// </summary>
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // A null value skips the resource lookup and uses the built-in empty bitmap
                // directly.
                if (value == null) return BConverterB.BitmapToBitmapSource(Resources.Empty);

                // A value that cannot be unboxed as HorizontalAlignment throws here, and the catch
                // block answers with the empty image.
                switch ((HorizontalAlignment)value)
                {
                    case HorizontalAlignment.Center:
                        // With Center, parameter "center" gives Bottomcenter and "left" or "right"
                        // gives across. Any other parameter, or a null one, falls through to the
                        // empty image below.
                        if (parameter != null)
                        {
                            // The match is on the exact lowercase text, so a parameter of "Center"
                            // matches no case.
                            switch (parameter.ToString())
                            {
                                case "center":
                                    if (Application.Current.TryFindResource("BottomcenterImage") != null)
                                    {
                                        return (BitmapImage)Application.Current.TryFindResource("BottomcenterImage");
                                    }
                                    else
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.Bottomcenter);
                                    }

                                case "left":
                                case "right":
                                    if (Application.Current.TryFindResource("acrossImage") != null)
                                    {
                                        return (BitmapImage)Application.Current.TryFindResource("acrossImage");
                                    }
                                    else
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.across);
                                    }
                            }
                        }

                        // This is reached when the parameter is null or matches none of the cases
                        // above.
                        if (Application.Current.TryFindResource("EmptyImage") != null)
                        {
                            return (BitmapImage)Application.Current.TryFindResource("EmptyImage");
                        }
                        else
                        {
                            return BConverterB.BitmapToBitmapSource(Resources.Empty);
                        }

                    // With Left, parameter "center" gives rightBottom and "left" gives across. For
                    // example, Left with "center" returns the rightBottomImage resource if it is
                    // defined, otherwise Resources.rightBottom.
                    case HorizontalAlignment.Left:
                        if (parameter != null)
                        {
                            switch (parameter.ToString())
                            {
                                case "center":
                                    if (Application.Current.TryFindResource("rightBottomImage") != null)
                                    {
                                        return (BitmapImage)Application.Current.TryFindResource("rightBottomImage");
                                    }
                                    else
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.rightBottom);
                                    }
                                case "left":
                                    if (Application.Current.TryFindResource("acrossImage") != null)
                                    {
                                        return (BitmapImage)Application.Current.TryFindResource("acrossImage");
                                    }
                                    else
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.across);
                                    }
                            }

                            // A non-null parameter that is not handled above, such as "right"
                            // under Left, ends here with the empty image.
                            if (Application.Current.TryFindResource("EmptyImage") != null)
                            {
                                return (BitmapImage)Application.Current.TryFindResource("EmptyImage");
                            }
                            else
                            {
                                return BConverterB.BitmapToBitmapSource(Resources.Empty);
                            }
                        }

                        // With Left and a null parameter, the result is a new, blank BitmapImage
                        // rather than the empty resource.
                        return new BitmapImage();
                    // Right mirrors Left: "center" gives leftBottom and "right" gives across.
                    // "left" falls to the empty image below.
                    case HorizontalAlignment.Right:
                        if (parameter != null)
                        {
                            switch (parameter.ToString())
                            {
                                case "center":
                                    if (Application.Current.TryFindResource("leftBottomImage") != null)
                                    {
                                        return (BitmapImage)Application.Current.TryFindResource("leftBottomImage");
                                    }
                                    else
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.leftBottom);
                                    }
                                case "right":
                                    if (Application.Current.TryFindResource("acrossImage") != null)
                                    {
                                        return (BitmapImage)Application.Current.TryFindResource("acrossImage");
                                    }
                                    else
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.across);
                                    }
                            }

                            if (Application.Current.TryFindResource("EmptyImage") != null)
                            {
                                return (BitmapImage)Application.Current.TryFindResource("EmptyImage");
                            }
                            else
                            {
                                return BConverterB.BitmapToBitmapSource(Resources.Empty);
                            }
                        }

                        // With Right and a null parameter, the built-in empty bitmap is returned
                        // without first trying the EmptyImage resource.
                        return BConverterB.BitmapToBitmapSource(Resources.Empty);


                    // Stretch, together with any alignment value outside the named members, yields
                    // the empty image.
                    default:
                    case HorizontalAlignment.Stretch:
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
                // A pattern check is used here instead of a cast, so a resource under this key
                // that is not a BitmapImage leads to the built-in bitmap. That avoids a second
                // InvalidCastException.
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
        /// No reverse mapping exists, so a two-way binding writes null back to its source.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Maps the state codes 0, 10, 20 and 30 to the images SuctionStop, SuctionStart,
    /// SuctionRunning and SuctionClear. Every other code gives the empty image.
    /// </summary>
    public class SuctionIntConvertImage : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Unlike HorizontalConvertImage, a null value here tries the EmptyImage resource
                // before the built-in bitmap.
                if (value == null)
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

                // The value must be a boxed int. A long or double throws InvalidCastException
                // here, and the catch block returns the empty image.
                switch ((int)value)
                {
                    // The codes are compared exactly, so a value between the listed codes has no
                    // image of its own.
                    case 0:
                        if (Application.Current.TryFindResource("SuctionStopImage") != null)
                        {
                            return (BitmapImage)Application.Current.TryFindResource("SuctionStopImage");
                        }
                        else
                        {
                            return BConverterB.BitmapToBitmapSource(Resources.SuctionStop);
                        }

                    case 10:
                        if (Application.Current.TryFindResource("SuctionStartImage") != null)
                        {
                            return (BitmapImage)Application.Current.TryFindResource("SuctionStartImage");
                        }
                        else
                        {
                            return BConverterB.BitmapToBitmapSource(Resources.SuctionStart);
                        }

                    case 20:
                        if (Application.Current.TryFindResource("SuctionRunningImage") != null)
                        {
                            return (BitmapImage)Application.Current.TryFindResource("SuctionRunningImage");
                        }
                        else
                        {
                            return BConverterB.BitmapToBitmapSource(Resources.SuctionRunning);
                        }

                    case 30:
                        if (Application.Current.TryFindResource("SuctionClearImage") != null)
                        {
                            return (BitmapImage)Application.Current.TryFindResource("SuctionClearImage");
                        }
                        else
                        {
                            return BConverterB.BitmapToBitmapSource(Resources.SuctionClear);
                        }

                    // For example, a value of 15 or -1 matches no case and lands here.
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
                // The same fallback as in HorizontalConvertImage: a resource under EmptyImage is
                // used only when it really is a BitmapImage.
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
        /// This always returns null, matching HorizontalConvertImage.ConvertBack.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

}
