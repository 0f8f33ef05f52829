using System;
using System.Globalization;
using FluentValidation;
using GardaLia.Core.Properties;

namespace GardaLia.Core.Validators
{
    /// <summary>
    /// Base of the project's validators: dates must not be earlier than CoreRes.MinDate.
    /// </summary>
    public class BaseValidator<T> : AbstractValidator<T>
    {
        protected static DateTime MinDateValue
        {
            get { return DateTime.Parse(CoreRes.MinDate, CultureInfo.InvariantCulture); }
        }

        protected string MinDateFailMessage
        {
            get { return string.Format(CoreRes.MinDateFailMessage, MinDateValue.ToShortDateString()); }
        }

        protected bool MinDate(DateTime date)
        {
            return date >= MinDateValue;
        }
    }
}
