// Stand-in for DevExpress.Xpf.Core (DevExpress WPF Core): DXWindow, DXMessageBox, ThemeManager,
// the splash screen manager and the tab control, on plain WPF.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/core", "DevExpress.Xpf.Core")]
[assembly: XmlnsPrefix("http://schemas.devexpress.com/winfx/2008/xaml/core", "dx")]

namespace DevExpress.Xpf.Core
{
    /// <summary>
    /// The themed window; here a plain WPF window.
    /// </summary>
    public class DXWindow : Window
    {
    }

    /// <summary>
    /// Message box; hands on to the WPF MessageBox.
    /// </summary>
    public static class DXMessageBox
    {
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return MessageBox.Show(messageBoxText, caption, button, icon);
        }
    }

    /// <summary>
    /// Keeps the name of the theme the application asked for; the stand-in has no themes to apply.
    /// </summary>
    public static class ThemeManager
    {
        public static string ApplicationThemeName { get; set; }
    }

    /// <summary>
    /// A window that can serve as a splash screen.
    /// </summary>
    public interface ISplashScreen
    {
        void Progress(double value);
        void CloseSplashScreen();
        void SetProgressState(bool isIndeterminate);
    }

    /// <summary>
    /// Shows one splash screen window at a time and closes it.
    /// </summary>
    public static class DXSplashScreen
    {
        private static ISplashScreen _splashScreen;

        public static void Show<T>() where T : Window, ISplashScreen, new()
        {
            Close();
            var window = new T();
            // The splash screen must not become the application's main window: the window the
            // application opens next is.
            if (Application.Current != null && Application.Current.MainWindow == window)
            {
                Application.Current.MainWindow = null;
            }

            _splashScreen = window;
            window.Show();
        }

        public static void Close()
        {
            if (_splashScreen == null)
            {
                return;
            }

            _splashScreen.CloseSplashScreen();
            _splashScreen = null;
        }
    }

    public class DXTabControl : TabControl
    {
    }

    public class DXTabItem : TabItem
    {
    }
}
