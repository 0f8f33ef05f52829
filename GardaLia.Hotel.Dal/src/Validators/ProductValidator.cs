/*
 * Validates a product before it is saved: the name must be non-empty, and its group, unit and VAT
 * rate must each be set. Name uniqueness comes from UniqueNameValidator.
 */
using FluentValidation;
using GardaLia.Core;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Properties;

namespace GardaLia.Hotel.Dal.Validators
{
    public class ProductValidator : UniqueNameValidator<Product>
    {
        /// <summary>
        /// Unlike the public constructor, this one only calls the base and registers none of the
        /// name, group, unit or VAT rules, so instances built through it carry only the base rules.
        /// </summary>
        protected ProductValidator(IUniqueNameService service)
            : base(service)
        {

        }

        public ProductValidator(IUniqueNameService service, string uniqueFailedMessage)
            : base(service, uniqueFailedMessage)
        {
            RuleFor(c => c.Name).NotEmpty()
                .WithMessage(DalRes.ProductNameNotEmpty);

            RuleFor(c => c.Group).Must(HasGroup)
                .WithMessage(DalRes.ProductWithoutGroup);

            RuleFor(c => c.Unit).Must(HasUnit)
                .WithMessage(DalRes.ProductWithoutUnit);

            RuleFor(c => c.Vat).Must(HasVat)
                .WithMessage(DalRes.ProductWithoutVAT);
        }

        #region Helpers

        /// <summary>
        /// A reference counts as missing when it is null or has Id 0. For example, a group with Id
        /// 0 fails with ProductWithoutGroup, while Id 7 passes. HasUnit and HasVat apply the same
        /// test.
        /// </summary>
        private bool HasGroup(ProductGroup productGroup)
        {
            return productGroup != null && productGroup.Id != 0;
        }

        private bool HasUnit(ProductUnit productUnit)
        {
            return productUnit != null && productUnit.Id != 0;
        }

        private bool HasVat(VatRate vatRate)
        {
            return vatRate != null && vatRate.Id != 0;
        }

        #endregion
    }
}
