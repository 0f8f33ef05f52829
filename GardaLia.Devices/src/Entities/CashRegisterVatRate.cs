namespace GardaLia.Devices.Entities
{
    /// <summary>
    /// One VAT rate slot of the fiscal printer, with its symbol, percentage and flags.
    /// </summary>
    public class CashRegisterVatRate
    {
        /// <summary>
        /// Symbol stawki VAT
        /// </summary>
        public CashRegisterVatRateSymbol Symbol { get; set; }

        /// <summary>
        /// Procent stawki VAT
        /// </summary>
        public double Percent { get; set; }

        /// <summary>
        /// Stawka VAT aktywna
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// Stawka VAT wolna
        /// </summary>
        public bool IsFree { get; set; }
    }
}
