using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    #region Using Directives
    #endregion

    /// <summary>
    /// Object relational mapping for <see cref="Diet"/>
    /// </summary>
    public class DietMapping : BaseMapping<Diet, int>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the DietMapping class
        /// </summary>
        public DietMapping()
        {
            // Name holds at most 30 characters and Shortcut at most 5.
            Map(c => c.Name).Not.Nullable().Length(30);
            Map(c => c.Shortcut).Not.Nullable().Length(5);
            Map(c => c.IsDefault).Not.Nullable();
            // IsEmbedded is the only nullable diet column.
            Map(c => c.IsEmbedded).Nullable().Nullable();
        }

        #endregion
    }
}
