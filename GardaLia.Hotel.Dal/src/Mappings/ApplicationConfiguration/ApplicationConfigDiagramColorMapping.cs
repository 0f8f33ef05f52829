/*
 * Fluent NHibernate mapping for diagram colour settings, keyed by int through BaseMapping: a label
 * id column plus four colour-channel columns, all non-nullable and each given a default in the
 * generated schema.
 */
using System;
using System.Linq.Expressions;
using GardaLia.Hotel.Dal.Dto.ApplicationConfiguration;

namespace GardaLia.Hotel.Dal.Mappings.ApplicationConfiguration
{
    public class ApplicationConfigDiagramColorMapping : BaseMapping<ApplicationConfigDiagramColor, int>
    {
        public ApplicationConfigDiagramColorMapping()
        {
            Map(c => c.LabelId).Not.Nullable().Default("1");
            Map(c => c.AlphaColor).Not.Nullable().Default("0");
            Map(c => c.BlueColor).Not.Nullable().Default("0");
            Map(c => c.GreenColor).Not.Nullable().Default("0");
            Map(c => c.RedColor).Not.Nullable().Default("0");
        }
    }
}
