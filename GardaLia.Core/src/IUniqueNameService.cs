using System;
using GardaLia.Core.Entities;

namespace GardaLia.Core
{
    /// <summary>
    /// Presents a service to validate uniqueness of a name.
    /// </summary>
    public interface IUniqueNameService
    {
        /// <summary>
        /// Checks name of a TEntity to see if it is unique.
        /// </summary>
        /// <typeparam name="T">Type of entity</typeparam>
        /// <param name="id">ID of TEntity</param>
        /// <param name="name">Name to check</param>
        /// <returns>True if uniqueness, false otherwise</returns>
        bool IsUniqueName<T>(int id, string name) where T : BaseEntity<int>;

        /// <summary>
        /// Checks the unique login of a user.
        /// </summary>
        /// <param name="id">User's id</param>
        /// <param name="login">Login</param>
        /// <returns>True if unique, false otherwise</returns>
        bool IsUniqueLogin(int id, string login);

        /// <summary>
        /// Checks if there is a default of type T
        /// </summary>
        /// <param name="id">Default id</param>
        bool HasDefault<T>(int id) where T : BaseEntity<int>;

        /// <summary>
        /// Gets the default of type T
        /// </summary>
        T GetDefault<T>() where T : BaseEntity<int>;
    }
}
