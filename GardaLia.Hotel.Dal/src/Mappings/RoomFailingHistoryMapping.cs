using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    /// <summary>
    /// Object relational mapping for <see cref="RoomFailingHistory"/>
    /// </summary>
    public class RoomFailingHistoryMapping : BaseMapping<RoomFailingHistory, int>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the RoomFailingHistoryMapping class
        /// </summary>
        public RoomFailingHistoryMapping()
        {
            Map(c => c.CreateDate)
                .Not.Nullable();

            // Description is required, defaults to an empty string and holds at most 1000
            // characters.
            Map(c => c.Description)
                .Not.Nullable()
                .Length(1000)
                .Default("");

            // New history rows default to not resolved.
            Map(c => c.IsResolved)
                .Not.Nullable()
                .Default("0");

            // Every history row must name a user and a room failing.
            References(c => c.User)
                .Not.Nullable();

            References(c => c.RoomFailing)
                .Not.Nullable();
        }

        #endregion
    }
}
