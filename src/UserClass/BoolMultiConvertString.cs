/*
 * Picks one of several bound strings for a MultiBinding, using bool flags at the front of the
 * value array and a layout chosen by the parameter. The bools come first and the candidate strings
 * follow in a fixed order. A blank parameter, fewer than two values or an unknown name gives an
 * empty string. Any failed cast or index gives null.
 */
using System;
using System.Linq;
using System.Windows.Data;

namespace CustomControl.UserClass
{
    public class BoolMultiConvertString : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (parameter != null && !string.IsNullOrWhiteSpace(parameter.ToString()))
                {
                    // This check only makes sure there are at least two values; the cases below
                    // read more. For example, "ccWoBatch" reads index 2, so if only two values are
                    // bound the index throws and the catch returns null.
                    if (values.Count() > 1)
                    {
                        switch(parameter.ToString()) 
                        {
                            case "ccWoBatch":

                                // The order is: flag, work-order text, batch text. A true flag
                                // shows the batch text. A null string passes through the cast as
                                // null, but a null or unset first value fails the bool cast.
                                bool ccWoBatch = (bool)values[0]; string sWO = (string)values[1]; string sBatch = (string)values[2];

                                if (ccWoBatch)
                                {
                                    return sBatch;
                                }
                                else
                                {
                                    return sWO;
                                }
                            case "ccWoBatchBT":

                                bool ccWoBatchBT = (bool)values[0]; string sWOBT = (string)values[1]; string sAggregateCodeBT = (string)values[2]; string sWeightBT = (string)values[3];

                                if (ccWoBatchBT)
                                {
                                    // For example, "W1", "A2" and "5" give "W1/A2/5"; a null part
                                    // is joined as an empty piece.
                                    return sWOBT + "/" + sAggregateCodeBT + "/" + sWeightBT;
                                }
                                else
                                {
                                    return sWOBT;
                                }
                                
                            // This case expects twelve values: six flags at indexes 0 to 5, then
                            // their six strings at 6 to 11, in the same order.
                            case "ccSRun": 

                                bool ccSRun = (bool)values[0]; bool ccStart = (bool)values[1];
                                bool ccHold = (bool)values[2];   bool ccResume = (bool)values[3];
                                bool ccComplete = (bool)values[4];   bool ccManual = (bool)values[5];

                                string sSRunStr = (string)values[6]; string sStart = (string)values[7]; string sHold = (string)values[8];
                                string sResume = (string)values[9];  string sComplete = (string)values[10];  string sManual = (string)values[11];

                                // Manual or Complete wins over every other flag and shows the
                                // manual text.
                                if (ccManual || ccComplete) { return sManual; }

                                // Each active state shows the text of the next step. For example,
                                // when Start is set but Hold and Resume are not, the hold text is
                                // returned. When no flag is set, the start text is shown.
                                if (ccResume) { return sComplete; }
                                else if (ccHold) { return sResume; }
                                else if (ccStart) { return sHold; }
                                else if (ccSRun) { return sSRunStr; }
                                else { return sStart; }                            
                        }

                        // An unknown parameter name ends here with an empty string.
                        return "";
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            catch (Exception)
            {
                // The catch gives null, while the other failure paths give an empty string.
                return null;
            }
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
