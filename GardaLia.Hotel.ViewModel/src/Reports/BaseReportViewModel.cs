/*
 * Shared base for single-day reports. It loads rows for ReportDay through a ReportService into one
 * observable collection, reloading whenever the day changes. It can also wrap the current rows in
 * a new header of type T and broadcast it for print preview. Derived classes supply only
 * GetReportDetails.
 */
using System;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System.Collections.Generic;
using GardaLia.Hotel.Dal.Entities.Reports;
using GardaLia.Hotel.Dal.Repositories;
using GardaLia.Hotel.Dal.Services;

namespace GardaLia.Hotel.ViewModel.Reports
{
    public abstract class BaseReportViewModel<T, K> : ViewModelBase
        where T : ReportHeader<K>, new()
    {
        private readonly ObservableCollection<K> _itemsSource = new ObservableCollection<K>();

        protected ReportService Service { get; private set; }

        private RelayCommand _showPrintPreviewCommand;

        public BaseReportViewModel()
        {
            // Service must be set before UpdateItemsSource, because that method calls the derived
            // GetReportDetails, which queries Service; this call runs from the base constructor,
            // before any derived constructor body.
            Service = new ReportService(SessionManager.OpenSession());
            _reportDay = DateTime.Today;
            UpdateItemsSource();
        }

        /// <summary>
        /// Always the same collection instance, cleared and refilled in place, so bindings to it
        /// stay valid across reloads.
        /// </summary>
        public ObservableCollection<K> ItemsSource
        {
            get { return _itemsSource; }
        }

        public RelayCommand ShowPrintPreviewCommand
        {
            get
            {
                return _showPrintPreviewCommand ?? (_showPrintPreviewCommand = new RelayCommand(() =>
                {
                    // The header is built from the rows currently shown, so it matches the day on
                    // screen when the command runs.
                    var header = new T();

                    foreach (var detail in _itemsSource)
                    {
                        header.Details.Add(detail);
                    }

                    var message = new GenericMessage<T>(header);

                    Messenger.Default.Send(message);

                }));
            }
        }

        private DateTime _reportDay;

        /// <summary>
        /// Setting the day reloads the rows straight away, before the change is announced.
        /// </summary>
        public DateTime ReportDay
        {
            get { return _reportDay; }
            set
            {
                _reportDay = value;
                UpdateItemsSource();
                RaisePropertyChanged("ReportDay");
            }
        }

        protected void UpdateItemsSource()
        {
            _itemsSource.Clear();

            var details = GetReportDetails();

            // A null result leaves the list empty rather than failing.
            if (details == null)
            {
                return;
            }

            foreach (var arrival in details)
            {
                _itemsSource.Add(arrival);
            }
        }

        protected abstract IEnumerable<K> GetReportDetails();
    }
}
