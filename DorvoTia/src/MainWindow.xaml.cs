/*
 * Main hotel window for the program: the constructor stops the application on configuration errors
 * or an invalid license, installs the database, builds the UI, subscribes to messenger traffic and
 * registers global commands. The Loaded handler then runs the login dialog, fills the arrivals and
 * departures panels and starts background workers. Other views talk to the window through MVVM
 * Light messages to show errors, open edit windows, change theme and culture, restart or exit. The
 * _closeImmediately flag is shared by these paths and lets the Closing handler skip its
 * confirmation question.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows;

using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Scheduler;
using GalaSoft.MvvmLight.Messaging;
using InstallDatabase;
using Infralution.Localization.Wpf;
using log4net;
using Manco.Licensing;
using GardaLia.Core.Exceptions;
using GardaLia.Core.XmlConfiguration;
using GardaLia.Hotel.Dal;
using GardaLia.Hotel.Dal.Repositories;
using GardaLia.Hotel.ViewModel;
using GardaLia.Hotel.ViewModel.Enums;
using GardaLia.Hotel.ViewModel.Messages;
using DorvoTia.Properties;
using DorvoTia.Views;
using BaseWindow = DorvoTia.Views.BaseWindow;

namespace DorvoTia
{
	[System.ComponentModel.LicenseProvider(typeof(LicenseProvider))]
	public partial class MainWindow : BaseWindow, IMainWindow, ILicenseKeyProvider 
	{
        /// <summary>
        /// Its workers are set up and started from the Loaded handler, and only after a successful
        /// login that produced a configuration.
        /// </summary>
        private readonly WorkerManager _workerManager = new WorkerManager();
		private static readonly ILog _logger = LogManager.GetLogger(typeof(App));
		private const string ImagePath = "pack://application:,,/Images/{0}.ico";
		private License _license;
		/// <summary>
		/// When true, the Closing handler lets the window close without asking. The license
		/// failure, invalid-connection and immediate-exit paths set it, and so does the restart
		/// message with its own flag.
		/// </summary>
		private bool _closeImmediately;

        #region locker
        /// <summary>
        /// Serializes SetUpUserProfile so theme, culture and status-bar updates from different
        /// callers do not interleave.
        /// </summary>
        private readonly object _locker = new object();
        #endregion

	    public MainWindow()
		{
            if (XmlConfigurationHelper.HasErrors)
			{
				Application.Current.Shutdown();
				return;
			}

			// CheckLicense may show the license dialog, so _license is checked again afterwards. A
			// null license means validation threw.
			CheckLicense();
			if (_license == null || !_license.IsValid)
			{
				_closeImmediately = true;
				Application.Current.Shutdown();
				return;
			}

			// Throwaway scheduler and grid instances are created before InitializeComponent. The
			// objects are not kept.
			new SchedulerControl();
			new GridControl();

			var connection = XmlConfigurationHelper.GetDefaultConnection();
			if (connection == null)
			{
				// Returns without InitializeComponent or a shutdown request, and _closeImmediately
				// stays false.
				DXMessageBox.Show(DorvoTiaRes.AppConfigInvalidFileFormat, DorvoTiaRes.AppConfigTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
				return;
			}

			try
			{
                // Remains true only when InstallDatabase throws InstallDatabaseException. In that
                // case databaseMessage holds the error text and startup still continues.
                bool isFirstChance = true;
                string databaseMessage = string.Empty;
                try
                {
                    var helper = new InstallDatabaseHelper();
                    // The current UI culture's LCID is passed so the installer can use the user's
                    // language.
                    helper.InstallDatabase(connection, System.Threading.Thread.CurrentThread.CurrentUICulture.LCID);
                    isFirstChance = false;
			    }
                catch (InstallDatabaseException ex)
                {
                    HandleExceptionHelper.HandleException(ex);
                    databaseMessage = ex.Message;
                }

				_logger.Info("Initialize component");
				InitializeComponent();

                _logger.Info("Register messenger");
                // Must run after InitializeComponent, because the handlers touch named controls
                // such as the status bar items.
                RegisterMessenger();
                                
				_logger.Info("Initialize event handlers");
				InitializeEventHandlers();

				_logger.Info("Initialize or load values");
				InitializeOrLoadValues();

				_logger.Info("Register commands");
				GlobalCommands.Instance.RegisterCommands();

                if (isFirstChance)
                {
                    // wyświetl błąd jak już reszta wystartuje                    
                    GuiMessageHelper.ErrorMessage(databaseMessage, false);                    
                }
            }
			catch (Exception ex)
			{
				HandleExceptionHelper.HandleException(ex);
			    GuiMessageHelper.ErrorMessage(ex.Message, false);
			}
		}

        protected override System.Windows.Controls.Control DefaultFocusControl
        {
            // Returns a new control each time. It is not part of the visual tree.
            get { return new System.Windows.Controls.Control(); }
        }

        protected override string ViewNamespace
        {
            get { return string.Empty; }
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            // Ignores the passed locator and clears the main view model through the static method.
            ViewModelLocator.ClearMain();
        }

		private void InitializeOrLoadValues()
		{
			// Publishes this window to the static helpers that OpenView and other views use to
			// find the owner window.
			GuiWindowHelper.MainWindow = this;
			WindowManager.MainWindow = this;     
		}

		private void InitializeEventHandlers()
		{
			// Order matters: the splash screen is closed before the modal login dialog so it does
			// not cover the dialog. The panels and workers are only created once login returns
			// with a usable connection.
			Loaded += (sender, e) =>
			          	{
							_logger.Info("Close SplashScreen");
			          		DXSplashScreen.Close();
							_logger.Info("Activate MainWindow");
			          		Activate();

                            var view = new LoginView { Owner = this };
							view.ShowDialog();

                            // An invalid connection after login closes the window straight away,
                            // with no confirmation question.
                            if (SessionManager.InvalidConnection)
                            {
                                _closeImmediately = true;
                                Close();
                                return;
                            }

							panIncoming.Content = new ArrivalsContent();
							panOutgoing.Content = new DeparturesContent();

                            // jezeli user nie istnieje to pomin
                            if (ApplicationHost.Context.Configuration == null)
                                return;

							// This will start jobs...
					        _workerManager.InitializeWorkers(ApplicationHost.Context.Configuration);
                            _workerManager.Run();
			          	};
			// Asks the user before closing. Answering No sets e.Cancel and keeps the window open,
			// unless _closeImmediately was set first.
			Closing += (sender, e) =>
			           	{
							if (_closeImmediately) return;

                            GuiMessageHelper.QuestionMessage(
                                DorvoTiaRes.ApplicationCloseQuestionContent,
                                DorvoTiaRes.ApplicationCloseQuestionTitle, 
                                m => e.Cancel = m == MessageBoxResult.No, 
                                MessageBoxImage.Question);
			           	};
		}

		private void CheckLicense()
		{
			try
			{
				// LicenseManager uses the LicenseProvider attribute on this class and passes this
				// instance as the ILicenseKeyProvider whose properties are in the Licensing
				// region.
				_license = (License)System.ComponentModel.LicenseManager.Validate(typeof(MainWindow), this);
				_license.CallingAssembly = typeof(MainWindow).Assembly;
				_license.LicensedAssembly = typeof (MainWindow).Assembly;

				// Check for license expiration
				var status = _license.IsExpired;

				// A valid license returns here. Otherwise stored unlock keys are cleared and the
				// license form opens modally so the user can enter new ones.
				if (_license.IsValid) return;

				// Clear invalid unlock codes
				_license.ClearUnlockKeys();

				// Show license form to user
				var form = new LicenseView
				           	{
				           		License = _license
				           	};
				form.ShowDialog();
			}
			catch (Exception ex)
			{
				// Errors are only logged, so _license may stay null and the constructor then shuts
				// down.
				_logger.Error(ex.Message, ex);
			}
		}

        private void RegisterMessenger()
        {
            // Messages without a token are shown as plain error boxes. Messages under the
            // ApplicationInfoMessage token are handled further down, with their own buttons and a
            // callback.
            Messenger.Default.Register<DialogMessage>(
                this,
                msg => DXMessageBox.Show(msg.Content, msg.Caption, MessageBoxButton.OK, MessageBoxImage.Hand));

            Messenger.Default.Register<ApplicationErrorMessage>(this, EventMenu.ApplicationErrorMessage, ErrorMessage);

            Messenger.Default.Register<CloseViewMessage>(this, EventMenu.ApplicationRestart,
                m =>
                    {
                        // The flag is set before the new process starts, so the shutdown can skip
                        // the close question.
                        _closeImmediately = m.CloseImmediately;
                        RestartApplication();
                    });

            Messenger.Default.Register<CloseViewMessage>(this, EventMenu.ExitApplication, m =>
                {
                    // An immediate exit shuts the application down without asking. Otherwise Close
                    // goes through the Closing handler's question.
                    if (m.CloseImmediately)
                    {
                        _closeImmediately = m.CloseImmediately;
                        Application.Current.Shutdown();
                    }
                    else
                    {
                        Close();
                    }
                });

            Messenger.Default.Register<EditViewMessage>(this, OpenView);

            Messenger.Default.Register<UserSettingsChangedMessage>(this,
                m => SetUpUserProfile(m.CultureName, m.ThemeName, string.Empty));

            Messenger.Default.Register<DialogMessage>(
                this,
                EventMenu.ApplicationInfoMessage,
                m =>
                    {
                        var result = DXMessageBox.Show(m.Content, m.Caption, m.Button, m.Icon);
                        // Hands the button the user pressed back to the sender of the message.
                        m.ProcessCallback(result);
                    });
        }

        private void RestartApplication()
        {
            // Starts a new instance of the same executable before shutting this one down.
            System.Diagnostics.Process.Start(Environment.ProcessPath);
            Application.Current.Shutdown();
        }

	    private void OpenView(EditViewMessage m)
	    {
            // Container requests are ignored here. Modal requests are registered with
            // WindowManager and shown as dialogs, and any other type opens non-modal.
            if (m.OpenViewType == OpenViewType.Container) return;

            var window = GuiWindowHelper.GetWindowByFullTypeName(m.FullTypeName);
            if (window == null)
            {
                // The Polish message text reports that no window exists for the requested full
                // type name.
                GuiMessageHelper.ErrorMessage(string.Format("Brak okna dla typu {0}", m.FullTypeName), false);
                return;
            }

            window.Owner = this;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // The date range and room are copied only when both dates are present. For example, a
            // reservation opened with a start date but no end date keeps the window's own dates
            // and room.
            if (m.StartDate != null && m.EndDate != null)
            {
	            window.StartDate = m.StartDate.Value;
	            window.EndDate = m.EndDate.Value;
                window.RoomId = m.RoomId;                
            }

            window.ItemId = m.Id;

            if (m.OpenViewType == OpenViewType.Modal)
            {
                // Registers the dialog under the EventMenu mapped from the owner window type
                // before it blocks in ShowDialog.
                var e = ViewMapping.GetEventMenuBy(m.OwnerWindowType);
                WindowManager.AddWindow(e, window);
                window.ShowDialog();
            }
            else
            {
                window.Show();
            }
	    }

		private static void ErrorMessage(ApplicationErrorMessage applicationErrorMessage)
		{
			if (applicationErrorMessage == null) return;

			DXMessageBox.Show(applicationErrorMessage.Content, applicationErrorMessage.Caption, MessageBoxButton.OK, MessageBoxImage.Hand);
			// A critical error shuts the application down after the user dismisses the message
			// box.
			if (applicationErrorMessage.IsCritical)
				Application.Current.Shutdown();
		}

	    /// <summary>
	    /// Asks a Yes/No question and returns the button that was pressed.
	    /// </summary>
	    private static MessageBoxResult QuestionMessage(string content, string caption)
	    {
			return DXMessageBox.Show(content, caption, MessageBoxButton.YesNo, MessageBoxImage.Question);
		}

		public Bar MainMenu
		{
			get { return mainMenuBar; }
		}

		public DockLayoutManager LayoutManager
		{
			get { return layoutManager; }
		}

		public DocumentGroup Workspace
		{
			get { return workspace; }
		}

        public Type ResourceType
        {
            get { return typeof(DorvoTiaRes); }
        }

        public WindowInfo GetWindowInfo(EventMenu eventMenu)
	    {
            return ViewMapping.GetWindowInfo(eventMenu);
	    }

        /// <summary>
        /// Applies the theme only when it is non-empty and differs from the current one, and the
        /// culture only when its name differs. The user name, database and version in the status
        /// bar are written only when a database name is given. Any exception is passed to
        /// HandleExceptionHelper and does not reach the caller.
        /// </summary>
        public void SetUpUserProfile(string cultureName, string theme, string database)
        {
            lock (_locker)
            {
                try
                {
                    if (!string.IsNullOrEmpty(theme) && DevExpress.Xpf.Core.ThemeManager.ApplicationThemeName != theme)
                    {
                        ThemeManager.ApplicationThemeName = theme;
                    }

                    if (CultureManager.UICulture.Name != cultureName)
                    {
                        CultureManager.UICulture = new CultureInfo(cultureName);
                    }

                    if (string.IsNullOrEmpty(database)) return;

                    barUserNameValue.Content = string.Format("{0} {1}",
                                                             ApplicationHost.Context.CurrentUser.FirstName,
                                                             ApplicationHost.Context.CurrentUser.LastName);
                    barDatabaseValue.Content = database;
                    barVersionValue.Content = ApplicationHost.Context.Version;
                }
                catch (Exception ex)
                {
                    HandleExceptionHelper.HandleException(ex);
                }
            }
        }

		#region Licensing

		/// <summary>
		/// The properties below are the fixed ILicenseKeyProvider values that
		/// LicenseManager.Validate reads through the LicenseProvider attribute.
		/// </summary>
		public string LicenseParameters
		{
			get
			{
				return "<LICENSE_PARAMETERS>";
			}
		}

		public string LicenseKey
		{
			get
			{
				return "<LICENSE_KEY>";
			}
		}

		public string LicenseFileName
		{
			get
			{
				// File name under which the license is stored.
				return "license.lic";
			}
		}

		public bool BypassExpirationCheck
		{
			get
			{
				return true;
			}
		}

		public bool UseMachineKeyStore
		{
			get
			{
				return false;
			}
		}

		public bool EmbeddedOnly
		{
			get
			{
				return false;
			}
		}

		public bool BypassSignatureForEmbedded
		{
			get
			{
				return false;
			}
		}

		public int ServiceIndex
		{
			get
			{
				return 2;
			}
		}

		public int ProtectedStorage
		{
			get
			{
				return 2;
			}
		}

		public bool UseMachineProtectedStorage
		{
			get
			{
				return false;
			}
		}

		public Assembly EmbeddedLicenseAssembly
		{
			get
			{
				// No assembly with an embedded license is supplied.
				return null;
			}
		}

		/// <summary>
		/// Always asks the provider to load the license.
		/// </summary>
		public bool DoLoadLicense
		{
			get { return true; }
		}
		#endregion
	}
}
