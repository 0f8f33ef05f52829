using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Mappings
{
    #region Using Directives
    #endregion

    /// <summary>
    /// Object relational mapping for <see cref="CustomerGroup"/>
    /// </summary>
    public class CustomerGroupMapping : BaseMapping<CustomerGroup, int>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the CustomerGroupMapping class
        /// </summary>
        public CustomerGroupMapping()
        {
            // Description is required but defaults to an empty string; Name holds at most 100
            // characters.
            Map(c => c.Name).Not.Nullable().Length(100);
            Map(c => c.IsEmbedded).Not.Nullable().Default("0");
            Map(c => c.Description).Not.Nullable().Length(500).Default("");
            Map(c => c.IsDefault).Not.Nullable().Default("0");
        }

        #endregion
    }
}
