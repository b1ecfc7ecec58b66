/*
 * Turns a bool binding value into an image, with the converter parameter naming which pair of
 * pictures to choose from. For most names the code first looks for an application-wide resource
 * keyed by the name plus "Image", or plus "_tImage" when the value is true. When that key is not
 * found, it passes the matching bitmap from the project Resources through
 * BConverterB.BitmapToBitmapSource. A null value, a blank or unknown parameter and any exception
 * all end in the empty image. ConvertBack only returns null, so the converter works in one
 * direction.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using CustomControl.Properties;

namespace CustomControl.UserClass
{
    /// <summary>
    /// The attribute only describes the conversion for designers and tools; the method returns
    /// object, so either a resource BitmapImage or the BitmapToBitmapSource result reaches the
    /// target.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(BitmapImage))]
    public class BoolConvertImage : IValueConverter
    {
        /// <summary>
        /// Convert is implemented explicitly, so it can be reached only through IValueConverter,
        /// which is how a WPF binding calls it; ConvertBack below is public.
        /// </summary>
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // A null value, for example before the binding source is set, goes straight to the
                // embedded empty bitmap and skips the "EmptyImage" resource lookup that the other
                // empty paths try first.
                if (value == null) return BConverterB.BitmapToBitmapSource(Resources.Empty);

                // This is an unboxing cast, so a value that is not a boxed bool, such as the
                // string "True", throws InvalidCastException and the catch returns the empty
                // image.
                bool bValue = (bool)value;

                // A null, empty or whitespace parameter skips the switch and goes to the else
                // branch, which returns the empty image.
                if (parameter != null && !string.IsNullOrWhiteSpace(parameter.ToString()))
                {
                    // Names are matched exactly and case-sensitively, so "light" does not match
                    // "Light" and falls through to default.
                    switch (parameter.ToString())
                    {
                        case "Mixinghopper":

                            if (bValue)
                            {
                                // Trying the resource first lets an application replace the
                                // picture by putting a BitmapImage under this key in its
                                // resources. The lookup runs twice, once for the test and once for
                                // the return. If the key holds something other than a BitmapImage,
                                // the cast throws and the catch returns the empty image.
                                if (Application.Current.TryFindResource("Mixinghopper_tImage") != null)
                                {
                                    return (BitmapImage)Application.Current.TryFindResource("Mixinghopper_tImage");
                                }
                                else
                                {
                                    // This is reached only when no resource with the key is found
                                    // anywhere in the application's resource scope.
                                    return BConverterB.BitmapToBitmapSource(Resources.Mixinghopper_t);
                                }
                            }
                            else
                            {
                                if (Application.Current.TryFindResource("MixinghopperImage") != null)
                                {
                                    return (BitmapImage)Application.Current.TryFindResource("MixinghopperImage");
                                }
                                else
                                {
                                    return BConverterB.BitmapToBitmapSource(Resources.Mixinghopper);
                                }
                            }

                        // "Light", "CoolPump" and "Tank" repeat the same pattern: for true, the
                        // "_tImage" key or the "_t" bitmap; for false, the "Image" key or the
                        // plain bitmap.
                        case "Light":
                            if (bValue)
                            {
                                if (Application.Current.TryFindResource("Light_tImage") != null)
                                {
                                    return (BitmapImage)Application.Current.TryFindResource("Light_tImage");
                                }
                                else
                                {
                                    return BConverterB.BitmapToBitmapSource(Resources.Light_t);
                                }
                            }
                            else
                            {
                                if (Application.Current.TryFindResource("LightImage") != null)
                                {
                                    return (BitmapImage)Application.Current.TryFindResource("LightImage");
                                }
                                else
                                {
                                    return BConverterB.BitmapToBitmapSource(Resources.Light);
                                }
                            }
                        case "CoolPump":
                            if (bValue)
                            {
                                if (Application.Current.TryFindResource("CoolPump_tImage") != null)
                                {
                                    return (BitmapImage)Application.Current.TryFindResource("CoolPump_tImage");
                                }
                                else
                                {
                                    return BConverterB.BitmapToBitmapSource(Resources.CoolPump_t);
                                }
                            }
                            else
                            {
                                if (Application.Current.TryFindResource("CoolPumpImage") != null)
                                {
                                    return (BitmapImage)Application.Current.TryFindResource("CoolPumpImage");
                                }
                                else
                                {
                                    return BConverterB.BitmapToBitmapSource(Resources.CoolPump);
                                }
                            }
                        case "Tank":
                            if (bValue)
                            {
                                if (Application.Current.TryFindResource("Tank_tImage") != null)
                                {
                                    return (BitmapImage)Application.Current.TryFindResource("Tank_tImage");
                                }
                                else
                                {
                                    return BConverterB.BitmapToBitmapSource(Resources.Tank_t);
                                }
                            }
                            else
                            {
                                if (Application.Current.TryFindResource("TankImage") != null)
                                {
                                    return (BitmapImage)Application.Current.TryFindResource("TankImage");
                                }
                                else
                                {
                                    return BConverterB.BitmapToBitmapSource(Resources.Tank);
                                }
                            }
                        // "MATank" shows the same true picture as "Tank", but for false it shows
                        // the empty image instead of the plain tank, so nothing visible is drawn
                        // while the value is false.
                        case "MATank":
                            if (bValue)
                            {
                                if (Application.Current.TryFindResource("Tank_tImage") != null)
                                {
                                    return (BitmapImage)Application.Current.TryFindResource("Tank_tImage");
                                }
                                else
                                {
                                    return BConverterB.BitmapToBitmapSource(Resources.Tank_t);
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
                        // "SuctionPause" has a picture only for true; false gives the empty image,
                        // so the icon appears only while the flag is set.
                        case "SuctionPause":
                            if (bValue)
                            {
                                if (Application.Current.TryFindResource("SuctionPauseImage") != null)
                                {
                                    return (BitmapImage)Application.Current.TryFindResource("SuctionPauseImage");
                                }
                                else
                                {
                                    return BConverterB.BitmapToBitmapSource(Resources.SuctionPause);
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
                        // "InitiateMode" uses the valve pictures: "valve_tImage" or valve_t for
                        // true, and "valveImage" or valve for false.
                        case "InitiateMode":
                            if (bValue)
                            {
                                if (Application.Current.TryFindResource("valve_tImage") != null)
                                {
                                    return (BitmapImage)Application.Current.TryFindResource("valve_tImage");
                                }
                                else
                                {
                                    return BConverterB.BitmapToBitmapSource(Resources.valve_t);
                                }
                            }
                            else
                            {
                                if (Application.Current.TryFindResource("valveImage") != null)
                                {
                                    return (BitmapImage)Application.Current.TryFindResource("valveImage");
                                }
                                else
                                {
                                    return BConverterB.BitmapToBitmapSource(Resources.valve);
                                }
                            }
                        // "TB", "TMB" and "TM" share one arrow pair and skip the resource lookup,
                        // so an application cannot override these pictures through its resources.
                        case "TB":
                        case "TMB":
                        case "TM":
                            if (bValue)
                            {
                                return BConverterB.BitmapToBitmapSource(Resources.Arrow8g);
                            }
                            else
                            {
                                return BConverterB.BitmapToBitmapSource(Resources.Arrow8w);
                            }
                        // "AM" also reads only embedded bitmaps: true gives AUTO and false gives
                        // MANUAL.
                        case "AM":
                            if (bValue)
                            {
                                return BConverterB.BitmapToBitmapSource(Resources.AUTO);
                            }
                            else
                            {
                                return BConverterB.BitmapToBitmapSource(Resources.MANUAL);
                            }
                        // Any other non-blank name gives the empty image, whatever the value is.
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
                    // This branch is reached when the parameter is missing or blank.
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
                // This test uses "is BitmapImage" rather than a null check, so a resource of
                // another type under "EmptyImage" cannot make this cast throw again inside the
                // catch; in that case the embedded empty bitmap is returned instead.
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
        /// No reverse conversion is done; any binding that uses this converter only pushes values
        /// from the source to the target.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
