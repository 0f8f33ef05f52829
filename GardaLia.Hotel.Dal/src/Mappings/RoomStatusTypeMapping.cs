/*
 * Maps room status types to required columns, limiting names to 10 characters and shortcuts to 3.
 */
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    public class RoomStatusTypeMapping : BaseMapping<RoomStatusType, int>
    {
        public RoomStatusTypeMapping()
        {
            Map(c => c.Name).Not.Nullable().Length(10);
            Map(c => c.Shortcut).Not.Nullable().Length(3);
            Map(c => c.IsEmbedded).Not.Nullable();
        }
    }
}
