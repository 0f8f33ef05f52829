/*
 * Maps a line under a payment item that holds a day, a price, a quantity and a discount. It
 * references a template header and the owning payment item, and neither reference is cascaded.
 */
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Dto.Sale;
using GardaLia.Hotel.Dal.Interfaces;

namespace GardaLia.Hotel.Dal.Mappings.Payments
{
    #region Using Directives

    #endregion

    /// <summary>
    /// Object relational mapping for <see cref="PaymentItemDetail"/>
    /// </summary>
    public class PaymentItemDetailMapping : BaseMapping<PaymentItemDetail, long>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the PaymentItemDetailMapping class
        /// </summary>
        public PaymentItemDetailMapping()
        {
            Map(c => c.Day)
                .Not.Nullable();

            Map(c => c.Price)
                .Not.Nullable();

            Map(c => c.Quantity)
                .Not.Nullable();

            Map(c => c.Discount)
                .Not.Nullable();


            // Class<TemplateHeader>() fixes the target entity whatever the property's declared
            // type. Because nothing is cascaded, the header must already be persisted.
            References(c => c.TemplateHeader).Class<TemplateHeader>()
                .Cascade.None();

            References(c => c.PaymentItem)
                .Cascade.None();
        }

        #endregion
    }
}
