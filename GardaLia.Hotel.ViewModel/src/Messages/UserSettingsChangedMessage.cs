/*
 * Messenger payload carrying a culture name and a theme name, both set only in the constructor,
 * matching the two settings applied through SetUpUserProfile.
 */
using GalaSoft.MvvmLight.Messaging;

namespace GardaLia.Hotel.ViewModel.Messages
{

    public class UserSettingsChangedMessage : MessageBase
    {
        public UserSettingsChangedMessage(string cultureName, string themeName)
        {
            CultureName = cultureName;
            ThemeName = themeName;
        }

        public string CultureName
        {
            get; 
            private set;
        }

        public string ThemeName
        {
            get; 
            private set;
        }
    }
}
