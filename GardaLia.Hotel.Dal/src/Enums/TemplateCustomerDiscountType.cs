/*
 * Discount-source choices for a template; numbering starts at 1, so 0 is unnamed.
 */
namespace GardaLia.Hotel.Dal.Enums {
    public enum TemplateCustomerDiscountType {
        None = 1,
        UseGuest = 2,
        UseCompany = 3,
        UseBoth = 4
    }
}
