using System.Collections.Generic;
using GardaLia.Core.Entities;

namespace GardaLia.Core
{
    /// <summary>
    /// Represent a service to check permission of users.
    /// </summary>
    public interface IPermissionService
    {
        /// <summary>
        /// Determine whether a <paramref name="userId"/> has permission on a <paramref name="methodId"/>.
        /// </summary>
        /// <param name="userId">User to check</param>
        /// <param name="methodId">Method to check permission</param>
        /// <returns><b>true</b> if user has permission, <b>false</b> otherwise</returns>
        bool HasPermission(int userId, int methodId);

        /// <summary>
        /// Determine whether a <paramref name="moduleId"/> has access.
        /// </summary>
        /// <param name="moduleId">Module to check</param>
        /// <returns><b>true</b> can access module, <b>false</b> otherwise</returns>
        bool HasModule(int moduleId);

        /// <summary>
        /// Returns every business function known to the service; callers get an enumerable, so a
        /// lazy implementation may query again on each pass.
        /// </summary>
        IEnumerable<BusinessFunction> GetBusinessFunctions();
        /// <summary>
        /// Looks up one business function by its id; what an unknown id yields is left to the
        /// implementation.
        /// </summary>
        BusinessFunction GetBusinessFunctionById(int bfId);
    }
}
