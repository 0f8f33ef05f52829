/*
 * Shows the guest check-in records passed in as the view parameter, all of them selected at first,
 * and lets the user confirm a subset. CheckInCommand sends the selected records in a
 * CheckInSelectedGuestMessage through the default Messenger and closes the view. If nothing is
 * selected, it shows an info message and the view stays open.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Services;
using FluentValidation;
using System;
using GardaLia.Core.Validators;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Properties;
using System.Linq;
using GalaSoft.MvvmLight.Command;
using GardaLia.Hotel.ViewModel.Messages;
using GalaSoft.MvvmLight.Messaging;

namespace GardaLia.Hotel.ViewModel.Bookings
{

    public class CheckInViewModel : BaseEditViewModel<BookingCheckIn, long>
    {
        #region Commands

        private RelayCommand _checkInCommand;
        public RelayCommand CheckInCommand
        {
            get
            {
                return _checkInCommand ??
                       (_checkInCommand = new RelayCommand(() =>
                       {
                           // This is a deferred query: Count() below runs it, and the unevaluated
                           // query itself is what goes into the message.
                           var selected = CheckIns.Where(c => c.IsSelected);

                           // With no guest selected, nothing is sent and the view stays open.
                           if(selected.Count() == 0)
                           {
                               GuiMessageHelper.InfoMessage(ViewModelRes.CheckInGuestWithoutSelection, ViewModelRes.CheckInGuestCaption);
                               return;
                           }
                           var vm = new CheckInSelectedGuestMessage(selected);
                           Messenger.Default.Send(vm);
                           // The view closes only after the message has been sent.
                           CloseView(true);
                       }));
            }
        }

        #endregion

        /// <summary>
        /// Created on first read of CheckIns, so the getter never returns null.
        /// </summary>
        private ObservableCollection<BookingCheckIn> _checkIns;
        public ObservableCollection<BookingCheckIn> CheckIns
        {
            get
            {
                if(_checkIns == null)
                    _checkIns = new ObservableCollection<BookingCheckIn>();

                return _checkIns;
            }
        }

        protected override AbstractValidator<BookingCheckIn> Validator
        {
            get { return null; }
        }

        protected override DeleteValidator<BookingCheckIn, long> GetDeleteValidator()
        {
            return null;
        }

        protected override string GetTitle(ViewMode viewMode)
        {
            return ViewModelRes.CheckInGuestCaption;
        }

        protected override void SetUpModel(BookingCheckIn model)
        {
            
        }


        protected override void CreateModel(UpdateItemEventArgs<long> cancelEventArgs)
        {

        }

        protected override void UpdateModel(UpdateItemEventArgs<long> cancelEventArgs)
        {

        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Bookings.CheckInView"; }
        }

        protected override string DeleteQuestionContnet
        {
            get { return String.Empty; }
        }

        protected override string DeleteQuestionTitle
        {
            get { return String.Empty; }
        }

        protected override BaseService GetService()
        {
            return null;
        }

        protected override void SetUpParameterValue()
        {
            base.SetUpParameterValue();
            // Any parameter that is not an IList<BookingCheckIn>, including null, leaves the list
            // empty, so the command can then only report that nothing is selected.
            var guests = ParameterValue as IList<BookingCheckIn>;
            if(guests == null)
                return;

            foreach(var guest in guests)
            {
                // Every guest starts selected, so running CheckInCommand without changing anything
                // sends all the guests passed in.
                guest.IsSelected = true;
                CheckIns.Add(guest);
            }
        }
    }
}
