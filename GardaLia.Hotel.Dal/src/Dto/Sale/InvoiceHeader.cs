using System;
using System.Collections.Generic;
using System.Linq;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Entities;

namespace GardaLia.Hotel.Dal.Dto.Sale
{
    public class InvoiceHeader:BaseEntity<long>
    {
	    public InvoiceHeader()
	    {
            // All three dates share one DateTime.Now reading, so they are equal on a new invoice.
            DateTime date = DateTime.Now;
		    CreateDate = date;
		    SaleDate = date;
		    DocumentDate = date;
		    // The payment term is 7 days after the creation date at midnight, e.g. created on the
		    // 3rd at 15:40 gives the 10th at 00:00.
		    PaymentTerm = date.Date.AddDays(7);
		    Number = string.Empty;
		    IsOrgin = true;
		    Description = string.Empty;

		    // Both lists start empty so the totals and summaries work on an unsaved invoice; an
		    // empty Details gives totals of zero.
		    Details = new List<InvoiceDetail>();
		    VatGroupSummary = new List<VatRateSummary>();
	    }

		
		/// <summary>
		/// Is the payment done?
		/// </summary>
		public virtual bool IsPayed { get; set; }
		
		/// <summary>
		/// Invoice Number
		/// </summary>
		public virtual string Number { get; set; }
		
		/// <summary>
		/// Note/description for denne betalingsblok
		/// </summary>
		public virtual string Description { get; set; }

		/// <summary>
		/// Oprettelsesdato for denne blok.
		/// </summary>
		public virtual DateTime CreateDate { get; set; }
    
        /// <summary>
        /// Bogføringsdato - faktura forfalder pr.
        /// </summary>
        public virtual DateTime DocumentDate { get; set; }

        /// <summary>
        /// Salgsdato - Antalsdato - Tijdspunkt: Det tijdspunkt hvor varen(e) eller servicen er lært til - man siger, at salgs-dato er sambetydende med levering-dato.
        /// </summary>
        public virtual DateTime SaleDate { get; set; }

        /// <summary>
        /// Betalingsbetingelser
        /// </summary>
        public virtual DateTime PaymentTerm { get; set; }

        public virtual bool IsOrgin { get; set; }

		/// <summary>
		/// Totalbeløb ex moms
		/// </summary>
        public virtual decimal TotalAmount
        {
            // Sums the line totals ex VAT, so every line's Vat rate is loaded when this is read.
            get { return Details.Sum(paymentDetail => paymentDetail.TotalAmount); }
        }

		/// <summary>
		/// Totalbeløb med moms
		/// </summary>
        public virtual decimal TotalAmountWithVat
        {
            // Sum of gross line totals; this can differ from TotalAmount plus the line VAT only
            // through rounding inside the net price helper.
            get { return Details.Sum(paymentDetail => paymentDetail.TotalAmountVat); }
        }
		
		/// <summary>
		/// Kunden som har noget at betale
		/// </summary>
		public virtual Customer Customer { get; set; }

        /// <summary>
        /// Specific Payment type for this invoice
        /// </summary>
	    public virtual PaymentType PaymentType { get; set; }

        /// <summary>
        /// Medarbedjer som har oprettet:
        /// </summary>
        public virtual User CreatedBy { get; set; }

        /// <summary>
        /// Medarbejder som har annulerede.
        /// </summary>
        public virtual User DeletedBy { get; set; }

        /// <summary>
        /// Er annuleret
        /// </summary>
        public virtual bool IsDeleted { get; set; }

        /// <summary>
        /// Annulerings dato
        /// </summary>
        public virtual DateTime? DeletedDate { get; set; }

		/// <summary>
		/// Opsumering af moms grupper i fakturerer.
		/// </summary>
        public virtual IList<VatRateSummary> VatGroupSummary { get; protected set; }

        /// <summary>
        /// Detaljer om beløb og hvad der ligger til grund for dette.
        /// </summary>
        public virtual IList<InvoiceDetail> Details { get; protected set; }
    }
}
