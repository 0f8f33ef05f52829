/*
 * Marks a view model class as needing management permission. Lookups find it by this type, and all
 * its data comes from PermissionAttribute.
 */
using System;
using GardaLia.Core.Permission;

namespace GardaLia.Core.PermissonAttributes
{
    public class ManagementPermissionAttribute : PermissionAttribute
    {
        public ManagementPermissionAttribute()
        {
        }

        public ManagementPermissionAttribute(int methodId, int moduleId, Type resourceType, string resourceName)
            : base(methodId, moduleId, resourceType, resourceName)
        {
        }
    }
}
