/*
 * Chooses a tank picture for a MultiBinding of two bools: the first selects the error variant and
 * the second selects the P variant over the L variant. The parameter "R" chooses relay-tank
 * pictures. "W" and every other non-blank name choose weighing-tank pictures. Only embedded
 * Resources bitmaps are used, each passed through BConverterB.BitmapToBitmapSource. When fewer
 * than two values are bound or a cast fails, RelayTank_P is returned; a blank parameter gives
 * null.
 */
using System;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using CustomControl.Properties;

namespace CustomControl.UserClass
{
    /// <summary>
    /// The attribute is only descriptive; the class implements IMultiValueConverter and reads two
    /// bools from the value array.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(BitmapImage))]
    public class BoolScaleConvertImage : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (parameter != null && !string.IsNullOrWhiteSpace(parameter.ToString()))
                {
                    // Fewer than two bound values skip the switch and give the plain relay tank P
                    // picture.
                    if (values.Count() > 1)
                    {
                        // An unset or non-bool first value throws here, and the catch returns
                        // RelayTank_P.
                        bool show = (bool)values[0];
                        // A true second value selects the P pictures; false selects the L
                        // pictures.
                        bool isFactTank = (bool)values[1];

                        switch (parameter.ToString())
                        {
                            // "W" and default share one section, so any unmatched name, including
                            // lowercase "r", gets weighing-tank pictures. "R" still reaches its
                            // own label, because case labels are matched by value and not by their
                            // order.
                            case "W":
                            default:
                                if (isFactTank)
                                {
                                    if (show)
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.WeighingTank_P_Error);
                                    }
                                    else
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.WeighingTank_P);
                                    }
                                }
                                else
                                {
                                    if (show)
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.WeighingTank_L_Error);
                                    }
                                    else
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.WeighingTank_L);
                                    }
                                }
                            // For example, parameter "R" with values true and false gives
                            // RelayTank_L_Error.
                            case "R":

                                if (isFactTank)
                                {
                                    if (show)
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.RelayTank_P_Error);
                                    }
                                    else
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.RelayTank_P);
                                    }
                                }
                                else
                                {
                                    if (show)
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.RelayTank_L_Error);
                                    }
                                    else
                                    {
                                        return BConverterB.BitmapToBitmapSource(Resources.RelayTank_L);
                                    }
                                }
                        }
                    }
                    else
                    {
                        return BConverterB.BitmapToBitmapSource(Resources.RelayTank_P);
                    }
                }
                else
                {
                    // With no parameter the target gets null and shows no image.
                    return null;
                }
            }
            catch (Exception)
            {
                return BConverterB.BitmapToBitmapSource(Resources.RelayTank_P);
            }
        }
        /// <summary>
        /// Only one-way use is supported; no values are rebuilt from an image.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
