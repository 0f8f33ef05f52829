/*
 * Points the XML configuration helper at a fixed App.config in the machine-wide common application
 * data folder, initializes the MVVM Light dispatcher helper, then shows the DevExpress splash
 * screen as the WPF application starts. Any exception from these steps is logged through the
 * shared handler and shown in an error message box, and OnStartup then returns normally.
 */
using System;
using System.Windows;
using DevExpress.Xpf.Core;
using GalaSoft.MvvmLight.Threading;
using log4net;
using GardaLia.Core;
using GardaLia.Core.Exceptions;
using GardaLia.Core.XmlConfiguration;
using GardaLia.Hotel.ViewModel.Properties;
using DorvoTia.Properties;
using System.Windows.Threading;

namespace DorvoTia
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App
    {
        private static readonly ILog _logger;

        static App()
        {
            _logger = LogManager.GetLogger(typeof (App));
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            try
            {
                //Configuration config can't change as %CommonApplicationData%.
                string commonAppdata = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                // For example, with CommonApplicationData at C:\ProgramData this yields
                // C:\ProgramData/DorvoTia/App.config.
                string configFileName = string.Format("{0}/DorvoTia/App.config", commonAppdata);
                XmlConfigurationHelper.ConfigFileName = configFileName;

                //Initialize thread
                _logger.Info("Initialize Dispatcher");
                // DispatcherHelper captures the dispatcher of the calling thread, so this call
                // runs here on the UI thread.
                DispatcherHelper.Initialize();

                //Initialize spashscreen
                _logger.Info("Initialize SpashScreen");
                DXSplashScreen.Show<DorvoTia.Views.SplashScreen>();
            }
            catch (Exception ex)
            {
                // The error is reported but not rethrown, so the application keeps starting.
                HandleExceptionHelper.HandleOnlyErrorMessageException(ex);
                DXMessageBox.Show(ex.Message, ViewModelRes.MessageBoxSystemTitle, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
