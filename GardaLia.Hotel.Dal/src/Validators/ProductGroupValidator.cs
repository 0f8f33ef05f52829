/*
 * Validates product groups purely through the DefaultPropertyValidator base and its name service;
 * the constructor adds no rules of its own.
 */
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Properties;

namespace GardaLia.Hotel.Dal.Validators
{
    public class ProductGroupValidator : DefaultPropertyValidator<ProductGroup>
    {
        public ProductGroupValidator(IUniqueNameService service)
            : base(service)
        {
            
        }
    }
}
