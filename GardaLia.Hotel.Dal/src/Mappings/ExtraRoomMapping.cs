using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    #region Using Directives
    #endregion

    /// <summary>
    /// Object relational mapping for <see cref="ExtraRoom"/>
    /// </summary>
    public class ExtraRoomMapping : BaseMapping<ExtraRoom, int>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ExtraRoomMapping class
        /// </summary>
        public ExtraRoomMapping()
        {
            // Name, number, floor and building are all required.
            Map(c => c.Name).Not.Nullable().Length(30);
            Map(c => c.Number).Not.Nullable();
            Map(c => c.Floor).Not.Nullable();

            References(c => c.Building).Not.Nullable();
        }

        #endregion
    }
}
