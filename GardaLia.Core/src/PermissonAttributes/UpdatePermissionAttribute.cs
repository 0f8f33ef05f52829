/*
 * Marks a view model class as needing update permission. Lookups find it by this type, and all its
 * data comes from PermissionAttribute.
 */
using System;
using GardaLia.Core.Permission;

namespace GardaLia.Core.PermissonAttributes
{
    public class UpdatePermissionAttribute : PermissionAttribute
    {
        public UpdatePermissionAttribute()
        {
        }

        public UpdatePermissionAttribute(int methodId, int moduleId, Type resourceType, string resourceName)
            : base(methodId, moduleId, resourceType, resourceName)
        {
        }
    }
}
