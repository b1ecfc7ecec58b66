using System;
using System.Windows.Data;

namespace CustomControl.UserClass
{
    /// <summary>
    /// Scales the bound number by the factor given in the parameter, for example 200 with "0.5"
    /// gives 100.
    /// </summary>
    public class DoubleConvertDouble : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Parsing uses the current thread culture, so a parameter like "0.5" may fail
                // where the decimal mark is a comma.
                if (parameter != null && value != null && !string.IsNullOrWhiteSpace(value.ToString()) && !string.IsNullOrWhiteSpace(parameter.ToString()))
                    return Convert.ToDouble(value) * (Convert.ToDouble(parameter));
                else
                    return 1;

            }
            catch
            {
                // Any failure, like a missing value or parameter, gives 1.
                return 1;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
