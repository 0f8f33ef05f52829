/*
 * A create, update and preview editor for a single Guest, built on CustomerEditViewModel. Its
 * properties read and write the Guest model directly and raise a change notification each time
 * they are set. SetUpModel copies a loaded guest into those properties, which also fills in a
 * default nationality for a new guest. The company picker list is shared state: GuestCompanyId
 * adds the selected company to it, and Companies merges in the unlocked companies on its first
 * read. Create and update both save through BookingService.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using FluentValidation;
using GalaSoft.MvvmLight.Command;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    [UpdatePermission(95, 2, typeof (ViewModelRes), "PermissionEditGuest")]
    [CreatePermission(94, 2, typeof (ViewModelRes), "PermissionAddGuest")]
    [DeletePermission(96, 2, typeof (ViewModelRes), "PermissionDeleteGuest")]
    [PreviewPermission(97, 2, typeof (ViewModelRes), "PermissionPreviewGuest")]
    public class GuestEditViewModel : CustomerEditViewModel<Guest>
    {
        #region Private Fields

        private RelayCommand<string> _deleteDateTimeCommand;
        private ObservableCollection<Nationality> _nationalities;
        /// <summary>
        /// Backing list for Companies, created once and only changed in place so a bound view keeps
        /// the same instance. It holds the unlocked companies plus whichever company GuestCompanyId
        /// has selected, even if that company is locked.
        /// </summary>
        private readonly ObservableCollection<Company> _companies = new ObservableCollection<Company>();
        /// <summary>
        /// Set after the first load in Companies so later reads skip calling PaymentService again.
        /// </summary>
        private bool _companiesLoaded;

        #endregion

        #region Properties

        public RelayCommand<string> DeleteDateTimeCommand
        {
            get
            {
                // The command is built on first access and then reused. Its string parameter picks
                // which nullable date to clear.
                return _deleteDateTimeCommand ?? (_deleteDateTimeCommand = new RelayCommand<string>(c =>
                                                                                            {
                                                                                                // "1" clears the birthday, "2" the document expiry
                                                                                                // date and "3" the document edited date. Any other
                                                                                                // value, including null, matches no case and changes
                                                                                                // nothing.
                                                                                                switch (c)
                                                                                                {
                                                                                                    case "1":
                                                                                                        BirthDay = null;
                                                                                                        break;
                                                                                                    case "2":
                                                                                                        DocumentIdentityExpireDate = null;
                                                                                                        break;
                                                                                                    case "3":
                                                                                                        DocumentIdentityEditedDate = null;
                                                                                                        break;
                                                                                                }
                                                                                            }));
            }
        }

        #endregion

        #region Protected Properties

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Dictionaries.GuestEditView"; }
        }

        protected override AbstractValidator<Guest> Validator
        {
            // Each read returns a new GuestValidator instance.
            get { return new GuestValidator(); }
        }

        #endregion

        #region Protected Methods

        protected override string GetTitle(ViewMode viewMode)
        {
            // Create mode gets the new-guest title. Every other mode gets the preview title when
            // in Preview, else the update title. If the new-guest resource is empty, Create also
            // falls back to the update title, because Create is not Preview.
            string viewTitle = viewMode == ViewMode.Create ? ViewModelRes.GuestEditViewNewTitle : string.Empty;
            if (string.IsNullOrEmpty(viewTitle))
                viewTitle = viewMode == ViewMode.Preview ? ViewModelRes.GuestEditViewPreviewTitle : ViewModelRes.GuestEditViewUpdateTitle;

            return viewTitle;
        }

        protected override void SetUpModel(Guest model)
        {
            // The base class runs first, and only then are the guest fields pushed through the
            // setters below. Those setters write back into Model and raise PropertyChanged, so
            // bound controls refresh.
            base.SetUpModel(model);

            FirstName = model.FirstName;
            LastName = model.LastName;
            IsChild = model.IsChild;
            IsFemale = model.IsFemale;
            BirthDay = model.BirthDay;
            IdentityCardNumber = model.IdentityCardNumber;

            // A missing company becomes null. Going through the GuestCompanyId setter also puts
            // the guest's company into the companies list before Companies first loads.
            int? guestCompanyId = null;
            if (Model.GuestCompany != null)
                guestCompanyId = Model.GuestCompany.Id;

            GuestCompanyId = guestCompanyId;

            // model.Nationality must not be null here. A new guest (Id 0) ignores its stored
            // nationality and takes the service default, or id 1 if no default exists.
            int nationalityId = model.Nationality.Id;
            if (model.Id == 0)
            {
                var defaultNationality = Service.GetDefault<Nationality>();
                nationalityId = defaultNationality != null ? defaultNationality.Id : 1;
            }

            NationalityId = nationalityId;
            // The document fields dereference model.IdentityGuest, so it must be set on every
            // model passed in.
            DocumentIdentityNumber = model.IdentityGuest.DocumentNumber;
            DocumentIdentityName = model.IdentityGuest.DocumentName;
            DocumentIdentityEditedDate = model.IdentityGuest.EditedDate;
            DocumentIdentityExpireDate = model.IdentityGuest.ExpireDate;
        }

        protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            // Create and update share this single save call. The service decides between insert
            // and update.
            BookingService.SaveOrUpdateGuest(Model);
        }

        protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            BookingService.SaveOrUpdateGuest(Model);
        }

        #endregion

        #region Docked Commannds

        public RelayCommand DeleteCompanyCommand
        {
            get
            {
                return _deleteCompanyCommand ?? (_deleteCompanyCommand = new RelayCommand(() =>
                                                                                              {
                                                                                                  // Clearing through the GuestCompanyId setter also
                                                                                                  // removes locked companies from the list, rather
                                                                                                  // than only nulling the model reference.
                                                                                                  GuestCompanyId = null;
                                                                                              }));
            }
        }

        #endregion

        #region Commands

        private RelayCommand _deleteCompanyCommand;

        #endregion

        public ObservableCollection<Company> Companies
        {
            get
            {
                // The unlocked companies are loaded once and merged with any company that
                // GuestCompanyId has already added.
                if (!_companiesLoaded)
                {
                    // The loop skips any id already in the list. A company added earlier by
                    // GuestCompanyId is kept as the same instance rather than duplicated.
                    foreach (var i in PaymentService.GetUnlockedCompanies())
                    {
                        if (!_companies.Any(c => c != null && c.Id == i.Id))
                            _companies.Add(i);
                    }
                    _companiesLoaded = true;
                }
                return _companies;
            }
        }

        public String FirstName
        {
            get { return Model.FirstName; }
            set
            {
                Model.FirstName = value;
                RaisePropertyChanged("FirstName");
            }
        }

        public String LastName
        {
            get { return Model.LastName; }
            set
            {
                Model.LastName = value;
                RaisePropertyChanged("LastName");
            }
        }

        /// <summary>
        /// Серия и номер паспорта
        /// </summary>
        public String IdentityCardNumber
        {
            get { return Model.IdentityCardNumber; }
            set
            {
                Model.IdentityCardNumber = value;
                RaisePropertyChanged("IdentityCardNumber");
            }
        }

        public String DocumentIdentityName
        {
            // This property and the other DocumentIdentity ones dereference Model.IdentityGuest,
            // which must not be null.
            get { return Model.IdentityGuest.DocumentName; }
            set
            {
                Model.IdentityGuest.DocumentName = value;
                RaisePropertyChanged("DocumentIdentityName");
            }
        }

        public String DocumentIdentityNumber
        {
            get { return Model.IdentityGuest.DocumentNumber; }
            set
            {
                Model.IdentityGuest.DocumentNumber = value;
                RaisePropertyChanged("DocumentIdentityNumber");
            }
        }

        /// <summary>
        /// Дата рождения
        /// </summary>
        public DateTime? BirthDay
        {
            get { return Model.BirthDay; }
            set
            {
                Model.BirthDay = value;
                RaisePropertyChanged("BirthDay");
            }
        }

        public DateTime? DocumentIdentityExpireDate
        {
            get { return Model.IdentityGuest.ExpireDate; }
            set
            {
                Model.IdentityGuest.ExpireDate = value;
                RaisePropertyChanged("DocumentIdentityExpireDate");
            }
        }

        public DateTime? DocumentIdentityEditedDate
        {
            get { return Model.IdentityGuest.EditedDate; }
            set
            {
                Model.IdentityGuest.EditedDate = value;
                RaisePropertyChanged("DocumentIdentityEditedDate");
            }
        }

        public Boolean IsChild
        {
            get { return Model.IsChild; }
            set
            {
                Model.IsChild = value;
                RaisePropertyChanged("IsChild");
            }
        }

        public Boolean IsFemale
        {
            get { return Model.IsFemale; }
            set
            {
                Model.IsFemale = value;
                RaisePropertyChanged("IsFemale");
            }
        }

        public ObservableCollection<Nationality> Nationalites
        {
            get
            {
                if (_nationalities == null) _nationalities = new ObservableCollection<Nationality>();

                // Each read clears the list and refills it from BookingService, so every access
                // queries the service again while keeping the same collection instance.
                _nationalities.Clear();

                foreach (var n in BookingService.GetNationalities())
                {
                    _nationalities.Add(n);
                }

                return _nationalities;
            }
        }

        public int? NationalityId
        {
            get
            {
                // An unset nationality (Id 0) is shown as no selection.
                if (Model.Nationality.Id == 0)
                    return null;
                return Model.Nationality.Id;
            }
            set
            {
                // A null selection is ignored and the current nationality is kept, so the user
                // cannot clear it from the view.
                if (value == null) return;
                // An unknown id becomes an empty Nationality instead of null, so
                // Model.Nationality.Id stays safe to read in the getter and in SetUpModel.
                var nationality = BookingService.GetNationalityById(value.Value) ?? new Nationality();

                Model.Nationality = nationality;
                RaisePropertyChanged("NationalityId");
            }
        }

        public int? GuestCompanyId
        {
            get
            {
                // A missing company and a company with Id 0 both read as no selection.
                if (Model.GuestCompany == null || Model.GuestCompany.Id == 0)
                    return null;
                
                return Model.GuestCompany.Id;
            }
            set
            {
                // Null and 0 both mean no company. Example: setting null after company 7 was
                // chosen removes every locked company from the list (7 too, if it is locked) and
                // leaves Model.GuestCompany null.
                var companyId = value.HasValue ? value.Value : 0;
                Company company = null;
                if (companyId == 0)
                {
                    var removeLst = _companies.Where(c => c.IsLocked).ToList();
                    foreach (var i in removeLst)
                    {
                        _companies.Remove(i);
                    }
                }
                else
                {
                    // If company 7 is not in the list yet, it is fetched and added whatever its
                    // locked state. The model then references that same object, so the picker can
                    // find the selected item.
                    if (!_companies.Any(c => c.Id == companyId))
                    {
                        _companies.Add((company = PaymentService.GetCompanyById(companyId)));
                    }
                    else
                    {
                        // Single throws if the list holds two companies with this id. The loading
                        // code in Companies and here only adds ids that are not already present.
                        company = _companies.Single(c => c.Id == companyId);
                    }
                }
                Model.GuestCompany = company;
                RaisePropertyChanged("GuestCompanyId");
            }
        }

        #region ViewsText

        protected override string DeleteQuestionContnet
        {
            get
            {
                // Without a model there is nothing to name, so the question text is empty.
                if (Model != null)
                    return string.Format(ViewModelRes.GuestDeleteQuestionContent, Model.DisplayText);

                return string.Empty;
            }
        }

        protected override string DeleteQuestionTitle
        {
            get{
                return ViewModelRes.GuestDeleteQuestionTitle;
            }
        }

        #endregion

        #region Overriden methods

        protected override DeleteValidator<Guest, int> GetDeleteValidator()
        {
            return null;
        }

        protected override BaseService GetService()
        {
            // The edit view model works through its BookingService, so Service calls such as
            // GetDefault in SetUpModel use it.
            return BookingService;
        }


        #endregion

    }
}
