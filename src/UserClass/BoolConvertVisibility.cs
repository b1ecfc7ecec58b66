/*
 * Maps a bool to Visibility, with the converter parameter saying which bool means visible. The
 * result is Visible only when the value equals the parameter read as a bool. A missing or blank
 * input, or any failed conversion, gives Collapsed.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace CustomControl.UserClass
{
    public class BoolConvertVisibility : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Both the value and the parameter must be present and non-blank; otherwise the
                // element is collapsed.
                if (parameter != null && value != null && !string.IsNullOrWhiteSpace(value.ToString()) && !string.IsNullOrWhiteSpace(parameter.ToString()))
                {
                    bool ccValue = (bool)value;
                    // Convert.ToBoolean accepts the strings "True" and "False" in any case. A
                    // string parameter such as "1" or "yes" throws FormatException, which the
                    // catch turns into Collapsed.
                    bool ccBool = Convert.ToBoolean(parameter);

                    // For example, value true with parameter "False" gives Collapsed, and value
                    // false with parameter "False" gives Visible.
                    if (ccValue)
                    {
                        if (ccBool)
                        {
                            return Visibility.Visible;
                        }
                        else
                        {
                            return Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        if (ccBool)
                        {
                            return Visibility.Collapsed;
                        }
                        else
                        {
                            return Visibility.Visible;
                        }
                    }

                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
            catch
            {
                return Visibility.Collapsed;
            }

        }

        /// <summary>
        /// Only one-way use is supported, since no bool is rebuilt from a Visibility.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
