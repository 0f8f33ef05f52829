/*
 * Holds one logged change: the field, its value before and after, a message, the user and when it
 * happened.
 */
using System;
using GardaLia.Core.Entities;

namespace GardaLia.Core.DeepEntityLogger
{
    public class DeepLog
    {
        internal DeepLog(string oldValue)
        {
            // A null old value becomes empty, so comparisons with NewValue never meet null;
            // OldValue cannot change after this.
            OldValue = string.IsNullOrEmpty(oldValue) ? string.Empty : oldValue;
            FieldName = string.Empty;
            NewValue = string.Empty;
            Message = string.Empty;
        }

        public User User { get; set; }

        public DateTime? EventDate { get; set; }

        public string ExtraKey { get; set; }

        public string FieldName { get; set; }

        public string OldValue { get; private set; }

        public string NewValue { get; set; }

        public string Message { get; set; }
    }
}
