/*
 * Represents a booking header: number, dates, group name, contact, description, owner, payer and
 * confirmation types, delete status, rooms and history. Each tracked setter raises NotifyDeepLog
 * with the field name and new value before storing it. The constructor registers the header with a
 * private DeepLogger. GetOriginValues supplies starting values under the same field names, AddLog
 * and UpdateHistoryTrace pass work to the logger, and GetChanges turns the logger's entries into
 * BookingHistory rows. A non-None delete status cascades to rooms.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using GardaLia.Core;
using GardaLia.Core.DeepEntityLogger;
using GardaLia.Core.Entities;

using GardaLia.Hotel.Dal.Dto.ApplicationConfiguration;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.Dal.Properties;

#endregion

namespace GardaLia.Hotel.Dal.Dto.Bookings
{
    public class BookingHeader : BaseEntity<long>, IDeepLogger
    {
        private DateTime? _confirmDate;
        private string _groupName;
        private string _description;
        private string _contact;
        private Customer _customer;
        private BookingPayerType _payerType;
        private BookingConfirmType _confirmType;
        private BookingDeleteStatus _deleteStatus;

        #region Notifications

        public virtual event EventHandler<DeepLoggerEventArgs> NotifyDeepLog;
        /// <summary>
        /// The field initializer runs before the constructor body, so the logger exists when the
        /// constructor calls AddLogger.
        /// </summary>
        private readonly DeepLogger _deepLogger = new DeepLogger();

        #endregion

        /// <summary>
        /// The lists and payer type are created, and the text fields are set to empty strings
        /// through their setters, before AddLogger runs. These defaults are therefore set before
        /// the header is registered with the logger.
        /// </summary>
        public BookingHeader()
        {
            Rooms = new List<BookingRoomDetail>();
            History = new List<BookingHistory>();
            PayerType = new BookingPayerType();
            GroupName = string.Empty;
            Contact = string.Empty;
            Description = string.Empty;
            _deepLogger.AddLogger(this);
        }
        public virtual DateTime CreateDate { get; set; }
        public virtual int Number { get; set; }
        public virtual DateTime? ConfirmDate
        {
            get
            {
                return _confirmDate;
            }
            set
            {
                // Null is logged as an empty string; otherwise the date's default ToString text is
                // logged.
                var valueString = value.HasValue ? value.ToString() : string.Empty;
                // The event fires with the new value before the field changes, so a handler can
                // still read the old value through the getter.
                RaiseNotifyDeepLog(DalRes.FieldNameConfirmDate, valueString, string.Empty);
                _confirmDate = value;
            }
        }

        public virtual string GroupName
        {
            get
            {
                return _groupName;
            }
            set
            {
                RaiseNotifyDeepLog(DalRes.FieldNameGroupName, value, string.Empty);
                _groupName = value;
            }
        }

        public virtual string Description
        {
            get
            {
                return _description;
            }
            set
            {
                RaiseNotifyDeepLog(DalRes.FieldNameDescription, value, string.Empty);
                _description = value;
            }
        }

        public virtual string Contact
        {
            get
            {
                return _contact;
            }
            set
            {
                RaiseNotifyDeepLog(DalRes.FieldNameContact, value, string.Empty);
                _contact = value;
            }
        }

        public virtual Customer Owner
        {
            get
            {
                return _customer;
            }
            set
            {
                // A null owner is logged as an empty string, otherwise as its DisplayText.
                var valueString = value == null ? string.Empty : value.DisplayText;
                RaiseNotifyDeepLog(DalRes.FieldNameCustomerName, valueString, string.Empty);
                _customer = value;
            }
        }

        public virtual BookingPayerType PayerType
        {
            get
            {
                return _payerType;
            }
            set
            {
                // Both null and a payer type whose Id is 0 are logged as empty strings.
                var valueString = value == null || value.Id == 0 ? string.Empty : value.Name;
                RaiseNotifyDeepLog(DalRes.FieldNamePayerType, valueString, string.Empty);
                _payerType = value;
            }
        }

        public virtual BookingConfirmType ConfirmType
        {
            get
            {
                return _confirmType;
            }
            set
            {
                var valueString = value == null ? string.Empty : value.Name;
                RaiseNotifyDeepLog(DalRes.FieldNameConfirmType, valueString, string.Empty);
                _confirmType = value;
            }
        }

        public virtual bool IsOnline { get; set; }
        public virtual bool IsCompleted { get; set; }
        public virtual BookingDeleteStatus DeleteStatus
        {
            get { return _deleteStatus; }
            set
            {
                // Assigning None is ignored, so this setter cannot return the status to None.
                if (value == BookingDeleteStatus.None) return;

                // Only rooms still at None take the new status, and rooms already marked keep
                // theirs. Example: rooms at None, None and X, set to Y, end as Y, Y and X.
                foreach (var roomDetail in Rooms.Where(roomDetail => roomDetail.DeleteStatus == BookingDeleteStatus.None))
                {
                    roomDetail.DeleteStatus = value;
                }

                _deleteStatus = value;
            }
        }

        public virtual IList<BookingRoomDetail> Rooms { get; protected set; }
        public virtual IList<BookingHistory> History { get; protected set; }

        #region History
        /// <summary>
        /// Does nothing when the user is null or the message is null or empty; the six-argument
        /// overload below passes everything through unchecked.
        /// </summary>
        public virtual void AddLog(User user, string message)
        {
            if (user == null || string.IsNullOrEmpty(message))
            {
                return;
            }
            _deepLogger.AddLog(user, message);
        }
        public virtual void AddLog(User user, string fieldName, string oldValue, string newValue, string message, string extraKey)
        {
            _deepLogger.AddLog(user, fieldName, oldValue, newValue, message, extraKey);
        }

        /// <summary>
        /// Skipped while Id is 0, so the trace is updated only for a header that has an Id.
        /// </summary>
        public virtual void UpdateHistoryTrace()
        {
            if (Id == 0)
            {
                return;
            }
            _deepLogger.UpdateTrace();
        }

        /// <summary>
        /// Returns seven entries, one per tracked field, keyed by the same resource names the
        /// setters pass to RaiseNotifyDeepLog; a missing confirm type, confirm date, owner or payer
        /// type becomes an empty string.
        /// </summary>
        public virtual IList<OriginValue> GetOriginValues()
        {
            var returnList = new List<OriginValue>();

            returnList.Add(new OriginValue() { FieldName = DalRes.FieldNameGroupName, Value = GroupName });
            returnList.Add(new OriginValue() { FieldName = DalRes.FieldNameContact, Value = Contact });
            returnList.Add(new OriginValue() { FieldName = DalRes.FieldNameDescription, Value = Description });

            var valueString = _confirmType == null ? string.Empty : _confirmType.Name;

            returnList.Add(new OriginValue() { FieldName = DalRes.FieldNameConfirmType, Value = valueString });
            valueString = _confirmDate == null ? string.Empty : _confirmDate.ToString();
            returnList.Add(new OriginValue() { FieldName = DalRes.FieldNameConfirmDate, Value = valueString });
            valueString = _customer == null ? string.Empty : _customer.DisplayText;
            returnList.Add(new OriginValue() { FieldName = DalRes.FieldNameCustomerName, Value = valueString });
            valueString = (_payerType == null ? string.Empty : _payerType.Name);
            returnList.Add(new OriginValue() { FieldName = DalRes.FieldNamePayerType, Value = valueString });

            return returnList;
        }

        /// <summary>
        /// Copies field name, old and new value, message and user from each logger entry into a new
        /// BookingHistory; EventDate and BookingHeader are left unset here.
        /// </summary>
        public virtual IList<BookingHistory> GetChanges()
        {
            var returnList = new List<BookingHistory>();
            BookingHistory bookingHistory;

            foreach (var log in _deepLogger.GetChanges())
            {
                bookingHistory = new BookingHistory()
                {
                    FieldName = log.FieldName,
                    OldValue = log.OldValue,
                    Value = log.NewValue,
                    Message = log.Message,
                    User = log.User
                };
                returnList.Add(bookingHistory);
            }
            return returnList;
        }

        /// <summary>
        /// Does nothing without subscribers; every setter here passes an empty message.
        /// </summary>
        public virtual void RaiseNotifyDeepLog(string fieldName, string newValue, string message)
        {
            if (NotifyDeepLog != null)
            {
                NotifyDeepLog(this, new DeepLoggerEventArgs() { FieldName = fieldName, Value = newValue, Message = message });
            }
        }
        #endregion
    }
}
