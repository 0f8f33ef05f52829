/*
 * Lays out a landscape room-cleaning report and stamps today's date into the header; SetUpReport
 * then feeds the Details rows of a RoomCleaningReportHeader model to the detail band.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using GardaLia.Hotel.Dal.Entities.Reports;



namespace GardaLia.Hotel.ViewModel.Reports.Schema
{
    public partial class RoomsCleaningReportSchema : BaseReport
    {
        public RoomsCleaningReportSchema(RoomCleaningReportHeader model):base(model) 
        {
            InitializeComponent();

     
            // Runs after InitializeComponent, which creates the Date parameter with an empty
            // value; lblDate shows this text.
            Parameters["Date"].Value = string.Format("{0} {1}", Properties.ViewModelRes.Date, DateTime.Now.ToShortDateString());

        }

        public override void SetUpReport()
        {
            base.SetUpReport();

            var model = Model as RoomCleaningReportHeader;

            if (model != null)
            {
                // The detail band prints one row per item here; any other Model type leaves the
                // design-time source.
                bsRoomsCleaning.DataSource = model.Details;    
            }
        }
    }
}
