/*
 * Binds an invoice's header fields for editing, and each setter writes straight into the base
 * class's Model and raises its change notification, so the model always holds what the screen
 * shows. SetUpModel pushes a loaded invoice through those same setters. Create and update both
 * hand Model to PaymentService.SaveOrUpdateInvoice, and deletion becomes a cancellation through
 * the same service. The print command only sends the current Model over the default messenger.
 */
using System;
using System.Collections.Generic;
using FluentValidation;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Core;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto.Sale;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Payments
{
    /// <summary>
    /// Edit screen for one invoice: its number, dates and description can be changed, its lines are
    /// shown as they are; saving goes through InvoiceValidator and PaymentService.
    /// </summary>
    public class InvoiceEditViewModel : BaseEditViewModel<InvoiceHeader, long>
    {
        /// <summary>
        /// Built once per view model from the base class's Session and shared by saving, cancelling
        /// and GetService, so every call goes through this one service instance.
        /// </summary>
        private readonly PaymentService _paymentService;

        public InvoiceEditViewModel()
        {
            _paymentService = new PaymentService(Session);
        }

        protected override string ViewNamespace
        {
            get { return ViewNamespaces.InvoiceEditView; }
        }

        /// <summary>
        /// The command is created on first read and then reused, so bindings always get the same
        /// instance.
        /// </summary>
        private RelayCommand _showPrintPreviewCommand;

        /// <summary>
        /// Sends the invoice on to be printed; DorvoTia opens the invoice report for it.
        /// </summary>
        public RelayCommand ShowPrintPreviewCommand
        {
            get
            {
                // The message carries the live Model, so edits not yet saved are printed as they
                // stand. Any receiver registered for GenericMessage<InvoiceHeader> on the default
                // messenger gets it.
                return _showPrintPreviewCommand ??
                       (_showPrintPreviewCommand = new RelayCommand(() => Messenger.Default.Send(new GenericMessage<InvoiceHeader>(Model))));
            }
        }

        public string Number
        {
            get { return Model.Number; }
            // The value is written through to Model at once, and this class keeps no separate copy
            // to commit or roll back.
            set
            {
                Model.Number = value;
                RaisePropertyChanged("Number");
            }
        }

        public DateTime DocumentDate
        {
            get { return Model.DocumentDate; }
            set
            {
                Model.DocumentDate = value;
                RaisePropertyChanged("DocumentDate");
            }
        }

        public DateTime SaleDate
        {
            get { return Model.SaleDate; }
            set
            {
                Model.SaleDate = value;
                RaisePropertyChanged("SaleDate");
            }
        }

        public DateTime PaymentTerm
        {
            get { return Model.PaymentTerm; }
            set
            {
                Model.PaymentTerm = value;
                RaisePropertyChanged("PaymentTerm");
            }
        }

        public string Description
        {
            get { return Model.Description; }
            set
            {
                Model.Description = value;
                RaisePropertyChanged("Description");
            }
        }

        /// <summary>
        /// The invoice lines, read from the model as they are.
        /// </summary>
        public IList<InvoiceDetail> Details
        {
            get { return Model.Details; }
        }

        protected override string DeleteQuestionContnet
        {
            get { return ViewModelRes.DeleteInvoiceContent; }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.DeleteInvoiceTitle; }
        }

        protected override AbstractValidator<InvoiceHeader> Validator
        {
            // A new validator is built on each read, so no validator state carries over between
            // checks.
            get { return new InvoiceValidator(); }
        }

        protected override DeleteValidator<InvoiceHeader, long> GetDeleteValidator()
        {
            return null;
        }

        /// <summary>
        /// Invoices are cancelled, not deleted: their payments keep referring to them.
        /// </summary>
        protected override void Delete(InvoiceHeader model)
        {
            _paymentService.CancelInvoice(model);
        }

        protected override BaseService GetService()
        {
            return _paymentService;
        }

        protected override string GetTitle(ViewMode viewMode)
        {
            // Create picks the new-invoice title. In any other mode title is empty, so Preview
            // picks the preview title and every other mode the edit title. If the new-title
            // resource were empty, Create would also fall through to the edit title.
            var title = viewMode == ViewMode.Create ? ViewModelRes.InvoiceEditViewNewTitle : string.Empty;
            return string.IsNullOrEmpty(title) ? (viewMode == ViewMode.Preview ? ViewModelRes.InvoiceEditViewPreviewTitle : ViewModelRes.InvoiceEditViewEditTitle) : title;
        }

        protected override void SetUpModel(InvoiceHeader model)
        {
            // Each value goes through its setter, which stores it in Model and raises its
            // notification. Details has no setter, so its notification is raised by hand to
            // refresh the lines.
            Number = model.Number;
            DocumentDate = model.DocumentDate;
            SaleDate = model.SaleDate;
            PaymentTerm = model.PaymentTerm;
            Description = model.Description;
            RaisePropertyChanged("Details");
        }

        protected override void CreateModel(UpdateItemEventArgs<long> cancelEventArgs)
        {
            // Create and update end in the same service call, so a change to how invoices are
            // saved belongs in SaveOrUpdateInvoice.
            _paymentService.SaveOrUpdateInvoice(Model);
        }

        protected override void UpdateModel(UpdateItemEventArgs<long> cancelEventArgs)
        {
            _paymentService.SaveOrUpdateInvoice(Model);
        }
    }
}
