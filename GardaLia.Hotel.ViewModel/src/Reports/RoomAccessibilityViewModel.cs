/*
 * Room accessibility report over a date range. The range starts at the current time and ends seven
 * days later. The first read of DataSource creates the collection and runs RefreshReport. Changing
 * DateFrom or DateTo does not reload anything; RefreshReport must run again. It clears the rows,
 * queries the service with the date parts only, refills the same collection and sends a
 * MessageBase with the "RefreshReport" token to receivers registered for it.
 */
using System;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System.Collections.ObjectModel;
using GardaLia.Hotel.Dal.Entities.Reports;
using GardaLia.Hotel.Dal.Repositories;
using GardaLia.Hotel.Dal.Services;

namespace GardaLia.Hotel.ViewModel.Reports
{
    public class RoomAccessibilityViewModel : ViewModelBase
    {
        private readonly ReportService _reportService = new ReportService(SessionManager.OpenSession());

        public RoomAccessibilityViewModel()
        {
            DateFrom = DateTime.Now;
            // Seven days after DateFrom, time of day included; the query later drops the time, so
            // a start at 14:30 on one day becomes a range from that day to the same weekday a week
            // later.
            DateTo = DateFrom.AddDays(7);
        }

        private DateTime _dateFrom;
        private DateTime _dateTo;

        private RelayCommand _refreshReport;

        public RelayCommand RefreshReport
        {
            get
            {
                // Uses _dataSource directly, so DataSource must have been read first to create the
                // collection.
                return _refreshReport ?? (_refreshReport = new RelayCommand(() =>
                                                                                {
                                                                                    _dataSource.Clear();

                                                                                    foreach (var item in _reportService.GetRoomAccessibilityReport(DateFrom.Date, DateTo.Date)) _dataSource.Add(item);

                                                                                    // Sent after the rows are refilled, so receivers of
                                                                                    // the token see the new data.
                                                                                    Messenger.Default.Send(new MessageBase(), @"RefreshReport");
                                                                                }));
            }
        }

        private ObservableCollection<RoomAccessibilityReport> _dataSource;

        public ObservableCollection<RoomAccessibilityReport> DataSource
        {
            get
            {
                if (_dataSource != null)
                {
                    return _dataSource;
                }

                _dataSource = new ObservableCollection<RoomAccessibilityReport>();


                RefreshReport.Execute(null);
                return _dataSource;
            }
        }

        public DateTime DateFrom
        {
            get { return _dateFrom; }
            set
            {
                _dateFrom = value;
                RaisePropertyChanged("DateFrom");
            }
        }

        public DateTime DateTo
        {
            get { return _dateTo; }
            set
            {
                _dateTo = value;
                RaisePropertyChanged("DateTo");
            }
        }
    }
}
