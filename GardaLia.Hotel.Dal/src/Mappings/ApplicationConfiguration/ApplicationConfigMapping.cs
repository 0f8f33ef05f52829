/*
 * Maps the main application configuration row: four non-nullable numeric settings with schema
 * defaults, two required many-to-one links and a one-to-many set of diagram colours.
 */
using System;
using System.Linq.Expressions;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.ApplicationConfiguration;

namespace GardaLia.Hotel.Dal.Mappings.ApplicationConfiguration
{
    public class ApplicationConfigMapping : BaseMapping<Dto.ApplicationConfiguration.ApplicationConfig, int>
    {
        public ApplicationConfigMapping()
        {
            Map(c => c.HotelNightStart).Not.Nullable().Default("12");
            Map(c => c.HotelNightEnd).Not.Nullable().Default("10");
            Map(c => c.DiagramTimerValue).Not.Nullable().Default("0");
            Map(c => c.DefaultDiagramInterval).Not.Nullable().Default("10");

            // Not.Nullable means a config cannot be saved without a HotelInfo; SaveUpdate saves a
            // new or changed HotelInfo together with the config, and the same holds for the locker
            // and colour links below.
            References(c => c.HotelInfo).Not.Nullable().Cascade.SaveUpdate();
            References(c => c.ApplicationConfigLocker).Not.Nullable().Cascade.SaveUpdate();
            HasMany(c => c.ApplicationConfigDiagramColor).Cascade.SaveUpdate();
        }
    }
}
