/*
 * Implements the DevExpress splash screen contract with a plain window. The progress bar starts
 * indeterminate, Progress sets its value, SetProgressState switches between indeterminate and
 * value display, and CloseSplashScreen closes the window.
 */
using System.Windows;
using DevExpress.Xpf.Core;

namespace DorvoTia.Views
{
    /// <summary>
    /// Interaction logic for SplashScreen.xaml
    /// </summary>
    public partial class SplashScreen : Window, ISplashScreen
    {
        public SplashScreen()
        {
            InitializeComponent();
            SetProgressState(true);
        }

        public void Progress(double value)
        {
            progressBar.Value = value;
        }

        public void CloseSplashScreen()
        {
            Close();
        }

        public void SetProgressState(bool isIndeterminate)
        {
            progressBar.IsIndeterminate = isIndeterminate;
        }
    }
}
