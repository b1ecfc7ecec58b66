/*
 * Sizes a grid row or column from a bool, with the parameter choosing a rule. "M" shares the space
 * at 1* while the value is true, and "AL" takes 2*. "AR" stays at zero size either way. Every
 * other case, including a missing parameter, a null value and a failed cast, returns 0*, which
 * takes no space.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace CustomControl.UserClass
{
    public class BoolMiddleConvertGridLength : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (parameter != null && !string.IsNullOrWhiteSpace(parameter.ToString()))
                {
                    // The null check happens after the parameter check, so a null value with a
                    // valid parameter also collapses to 0*.
                    if (value == null) return new GridLength(0, GridUnitType.Star);

                    // A value that is not a boxed bool throws here, and the catch returns 0*.
                    bool ccValue = (bool)value;

                    switch (parameter.ToString())
                    {
                        case "M":

                            // With "M", a column next to another 1* column gets half of the star
                            // space while the value is true and none while it is false.
                            if (ccValue)
                            {
                                return new GridLength(1, GridUnitType.Star);
                            }
                            else
                            {           
                               return new GridLength(0, GridUnitType.Star);
                            }

                        // With "AR", both outcomes are zero size: true gives 0 pixels and false
                        // gives 0 stars.
                        case "AR":

                            if (ccValue)
                            {
                                return new GridLength(0, GridUnitType.Pixel);
                            }
                            else
                            {
                                return new GridLength(0, GridUnitType.Star);
                            }

                        case "AL":

                            // For example, with "AL" set to 2* beside a 1* column, this column
                            // gets two thirds of the star space.
                            if (ccValue)
                            {
                                return new GridLength(2, GridUnitType.Star);
                            }
                            else
                            {
                                return new GridLength(0, GridUnitType.Star);
                            }

                        // Unknown parameter names are matched case-sensitively and collapse the
                        // row or column.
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
        /// No value is sent back, so this converter is only for one-way bindings.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
