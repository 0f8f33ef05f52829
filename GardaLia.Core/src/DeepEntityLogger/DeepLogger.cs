/*
 * Records field-level changes against a snapshot of origin values. AddLogger subscribes loggers.
 * UpdateTrace then replaces the snapshot with every logger's current field values. Each
 * NotifyDeepLog event stamps the matching entry with a time and a new value, and GetChanges
 * returns the stamped entries that differ or carry a message. The AddLog overloads add entries
 * outside the snapshot, and the next UpdateTrace discards them along with everything else.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GardaLia.Core.Entities;

namespace GardaLia.Core.DeepEntityLogger
{
    public class DeepLogger
    {
        #region Fields

        /// <summary>
        /// Holds one entry per snapshotted field plus any added through AddLog; events look entries
        /// up by FieldName.
        /// </summary>
        private readonly IList<DeepLog> _originValues = new List<DeepLog>(); 

        private readonly IList<IDeepLogger> _deepLoggers = new List<IDeepLogger>(); 

        #endregion

        #region Methods

        public void AddLogger(IDeepLogger deepLogger)
        {
            // Null and already registered loggers are ignored, so each logger is subscribed at
            // most once.
            if (deepLogger == null || _deepLoggers.Contains(deepLogger))
            {
                return;
            }
            _deepLoggers.Add(deepLogger);
            deepLogger.NotifyDeepLog += HandlerNotifyDeepLog;
        }

        private void HandlerNotifyDeepLog(object sender, DeepLoggerEventArgs e)
        {
            // Events that arrive before UpdateTrace, or that name a field missing from the
            // snapshot, are dropped.
            if(_originValues.Count == 0 || String.IsNullOrEmpty(e.FieldName) || !_originValues.Any(c => c.FieldName == e.FieldName))
            {
                return;
            }
            // Two snapshot entries with the same field name make SingleOrDefault throw
            // InvalidOperationException.
            var originValue = _originValues.SingleOrDefault(c => !String.IsNullOrEmpty(e.FieldName) && c.FieldName == e.FieldName);
            if (originValue == null)
            {
                throw new ArgumentException("Invalid field name in origin values collection");
            }

            originValue.EventDate = DateTime.Now;
            originValue.NewValue = e.Value;
            originValue.Message = e.Message;
        }

        public IList<DeepLog> GetChanges()
        {
            // Message entries without an ExtraKey are reported even when the value is unchanged;
            // other entries are reported only when NewValue differs. Example: OldValue "A" and an
            // event with Value "A" and an empty message give no change.
            return _originValues.Where(c => c.EventDate.HasValue && ((!String.IsNullOrEmpty(c.Message) && String.IsNullOrEmpty(c.ExtraKey)) || c.NewValue != c.OldValue)).ToList();
        }

        public void UpdateTrace()
        {
            _originValues.Clear(); 
            
            var entityInfos = _deepLoggers.SelectMany(deepLogger => deepLogger.GetOriginValues());
            foreach (var entityInfo in entityInfos)
            {
                var originValue = new DeepLog(entityInfo.Value){FieldName = entityInfo.FieldName, NewValue = String.Empty, Message = String.Empty, EventDate = null};
                _originValues.Add(originValue);
            }
        }

        public void AddLog(User user, string message)
        {
            var originValue = new DeepLog(String.Empty){EventDate = DateTime.Now, Message = message, User = user}; 
            _originValues.Add(originValue);
        }

        public virtual void AddLog(User user, string fieldName, string oldValue, string newValue, string message, string extraKey)
        {
            // Keyed logging needs both a field name and a key; without either, the call does
            // nothing.
            if(String.IsNullOrEmpty(fieldName) || String.IsNullOrEmpty(extraKey))
            {
                return;
            }
            
            var originValue = _originValues.SingleOrDefault(c => c.ExtraKey == extraKey);

            if (originValue == null)
            {
                originValue = new DeepLog(oldValue){EventDate = DateTime.Now, FieldName = fieldName, Message = message, NewValue = newValue, User = user, ExtraKey = extraKey};
               _originValues.Add(originValue);
            }
            else
            {
                // A repeated key only updates NewValue. The first call's old value, message and
                // user stay, so the entry spans all updates.
                originValue.NewValue = newValue;
            }
        }

        #endregion
    }
}
