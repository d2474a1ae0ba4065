/*
 * Checks that a text box holds a number, in the current culture, within given limits.
 */
using System.Windows.Controls;

namespace Privoza.TEKNOsim.Common.UI
{
    public static class TextBoxExtensions
    {
        public static string IsValidDouble(this TextBox textBox, double minimum, double maximum)
        {
            double value;
            // Both limits are allowed; the message follows the language that Language has set.
            if (double.TryParse(textBox.Text, out value) && value >= minimum && value <= maximum)
                return string.Empty;
            return string.Format(Language.Instance["InvalidDouble"], minimum, maximum);
        }
    }
}
