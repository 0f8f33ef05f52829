/*
 * Turns error, validation, info and yes/no question texts into messages on the MvvmLight default
 * messenger, so the view models here never open message boxes themselves. Errors go out as
 * ApplicationErrorMessage under the ApplicationErrorMessage token. Info and question texts go out
 * as DialogMessage under the ApplicationInfoMessage token. A validation result is first flattened
 * into one text, and several errors are numbered.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using FluentValidation.Results;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Hotel.ViewModel.Messages;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel
{
	public static class GuiMessageHelper
	{
		public static void ErrorMessage(string content, string caption, bool isCritical)
		{
			var messageBoxMessage = new ApplicationErrorMessage(isCritical, content)
			{
				Caption = caption
			};

			// Only recipients registered with this token get the message.
			Messenger.Default.Send(messageBoxMessage, EventMenu.ApplicationErrorMessage);
		}

		public static void ErrorMessage(string content, bool isCritical = false)
		{
			ErrorMessage(content, ViewModelRes.MessageBoxSystemTitle, isCritical);
		}

		public static void ValidationMessage(ValidationResult validationResult)
		{
			ErrorMessage(GetValidationMessage(validationResult), ViewModelRes.MessageValidationFailedTitle, false);
		}

		public static void ValidationDeleteMessage(ValidationResult validationResult)
		{
			ErrorMessage(GetValidationMessage(validationResult), ViewModelRes.MessageValidationDeleteFailedTitle, false);
		}

		/// <summary>
		/// Joins the FluentValidation error texts one per line. A single error stays plain: "A"
		/// gives "A" and a newline. Several are numbered from 1: "A" and "B" give "1. A" and "2. B"
		/// on separate lines. A result with no errors gives an empty string.
		/// </summary>
		private static string GetValidationMessage(ValidationResult validationResult)
		{
			var errorMessages = validationResult.Errors.Select(error => error.ErrorMessage).ToList();

			if (errorMessages.Count == 0)
				return string.Empty;

			bool hasSingleMesssage = errorMessages.Count == 1;

			string messageFormat = hasSingleMesssage ? "{0}" : "{0}. {1}";

			var message = new StringBuilder();

			for (int index = 0; index < errorMessages.Count; index++)
			{
				var message1 = errorMessages[index];

				var messageToAdd = hasSingleMesssage ? string.Format(messageFormat, message1) : string.Format(messageFormat, index + 1, message1);

				message.AppendLine(messageToAdd);
			}

			return message.ToString();
		}

		public static void InfoMessage(string content, string caption)
		{
			var messageBoxMessage = new DialogMessage(null, content, null)
			{
				Caption = caption,
				Icon = MessageBoxImage.Asterisk
			};

			Messenger.Default.Send(messageBoxMessage, EventMenu.ApplicationInfoMessage);
		}

		public static void QuestionMessage(string content, string caption, Action<MessageBoxResult> callback, MessageBoxImage icon = MessageBoxImage.Question)
		{
			// The callback travels inside the message, and the recipient calls it with the Yes or
			// No result.
			var messageBoxMessage = new DialogMessage(null, content, content, callback)
			{
				Caption = caption,
				Button = MessageBoxButton.YesNo,
				Icon = icon
			};

			Messenger.Default.Send(messageBoxMessage, EventMenu.ApplicationInfoMessage);
		}
	}
}
