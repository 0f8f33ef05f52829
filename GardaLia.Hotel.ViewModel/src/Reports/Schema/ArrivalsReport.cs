using DevExpress.XtraReports.Parameters;
using GardaLia.Hotel.Dal.Entities.Reports;

namespace GardaLia.Hotel.ViewModel.Reports.Schema
{
    /// <summary>
    /// The arrivals report: one row per arrival of the model, with the user and footer
    /// parameters that BaseReport fills.
    /// </summary>
    public class ArrivalsReport : BaseReport
    {
        public ArrivalsReport(ArrivalReportHeader model)
            : base(model)
        {
            Parameters.AddRange(new[] { new Parameter { Name = "CurrentUser" }, new Parameter { Name = "ReportFooterInfo" } });
        }

        public override void SetUpReport()
        {
            base.SetUpReport();

            var model = Model as ArrivalReportHeader;
            if (model != null)
            {
                DataSource = model.Details;
            }
        }
    }
}
