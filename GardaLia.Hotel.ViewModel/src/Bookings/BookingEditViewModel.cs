/*
 * Backs the booking edit window: it loads a BookingHeader through BookingService, shows its rooms,
 * check-ins, owner, confirmation, payer type, history and payments, and saves changes back through
 * the same service. Grid edits and commands change the entity graph in memory, while
 * BookingPaymentHelper keeps the payment list in step with each check-in that is added, given a
 * new guest or dates, or removed. The check-in, check-out, stay-date and payment windows are
 * opened with parameters and report back through the MvvmLight Messenger, whose handlers are
 * registered in the constructor and removed in Cleanup. After each save, changed rooms are
 * broadcast as a list of UpdateModelMessage so other views can refresh. SetUpModel must have run
 * on a model with at least one room before most commands, because they read Model.Rooms.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using DevExpress.Xpf.Grid;
using FluentValidation;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using NHibernate.Mapping;
using GardaLia.Devices;
using GardaLia.Hotel.Dal;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Core.Enums;
using GardaLia.Core.Validators;
using static GardaLia.Hotel.Dal.ApplicationHost;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Dto.Sale;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.Dal.Extensions;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.Dal.Validators.DeleteValidators;
using GardaLia.Hotel.ViewModel.Entities;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Helpers;
using GardaLia.Hotel.ViewModel.Messages;
using GardaLia.Hotel.ViewModel.ParameterValues;
using GardaLia.Hotel.ViewModel.Properties;

#endregion

namespace GardaLia.Hotel.ViewModel.Bookings
{
   public class BookingEditViewModel : BaseEditViewModel<BookingHeader, long>
   {
	   #region Fields

	   /// <summary>
	   /// Created on the first card issue and reused for later cards from this window.
	   /// </summary>
	   private Locker _locker;
		private BookingRoomDetail _currentBookingRoom;

		private RelayCommand<BookingCheckIn> _createGuestCommand;
		private RelayCommand _createCompanyCommand;
		private RelayCommand _resolvePaymentCommand;
		private RelayCommand<RowDoubleClickEventArgs> _openSaleDocumentCommand;
		private RelayCommand _addPaymentCommand;
		private RelayCommand _changeStayDatesCommand;
		private RelayCommand _payCommand;
		private RelayCommand<BookingCheckIn> _addGuestCommand;
		private RelayCommand<BookingCheckIn> _issueGuestCardCommand;
		private RelayCommand _deleteBookingConfirmCommand;
		private RelayCommand _deleteBookingOwnerCommand;
		private RelayCommand<CellValueChangedEventArgs> _roomItemChanged;
		private RelayCommand<FocusedRowChangedEventArgs> _selectedCheckInChangedCommand;
		private RelayCommand<CellValueChangedEventArgs> _checkInItemChanged;
		private RelayCommand _checkInGuestCommand;
		private RelayCommand _checkOutGuestCommand;
		private RelayCommand _insertOwnerInfoCommand;
		private RelayCommand<BookingRoomDetail> _checkOutRoomGuestsCommand;
		private RelayCommand<BookingRoomDetail> _checkOutRoomGuestCommand;

		/// <summary>
		/// Built in the constructor on the base class Session, so every query and save in this view
		/// model goes through that one session.
		/// </summary>
		private readonly BookingService _bookingService;
	    private readonly PaymentService _paymentService;
        /// <summary>
        /// Owns the Payments collection; each change to a check-in is passed on to it so that
        /// payment rows follow their stays.
        /// </summary>
        private readonly BookingPaymentHelper _paymentHelper = new BookingPaymentHelper();

	    /// <summary>
	    /// These four caches start null and are filled on first read of their properties; messages
	    /// from other windows then add to them in place.
	    /// </summary>
	    private IList<BookingConfirmType> _bookingConfrimTypes;
        private IList<BookingPayerType> _payerTypes;
	    private IList<Customer> _customers;
	    private ObservableCollection<Guest> _guests;
        private ObservableCollection<BookingRoomDetail> _bookedRooms;
        private ObservableCollection<TemplateHeader> _bookingTemplates;
        private bool _isGuestStayValueEnabled;
	    private bool _isStayValueEnabled;
	    private bool _isPayerValueEnabled;
	    private PaymentItem _selectedPaymentItem;
	    /// <summary>
	    /// StartDate, EndDate and RoomId are set by the caller before loading; a non-zero RoomId on
	    /// a new booking makes SetUpModel build a first room from them.
	    /// </summary>
	    private DateTime _starDate;
	    private DateTime _endDate;
	    private int _roomId;
        /// <summary>
        /// Check-ins taken out of their room's CheckIns collection so the grid no longer shows
        /// them, kept here so UpdateModel can put them back for each save.
        /// </summary>
        private List<BookingCheckIn> _deletedOrCheckedOutGuests = new List<BookingCheckIn>(); 
        /// <summary>
        /// Rooms that were completed and taken out of BookedRooms, re-attached to their header for
        /// each save in the same way as the check-ins above.
        /// </summary>
        private List<BookingRoomDetail> _deleterOrCompletedRooms = new List<BookingRoomDetail>();
        private IList<Product> _products = new List<Product>();
        private readonly ObservableCollection<BookingHistory> _bookingHistory = new ObservableCollection<BookingHistory>();

		#endregion

		#region Commands

		public RelayCommand<BookingCheckIn> CreateGuestCommand
		{
			get
			{
				return _createGuestCommand ?? (_createGuestCommand = new RelayCommand<BookingCheckIn>((checkIn) =>
				{
					// If the guest window broadcasts a created guest, the constructor's handler
					// adds it to Guests and Customers, which makes it selectable in this window.
					WindowManager.OpenView(EventMenu.CreateGuest, null, null, true);
				}));
			}
		}

		public RelayCommand CreateCompanyCommand
		{
			get
			{
				return _createCompanyCommand ?? (_createCompanyCommand = new RelayCommand(() =>
				{
					WindowManager.OpenView(EventMenu.CreateCompany, null, null, true);
				}));
			}
		}

		public RelayCommand ResolvePaymentCommand
		{
			get
			{
				return _resolvePaymentCommand ?? (_resolvePaymentCommand = new RelayCommand(() =>
				{
					GuiMessageHelper.QuestionMessage(ViewModelRes.ResolvePaymentItemContent,
						ViewModelRes.ResolvePaymentItemTitle, dialog =>
						{
							// Any answer but Yes leaves the item as it is; Yes with no selected
							// row also changes nothing.
							if (dialog != MessageBoxResult.Yes)
							{
								return;
							}

						    if (SelectedPaymentItem != null)
						    {
						        SelectedPaymentItem.IsPayedOff = true;
						    }
						});
				}));
			}
		}

		public RelayCommand<RowDoubleClickEventArgs> OpenSaleDocumentCommand
		{
			get
			{
				return _openSaleDocumentCommand ?? (_openSaleDocumentCommand = new RelayCommand<RowDoubleClickEventArgs>((m) =>
				{
					// Only a double-click inside a TableView counts, and only rows that are a
					// PaymentItem with an invoice open an invoice window.
					var tableView = m.Source as TableView;
					if (tableView == null)
					{
						return;
					}

					var paymentItem = tableView.Grid.GetRow(m.HitInfo.RowHandle) as PaymentItem;
					if (paymentItem != null && paymentItem.Invoice != null)
					{
						WindowManager.OpenView(EventMenu.InvoiceEditView, paymentItem.Invoice.Id);
					}
				}));
			}
		} 

		public RelayCommand AddPaymentCommand
		{
			get
			{
				return _addPaymentCommand ?? (_addPaymentCommand = new RelayCommand(() =>
				{
					var payers = new List<PayerInfoModel>();

					// Every check-in not yet checked out becomes a possible payer, deleted ones
					// included; Guest may be null for check-ins with no person assigned.
					var checkIns = from c in Model.Rooms
						from check in c.CheckIns 
						where !check.IsCheckedOut 
						select check;

					foreach (var checkIn in checkIns)
					{
						payers.Add(new PayerInfoModel { Customer = checkIn.Guest, CheckIn = checkIn });
					}

					var parameter = new AddCustomCheckInItemParameter(payers, Model, _bookingService);

					WindowManager.OpenView(EventMenu.AddPaymentView, parameterValue: parameter);	
				}));
			}
		}

		public RelayCommand ChangeStayDatesCommand
		{
			get
			{
				return _changeStayDatesCommand ?? (_changeStayDatesCommand = new RelayCommand(() =>
				{
				    // Only active check-ins that are not checked out can be moved; the list is
				    // passed to the dialog, which answers with ChangeStayDatesMessage, handled in
				    // ChangeStayDates.
				    var checkInsForChangeStayDates = from c in Model.Rooms
				                                     from check in c.CheckIns
				                                     where check.DeleteStatus == BookingDeleteStatus.None && !check.IsCheckedOut
				                                     select check;

				    // The dialog gets the span of the whole booking; for rooms booked 10–12 and
				    // 11–15 that is 10 to 15. Min and Max throw when Model.Rooms is empty.
				    var minBookingFrom = Model.Rooms.Min(c => c.BookingFrom);
                    var maxBookingTo = Model.Rooms.Max(c => c.BookingTo);

				    var parameter = new ChangeStayDatesParameter(checkInsForChangeStayDates, minBookingFrom, maxBookingTo, _bookingService, Model.IsNew);

					WindowManager.OpenView(EventMenu.BookingChangeStatDatesView, parameterValue: parameter);	
				}));
			}
		}

		public RelayCommand PayCommand
		{
			get
			{
				return _payCommand ?? (_payCommand = new RelayCommand(() =>
				{
					// With nothing unpaid the pay window is not opened at all.
					var payments = _paymentHelper.GetUnpayedItems();
					if (payments.Count == 0)
					{
						GuiMessageHelper.InfoMessage(
							ViewModelRes.NoItemsToPurchaseContent,
							ViewModelRes.NoItemsToPurchaseTitle);
						return;
					}

					var customer = Model.Owner;
					var guest = customer as Guest;

					// A guest who belongs to a company is billed through that company; any other
					// owner, company or guest, is billed directly.
					if (customer != null && guest != null && guest.GuestCompany != null)
					{
						customer = ((Guest)customer).GuestCompany;
					}

				    var parameter = new PayInfoModel(payments, customer);
					WindowManager.OpenView(EventMenu.PayView, parameterValue: parameter);
				}));
			}
		}

		public RelayCommand<BookingCheckIn> AddGuestCommand
		{
			get
			{
				return _addGuestCommand ?? (_addGuestCommand = new RelayCommand<BookingCheckIn>((checkIn) =>
				{
					// Adding is only possible in edit mode, and the new person joins the room of
					// the check-in row the command was raised from.
					if (checkIn == null || !IsEditing)
					{
						return;
					}

					var roomStandard = checkIn.BookingRoomDetail.Room.Standard;
					var bedsCount = checkIn.BookingRoomDetail.CheckIns.Count;

                    // The room's check-in count is compared with the bed count of its standard;
                    // with TotalBeds 2 and two check-ins already listed, the third is refused.
                    if (roomStandard.TotalBeds == bedsCount)
                    {
                        GuiMessageHelper.InfoMessage(ViewModelRes.AddGuestOutOfBedsContent, ViewModelRes.AddGuestOutOfBedsTitle);
                        return;                          
                    }

					// The new stay copies the dates and template of the row it was added from, so
					// a room's guests start with matching stays and prices.
					var newCheckIn = new BookingCheckIn
					                 	{
					                 		CreateDate = DateTime.Now,
					                 		BookingRoomDetail = checkIn.BookingRoomDetail,
					                 		CheckInDate = checkIn.CheckInDate,
					                 		CheckOutDate = checkIn.CheckOutDate,
					                 		Template = checkIn.Template,
					                 		IsPayer = BookingHelper.IsBookingPayer(checkIn.BookingRoomDetail.BookingHeader)
					                 	};

					checkIn.BookingRoomDetail.CheckIns.Add(newCheckIn);
					_paymentHelper.AddGuest(newCheckIn);

                    // Listeners subscribed to the RefreshCheckIns token reload their check-in
                    // lists.
                    Messenger.Default.Send(new MessageBase(), "RefreshCheckIns");
				}));
			}	
		}

        public RelayCommand<BookingCheckIn> IssueGuestCardCommand
        {
            get
            {
                return _issueGuestCardCommand ?? (_issueGuestCardCommand = new RelayCommand<BookingCheckIn>((checkIn) =>
                {
                    if (checkIn == null)
                    {
                        return;
                    }
                    try
                    {
                        // Any exception from getting or using the device, including a missing room
                        // building, ends in the error box below instead of leaving the command.
                        if (_locker == null)
                        {
                            _locker = DeviceHelper.GetLockerInstance();
                        }
                        var bookingRoom = checkIn.BookingRoomDetail;
                        // The card is valid for the room's whole booking span, not for this
                        // guest's own dates, and is coded with the building, floor and room lock
                        // numbers.
                        var cardInfo = new CardInfo
                        {
                            CardType = CardType.GuestCard,
                            DateFrom = bookingRoom.BookingFrom,
                            DateTo = bookingRoom.BookingTo,
                            LockerBuilding = bookingRoom.Room.Building.LockNumber,
                            LockerFloor = bookingRoom.Room.Floor,
                            LockerRoom = bookingRoom.Room.LockNumber
                        };

                        var deviceResult = _locker.IssueGuestCard(cardInfo);
                        if (deviceResult.IsOk)
                        {
                            GuiMessageHelper.InfoMessage("Karta została zaprogramowana", "Programowanie karty");
                        }
                        else
                        {
                            GuiMessageHelper.InfoMessage("Wystąpił błąd podczas programowania karty",
                                "Programowanie karty");
                        }
                    }
                    catch(Exception ex)
                    {
                        GuiMessageHelper.ErrorMessage(ex.Message, false);
                    }
                }));
            }
        }

        public RelayCommand DeleteBookingConfirmCommand
        {
            get
            {
                return _deleteBookingConfirmCommand ?? (_deleteBookingConfirmCommand = new RelayCommand(() =>
                {
                    // Zero makes the setter clear ConfirmDate and set ConfirmType to the type with
                    // Id 0, or to null when no such type is loaded.
                    SelectedConfirmTypeId = 0;
                }));
            }
        }

        public RelayCommand DeleteBookingOwnerCommand
        {
            get
            {
                return _deleteBookingOwnerCommand ?? (_deleteBookingOwnerCommand = new RelayCommand(() =>
                {
                    // Zero sets Owner to the customer with Id 0 or to null, and the payer
                    // check-in's guest is left as it is because the setter only fills it for a
                    // non-zero id.
                    SelectedCustomerId = 0;
                }));
            }  
        }

        public RelayCommand<CellValueChangedEventArgs> RoomItemChanged
    	{
			get
			{
				return _roomItemChanged ?? (_roomItemChanged = new RelayCommand<CellValueChangedEventArgs>(
					(c) =>
					{

						// Only the template column matters here; other cells of the room grid are
						// bound straight to the entity.
						if (c.Column.FieldName != "Template.Id")
						{
							return;
						}

                        int newValue;
                        int oldValue;

						// Both cell values come back as ints so an unchanged pick can be dropped
						// before anything is rewritten.
						GetCellChangedValues(c, out oldValue, out newValue);
                        if (oldValue == newValue)
                        {
                            return;
                        }

						var roomDetail = (BookingRoomDetail)c.Row;
                        // A template id that is not in BookingTemplates gives null, and the room
                        // and all its check-ins then lose their template.
                        var templateHeader = _bookingTemplates.SingleOrDefault(template => template.Id == newValue);

						roomDetail.Template = templateHeader;
                        foreach (var checkIn in roomDetail.CheckIns)
                        {
                            checkIn.Template = templateHeader;
                        }
					}));
			}
		}  

		public RelayCommand<FocusedRowChangedEventArgs> SelectedCheckInChangedCommand
		{
			get
			{
				return _selectedCheckInChangedCommand ?? (_selectedCheckInChangedCommand = new RelayCommand<FocusedRowChangedEventArgs>((arg) =>
				{
					// Rows that are not check-ins, such as a room row or no row, set
					// CurrentCheckIn to null and leave both flags as they were.
					CurrentCheckIn = arg.NewRow as BookingCheckIn;

					if (CurrentCheckIn == null)
					{
						return;
					}

					IsGuestStayValueEnabled = CurrentCheckIn.CanChangeStayValue;
					// The payer box can be ticked only when the payer type id is not 1 and this
					// check-in is not already the payer.
					IsPayerValueEnabled = SelectedPayerTypeId != 1 && !CurrentCheckIn.IsPayer;
				}));
			}
		}     

		public RelayCommand<CellValueChangedEventArgs> CheckInItemChanged
		{
			get
			{
				return _checkInItemChanged ?? (_checkInItemChanged = new RelayCommand<CellValueChangedEventArgs>((c) =>
				{
					var propertyName = c.Column.FieldName;
					var checkIn = (BookingCheckIn)c.Row;

					// A guest picked in the grid is copied onto the check-in; Single throws if the
					// id is not in Guests.
					if (propertyName == "Guest.Id")
					{
						int newValue;
					    int oldValue;

						GetCellChangedValues(c, out oldValue, out newValue);
                        if (oldValue == newValue)
                        {
                            return;
                        }

					    checkIn.Guest = _guests.Single(guest => guest.Id == newValue);
					    // The first guest picked on a booking without an owner becomes its owner.
					    // SelectedCustomerId runs first and may fill the payer check-in's guest,
					    // then Owner is set to this guest directly.
					    if (checkIn.BookingRoomDetail.BookingHeader.Owner == null)
					    {
					        SelectedCustomerId = checkIn.Guest.Id;
					        checkIn.BookingRoomDetail.BookingHeader.Owner = checkIn.Guest;
					    }

					    // The payment rows of this check-in are brought in line with its new
					    // guest.
					    _paymentHelper.ChangeGuest(checkIn);
					}

					if (propertyName == "IsPayer")
					{
					    // OldValue holds the box as it was before the click, so true means the
					    // user is unticking it.
					    var isPayer = (bool)c.OldValue;

                        // User cannot turn off IsPayer option directly. He must select he wants to set on another checkin as payer.
                        if (isPayer)
                        {
                            ((RowEventArgs)c).Source.CancelRowEdit();
                            return;
                        }

					    // Guest null or Id 0 both mean no person is assigned, and such a check-in
					    // cannot pay.
					    if (checkIn.Guest == null || checkIn.Guest.Id == 0)
					    {
					        GuiMessageHelper.InfoMessage("Płatnikiem nie może być rezerwacja bez przypisanej osoby", "Zmiana płatnika");
					        ((RowEventArgs) c).Source.CancelRowEdit();
					        return;
					    }

					    // Every check-in of every room is cleared before this one is set, so after
					    // this path the booking has exactly one payer.
					    var bookingHeader = checkIn.BookingRoomDetail.BookingHeader;
					    foreach (var check in bookingHeader.Rooms.SelectMany(room => room.CheckIns))
					    {
					        check.IsPayer = false;
					    }

					    checkIn.IsPayer = true;
					}
				}));
			}
		}         

		public RelayCommand CheckInGuestCommand
		{
			get
			{
				return _checkInGuestCommand ?? (_checkInGuestCommand = new RelayCommand(() =>
				{
					OpenCheckInGuestView();
				}));
			}
		}  

		public RelayCommand CheckOutGuestCommand
		{
			get
			{
				return _checkOutGuestCommand ?? (_checkOutGuestCommand = new RelayCommand(() =>
				{
					OpenCheckOutGuestView();
				}));
			}
		}

		public RelayCommand InsertOwnerInfoCommand
		{
			get
			{
				return _insertOwnerInfoCommand ?? (_insertOwnerInfoCommand = new RelayCommand(() =>
				{
					RaisePropertyChanged("OwnerName");
					RaisePropertyChanged("OwnerStreet");
					RaisePropertyChanged("OwnerZipCode");
					RaisePropertyChanged("OwnerCity");
					RaisePropertyChanged("OwnerPhone");
					RaisePropertyChanged("OwnerEmail");
				}));
			}
		}

		public RelayCommand<BookingRoomDetail> CheckOutRoomGuestsCommand
		{
			get
			{
				return _checkOutRoomGuestsCommand ?? (_checkOutRoomGuestsCommand = new RelayCommand<BookingRoomDetail>((room) =>
				{
				    // Only active guests who are in and not yet out are checked out; deleted,
				    // waiting and departed check-ins are skipped.
				    var checkIns = room.CheckIns.Where(c => c.DeleteStatus == BookingDeleteStatus.None && c.IsCheckedIn && c.IsCheckedOut == false).ToList();
				    var canCheckOut = true;

                    // Check if all guests can be checkOut
                    foreach (var checkIn in checkIns)
				    {
				        if (checkIn.CanCheckOut() == false)
				        {
				            canCheckOut = false;
				            break;
				        }
				    }

                    // All or none: one guest whose CanCheckOut is false stops the whole room. An
                    // empty list counts as allowed and checks out nobody.
                    if (canCheckOut)
					{
                        CheckOutGuests(checkIns);
						return;
					}

					GuiMessageHelper.InfoMessage(ViewModelRes.CheckOutGuestWithoutPayment,
						ViewModelRes.CheckOutGuestCaption);
				}));
			}
		}

		public RelayCommand<BookingRoomDetail> CheckOutRoomGuestCommand
		{
			get
			{
				return _checkOutRoomGuestCommand ?? (_checkOutRoomGuestCommand = new RelayCommand<BookingRoomDetail>((m) =>
				{
					// A room with any checked-in guest cannot be removed this way; otherwise,
					// after a Yes, the room is soft-deleted through DeleteBookedRoom.
					var hasCheckedInGuests = m.CheckIns.Any(c => c.IsCheckedIn);
					if (hasCheckedInGuests)
					{
						GuiMessageHelper.InfoMessage(ViewModelRes.DeleteBookedRoomWithCheckedGuest, ViewModelRes.DeleteBookedRoomCaption);
					}
						
					else
					{
						GuiMessageHelper.QuestionMessage(ViewModelRes.DeleteBookedRoomQuestionContent, ViewModelRes.DeleteBookedRoomCaption, result =>
						{
							if (result == MessageBoxResult.Yes)
							{
								DeleteBookedRoom(m, BookingDeleteStatus.DeleteByUser);
							}
						}, MessageBoxImage.Question);
					}
				}));
			}
		}

		#endregion

		#region Ctor

		public BookingEditViewModel()
        {
            // The services share the base Session, and the handlers below must be matched by the
            // Unregister calls in Cleanup.
            HideConfirmMessageAfterDelete = true;
            _bookingService = new BookingService(Session);
            _paymentService = new PaymentService(Session);
            // The accepted items are not read; the handler saves the whole booking.
            Messenger.Default.Register<PaymentAcceptedMessage>(this, (m) => UpdateAcceptedPayments(m.AcceptedPayments));
            Messenger.Default.Register<CheckInSelectedGuestMessage>(this, m => CheckInGuests(m.CheckIns));
            Messenger.Default.Register<CheckOutSelectedGuestMessage>(this, (m) => CheckOutGuests(m.CheckIns));
            Messenger.Default.Register<ChangeStayDatesMessage>(this, ChangeStayDates);

            // Only created companies are added, and to Customers alone, since a company cannot be
            // a guest.
            Messenger.Default.Register<List<UpdateModelMessage<Company>>>(this, (m) =>
            {
                foreach (var modelMessage in m)
                {
                    if (modelMessage.UpdateMode != UpdateMode.Create)
                    {
                        continue;
                    }

                    Customers.Add(modelMessage.Model);
                }
            });

            // A created guest is added to both lists, so it can be picked as a room guest and as
            // the booking owner.
            Messenger.Default.Register<List<UpdateModelMessage<Guest>>>(this, (m) =>
            {
                foreach (var modelMessage in m)
                {
                    if (modelMessage.UpdateMode != UpdateMode.Create)
                    {
                        continue;
                    }

                    Guests.Add(modelMessage.Model);
                    Customers.Add(modelMessage.Model);
                }
            });
		}

		#endregion

		protected override BookingHeader GetById(object itemId)
		{
            return _bookingService.GetBookingById((long)itemId);  
		}

		protected override string ViewNamespace
		{
			get { return "DorvoTia.Views.Bookings.BookingEditView"; }
		}

        # region Properties

        public ObservableCollection<BookingHistory> BookingHistory
        {
            get
            {
                return _bookingHistory;
            }
        }

		public bool AllowLocker
		{
            get { return Context.Configuration.ApplicationConfigLocker.AllowLocker; }
		}

		public bool IsGuestStayValueEnabled
		{
			// Both the flag and edit mode must hold, which is why IsEditingChanged raises this
			// name again.
			get { return _isGuestStayValueEnabled && IsEditing; }
			set
			{
				_isGuestStayValueEnabled = value;
				RaisePropertyChanged("IsGuestStayValueEnabled");
			}
		}

		public bool IsStayValueEnabled
		{
			get { return _isStayValueEnabled && IsEditing; }
			set
			{
				// Edit mode is applied when the value is read, so a later change of mode needs
				// IsEditingChanged to raise this again.
				_isStayValueEnabled = value;
				RaisePropertyChanged("IsStayValueEnabled");
			}
		}

		public bool IsPayerValueEnabled
		{
			// Unlike the two flags above, this value ignores edit mode.
			get { return _isPayerValueEnabled; }
			set
			{
				_isPayerValueEnabled = value;
				RaisePropertyChanged("IsPayerValueEnabled");
			}
		}

		public IList<BookingConfirmType> BookingConfrimTypes
        {
            get
            {
                // Each list below is loaded from a service once and then returned from the cache;
                // the copy into a new list lets messages add to it later.
                if (_bookingConfrimTypes != null)
                {
                    return _bookingConfrimTypes;
                }

                _bookingConfrimTypes = new List<BookingConfirmType>();

                var confirmTypes = _bookingService.GetBookingConfirmTypes();

                foreach (var confirmType in confirmTypes)
                {
                    _bookingConfrimTypes.Add(confirmType);
                }

                return _bookingConfrimTypes;
            }
        }

		public IList<BookingPayerType> PayerTypes
        {
            get
            {
                if (_payerTypes != null)
                {
                    return _payerTypes;
                }

                _payerTypes = new List<BookingPayerType>();

                var payerTypes = _bookingService.GetBookingPayerTypes();
                foreach (var payerType in payerTypes)
                {
                    _payerTypes.Add(payerType);
                }

                return _payerTypes;
            }
        }

		public IList<Customer> Customers
        {
            get
            {
                if (_customers != null)
                {
                    return _customers;
                }

                _customers = new List<Customer>();

                // Customers holds only what GetUnlockedCustomers returns, so an owner outside that
                // set cannot be selected.
                var customers = _paymentService.GetUnlockedCustomers();
                foreach (var customer in customers)
                {
                    _customers.Add(customer);
                }

                return _customers;
            }
        }

		public PaymentItem SelectedPaymentItem
	    {
			get { return _selectedPaymentItem; }
			set
			{
				_selectedPaymentItem = value;
				RaisePropertyChanged("SelectedPaymentItem");
			}
	    }

		public ObservableCollection<Guest> Guests
        {
            get
            {
                if (_guests != null)
                {
                    return _guests;
                }

                _guests = new ObservableCollection<Guest>();
				
                var guests = _bookingService.GetGuests();
                foreach (var guest in guests)
                {
					_guests.Add(guest);
                }

                return _guests;
            }
        }

		public ObservableCollection<PaymentItem> Payments
        {
			// The helper owns this collection, so LoadPayments and the helper's own edits show up
			// here without raising a change.
			get { return _paymentHelper.Payments; }
        }

		public ObservableCollection<BookingRoomDetail> BookedRooms
        {
            get { return _bookedRooms ?? (_bookedRooms = new ObservableCollection<BookingRoomDetail>()); }
        }

		public ObservableCollection<TemplateHeader> BookingTemplates
        {
            get { return _bookingTemplates ?? (_bookingTemplates = new ObservableCollection<TemplateHeader>()); }
        }

		public BookingRoomDetail CurrentBookingRoom
        {
            get { return _currentBookingRoom; }
            set
            {
                _currentBookingRoom = value;
                // A null room keeps the previous IsStayValueEnabled value.
                if (_currentBookingRoom != null)
                {
                    IsStayValueEnabled = _currentBookingRoom.CanChangeStayValue;
                }

                RaisePropertyChanged("CurrentBookingRoom");
            }
        }

		private BookingCheckIn CurrentCheckIn { get; set; }

		public string Description
        {
            get { return Model.Description; }
            set
            {
                Model.Description = value;
                RaisePropertyChanged("Description");
            }
        }

		public string GroupName
        {
            get { return Model.GroupName; }
            set
            {
                Model.GroupName = value;
                RaisePropertyChanged("GroupName"); 
            }
        }

		public string Contact
        {
            get { return Model.Contact; }
            set
            {
                Model.Contact = value;
                RaisePropertyChanged("Contact");
            }
        }

		public int? SelectedConfirmTypeId
        {
            get
            {
                // Id 0 is shown as no selection, the same as a missing confirmation type.
                if (Model.ConfirmType == null || Model.ConfirmType.Id == 0)
                {
                    return null;
                }

                return Model.ConfirmType.Id;
            }

            set
            {
                // The lookup uses the cached list, so value 3 picks the loaded type with Id 3 and
                // null or an unknown id leaves ConfirmType null.
                var selectedConfirmType = BookingConfrimTypes.SingleOrDefault(c => c.Id == value);

                Model.ConfirmType = selectedConfirmType;
                // Any real selection stamps ConfirmDate with the current time; SetUpModel
                // therefore sets ConfirmDate again right after this setter to keep the stored
                // date.
                ConfirmDate = value == 0 || value == null ? (DateTime?) null : DateTime.Now;

                RaisePropertyChanged("SelectedConfirmTypeId");
            }
        }

		public int? SelectedCustomerId
        {
            get
            {
                if (Model.Owner == null || Model.Owner.Id == 0)
                {
                    return null;
                }

                return Model.Owner.Id;
            }

            set
            {
                // Null is treated as 0, so clearing the box and DeleteBookingOwnerCommand take the
                // same path.
                var customerId = value.HasValue ? value.Value : 0;
                Model.Owner = Customers.SingleOrDefault(c => c.Id == customerId);

				// First needs at least one check-in marked IsPayer; with none it throws
				// InvalidOperationException, so the payer must be marked before this setter runs.
				var checkIn = Model.Rooms.SelectMany(c => c.CheckIns).Where(c => c.IsPayer).First();

				if (customerId != 0)
				{
					// A payer with no person takes the guest with the owner's id; when the owner
					// is a company and no guest has that id, the guest stays null.
					if (checkIn.Guest == null || checkIn.Guest.Id == 0)
					{
						checkIn.Guest = _guests.SingleOrDefault(c => c.Id == customerId);
					}
				}

                RaisePropertyChanged("SelectedCustomerId");
            }
        }

		public int SelectedPayerTypeId
        {
            get
            {
                // A missing payer type shows as 0, but a type with Id 0 is swapped for the single
                // default type, which Single requires to be exactly one.
                if (Model.PayerType == null)
                {
                    return 0;
                }

                if (Model.PayerType.Id == 0)
                {
                    Model.PayerType = PayerTypes.Single(c => c.IsDefault);
                }
                
                return Model.PayerType.Id;
            }

            set
            {
                // An id that is not in PayerTypes sets PayerType to null, and the getter then
                // returns 0.
                var payerType = PayerTypes.SingleOrDefault(c => c.Id == value);
                Model.PayerType = payerType;

                RaisePropertyChanged("SelectedPayerTypeId");
            }
        }

		public DateTime? ConfirmDate
        {
            get { return Model.ConfirmDate; }
            set
            {
                Model.ConfirmDate = value;
                RaisePropertyChanged("ConfirmDate");
            }
        }

		public string OwnerName
        {
            get
            {
                // These read-only texts follow Model.Owner and have no change events of their own;
                // InsertOwnerInfoCommand raises them after the owner changes.
                if (Model == null || Model.Owner == null)
                {
                    return string.Empty;
                }

                return Model.Owner.DisplayText;
            }
        }

		public string OwnerStreet
        {
            get
            {
                if (Model == null || Model.Owner == null || Model.Owner.Address == null)
                {
                    return string.Empty;
                }

                // Street and local number joined by a space, for example "Main 5".
                return string.Format("{0} {1}", Model.Owner.Address.Street, Model.Owner.Address.LocalNumber);
            }
        }

		public string OwnerZipCode
        {
            get
            {
                if (Model == null || Model.Owner == null || Model.Owner.Address == null)
                {
                    return string.Empty;
                }

                return Model.Owner.Address.ZipCode;
            }
        }

		public string OwnerCity
        {
            get
            {
                if (Model == null || Model.Owner == null || Model.Owner.Address == null)
                {
                    return string.Empty;
                }

                return Model.Owner.Address.City;
            }
        }

		public string OwnerPhone
        {
            get
            {
                if (Model == null || Model.Owner == null)
                {
                    return string.Empty;
                }

                return Model.Owner.Phone;
            }
        }

		public string OwnerEmail
        {
            get
            {
                if (Model == null || Model.Owner == null)
                {
                    return string.Empty;
                }

                return Model.Owner.Email;
            }
        }

		public DateTime StartDate
        {
            get { return _starDate; }
            set
            {
                _starDate = value;
                RaisePropertyChanged("StartDate");
			}
        }

		public DateTime EndDate
        {
            get {  return _endDate; }
            set
            {
                _endDate = value;
                RaisePropertyChanged("EndDate");
            }
        }

		public int RoomId
        {
            get { return _roomId;}
            set
            {
                _roomId = value;
                RaisePropertyChanged("RoomId");
            }
        }

        #endregion

        #region Virtual methods overrides

		protected override string DeleteQuestionContnet
        {
			get { return ViewModelRes.BookingDeleteContent; }
		}

		protected override string DeleteQuestionTitle
        {
			get { return ViewModelRes.BookingDeleteTitle; }
		}

		protected override DeleteValidator<BookingHeader, long> GetDeleteValidator()
        {
			return new DeleteBookingValidator();
		}

		protected override BaseService GetService()
		{
            return _bookingService;
        }

		protected override AbstractValidator<BookingHeader> Validator
        {
            get { return new BookingValidator(_bookingService); }
        }

		protected override string GetTitle(ViewMode viewMode)
		{
			// Create gives the plain new-booking title; any other mode puts the number first, for
			// example "(120) " followed by the preview or update text.
			var orderNumber = Model.Number;

			var message = viewMode == ViewMode.Create
			              	? ViewModelRes.BookingEditViewNewTitle
			              	: string.Empty;

			if (string.IsNullOrEmpty(message))
			{
                message = viewMode == ViewMode.Preview ? string.Format("({0}) {1}", orderNumber, ViewModelRes.BookingEditViewPreviewTitle) : string.Format("({0}) {1}", orderNumber, ViewModelRes.BookingEditViewUpdateTitle);
			}

			return message;
		}

		protected override void SetUpModel(BookingHeader model)
		{
			// A new booking opened with a room id gets its first room and check-in here, before
			// Rooms.Min below, which throws on an empty room list.
			if (model.Id == 0 && RoomId != 0)
			{
				InsertModelFromDiagram();
			}

            int? confirmTypeId = null;
            int? customerId = null;

            if (model.ConfirmType != null)
            {
                confirmTypeId = model.ConfirmType.Id;
            }

            if (model.Owner != null)
            {
                customerId = model.Owner.Id;
            }

            // The setters are used instead of the fields so change events reach the view.
            SelectedConfirmTypeId = confirmTypeId;
            // The confirmation setter has just stamped the current time, so the stored date is put
            // back here.
            ConfirmDate = model.ConfirmDate;
            // A booking with no payer type, or with Id 0, gets the service's default payer type.
            SelectedPayerTypeId = model.PayerType == null || model.PayerType.Id == 0 ? _bookingService.GetDefault<BookingPayerType>().Id : model.PayerType.Id;
		    Contact = model.Contact;
			GroupName = model.GroupName;
			Description = model.Description;
            // The history collection is cleared and refilled rather than replaced, so the view
            // keeps its binding to the same instance.
            _bookingHistory.Clear();
            _bookingHistory.AddRange(model.History);

            // Templates are loaded for the earliest room start, so a booking whose rooms start on
            // the 10th and the 12th uses the 10th.
            var minBookingFrom = model.Rooms.Min(c => c.BookingFrom);

			RefreshBookingCollections(minBookingFrom);

            // The owner is set after RefreshBookingCollections because its setter needs a payer
            // check-in, which that method marks on new bookings.
            SelectedCustomerId = customerId;
			// Payments are loaded last, after the rooms and check-ins they refer to are in place.
			_paymentHelper.LoadPayments(Model);
		}

		protected override bool OnValidating(out UpdateModelMessage<BookingHeader> updateModelMessage)
	    {
            updateModelMessage = null;
		    // Every path returns true; the only effect is on new bookings whose payer type id is 1
		    // and whose owner is missing or has Id 1.
		    if (!Model.IsNew || Model.PayerType.Id != 1)
            {
                return true;
            }

            // There is no need to check guest and profile - just company
            if (Model.Owner != null && Model.Owner.Id != 1)
            {
                return true;
            }

		    // The first check-in with a guest object is taken, room by room in list order; if that
		    // guest has Id 0, nothing changes.
		    var guest = (from checkIns in Model.Rooms.SelectMany(c => c.CheckIns)
		                 where checkIns.Guest != null
		                 select checkIns).FirstOrDefault();

            if (guest == null || guest.Guest == null || guest.Guest.Id == 0)
            {
                return true;
            }
            

			// That check-in is marked payer and its guest becomes the owner; the name is raised so
			// the owner box shows the new value.
			guest.IsPayer = true;
			Model.Owner = guest.Guest;
	        RaisePropertyChanged("SelectedCustomerId");

		    return true;
	    }

		protected override void CreateModel(UpdateItemEventArgs<long> cancelEventArgs)
		{
			_bookingService.CreateBooking(Model);

			// Every room of the new booking is announced as created.
			SendRefreshDiagramItemsMessage(Model.Rooms.ToList(), UpdateMode.Create);

			Messenger.Default.Send(new MessageBase(), "RefreshPayments");
		}

		protected override void UpdateModel(UpdateItemEventArgs<long> cancelEventArgs)
		{
			// Guests and rooms removed from the visible collections are attached again so they
			// belong to Model while UpdateBooking runs.
			foreach (var checkIn in _deletedOrCheckedOutGuests)
			{
				checkIn.BookingRoomDetail.CheckIns.Add(checkIn);
			}

			foreach (var roomDetail in _deleterOrCompletedRooms)
			{
				roomDetail.BookingHeader.Rooms.Add(roomDetail);
			}

			// The two lists are never cleared, so every later save attaches the same entries again
			// before saving.
			_bookingService.UpdateBooking(Model);

			// Detaching afterwards keeps departed guests and completed rooms out of the grids.
			foreach (var detail in _deleterOrCompletedRooms)
			{
				detail.BookingHeader.Rooms.Remove(detail);
			}

			foreach (var checkIn in _deletedOrCheckedOutGuests)
			{
				checkIn.BookingRoomDetail.CheckIns.Remove(checkIn);
			}

			// Only rooms still in BookedRooms are announced as updated; completed rooms are left
			// out.
			SendRefreshDiagramItemsMessage(BookedRooms.ToList(), UpdateMode.Update);

            Messenger.Default.Send(new MessageBase(), "RefreshPayments");
		}

		protected override void DeleteModel(BookingHeader model)
		{
            // Deletion is soft: every check-in, room and the header get DeleteByUser and are saved
            // through UpdateBooking rather than removed.
            foreach (var roomDetail in model.Rooms)
            {
                foreach (var checkIn in roomDetail.CheckIns)
                {
                    checkIn.DeleteStatus = BookingDeleteStatus.DeleteByUser;
                }
                roomDetail.DeleteStatus = BookingDeleteStatus.DeleteByUser;
            }

			model.DeleteStatus = BookingDeleteStatus.DeleteByUser;
			_bookingService.UpdateBooking(model);

			var messages = new List<UpdateModelMessage<BookingRoomDetail>>();
			// One Delete message per room goes out in a single list, the same shape
			// SendRefreshDiagramItemsMessage uses.
			foreach (var roomDetail in Model.Rooms)
			{
				messages.Add(new UpdateModelMessage<BookingRoomDetail>(roomDetail, UpdateMode.Delete));
			}

			Messenger.Default.Send(messages);

			CloseView(true);
		}

	    protected override void RestoreOldModel(BookingHeader oldModel)
	    {
		    // Guests with Id 0, which this class treats as no person, are set back to null on the
		    // restored model.
		    var guests = from checkIns in oldModel.Rooms.SelectMany(c => c.CheckIns) where checkIns.Guest != null && checkIns.Guest.Id == 0 select checkIns;
			foreach (var guest in guests)
			{
				guest.Guest = null;
			}
	    }

		protected override void IsEditingChanged()
		{
			base.IsEditingChanged();

			// These flags depend on edit mode when they are read, so their bindings are refreshed
			// whenever the mode changes.
			RaisePropertyChanged("IsStayValueEnabled");
			RaisePropertyChanged("IsGuestStayValueEnabled");
			RaisePropertyChanged("IsPayerValueEnabled");
			
		}

        public override void Cleanup()
        {
            base.Cleanup();

			// The template manager and payment helper are disposed, then each of the six message
			// types registered in the constructor is unregistered.
			TemplateManagerBuilder.Dispose();
	        _paymentHelper.Dispose();
            Messenger.Default.Unregister<PaymentAcceptedMessage>(this);
            Messenger.Default.Unregister<ChangeStayDatesMessage>(this);
            Messenger.Default.Unregister<List<UpdateModelMessage<Guest>>>(this);
            Messenger.Default.Unregister<List<UpdateModelMessage<Company>>>(this);
            Messenger.Default.Unregister<CheckInSelectedGuestMessage>(this);
            Messenger.Default.Unregister<CheckOutSelectedGuestMessage>(this);
        }

        #endregion

		private void UpdateAcceptedPayments(IEnumerable<PaymentItem> paymentItems)
		{
			try
			{
				// Any save error is shown in a box instead of leaving the message handler.
				_bookingService.UpdateBooking(Model);
                Messenger.Default.Send(new MessageBase(), "RefreshPayments");
			}
			catch (Exception ex)
			{
				GuiMessageHelper.ErrorMessage(ex.Message, false);
			}
		}

		private void ChangeStayDates(ChangeStayDatesMessage changeStayMessage)
		{
			// Payments get date-only bounds, while the check-ins below keep the times sent in the
			// message.
			var dateFrom = changeStayMessage.DateFrom.Date;
		    var dateTo = changeStayMessage.DateTo.Date;

		    var checkIns = changeStayMessage.CheckIns.ToList();
		    foreach (var checkIn in checkIns)
		    {
                if (changeStayMessage.ChangePayments)
                {
                    _paymentHelper.ChangeStayDates(checkIn, dateFrom, dateTo);
                }

                // A guest already in keeps the real arrival time; only waiting guests get the new
                // start.
                if (!checkIn.IsCheckedIn)
                {
                    checkIn.CheckInDate = changeStayMessage.DateFrom; 
                }

                checkIn.CheckOutDate = changeStayMessage.DateTo;
                checkIn.IsSelected = false;
		    }

            // Each touched room is stretched or shrunk to cover its check-ins: stays 10–12 and
            // 11–14 give the room 10 to 14.
            foreach (var checkIn in changeStayMessage.CheckIns)
            {
                var bookingRoom = checkIn.BookingRoomDetail;
                var minCheckInDate = bookingRoom.CheckIns.Min(c => c.CheckInDate);
                var maxCheckInDate = bookingRoom.CheckIns.Max(c => c.CheckOutDate);
                bookingRoom.BookingFrom = minCheckInDate;
                bookingRoom.BookingTo = maxCheckInDate;
            }

			// A new booking is only changed in memory here and is saved with the rest on create.
			if (Model.IsNew == false)
			{
				_bookingService.UpdateBooking(Model);
			}
		}

        private InvoiceHeader GetInvoiceByPayments(IEnumerable<PaymentItem> paymentItems)
        {
            if (paymentItems == null || paymentItems.Count() == 0)
            {
                return null;
            }

            var invoiceNumber = DateTime.Now;
	        var invoice = new InvoiceHeader
	                      	{
	                      		Customer = Model.Owner,
	                      		PaymentType = _paymentService.GetDefault<PaymentType>(),
	                      		Number = string.Format("{0}{1}/{2}", invoiceNumber.Minute, invoiceNumber.Second, invoiceNumber.Year)
	                      	};

        	foreach (var paymentItem in paymentItems)
            {
                var detail = new InvoiceDetail
                {
                    Product = paymentItem.Product,
                    Vat = paymentItem.Product.Vat,
                    Quantity = paymentItem.Quantity,
                    Unit = paymentItem.Product.Unit,
                    PriceVat = paymentItem.Price,
                    Content = 1,
                };
                invoice.Details.Add(detail);
            }

            return invoice;
        }

		private void SendRefreshDiagramItemsMessage(List<BookingRoomDetail> bookingDetails, UpdateMode updateMode)
		{
			var updates = new List<UpdateModelMessage<BookingRoomDetail>>();
			// All rooms go out in one list with the same mode.
			bookingDetails.ForEach(c => updates.Add(new UpdateModelMessage<BookingRoomDetail>(c, updateMode)));

			Messenger.Default.Send(updates);
		}

		private void InsertModelFromDiagram()
		{
			// The default template is chosen by the start date; the room and check-in below are
			// built from StartDate, EndDate and RoomId.
			var template = _bookingService.GetDefaultBookingTemplate(StartDate.Date);
			var room = _bookingService.GetRoomById(RoomId);

			var newBookingDatail = new BookingRoomDetail
			                       	{
			                       		BookingFrom = StartDate,
			                       		BookingTo = EndDate,
			                       		Room = room,
			                       		Template = template,
			                           	BookingHeader = Model
			                       	};

			// This single check-in is the payer, so SelectedCustomerId finds a payer on the new
			// booking.
			var checkIn = new BookingCheckIn
			              	{
			              		CreateDate = DateTime.Now,
			              		CheckInDate = StartDate,
			              		CheckOutDate = EndDate,
			              		IsCheckedIn = false,
			              		Template = template,
			              		BookingRoomDetail = newBookingDatail,
								IsPayer = true
			              	};

			newBookingDatail.CheckIns.Add(checkIn);
			Model.Rooms.Add(newBookingDatail);

			// The helper adds payment rows for the new stay.
			_paymentHelper.AddGuest(checkIn);
		}

		private void RefreshBookingCollections(DateTime bookingFrom)
		{
			if (Model == null)
			{
				return;
			}

			// BookedRooms is refilled from Model.Rooms each time, so it matches the entity list
			// after a load.
			_bookedRooms.Clear();
			foreach (var bookingHeader in Model.Rooms)
            {
                // Mark first client as payer
                if (Model.IsNew)
                {
                    // On new bookings the first check-in of the first room is made payer; this
                    // needs at least one room with one check-in.
                    Model.Rooms[0].CheckIns[0].IsPayer = true;
                }

				_bookedRooms.Add(bookingHeader);
			}

			// Templates whose id is already in BookingTemplates are skipped; the filter runs as
			// the loop adds, so a repeated id from the service is also added only once.
			var templates = (from template in _bookingService.GetTemplates(bookingFrom)
                             select new { template, templateId = template.Id }
                            into c
                             where !_bookingTemplates.Any(m => m.Id == c.templateId)
                             select c.template);

			foreach (var template in templates)
			{
				_bookingTemplates.Add(template);
			}
		}

        private void CheckInGuests(IEnumerable<BookingCheckIn> checkIns)
        {
            var refreshGuests = new List<BookingRoomDetail>();
            // All guests checked in together share one timestamp.
            var checkInTime = DateTime.Now;
            foreach (var checkIn in checkIns)
            {
                checkIn.IsCheckedIn = true;
                checkIn.CheckInDate = checkInTime;
                checkIn.IsSelected = false;

                // Rooms are collected once each by Id, so three guests in one room give one update
                // message.
                if(refreshGuests.Any(c => c.Id == checkIn.BookingRoomDetail.Id) == false)
                {
                    refreshGuests.Add(checkIn.BookingRoomDetail);
                }
            }

            // The booking is saved right away, then check-in lists reload and the changed rooms
            // are announced.
            _bookingService.UpdateBooking(Model);
            Messenger.Default.Send(new MessageBase(), "RefreshCheckIns");
            SendRefreshDiagramItemsMessage(refreshGuests, UpdateMode.Update);
        }

        private void OpenCheckOutGuestView()
        {
            var checkOutTime = DateTime.Now;
            // Guests who are in, active, not yet out, and whose arrival date is not after now can
            // be checked out.
            var checkIns = from c in Model.Rooms 
                           from check in c.CheckIns 
                           where check.DeleteStatus == BookingDeleteStatus.None && check.IsCheckedIn && check.IsCheckedOut == false && check.CheckInDate.Date <= checkOutTime 
                           select check;

            // With no such guest the window is not opened and a message explains why.
            if (checkIns.Count() == 0)
            {
                GuiMessageHelper.InfoMessage(ViewModelRes.CheckOutGuestCannotInvoke, ViewModelRes.CheckOutGuestTitle);
                return;
            }

            WindowManager.OpenView(EventMenu.CheckOutView, null, checkIns.ToList(), true);
        }

        private void OpenCheckInGuestView()
        {
            try
            {
                // A guest qualifies when today lies within the stay: a stay from the 10th to the
                // 12th at noon is offered on the 10th, 11th and 12th.
                var checkInTime = DateTime.Today;
                var checkIns = from c in Model.Rooms
                                from check in c.CheckIns
                                where
                                    check.DeleteStatus == BookingDeleteStatus.None 
                                    &&
                                    check.IsCheckedIn == false 
                                    && 
                                    check.IsCheckedOut == false
                                    && 
                                    check.CheckInDate.Date <= checkInTime
                                    && 
                                    check.CheckOutDate >= checkInTime
                                select check;

                if (checkIns.Count() == 0)
                {
                    GuiMessageHelper.InfoMessage(ViewModelRes.CheckInGuestError, ViewModelRes.CheckInGuestCaption);
                    return;
                }

                WindowManager.OpenView(EventMenu.CheckInView, null, checkIns.ToList(), true);
            }
            catch (Exception ex)
            {
                GuiMessageHelper.ErrorMessage(ex.Message, false);
            }
        }

        /// <summary>
        /// Makes the guest's own room the CurrentBookingRoom before acting on it, whatever room
        /// was focused.
        /// </summary>
        private void DeleteOrCheckOutGuest(BookingCheckIn checkIn)
        {
            if (CurrentBookingRoom == null || CurrentBookingRoom != checkIn.BookingRoomDetail)
            {
                CurrentBookingRoom = checkIn.BookingRoomDetail;
            }
            // The room is kept so the delete message at the end can still name it.
            var roomDetailId = CurrentBookingRoom;
            
            // Checked not yet in guest - delete
            if (checkIn.IsCheckedIn == false)
            {
                // A guest who never arrived is removed with DeleteByCustomer and taken off the
                // room's list.
                checkIn.DeleteStatus = BookingDeleteStatus.DeleteByCustomer;
                CurrentBookingRoom.CheckIns.Remove(checkIn);

				// update model
                if (checkIn.IsNew == false)
                {
                    // A stored check-in is recorded and saved at once so its status reaches the
                    // database; a new one just disappears.
                    _deletedOrCheckedOutGuests.Add(checkIn);
                    UpdateModel(new UpdateItemEventArgs<long>());
                    Messenger.Default.Send(new MessageBase(), "RefreshCheckIns");
                }

				// The stay's payment rows are removed whether or not it was stored.
				_paymentHelper.RemoveCheckIn(checkIn);

                // When no active guest is left, the room itself is soft-deleted with DeleteByUser,
                // which may close the window.
                if (checkIn.BookingRoomDetail.CheckIns.Any(c => c.DeleteStatus == BookingDeleteStatus.None && c.IsCheckedOut == false) == false)
                {
                    DeleteBookedRoom(CurrentBookingRoom, BookingDeleteStatus.DeleteByUser);
                }
            }

                // Checked in - check out
            else
            {
                // A guest who arrived is checked out, leaves the room's list, and waits in the
                // list for the next save.
                checkIn.IsCheckedOut = true;
                CurrentBookingRoom.CheckIns.Remove(checkIn);

                _deletedOrCheckedOutGuests.Add(checkIn);

                // Checkout empty room
                if (CurrentBookingRoom.CheckIns.Any(c => c.DeleteStatus == BookingDeleteStatus.None && c.IsCheckedOut == false) == false)
                {
                    // The last active guest leaving completes the room; it leaves the grid and is
                    // kept for saving.
                    CurrentBookingRoom.IsCompleted = true;
                    BookedRooms.Remove(CurrentBookingRoom);

					if (CurrentBookingRoom != null)
					{
						_deleterOrCompletedRooms.Add(CurrentBookingRoom);
					}
                }

				// checkout whole booking
                var isBookingCompleted = Model.Rooms.Where(room => room.DeleteStatus == BookingDeleteStatus.None && !room.IsCompleted).Count() == 0;
                // The booking is complete when no active room remains uncompleted; either way the
                // state is saved right after.
                Model.IsCompleted = isBookingCompleted;
				UpdateModel(new UpdateItemEventArgs<long>());

                if (isBookingCompleted == false)
                {
					return;
                }

                // A finished booking closes the window and its last room is announced as deleted.
                CloseView(true);
                SendRefreshDiagramItemsMessage(new List<BookingRoomDetail> { roomDetailId }, UpdateMode.Delete);
            }
        }

        private void DeleteBookedRoom(BookingRoomDetail roomDetail, BookingDeleteStatus deleteStatus)
        {
            // The status is set in memory; only a stored booking is saved and announced here.
            roomDetail.DeleteStatus = deleteStatus;

            if (Model.IsNew == false)
            {
                _bookingService.UpdateBooking(Model);
            }

            // The room leaves the grid but stays in Model.Rooms, so the soft-delete status is kept
            // with it.
            BookedRooms.Remove(roomDetail);

            if (Model.IsNew == false)
            {
                var roomsToRefresh = new List<BookingRoomDetail> { roomDetail };
                SendRefreshDiagramItemsMessage(roomsToRefresh, UpdateMode.Delete);
            }


            // With no active uncompleted room left, the window closes, which also happens for a
            // new booking.
            if (Model.Rooms.Any(c => c.DeleteStatus == BookingDeleteStatus.None && c.IsCompleted == false) == false)
            {
                CloseView(true);
            }
        }

        private void CheckOutGuests(IEnumerable<BookingCheckIn> checkIns)
        {
            foreach (var checkIn in checkIns)
            {
                // Each guest is handled alone, so the booking may be saved once per guest and the
                // window may close before the loop ends.
                DeleteOrCheckOutGuest(checkIn);
            }
        }
	}
}
