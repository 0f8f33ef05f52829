/*
 * Creates a new, empty template price object for a price type: WeekPrice gives TemplateWeekPrice
 * and RulePrice gives TemplateRulePrice.
 */
using System;

using GardaLia.Hotel.Dal.Enums;

namespace GardaLia.Hotel.Dal.Dto.BookingTemplates
{
    public class RoomPriceHelper
    {
        public static TemplateRoomPrice GetRoomPrice(TemplatePriceType priceType)
        {
            if (priceType == TemplatePriceType.WeekPrice)
            {
                return new TemplateWeekPrice();
            }
            if (priceType == TemplatePriceType.RulePrice)
            {
                return new TemplateRulePrice();
            }
            // Any other TemplatePriceType value ends here with an ArgumentException.
            throw new ArgumentException("Unrecognized price type object");
        }
    }
}
