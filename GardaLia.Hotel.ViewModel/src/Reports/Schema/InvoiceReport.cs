/*
 * Fills the invoice report before printing. SetUpReport first calls SetUpVatGroup, which numbers
 * the detail lines and builds one summary per VAT rate. It then points the three binding sources
 * at the invoice header, its detail lines and those summaries. Last, it writes formatted seller,
 * customer, date and payment strings into the report parameters that the labels are bound to.
 * Seller data comes from the configured hotel info.
 */
using System.Collections.Generic;
using System.Linq;
using GardaLia.Hotel.Dal;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Sale;
using GardaLia.Hotel.Dal.Entities;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Reports.Schema
{
    public partial class InvoiceReport : BaseReport
    {
        public InvoiceReport(InvoiceHeader invoiceModel)
            : base(invoiceModel)
        {
            InitializeComponent();
        }

        public override void SetUpReport()
        {
            base.SetUpReport();
            // This runs before the binding sources are set, so Position and VatGroupSummary are
            // already filled when the detail and VAT tables bind.
            SetUpVatGroup();

            var invoice = (InvoiceHeader)Model;
            bsInvoiceHeader.DataSource = invoice;
            bsInvoiceDetails.DataSource = invoice.Details;
            bsVatSummary.DataSource = invoice.VatGroupSummary;

            HotelInfo hotelInfo = ApplicationHost.Context.Configuration.HotelInfo;
            Address address = hotelInfo.Address;

            Parameters["SellerName"].Value = hotelInfo.HotelName;
            Parameters["SellerStreet"].Value = string.Format("{0}{1} {2}", ViewModelRes.StreetShortcut, address.Street, address.LocalNumber);
            Parameters["SellerCity"].Value = string.Format("{0}, {1}", address.ZipCode, address.City);
            Parameters["SellerEuVAT"].Value = string.Format("{0}: {1}", ViewModelRes.EuVAT, hotelInfo.EuVat);
            Parameters["CreateInvoiceData"].Value = string.Format("{0}: {1}", address.City, invoice.CreateDate.ToShortDateString());
            // The resource string is the format, and the invoice number fills its {0} slot.
            Parameters["InvoiceNumber"].Value = string.Format(ViewModelRes.InvoiceNumber, invoice.Number);
            Parameters["CustomerStreet"].Value = string.Format("{0}{1} {2}", ViewModelRes.StreetShortcut, invoice.Customer.Address.Street, invoice.Customer.Address.LocalNumber);
            Parameters["CustomerCity"].Value = string.Format("{0}, {1}", invoice.Customer.Address.ZipCode, invoice.Customer.Address.City);
            Parameters["CustomerEuVAT"].Value = string.Format("{0}: {1}", ViewModelRes.EuVAT, invoice.Customer.EuVatIdentity);
            Parameters["SaleDate"].Value = string.Format("{0} {1}", ViewModelRes.SaleDate, invoice.SaleDate.ToShortDateString());
            Parameters["PaymentTerm"].Value = string.Format("{0} {1}", ViewModelRes.PaymentTerm, invoice.PaymentTerm.ToShortDateString());
            Parameters["PaymentType"].Value = string.Format("{0} {1}", ViewModelRes.PaymentType, invoice.PaymentType.Name);
            // "N2" prints the amount with two decimals, the same way the table cells use {0:n2}.
            Parameters["TotalToPay"].Value = string.Format("{0} {1}", ViewModelRes.TotalToPay, invoice.TotalAmountWithVat.ToString("N2"));
        }

        private void SetUpVatGroup()
        {
            var summaries = new Dictionary<int, VatRateSummary>();
            var invoice = (InvoiceHeader)Model;

            for (int i = 0; i < invoice.Details.Count; i++)
            {
                var detail = invoice.Details[i];
                VatRate vatRate = detail.Vat;
                if (vatRate == null)
                {
                    // Lines without a VAT rate get no position and join no summary.
                    continue;
                }

                // Position is the 1-based list index, so skipped lines leave gaps: with details
                // [A, B without VAT, C], A gets 1 and C gets 3.
                detail.Position = i + 1;

                // Only the first line of each rate sums all lines sharing that rate Id, so each
                // rate is summed once. For example, lines of 100 and 50 at rate Id 2 yield one
                // summary with TotalValueVat 150.
                if (!summaries.ContainsKey(detail.Vat.Id))
                {
                    decimal totalValueVat = invoice.Details
                        .Where(c => c.Vat != null && c.Vat.Id == vatRate.Id)
                        .Sum(c => c.TotalAmountVat);

                    summaries.Add(vatRate.Id, new VatRateSummary(vatRate.PercentValue)
                    {
                        VatRateName = vatRate.Name,
                        TotalValueVat = totalValueVat
                    });
                }
            }

            foreach (VatRateSummary summary in summaries.Values)
            {
                invoice.VatGroupSummary.Add(summary);
            }
        }
    }
}
