/*
 * Fluent NHibernate mapping for the locker settings row, keyed by int, that makes every column
 * non-nullable and gives each a default in the generated schema.
 */
using System;
using System.Linq.Expressions;
using GardaLia.Hotel.Dal.Dto.ApplicationConfiguration;

namespace GardaLia.Hotel.Dal.Mappings.ApplicationConfiguration
{
    public class ApplicationConfigLockerMapping : BaseMapping<ApplicationConfigLocker, int>
    {
        public ApplicationConfigLockerMapping()
        {
            Map(c => c.LockerType).Not.Nullable().Default("1");
            Map(c => c.PortCom).Not.Nullable().Default(string.Empty);
            Map(c => c.BaudRate).Not.Nullable().Default("9600");
            Map(c => c.HotelCode).Not.Nullable().Default(string.Empty);
            // This is the only column here with an explicit length, capped at 10 characters.
            Map(c => c.AllowLocker).Length(10).Not.Nullable().Default("0");

        }
    }
}
