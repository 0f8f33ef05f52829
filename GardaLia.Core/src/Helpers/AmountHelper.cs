using System;

namespace GardaLia.Core.Helpers
{
    /// <summary>
    /// Net prices from gross ones and discounts, rounded to two places.
    /// </summary>
    public static class AmountHelper
    {
        public static decimal GetPriceWithNoVat(decimal priceVat, decimal vatPercent)
        {
            return Math.Round(priceVat * 100m / (100m + vatPercent), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The amount less a discount given in percent.
        /// </summary>
        public static decimal GetDiscountValue(decimal amount, decimal discountPercent)
        {
            return Math.Round(amount * (100m - discountPercent) / 100m, 2, MidpointRounding.AwayFromZero);
        }
    }
}
