/*
 * Maps hotel information keyed by a Guid: hotel and invoice names, tax identifiers, bank accounts,
 * contact fields, central and embedded flags, and a required address. Every column here is
 * non-null, and most text columns carry an empty-string default. Vat and EuVat have no default, so
 * inserts must always supply them.
 */
using System;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto;
using FluentNHibernate.Mapping;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class HotelInfoMapping : BaseMapping<HotelInfo, Guid>
    {
        public HotelInfoMapping()
        {
            Map(c => c.HotelName).Not.Nullable().Length(5000).Default(string.Empty);
            Map(c => c.InvoiceCustomerName).Not.Nullable().Length(5000).Default(string.Empty);
            Map(c => c.Vat).Not.Nullable().Length(20);
            Map(c => c.EuVat).Not.Nullable().Length(20);
            Map(c => c.Regon).Not.Nullable().Length(20).Default(string.Empty);
            Map(c => c.AccountBankName).Not.Nullable().Length(100).Default(string.Empty);
            Map(c => c.AccountNumber).Not.Nullable().Length(100).Default(string.Empty);
            Map(c => c.CurrencyAccountNumber).Not.Nullable().Length(100).Default(string.Empty);
            Map(c => c.CurrencyBankName).Not.Nullable().Length(100).Default(string.Empty);
            Map(c => c.Phone).Not.Nullable().Length(40).Default(string.Empty);
            Map(c => c.Fax).Not.Nullable().Length(40).Default(string.Empty);
            Map(c => c.Website).Not.Nullable().Length(100).Default(string.Empty);
            Map(c => c.Email).Not.Nullable().Length(100).Default(string.Empty);
            Map(c => c.IsCentral).Not.Nullable().Default("0");
            Map(c => c.IsEmbedded).Not.Nullable().Default("1");
            // SaveUpdate cascade means saving or updating the hotel info also saves or updates its
            // address, so a new address need not be persisted first.
            References(c => c.Address).Not.Nullable().Cascade.SaveUpdate();
        }

        /// <summary>
        /// Overrides the base class's key mapping so the Guid Id is produced by NHibernate's guid
        /// generator when the entity is saved.
        /// </summary>
        protected override void GenerateId()
        {
            Id(c => c.Id).GeneratedBy.Guid();
        }
    }
}
