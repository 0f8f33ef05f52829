/*
 * Backs the login window and its connection dialog. Login, Password and SelectedConnectionId live
 * in one UserLoginInfo, which the login validator checks. The connection properties read and write
 * a shared XmlUserConnectionElement. The update, configure and create commands pick that element
 * and send ConnectionPropertyOpen, so they must run before the dialog binds those properties.
 * SaveConnection validates and stores the element, syncs the default flags in the list and sends
 * ConnectionPropertyClose. LoginUser validates the credentials, configures SessionManager, logs in
 * through AdministrationService and sends the user's Id on LoginWindowClose. Each command is built
 * on first access and reused after that.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;
using FluentValidation;
using FluentValidation.Results;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Core.Entities;
using GardaLia.Core.Exceptions;
using GardaLia.Core.Validators;
using GardaLia.Core.XmlConfiguration;
using GardaLia.Hotel.Dal;
using GardaLia.Hotel.Dal.Helpers;
using GardaLia.Hotel.Dal.Repositories;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel
{
	public class LoginViewModel : ViewModelBase
	{
		private bool _isEdit;
		private bool _hasConnection;
		/// <summary>
		/// Created on the first valid login attempt, reused for later attempts, and disposed in
		/// Cleanup.
		/// </summary>
		private AdministrationService _administrationService;
		/// <summary>
		/// The connection being viewed or edited; every connection property reads and writes
		/// through this element, including the list entry itself when it was taken from the list.
		/// </summary>
		private XmlUserConnectionElement _connectionElement;
		/// <summary>
		/// Holds the login, password and selected connection id, and the login validator checks
		/// this object.
		/// </summary>
		private readonly UserLoginInfo _userLoginInfo = new UserLoginInfo();
		/// <summary>
		/// Filled by the ApplicationConnections getter on its first access, and extended by
		/// SaveConnection.
		/// </summary>
		private ObservableCollection<XmlUserConnectionElement> _applicationConnections;

		#region Commands

		private RelayCommand _updateConnectionCommand;
		private RelayCommand _createConnectionCommand;
		private RelayCommand _saveConnectionCommand;
		private RelayCommand _userLoginCommand;
		private RelayCommand _configureConnectionCommand;
		private RelayCommand _testServerConnectionCommand;
		private RelayCommand _testDatabaseConnectionCommand;

		public RelayCommand TestServerConnectionCommand
		{
			get
			{
				if (_testServerConnectionCommand != null)
					return _testServerConnectionCommand;

				_testServerConnectionCommand = new RelayCommand(() =>
				{
					// Tests against the server's master database, so only the server, instance and
					// credentials have to be right.
					TestConnection("master");
				});

				return _testServerConnectionCommand;
			}
		}

		public RelayCommand TestDatabaseConnectionCommand
		{
			get
			{
				if (_testDatabaseConnectionCommand != null)
					return _testDatabaseConnectionCommand;

				_testDatabaseConnectionCommand = new RelayCommand(() =>
				{
					// Tests the database typed into the dialog.
					TestConnection(Database);
				});

				return _testDatabaseConnectionCommand;
			}
		}

		#region CommandMethods

		public RelayCommand UpdateConnectionCommand
		{
			get
			{
				if (_updateConnectionCommand != null)
					return _updateConnectionCommand;

				_updateConnectionCommand = new RelayCommand(() =>
				{
					// SingleOrDefault throws if two entries share the Id, and no dialog opens when
					// none matches.
					_connectionElement = _applicationConnections.SingleOrDefault(c => c.Id == SelectedConnectionId);

					if (_connectionElement != null)
						Messenger.Default.Send(new MessageBase(), EventMenu.ConnectionPropertyOpen);
				});

				return _updateConnectionCommand;
			}
		}

		public RelayCommand ConfigureConnectionCommand
		{
			get
			{
				if (_configureConnectionCommand != null)
					return _configureConnectionCommand;

				_configureConnectionCommand = new RelayCommand(() =>
				{
					// Takes the first saved default; a new connection opens when none is marked default.
					_connectionElement = (_hasConnection ? _applicationConnections.FirstOrDefault(c => c.IsDefault) : null) ?? new XmlUserConnectionElement();

					Messenger.Default.Send(new MessageBase(), EventMenu.ConnectionPropertyOpen);
				});

				return _configureConnectionCommand;
			}
		}

		public RelayCommand CreateConnectionCommand
		{
			get
			{
				if (_createConnectionCommand != null)
					return _createConnectionCommand;

				_createConnectionCommand = new RelayCommand(() =>
				{
					_connectionElement = new XmlUserConnectionElement();
					Messenger.Default.Send(new MessageBase(), EventMenu.ConnectionPropertyOpen);
				});

				return _createConnectionCommand;
			}
		}

		public RelayCommand SaveConnectionCommand
		{
			get
			{
				if (_saveConnectionCommand != null)
					return _saveConnectionCommand;

				_saveConnectionCommand = new RelayCommand(SaveConnection);

				return _saveConnectionCommand;
			}
		}

		public RelayCommand UserLoginCommand
		{
			get
			{
				if (_userLoginCommand != null)
					return _userLoginCommand;

				_userLoginCommand = new RelayCommand(LoginUser);

				return _userLoginCommand;
			}
		}

		#endregion

		#endregion

		public LoginViewModel()
		{
			// Decides whether ConfigureConnectionCommand looks for a saved default or starts a
			// blank connection.
			_hasConnection = XmlConfigurationHelper.GetConnectionStrings().Any();
		}

		#region ViewModelPropertiesForLoginUser

		public string Login
		{
			get { return _userLoginInfo.Login; }
			set
			{
				if (_userLoginInfo.Login == value)
					return;

				_userLoginInfo.Login = value;
				RaisePropertyChanged("Login");
			}
		}

		public string Password
		{
			get { return _userLoginInfo.Password; }
			set
			{
				if (_userLoginInfo.Password == value)
					return;

				_userLoginInfo.Password = value;
				RaisePropertyChanged("Password");
			}
		}

		public bool IsTrustedConnection
		{
			get { return _connectionElement.IsTrustedConnection; }
			// Unlike the text properties, this setter has no equality check, so every set raises
			// the notification.
			set
			{
				_connectionElement.IsTrustedConnection = value;
				RaisePropertyChanged("IsTrustedConnection");
			}
		}

		public string Instance
		{
			get { return _connectionElement.Instance; }
			set
			{
				_connectionElement.Instance = value;
				RaisePropertyChanged("Instance");
			}
		}

		#endregion

		#region ViewModelPropertiesForChangeConnection

		public bool HasConnection
		{
			get { return _hasConnection; }
			set
			{
				_hasConnection = value;
				RaisePropertyChanged("HasConnection");
			}
		}

		public int SelectedConnectionId
		{
			get { return _userLoginInfo.SelectedConnectionId; }
			set
			{
				if (_userLoginInfo.SelectedConnectionId == value)
					return;

				_userLoginInfo.SelectedConnectionId = value;
				// 0 means no selection, so selecting Id 3 sets IsEdit to true and going back to 0
				// sets it to false.
				IsEdit = value != 0;
				RaisePropertyChanged("SelectedConnectionId");
			}
		}

		public ObservableCollection<XmlUserConnectionElement> ApplicationConnections
		{
			get
			{
				try
				{
					if (_applicationConnections != null)
						return _applicationConnections;

					_applicationConnections = new ObservableCollection<XmlUserConnectionElement>();

					foreach (var connection in XmlConfigurationHelper.GetConnectionStrings())
					{
						_applicationConnections.Add(connection);
					}

					// Loading the list also selects the stored default connection, which in turn
					// sets IsEdit.
					var defaultItem = XmlConfigurationHelper.GetDefaultConnection();

					if (defaultItem != null)
						SelectedConnectionId = defaultItem.Id;

					return _applicationConnections;
				}
				catch (Exception ex)
				{
					// On failure the error is logged, shown as critical, and the getter returns
					// null.
					HandleExceptionHelper.HandleException(ex);

					GuiMessageHelper.ErrorMessage(ex.Message, true);
				}

				return null;
			}
		}

		public string ConnectionName
		{
			get { return _connectionElement.Name; }
			set
			{
				if (_connectionElement.Name == value)
					return;

				_connectionElement.Name = value;
				RaisePropertyChanged("ConnectionName");
			}
		}

		public string Server
		{
			get { return _connectionElement.Server; }
			set
			{
				if (_connectionElement.Server == value)
					return;

				_connectionElement.Server = value;
				RaisePropertyChanged("Server");
			}
		}

		public string Database
		{
			get { return _connectionElement.Database; }
			set
			{
				if (_connectionElement.Database == value)
					return;

				_connectionElement.Database = value;
				RaisePropertyChanged("Database");
			}
		}

		public string UserLogin
		{
			get { return _connectionElement.User; }
			set
			{
				if (_connectionElement.User == value)
					return;

				_connectionElement.User = value;
				RaisePropertyChanged("UserLogin");
			}
		}

		public string UserPassword
		{
			get { return _connectionElement.Password; }
			set
			{
				if (_connectionElement.Password == value)
					return;

				_connectionElement.Password = value;
				RaisePropertyChanged("UserPassword");
			}
		}

		public bool IsDefaultConnection
		{
			get { return _connectionElement.IsDefault; }
			set
			{
				if (_connectionElement.IsDefault == value)
					return;

				_connectionElement.IsDefault = value;
				RaisePropertyChanged("IsDefaultConnection");
			}
		}

		public bool IsEdit
		{
			get { return _isEdit; }
			set
			{
				if (_isEdit == value)
					return;

				_isEdit = value;
				RaisePropertyChanged("IsEdit");
			}
		}

		#endregion

		#region CommandMethodsImplementation

		private void SaveConnection()
		{
			var validator = new ConnectionElementValidator();

			var result = validator.Validate(_connectionElement);

			int defaultConnectionId = 0;

			// When validation fails nothing is saved, and the dialog stays open because the close
			// message is never sent.
			if (!result.IsValid)
			{
				GuiMessageHelper.ValidationMessage(result);

				return;
			}

			try
			{
				// Id 0 marks an element that is not yet in the list. Only such elements are
				// appended after saving, so editing an existing entry adds no duplicate.
				bool isNewConnection = _connectionElement.Id == 0;

				XmlConfigurationHelper.SaveConnection(_connectionElement);

				if (isNewConnection)
					_applicationConnections.Add(_connectionElement);

				// Copies the stored default onto every list entry, so saving a new default clears
				// the flag on the previous one. defaultConnectionId stays 0 when no entry matches.
				var defaultConnection = XmlConfigurationHelper.GetDefaultConnection();
				if (defaultConnection != null)
				{
					foreach (var connection in _applicationConnections)
					{
						connection.IsDefault = defaultConnection.Id == connection.Id;
						if (connection.IsDefault)
							defaultConnectionId = defaultConnection.Id;
					}
				}
			}
			catch (Exception ex)
			{
				HandleExceptionHelper.HandleException(ex);

				GuiMessageHelper.ErrorMessage(ex.Message, false);
			}

			// Runs after the try block, so it also runs when saving throws: the selection moves to
			// the default, or to 0, which clears IsEdit, and the dialog is told to close.
			SelectedConnectionId = defaultConnectionId;

			Messenger.Default.Send(new MessageBase(), EventMenu.ConnectionPropertyClose);
		}

		private void TestConnection(string database)
		{
			// Built as a separate element from the dialog fields, so a test never changes the
			// edited connection. An empty database argument falls back to the Database property.
			var testConnection = new XmlUserConnectionElement
			{
				Server = Server,
				Database = string.IsNullOrEmpty(database) ? Database : database,
				DatabaseType = 1,
				Instance = Instance,
				IsTrustedConnection = IsTrustedConnection,
				User = UserLogin,
				Password = UserPassword
			};

			var portValidator = new ConnectionElementValidator();

			var validationResult = portValidator.Validate(testConnection);

			if (!validationResult.IsValid)
			{
				GuiMessageHelper.ValidationMessage(validationResult);

				return;
			}

			string connectionString = XmlConfigurationHelper.GetSqlConnectionString(testConnection);

			bool valid = SqlHelper.TestServerConnection(connectionString);

			var title = ViewModelRes.TestConnectionTitle;

			var message = valid ? ViewModelRes.TestConnectionSuccess : ViewModelRes.TestConnactionFailed;

			// A failed test shows as an error and a passed one as an info message, both under the
			// same title.
			if (!valid)
			{
				GuiMessageHelper.ErrorMessage(message, title, false);
				return;
			}

			GuiMessageHelper.InfoMessage(message, title);
		}

		private void LoginUser()
		{
			try
			{
				var validator = new UserLogInfoValidator();

				ValidationResult result = validator.Validate(_userLoginInfo);

				if (!result.IsValid)
				{
					GuiMessageHelper.ValidationMessage(result);
				}
				else
				{
					// The session configuration is set before the service is created. Later
					// attempts reuse the service and the session it was built with.
					SessionManager.PersistenceConfigurer = (IPersistenceConfigurer) ConnectionStringHelper.GetDefaultPersistenceConfigurer("");

					if (_administrationService == null)
						_administrationService = new AdministrationService(SessionManager.OpenSession());

					var user = _administrationService.Login(Login, _userLoginInfo.Password);

					// A null user means the credentials failed and a locked user means an inactive
					// account. Only an unlocked user closes the window, with the user's Id as the
					// payload.
					bool isOpen = user != null && !user.IsLocked;
					bool isInactive = user != null && user.IsLocked;

					if (isOpen)
					{
						var message = new GenericMessage<int>(user.Id);

						Messenger.Default.Send(message, EventMenu.LoginWindowClose);
					}
					else
					{
						string errorMsg = isInactive ? ViewModelRes.LoginUserInactive : ViewModelRes.LoginUserFailed;

						GuiMessageHelper.ErrorMessage(errorMsg, ViewModelRes.LoginWindowTitle, false);
					}
				}
			}
			catch (FluentConfigurationException fluentNHibernateException)
			{
				// A configuration failure is treated as a bad database connection and flagged
				// through SessionManager.InvalidConnection.
				HandleExceptionHelper.HandleException(fluentNHibernateException);

				SessionManager.InvalidConnection = true;
				GuiMessageHelper.ErrorMessage(ViewModelRes.InvalidDatabaseConnection, false);
			}
			catch (Exception ex)
			{
				// Any other failure shows a general message instead of the exception text.
				HandleExceptionHelper.HandleException(ex);

				GuiMessageHelper.ErrorMessage(ViewModelRes.InvalidOperation, false);
			}
		}

		#endregion

		public override void Cleanup()
		{
			base.Cleanup();

			// Disposes the service only if a login attempt created it.
			if (_administrationService != null) _administrationService.Dispose();
		}
	}
}
