using System;
using GardaLia.Core.Entities;
using GardaLia.Devices.Entities;

namespace GardaLia.Devices
{
    /// <summary>
    /// Base for room-key card encoders. The configuration passed to the constructor is stored as
    /// given and is not validated.
    /// </summary>
    public abstract class Locker : Device
    {
        private readonly LockerConfig _lockerConfig;

        protected Locker(LockerConfig lockerConfig)
        {
            _lockerConfig = lockerConfig;

        }
        #region Propeties
        protected LockerConfig Config
        {
            get { return _lockerConfig; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Metoda wykonuje operację wystawienia karty inicjalizacyjnej.
        /// </summary>
        public abstract DeviceResult IssueInitCard();

        /// <summary>
        /// Metoda wystawia kartę zegarową na zadany okres.
        /// </summary>
        /// <param name="dateFrom">Data od której ma działać karta zegarowa.</param>
        /// <returns></returns>
        public abstract DeviceResult IssueClockCard(DateTime dateFrom);

        /// <summary>
        /// Metoda wykonuje operację wystawienia karty ustawień pokoju.
        /// </summary>
        public abstract DeviceResult IssueRoomSettingsCard(CardInfo cardInfo);

        /// <summary>
        /// Metoda wykonuje operację wystawienia karty ustawień piętra.
        /// </summary>
        public abstract DeviceResult IssueFloorCard(CardInfo cardInfo);

        /// <summary>
        /// Metoda wykonuje operację wystawienia karty pokojowej.
        /// </summary>
        public abstract DeviceResult IssueGuestCard(CardInfo cardInfo);

        /// <summary>
        /// Metoda wykonuje operację wystawienia karty zezwoleń.
        /// </summary>
        /// <param name="dateFrom">Data od której karta ma być aktywna.</param>
        /// <param name="dateTo">Data do której karta ma być aktywna.</param>
        public abstract DeviceResult IssueEmergencyCard(DateTime dateFrom, DateTime dateTo);

        /// <summary>
        /// Metoda wykonuje operację odczytu informacji z karty gościa.
        /// </summary>
        /// <returns></returns>
        public abstract DeviceResult ReadGuestCard(out CardInfo bookingInfo);

        /// <summary>
        /// Metoda wykonuje operację odczytu informacji z karty multimodułowej.
        /// </summary>
        /// <param name="cardInfo">Zwraca informację odczytane z karty.</param>
        /// <returns>Zwraca obiekt określający czy zostały wykonane poprawnie odczyty.</returns>
        public abstract DeviceResult ReadCard(out CardInfo cardInfo);

        /// <summary>
        /// Metoda wykonuje operację czyszczącą pamięć karty.
        /// </summary>
        /// <returns></returns>
        public abstract DeviceResult ClearCard();

        /// <summary>
        /// Inicjuje połączenie z zamkami kodowymi.
        /// </summary>
        /// <returns>Zwraca obiekt określający czy zostały wykonane poprawnie odczyty.</returns>
        public abstract bool Initialize();
        #endregion
    }
}
