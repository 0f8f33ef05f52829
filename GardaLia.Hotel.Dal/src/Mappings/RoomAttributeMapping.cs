using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    #region Using Directives
    #endregion

    /// <summary>
    /// Object relational mapping for <see cref="RoomAttribute"/>
    /// </summary>
    public class RoomAttributeMapping : BaseMapping<RoomAttribute, int>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the RoomAttributeMapping class
        /// </summary>
        public RoomAttributeMapping()
        {
            // Name is required and limited to 30 characters.
            Map(c => c.Name)
                .Not.Nullable()
                .Length(30);

            Map(c => c.IsEmbedded)
                .Not.Nullable()
                .Default("0");

            Map(c => c.IsDefault)
                .Not.Nullable()
                .Default("0");



            // Links are stored in AttributesInRoom as AttributeId and RoomId pairs and written
            // from the room's side; saving an attribute also saves or updates its rooms.
            HasManyToMany(c => c.Rooms).Table("AttributesInRoom")
                .ParentKeyColumn("AttributeId")
                .ChildKeyColumn("RoomId")
                .Inverse()
                .Cascade.SaveUpdate();
        }

        #endregion
    }
}
