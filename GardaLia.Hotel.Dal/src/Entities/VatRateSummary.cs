using GardaLia.Core.Helpers;

namespace GardaLia.Hotel.Dal.Entities
{
    /// <summary>
    /// Detailed vat rate group values
    /// </summary>
    public class VatRateSummary
    {
        /// <summary>
        /// Fixed at construction; net and VAT amounts are derived from the gross total with it.
        /// </summary>
        private readonly int _vatPercent;

        public VatRateSummary(int vatPercent)
        {
            _vatPercent = vatPercent;
        }

        /// <summary>
        /// Vat rate group name
        /// </summary>
        public string VatRateName { get; set; }


        /// <summary>
        /// Vat value
        /// </summary>
        public decimal VatValue { get { return TotalValueVat - TotalValue; } }

        /// <summary>
        /// Total value without vat
        /// </summary>
        public decimal TotalValue { get { return AmountHelper.GetPriceWithNoVat(TotalValueVat, _vatPercent); } }

        /// <summary>
        /// Total value with vat
        /// </summary>
        public decimal TotalValueVat { get; set; }
    }
}
