namespace GardaLia.Core.Entities
{
    /// <summary>
    /// A theme a user may pick; Name is the theme's name.
    /// </summary>
    public class ApplicationTheme : BaseEntity<int>
    {
    }
}
