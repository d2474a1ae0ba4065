/*
 * Gets the application's one active window, or null when none is active; SingleOrDefault throws if
 * several report IsActive.
 */
using System.Linq;
using System.Windows;

namespace Privoza.TEKNOsim.Common.UI
{
    public static class WindowHelper
    {
        public static Window Active
        {
            get
            {
                return Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive);
            }
        }
    }
}
