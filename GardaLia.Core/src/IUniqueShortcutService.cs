using GardaLia.Core.Entities;

namespace GardaLia.Core
{
    /// <summary>
    /// Presents a service to validate uniqueness of a shortcut.
    /// </summary>
    public interface IUniqueShortcutService : IUniqueNameService
    {
        /// <summary>
        /// Checks Shortcut of a TEntity to see if it is unique.
        /// </summary>
        /// <typeparam name="T">Type of entity</typeparam>
        /// <param name="id">ID of TEntity</param>
        /// <param name="shortcut">Shortcut to check</param>
        /// <returns>True if uniqueness, false otherwise</returns>
        bool IsUniqueShortcut<T>(int id, string shortcut) where T : BaseEntity<int>;
    }
}
