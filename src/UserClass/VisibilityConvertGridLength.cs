/*
 * Sizes a grid row or column from a Visibility value. With the parameter "M", Visible and Hidden
 * take 1* of the star space and Collapsed takes 0*. Any other parameter, a null value or a failed
 * cast gives 0*.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace CustomControl.UserClass
{
    public class VisibilityConvertGridLength : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (parameter != null && !string.IsNullOrWhiteSpace(parameter.ToString()))
                {
                    if (value == null) return new GridLength(0, GridUnitType.Star);

                    // A value that is not a boxed Visibility throws here, and the catch returns
                    // 0*.
                    Visibility cc = (Visibility)value;

                    switch (parameter.ToString())
                    {
                        case "M":
                            switch (cc)
                            {
                                // Hidden keeps its 1* share like Visible, so the row or column
                                // still takes space while its content is hidden; only Collapsed
                                // frees the space.
                                case Visibility.Visible:
                                case Visibility.Hidden:
                                    return new GridLength(1, GridUnitType.Star);
                                default:                                
                                    return new GridLength(0, GridUnitType.Star);
                            }
                        // Parameter names other than "M" always collapse the row or column,
                        // whatever the visibility is.
                        default:
                            return new GridLength(0, GridUnitType.Star);
                    }
                }
                else
                {
                    return new GridLength(0, GridUnitType.Star);
                }

            }
            catch
            {
                return new GridLength(0, GridUnitType.Star);
            }

        }


        /// <summary>
        /// Only one-way use is supported; no visibility is rebuilt from a size.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
