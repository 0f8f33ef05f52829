/*
 * Binds a configuration screen to the configuration object held by ApplicationHost.Context. Each
 * bindable property reads and writes one field of that object, or of its nested HotelInfo, Address
 * or ApplicationConfigLocker object, and then raises PropertyChanged with its own name.
 * SaveCommand asks the host context to save the configuration, reports success and broadcasts an
 * UpdateDiagramMessage. The constructor builds fixed option lists for locker type, COM port and
 * baud rate, and their Ids are the values the matching properties store. Diagram colours are
 * looked up by label id in the configuration's colour collection.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System.Linq;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Hotel.Dal;
using GardaLia.Hotel.Dal.Dto.ApplicationConfiguration;
using GardaLia.Hotel.Dal.Repositories;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Messages;
using GardaLia.Hotel.ViewModel.Properties;
using DtoApplicationConfig= GardaLia.Hotel.Dal.Dto.ApplicationConfiguration.ApplicationConfig;

namespace GardaLia.Hotel.ViewModel
{
    /// <summary>
    /// Ties the view model to a management permission whose display text comes from the
    /// ViewModelRes resource "PermissionManagementConfiguration"; the numeric arguments are passed
    /// to the attribute as they stand.
    /// </summary>
    [ManagementPermission(106,1,typeof(ViewModelRes),"PermissionManagementConfiguration")]
    public class ApplicationConfigViewModel : PermissionModel
    {
        #region Commands

        private RelayCommand _saveCommand;
        /// <summary>
        /// The command is created on first read and cached in _saveCommand, so every binding gets
        /// the same command instance.
        /// </summary>
        public RelayCommand SaveCommand
        {
            get
            {
                return _saveCommand ??
                       (_saveCommand = new RelayCommand(() =>
                                                            {
                                                                try
                                                                {
                                                                    // Saving comes first, so if it throws, neither the
                                                                    // success message nor the diagram update below is
                                                                    // sent.
                                                                    ApplicationHost.Context.SaveOrUpdateConfig();
                                                                    GuiMessageHelper.InfoMessage(ViewModelRes.ApplicationConfigSaveSuccess,
                                                                                                 string.Empty);
                                                                    // This is sent only after a successful save, so
                                                                    // subscribers to UpdateDiagramMessage act on a
                                                                    // configuration that has already been saved.
                                                                    Messenger.Default.Send(new UpdateDiagramMessage());
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    // Any exception from saving is shown by its message
                                                                    // and swallowed; the edited values stay in the
                                                                    // configuration object, unsaved.
                                                                    GuiMessageHelper.ErrorMessage(ex.Message, false);
                                                                }
                                                            }));
            }
        }

        private RelayCommand<string> _changeContentCommand;
        /// <summary>
        /// Takes the content id as a string and broadcasts it as an int; like SaveCommand, it is
        /// created once and cached.
        /// </summary>
        public RelayCommand<string> ChangeContentCommand
        {
            get
            {
                return _changeContentCommand ??
                       (_changeContentCommand = new RelayCommand<string>(m =>
                                                                             {
                                                                                 // int.Parse throws on a null or non-numeric
                                                                                 // parameter, so nothing is sent in that case; a
                                                                                 // parameter of "2" sends
                                                                                 // UpdateConfigContentMessage(2).
                                                                                 Messenger.Default.Send(new UpdateConfigContentMessage(int.Parse(m)));
                                                                             }));
            }
        }

        #endregion

        /// <summary>
        /// Fetched once in the constructor and readonly, so every property reads and writes through
        /// this one reference for the life of the view model.
        /// </summary>
        private readonly DtoApplicationConfig _applicationConfig;

        /// <summary>
        /// Locker type options, where the Id is the int stored in LockerType; picking the second
        /// entry sets LockerType to 2.
        /// </summary>
        private readonly IList<BaseEntity<int>> _lockers = new List<BaseEntity<int>>();
        /// <summary>
        /// Baud rate options whose Id equals the rate itself, so choosing "9600" stores 9600 in
        /// LockerBaudRate with no mapping step.
        /// </summary>
        private readonly IList<BaseEntity<int>> _baudRates = new List<BaseEntity<int>>();
        /// <summary>
        /// COM port options keyed by a byte Id, which matches the type of LockerPortCom; "COM3" has
        /// Id 3.
        /// </summary>
        private readonly IList<BaseEntity<byte>> _comPorts = new List<BaseEntity<byte>>();


        public ApplicationConfigViewModel()
        {
            // Every getter and setter dereferences this field and its nested HotelInfo, Address
            // and ApplicationConfigLocker objects. A null at any of those levels therefore throws
            // NullReferenceException when that property is first used, not here.
            _applicationConfig = ApplicationHost.Context.Configuration;

            { _lockers.Add(new BaseEntity<int> { Id = 1, Name = "Tayama Cr01" }); }
            { _lockers.Add(new BaseEntity<int> { Id = 2, Name = "LOB MiFare" }); }

            { _comPorts.Add(new BaseEntity<byte> { Id = 1, Name = "COM1" }); }
            { _comPorts.Add(new BaseEntity<byte> { Id = 2, Name = "COM2" }); }
            { _comPorts.Add(new BaseEntity<byte> { Id = 3, Name = "COM3" }); }
            { _comPorts.Add(new BaseEntity<byte> { Id = 4, Name = "COM4" }); }
            { _comPorts.Add(new BaseEntity<byte> { Id = 5, Name = "COM5" }); }
            { _comPorts.Add(new BaseEntity<byte> { Id = 6, Name = "COM6" }); }

            { _baudRates.Add(new BaseEntity<int> { Id = 2400, Name = "2400" }); }
            { _baudRates.Add(new BaseEntity<int> { Id = 4800, Name = "4800" }); }
            { _baudRates.Add(new BaseEntity<int> { Id = 9600, Name = "9600" }); }
            { _baudRates.Add(new BaseEntity<int> { Id = 19200, Name = "19200" }); }
        }

        /// <summary>
        /// Exposed as IEnumerable so bindings can enumerate the options, while the property itself
        /// offers no way to add to them.
        /// </summary>
        public IEnumerable<BaseEntity<int>> Lockers { get { return _lockers; } }

        public IEnumerable<BaseEntity<byte>> ComPorts { get { return _comPorts; } }

        public IEnumerable<BaseEntity<int>> BaudRates { get { return _baudRates; } }

        #region Properties
        #region Working configuration

        /// <summary>
        /// Stored as a plain int with no range check; the setter raises PropertyChanged even when
        /// the value is unchanged, and the other setters do the same.
        /// </summary>
        public int HotelNightStart
        {
            get { return _applicationConfig.HotelNightStart; }
            set
            {
                _applicationConfig.HotelNightStart = value;
                RaisePropertyChanged("HotelNightStart");
            }
        }

        /// <summary>
        /// The name differs from the backing field, which is DiagramTimerValue; the string passed
        /// to RaisePropertyChanged must stay "TimerValue", the property's own name, or bindings
        /// will not refresh.
        /// </summary>
        public int TimerValue
        {
            get { return _applicationConfig.DiagramTimerValue; }
            set
            {
                _applicationConfig.DiagramTimerValue = value;
                RaisePropertyChanged("TimerValue");
            }
        }

        public int HotelNightEnd
        {
            get { return _applicationConfig.HotelNightEnd; }
            set
            {
                _applicationConfig.HotelNightEnd = value;
                RaisePropertyChanged("HotelNightEnd");
            }
        }

        /// <summary>
        /// Locker settings live in the nested ApplicationConfigLocker object rather than on the
        /// configuration itself.
        /// </summary>
        public bool AllowLocker
        {
            get { return _applicationConfig.ApplicationConfigLocker.AllowLocker; }
            set
            {
                _applicationConfig.ApplicationConfigLocker.AllowLocker = value;
                RaisePropertyChanged("AllowLocker");
            }
        }

        public int LockerType
        {
            get { return _applicationConfig.ApplicationConfigLocker.LockerType; }
            set
            {
                _applicationConfig.ApplicationConfigLocker.LockerType = value;
                RaisePropertyChanged("LockerType");
            }
        }

        /// <summary>
        /// Holds the byte Id chosen from ComPorts, e.g. 3 for COM3.
        /// </summary>
        public byte LockerPortCom
        {
            get { return _applicationConfig.ApplicationConfigLocker.PortCom; }
            set
            {
                _applicationConfig.ApplicationConfigLocker.PortCom = value;
                RaisePropertyChanged("LockerPortCom");
            }
        }

        /// <summary>
        /// Holds the rate itself, taken as the Id from BaudRates.
        /// </summary>
        public int LockerBaudRate
        {
            get { return _applicationConfig.ApplicationConfigLocker.BaudRate; }
            set
            {
                _applicationConfig.ApplicationConfigLocker.BaudRate = value;
                RaisePropertyChanged("LockerBaudRate");
            }
        }

        public string LockerHotelCode
        {
            get { return _applicationConfig.ApplicationConfigLocker.HotelCode; }
            set
            {
                _applicationConfig.ApplicationConfigLocker.HotelCode = value;
                RaisePropertyChanged("LockerHotelCode");
            }
        }
        #endregion

        #region Hotel info properties
        /// <summary>
        /// The hotel info properties reach one level down into HotelInfo, and the address ones two
        /// levels down into HotelInfo.Address. Strings are stored exactly as entered, with no
        /// trimming or format check here.
        /// </summary>
        public string HotelInfoName
        {
            get { return _applicationConfig.HotelInfo.HotelName; }
            set
            {
                _applicationConfig.HotelInfo.HotelName = value;
                RaisePropertyChanged("HotelInfoName");
            }
        }

        /// <summary>
        /// Maps to InvoiceCustomerName despite the property's name.
        /// </summary>
        public string HotelInfoInvoicePlace
        {
            get { return _applicationConfig.HotelInfo.InvoiceCustomerName; }
            set
            {
                _applicationConfig.HotelInfo.InvoiceCustomerName = value;
                RaisePropertyChanged("HotelInfoInvoicePlace");
            }
        }

        public string HotelInfoStreet
        {
            get { return _applicationConfig.HotelInfo.Address.Street; }
            set
            {
                _applicationConfig.HotelInfo.Address.Street = value;
                RaisePropertyChanged("HotelInfoStreet");
            }
        }

        public string HotelInfoLocalNumber
        {
            get { return _applicationConfig.HotelInfo.Address.LocalNumber; }
            set
            {
                _applicationConfig.HotelInfo.Address.LocalNumber = value;
                RaisePropertyChanged("HotelInfoLocalNumber");
            }
        }

        public string HotelInfoPostcode
        {
            get { return _applicationConfig.HotelInfo.Address.ZipCode; }
            set
            {
                _applicationConfig.HotelInfo.Address.ZipCode = value;
                RaisePropertyChanged("HotelInfoPostcode");
            }
        }

        public string HotelInfoCity
        {
            get { return _applicationConfig.HotelInfo.Address.City; }
            set
            {
                _applicationConfig.HotelInfo.Address.City = value;
                RaisePropertyChanged("HotelInfoCity");
            }
        }

        /// <summary>
        /// Maps to HotelInfo.Vat; HotelInfoEuNip below maps to EuVat.
        /// </summary>
        public string HotelInfoNip
        {
            get { return _applicationConfig.HotelInfo.Vat; }
            set
            {
                _applicationConfig.HotelInfo.Vat = value;
                RaisePropertyChanged("HotelInfoNip");
            }
        }

        public string HotelInfoEuNip
        {
            get { return _applicationConfig.HotelInfo.EuVat; }
            set
            {
                _applicationConfig.HotelInfo.EuVat = value;
                RaisePropertyChanged("HotelInfoEuNip");
            }
        }

        public string HotelInfoEmail
        {
            get { return _applicationConfig.HotelInfo.Email; }
            set
            {
                _applicationConfig.HotelInfo.Email = value;
                RaisePropertyChanged("HotelInfoEmail");
            }
        }

        public string HotelInfoWebsite
        {
            get { return _applicationConfig.HotelInfo.Website; }
            set
            {
                _applicationConfig.HotelInfo.Website = value;
                RaisePropertyChanged("HotelInfoWebsite");
            }
        }

        public string HotelInfoFax
        {
            get { return _applicationConfig.HotelInfo.Fax; }
            set
            {
                _applicationConfig.HotelInfo.Fax = value;
                RaisePropertyChanged("HotelInfoFax");
            }
        }

        public string HotelInfoPhone
        {
            get { return _applicationConfig.HotelInfo.Phone; }
            set
            {
                _applicationConfig.HotelInfo.Phone = value;
                RaisePropertyChanged("HotelInfoPhone");
            }
        }

        /// <summary>
        /// Maps to HotelInfo.Regon.
        /// </summary>
        public string HotelInfoCompanyIdentity
        {
            get { return _applicationConfig.HotelInfo.Regon; }
            set
            {
                _applicationConfig.HotelInfo.Regon = value;
                RaisePropertyChanged("HotelInfoCompanyIdentity");
            }
        }

        public string HotelInfoBankAccountName
        {
            get { return _applicationConfig.HotelInfo.AccountBankName; }
            set
            {
                _applicationConfig.HotelInfo.AccountBankName = value;
                RaisePropertyChanged("HotelInfoBankAccountName");
            }
        }

        public string HotelInfoBankAccountNumber
        {
            get { return _applicationConfig.HotelInfo.AccountNumber; }
            set
            {
                _applicationConfig.HotelInfo.AccountNumber = value;
                RaisePropertyChanged("HotelInfoBankAccountNumber");
            }
        }

        public string HotelInfoCurrencyAccountName
        {
            get { return _applicationConfig.HotelInfo.CurrencyBankName; }
            set
            {
                _applicationConfig.HotelInfo.CurrencyBankName = value;
                RaisePropertyChanged("HotelInfoCurrencyAccountName");
            }
        }

        public string HotelInfoCurrencyAccountNumber
        {
            get { return _applicationConfig.HotelInfo.CurrencyAccountNumber; }
            set
            {
                _applicationConfig.HotelInfo.CurrencyAccountNumber = value;
                RaisePropertyChanged("HotelInfoCurrencyAccountNumber");
            }
        }
        #endregion

        #region Colors configuration

        //Rezerwacja
        public ApplicationConfigDiagramColor ColorReservation
        {
            get
            {
                // Returns the live entry from the configuration's colour collection, not a new
                // object.
                return GetDiagramColorByLabel(11);
            }
            set
            {
                // Copies the four channels into the existing entry instead of swapping it in the
                // collection, so the collection keeps the same object. A null value throws
                // NullReferenceException at the first channel read, before any channel has
                // changed.
                var color = GetDiagramColorByLabel(11);
                color.AlphaColor = value.AlphaColor;
                color.RedColor = value.RedColor;
                color.GreenColor = value.GreenColor;
                color.BlueColor = value.BlueColor;
                RaisePropertyChanged("ColorReservation");
            }
        }

        //Rezerwacja potwierdzona
        public ApplicationConfigDiagramColor ColorReservationConfirm
        {
            get
            {
                return GetDiagramColorByLabel(12);
            }
            set
            {
                // Follows the same copy pattern as ColorReservation but with label 12; the
                // following colour properties use labels 13 to 17 in order.
                ApplicationConfigDiagramColor color = GetDiagramColorByLabel(12);
                color.AlphaColor = value.AlphaColor;
                color.RedColor = value.RedColor;
                color.GreenColor = value.GreenColor;
                color.BlueColor = value.BlueColor;
                RaisePropertyChanged("ColorReservationConfirm");
            }
        }

        //Rezerwacja grupowa
        public ApplicationConfigDiagramColor ColorReservationGroup
        {
            get
            {
                return GetDiagramColorByLabel(13);
            }
            set
            {
                ApplicationConfigDiagramColor color = GetDiagramColorByLabel(13);
                color.AlphaColor = value.AlphaColor;
                color.RedColor = value.RedColor;
                color.GreenColor = value.GreenColor;
                color.BlueColor = value.BlueColor;
                RaisePropertyChanged("ColorReservationGroup");
            }
        }

        //Rezerwacja grupowa potwierdzona
        public ApplicationConfigDiagramColor ColorReservationGroupConfirm
        {
            get
            {
                return GetDiagramColorByLabel(14);
            }
            set
            {
                ApplicationConfigDiagramColor color = GetDiagramColorByLabel(14);
                color.AlphaColor = value.AlphaColor;
                color.RedColor = value.RedColor;
                color.GreenColor = value.GreenColor;
                color.BlueColor = value.BlueColor;
                RaisePropertyChanged("ColorReservationGroupConfirm");
            }
        }

        //Check-IN rozliczony
        public ApplicationConfigDiagramColor ColorCheckInPayed
        {
            get
            {
                return GetDiagramColorByLabel(15);
            }
            set
            {
                ApplicationConfigDiagramColor color = GetDiagramColorByLabel(15);
                color.AlphaColor = value.AlphaColor;
                color.RedColor = value.RedColor;
                color.GreenColor = value.GreenColor;
                color.BlueColor = value.BlueColor;
                RaisePropertyChanged("ColorCheckInPayed");
            }
        }

        //Check-IN nierozliczony
        public ApplicationConfigDiagramColor ColorCheckIn
        {
            get
            {
                return GetDiagramColorByLabel(16);
            }
            set
            {
                ApplicationConfigDiagramColor color = GetDiagramColorByLabel(16);
                color.AlphaColor = value.AlphaColor;
                color.RedColor = value.RedColor;
                color.GreenColor = value.GreenColor;
                color.BlueColor = value.BlueColor;
                RaisePropertyChanged("ColorCheckIn");
            }
        }

        // Awaria pokoju
        public ApplicationConfigDiagramColor ColorRoomFailing
        {
            get
            {
                return GetDiagramColorByLabel(17);
            }
            set
            {
                ApplicationConfigDiagramColor color = GetDiagramColorByLabel(17);
                color.AlphaColor = value.AlphaColor;
                color.RedColor = value.RedColor;
                color.GreenColor = value.GreenColor;
                color.BlueColor = value.BlueColor;
                RaisePropertyChanged("ColorRoomFailing");
            }
        }

        #endregion

        /// <summary>
        /// Single throws InvalidOperationException when no entry, or more than one, has the label.
        /// The colour collection must therefore hold exactly one entry for each of the labels 11 to
        /// 17 used above. Each colour get and set scans the collection again through this lookup.
        /// </summary>
        private ApplicationConfigDiagramColor GetDiagramColorByLabel(int labelId)
        {
            return _applicationConfig.ApplicationConfigDiagramColor.Single(c => c.LabelId == labelId);
        }
        #endregion

        /// <summary>
        /// Opens a new session on each call and hands it to a new AdministrationService; this class
        /// keeps no reference to the service it returns.
        /// </summary>
        protected override BaseService GetService()
        {
            return new AdministrationService(SessionManager.OpenSession());
        }
    }

}
