/*
 * Marks a view model class as needing create permission. Lookups find it by this type, and all its
 * data comes from PermissionAttribute.
 */
using System;
using GardaLia.Core.Permission;

namespace GardaLia.Core.PermissonAttributes
{
    public class CreatePermissionAttribute : PermissionAttribute
    {
        public CreatePermissionAttribute()
        {
        }

        public CreatePermissionAttribute(int methodId, int moduleId, Type resourceType, string resourceName)
            : base(methodId, moduleId, resourceType, resourceName)
        {
        }
    }
}
