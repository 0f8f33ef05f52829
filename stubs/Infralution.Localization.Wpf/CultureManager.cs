// Stand-in for Infralution.Localization.Wpf (Infralution WPF localization): the CultureManager
// through which DorvoTia switches the user interface language.
using System;
using System.Globalization;
using System.Threading;

namespace Infralution.Localization.Wpf
{
    /// <summary>
    /// Holds the culture the user interface is shown in.
    /// </summary>
    public static class CultureManager
    {
        /// <summary>
        /// Raised after the user interface culture has changed.
        /// </summary>
        public static event EventHandler UICultureChanged;

        /// <summary>
        /// The user interface culture. Setting it makes it the current thread's UI culture, which the
        /// resource classes read their strings in, and raises UICultureChanged.
        /// </summary>
        public static CultureInfo UICulture
        {
            get { return Thread.CurrentThread.CurrentUICulture; }
            set
            {
                Thread.CurrentThread.CurrentUICulture = value;
                var handler = UICultureChanged;
                if (handler != null)
                {
                    handler(null, EventArgs.Empty);
                }
            }
        }
    }
}
