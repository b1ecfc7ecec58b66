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
                // The parameter is read with a dot as the decimal mark, whatever the thread
                // culture, so "0.5" stays a half where the decimal mark is a comma.
                if (parameter != null && value != null && !string.IsNullOrWhiteSpace(value.ToString()) && !string.IsNullOrWhiteSpace(parameter.ToString()))
                    return Convert.ToDouble(value) * (Convert.ToDouble(parameter, System.Globalization.CultureInfo.InvariantCulture));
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
