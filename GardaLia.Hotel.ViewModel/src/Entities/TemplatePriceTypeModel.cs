/*
 * Gives TemplatePriceType a view-model entity type through BaseEntity, adding no members of its
 * own.
 */
using GardaLia.Core;
using GardaLia.Hotel.Dal.Enums;

namespace GardaLia.Hotel.ViewModel.Entities
{
    public class TemplatePriceTypeModel : BaseEntity<TemplatePriceType>
    {
        
    }
}
