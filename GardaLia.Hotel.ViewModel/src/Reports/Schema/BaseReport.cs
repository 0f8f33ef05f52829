/*
 * Base class for report layouts. It holds an arbitrary model object, and SetUpReport fills the
 * "CurrentUser" and "ReportFooterInfo" parameters, which each report must define, from the current
 * user's full name and the current time.
 */
using DevExpress.XtraReports.UI;
using GardaLia.Hotel.Dal;
using GardaLia.Hotel.ViewModel.Interfaces;
using GardaLia.Hotel.ViewModel.Properties;
using System;

namespace GardaLia.Hotel.ViewModel.Reports.Schema
{
    public class BaseReport : XtraReport, IBaseReport
    {
        public BaseReport()
        {
        }

        public BaseReport(object model)
            : this()
        {
            Model = model;
        }

        public object Model { get; set; }

        public virtual void SetUpReport()
        {
            var currentUserFullName = ApplicationHost.Context.CurrentUser.FullName;

            Parameters["CurrentUser"].Value = currentUserFullName;
            // The footer format receives the current time as argument 0 and the user's full name
            // as argument 1.
            Parameters["ReportFooterInfo"].Value = string.Format(ViewModelRes.ReportFooterInfo, DateTime.Now, currentUserFullName);
        }
    }
}
