/*
 * Message requesting that a view close. The parameterless constructor leaves CloseImmediately
 * false, and the other constructor sets it.
 */
using System.Windows;
using FluentValidation.Results;
using GalaSoft.MvvmLight.Messaging;

namespace GardaLia.Hotel.ViewModel.Messages
{
    public class CloseViewMessage : MessageBase
    {
        public CloseViewMessage()
        {
        }

        public CloseViewMessage(bool closeImmediately)
        {
            CloseImmediately = closeImmediately;
        }

        public bool CloseImmediately { get; private set; }
    }
}
