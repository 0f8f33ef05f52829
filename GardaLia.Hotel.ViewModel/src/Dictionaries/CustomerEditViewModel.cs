/*
 * Abstract base for editing a customer of type T. It exposes the customer's fields as bindable
 * properties that read and write Model directly and raise PropertyChanged on each set. The
 * constructor creates a BookingService and a PaymentService on the shared Session for subclasses
 * to use. SetUpModel copies each field from the incoming model through these properties and picks
 * a customer group, using the default group for a new customer.
 */
using System;
using System.Collections.ObjectModel;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    public abstract class CustomerEditViewModel<T> : BaseEditViewModel<T,Int32>
        where T : Customer,new()
    {
        #region Constructors
        public CustomerEditViewModel()
        {            
            _bookingService = new BookingService(Session);
            _paymentService = new PaymentService(Session);
        }
        #endregion

        #region Properties

        public string Shortcut
        {
            get { return Model.Shortcut; } set { Model.Shortcut = value; RaisePropertyChanged("Shortcut"); }
        }

        /// <summary>
        /// Nip and EuNip map to VatIdentity and EuVatIdentity, and PhoneNumber maps to Phone, so
        /// binding names differ from the model's.
        /// </summary>
        public string Nip
        {
            get { return Model.VatIdentity; } set { Model.VatIdentity = value; RaisePropertyChanged("Nip"); }
        }

        public string EuNip
        {
            get { return Model.EuVatIdentity; } set { Model.EuVatIdentity = value; RaisePropertyChanged("EuNip"); }
        }

        public Boolean IsLocked
        {
            get { return Model.IsLocked; } set { Model.IsLocked = value; RaisePropertyChanged("IsLocked"); }
        }

        /// <summary>
        /// A group Id of 0 is shown as null. Setting null leaves the group unchanged; any other
        /// value is looked up through PaymentService, and if no group is found a new empty
        /// CustomerGroup is assigned instead.
        /// </summary>
        public Int32? CustomerGroupId
        {
            get {
                return (Model.Group.Id == 0 ? (int?) null : Model.Group.Id);
            }
            set
            {
                if (!value.HasValue) return;
                var group = PaymentService.GetCustomerGroupById(value.Value);
                group = group ?? new CustomerGroup();
                Model.Group = group;
                RaisePropertyChanged("CustomerGroupId");
            }
        }

        /// <summary>
        /// 0 and null are treated as the same value: setting null stores 0, and a stored 0 reads
        /// back as null.
        /// </summary>
        public Int32? DiagramColor
        {
            get {
                return (Model.DiagramColor == 0 ? (int?)null : Model.DiagramColor);
            }
            set { Model.DiagramColor = value ?? 0; RaisePropertyChanged("DiagramColor"); }
        }


        public string PhoneNumber
        {
            get { return Model.Phone; } set { Model.Phone = value; RaisePropertyChanged("PhoneNumber"); }
        }

        public string Fax
        {
            get { return Model.Fax; } set { Model.Fax = value; RaisePropertyChanged("Fax"); }
        }

        public int Discount
        {
            get { return Model.Discount; } set { Model.Discount = value; RaisePropertyChanged("Discount"); }
        }

        /// <summary>
        /// The address properties go through Model.Address, so they need that object to be set.
        /// </summary>
        public string Street
        {
            get { return Model.Address.Street; } set { Model.Address.Street = value; RaisePropertyChanged("Street"); }
        }

        public string LocalNumber
        {
            get { return Model.Address.LocalNumber; } set { Model.Address.LocalNumber = value; RaisePropertyChanged("LocalNumber"); }
        }

        public string ZipCode
        {
            get { return Model.Address.ZipCode; } set { Model.Address.ZipCode = value; RaisePropertyChanged("ZipCode"); }
        }

        public string City
        {
            get { return Model.Address.City; } set { Model.Address.City = value; RaisePropertyChanged("City"); }
        }

        public string Email
        {
            get { return Model.Email; }set { Model.Email = value; RaisePropertyChanged("Email"); }
        }

        public string Website
        {
            get { return Model.Website; } set { Model.Website = value; RaisePropertyChanged("Website"); }
        }

        public string Description
        {
            get { return Model.Description; } set { Model.Description = value; RaisePropertyChanged("Description"); }
        }

        private ObservableCollection<CustomerGroup> _customerGroups;
        /// <summary>
        /// Every read clears the kept collection and reloads all groups from PaymentService, so
        /// bindings keep one instance.
        /// </summary>
        public ObservableCollection<CustomerGroup> CustomerGroups
        {
            get
            {
                if (_customerGroups == null)
                    _customerGroups = new ObservableCollection<CustomerGroup>();

                _customerGroups.Clear();
                foreach (var st in PaymentService.GetCustomerGroups())
                    _customerGroups.Add(st);

                return _customerGroups;
            }
        } 
        #endregion    
        
        private readonly PaymentService _paymentService;

        protected PaymentService PaymentService
        {
            get { return _paymentService; }
        }

        private readonly BookingService _bookingService;

        protected BookingService BookingService
        {
            get { return _bookingService; }
        }

        protected override void SetUpModel(T model)
        {
            Shortcut = model.Shortcut;
            Nip = model.VatIdentity;
            EuNip = model.EuVatIdentity;            
            DiagramColor = model.DiagramColor;
            Street = model.Address.Street;
            LocalNumber = model.Address.LocalNumber;
            ZipCode = model.Address.ZipCode;
            City = model.Address.City;
            Email = model.Email;
            Website = model.Website;
            Fax = model.Fax;
            PhoneNumber = model.Phone;
            Description = model.Description;
            IsLocked = model.IsLocked;
            Discount = model.Discount;
            // An existing customer keeps the Id of its current group; a new one (Id 0) takes the
            // default CustomerGroup from Service, falling back to Id 1 when none is returned.
            var groupId = model.Group.Id;
            if (model.Id == 0)
            {
                var group = Service.GetDefault<CustomerGroup>();
                groupId = group != null ? group.Id : 1;
            }
            // Set last. Because groupId is a plain int it always has a value, so the setter always
            // looks the group up and replaces Model.Group, and even an Id of 0 is looked up rather
            // than skipped.
            CustomerGroupId = groupId;
        }
    }
}
