/*
 * Lets the current user choose an application culture and theme. The constructor opens a new
 * session, takes ApplicationHost.Context.CurrentUser as Model and seeds both selected ids from it.
 * Themes and Cultures load their lists from SettingsService on first read. Saving assigns the
 * chosen theme and culture to the user, broadcasts a UserSettingsChangedMessage and saves through
 * the application context. It then offers a restart, which it requests by messenger. Closing asks
 * for confirmation and cancels the close unless the answer is Yes.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Core.Entities;
using GardaLia.Hotel.Dal;
using GardaLia.Hotel.Dal.Repositories;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Messages;
using GardaLia.Hotel.ViewModel.Properties;
using User = GardaLia.Core.Entities.User;

namespace GardaLia.Hotel.ViewModel
{
    public class UserSettingsViewModel : SessionViewModel
    {
        private RelayCommand _saveCommand;

        public RelayCommand SaveCommand
        {
            get { return _saveCommand ?? (_saveCommand = new RelayCommand(SaveUserSettings)); }
        }

        private RelayCommand<System.ComponentModel.CancelEventArgs> _closeCommand;

        public RelayCommand<System.ComponentModel.CancelEventArgs> CloseCommand
        {
            get { return _closeCommand ?? (_closeCommand = new RelayCommand<System.ComponentModel.CancelEventArgs>(Closing)); }
        }
        private readonly SettingsService _settingService;

        public UserSettingsViewModel()
            : base(SessionManager.OpenSession())
        {
            Model = ApplicationHost.Context.CurrentUser;
            // The current user must already have a Culture and a Theme, otherwise these reads
            // fail.
            _currentCultureId = Model.Culture.Id;
            _currentThemeId = Model.Theme.Id;
            // The service is built last, but only the lazy list properties and the commands need
            // it, and those run after construction.
            _settingService = new SettingsService(Session);
        }

        private User Model { get; set; }
        private ObservableCollection<ApplicationCulture> _cultures;
        private ObservableCollection<ApplicationTheme> _themes;
        private int _currentThemeId;
        private int _currentCultureId;

        public int CultureId
        {
            get { return _currentCultureId; }
            // Unlike ThemeId, this setter raises the notification even when the value is
            // unchanged.
            set
            {
                _currentCultureId = value;
                RaisePropertyChanged("CultureId");
            }
        }

        public int ThemeId
        {
            get { return _currentThemeId; }
            set
            {
                if (_currentThemeId == value) return;
                _currentThemeId = value;
                RaisePropertyChanged("ThemeId");
            }
        }

        public ObservableCollection<ApplicationTheme> Themes
        {
            get
            {
                // Loaded once. Later reads return the same collection, so items added elsewhere
                // stay visible.
                if (_themes != null) return _themes;

                _themes = new ObservableCollection<ApplicationTheme>();
                var themes = _settingService.GetThemes();
                foreach (var theme in themes)
                {
                    _themes.Add(theme);
                }

                return _themes;
            }
        }

        public ObservableCollection<ApplicationCulture> Cultures
        {
            get
            {
                if (_cultures != null) return _cultures;

                _cultures = new ObservableCollection<ApplicationCulture>();
                var cultures = _settingService.GetCultures();
                foreach (var culture in cultures)
                {
                    _cultures.Add(culture);
                }

                return _cultures;
            }
        }

        protected void SaveUserSettings()
        {
            // An id with no match returns null, and the user then keeps the theme or culture it
            // already had.
            var theme = _settingService.GetThemeById(_currentThemeId);
            var culture = _settingService.GetCultureById(_currentCultureId);

            if (theme != null) Model.Theme = theme;
            if (culture != null) Model.Culture = culture;

            // The message is sent before the save. It reads the _themes and _cultures backing
            // lists directly, so Themes and Cultures must have been read first.
            SendSettingChangedMessage(_currentCultureId, _currentThemeId);
            ApplicationHost.Context.SaveOrUpdateUser();

            // The settings are saved whatever the answer. Only Yes sends the restart request.
            GuiMessageHelper.QuestionMessage(ViewModelRes.UpdateSettingsRestartContent, ViewModelRes.UpdateSettingsRestartTitle, result =>
            {
                if (result == MessageBoxResult.Yes)
                {
                    Messenger.Default.Send(new CloseViewMessage(true), EventMenu.ApplicationRestart);
                }
            }, MessageBoxImage.Question);
        }

        private void SendSettingChangedMessage(int cultureId, int themeId)
        {
            // SingleOrDefault throws when two items share an id. When either id has no match, no
            // message is sent at all.
            var theme = _themes.SingleOrDefault(c => c.Id == themeId);
            var culture = _cultures.SingleOrDefault(c => c.Id == cultureId);
            if (theme == null || culture == null) return;

            var message = new UserSettingsChangedMessage(culture.CultureName, theme.Name);
            Messenger.Default.Send(message);
        }

        private void Closing(System.ComponentModel.CancelEventArgs e)
        {
            GuiMessageHelper.QuestionMessage(ViewModelRes.CloseViewInEditMode, ViewModelRes.CloseViewTitle, m =>
            {
                // Any answer other than Yes cancels the close. On Yes, a user that is not new is
                // handed to the service's Evict.
                e.Cancel = m != MessageBoxResult.Yes;
                if (!e.Cancel && !Model.IsNew)
                {
                    _settingService.Evict(Model);
                }
            }, MessageBoxImage.Question);
        }

        protected override BaseService GetService()
        {
            return _settingService;
        }
    }
}
