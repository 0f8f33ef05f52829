using DevExpress.XtraReports.Parameters;
using GardaLia.Hotel.Dal.Entities.Reports;

namespace GardaLia.Hotel.ViewModel.Reports.Schema
{
    /// <summary>
    /// The departures report: one row per departure of the model, with the user and footer
    /// parameters that BaseReport fills.
    /// </summary>
    public class DeparturesReport : BaseReport
    {
        public DeparturesReport(DepartureReportHeader model)
            : base(model)
        {
            Parameters.AddRange(new[] { new Parameter { Name = "CurrentUser" }, new Parameter { Name = "ReportFooterInfo" } });
        }

        public override void SetUpReport()
        {
            base.SetUpReport();

            var model = Model as DepartureReportHeader;
            if (model != null)
            {
                DataSource = model.Details;
            }
        }
    }
}
