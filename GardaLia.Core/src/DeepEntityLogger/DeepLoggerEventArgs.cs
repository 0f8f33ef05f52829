/*
 * Carries one field's new value and an optional message to DeepLogger, which matches it by
 * FieldName.
 */
using System;

namespace GardaLia.Core.DeepEntityLogger
{
    public class DeepLoggerEventArgs : EventArgs
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Message { get; set; }
    }
}
