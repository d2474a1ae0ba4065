/*
 * Turns a slider position in hours into "h:mm" text for the time display. The binding only reads,
 * so ConvertBack is never called and throws.
 */
using System;
using System.Windows.Data;

namespace Privoza.TEKNOsim.Common.UI
{
    public class TimeSliderConverter : IValueConverter
    {
        #region Constants

        private const double _TickFrequency = 1.0 / 12.0;

        #endregion

        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double hours = 0;
            double.TryParse(value.ToString(), out hours);

            // Each five-minute tick adds 0.05, so 7.5 hours gives 4.5. Floor(4.5 / 0.6) is 7 and
            // 4.5 % 0.6 is 0.3, which formats as "7.30" and shows as "7:30".
            double time = (hours / _TickFrequency) * 0.05;

            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", Math.Floor(time / 0.6) + (time % 0.6)).Replace(".", ":");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
