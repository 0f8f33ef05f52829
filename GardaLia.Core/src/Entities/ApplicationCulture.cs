namespace GardaLia.Core.Entities
{
    /// <summary>
    /// A culture a user may pick, e.g. "pl-PL".
    /// </summary>
    public class ApplicationCulture : BaseEntity<int>
    {
        public virtual string CultureName { get; set; }
    }
}
