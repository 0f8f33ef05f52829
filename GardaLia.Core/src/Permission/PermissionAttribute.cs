using System;
using System.Reflection;

namespace GardaLia.Core.Permission
{
    /// <summary>
    /// A permission a view model asks for: method (business function number) in a module, with
    /// its text taken from a resource class. Given positionally as (methodId, moduleId,
    /// resourceType, resourceName) or by name as Order, Resource, TextResourceType, TextResourceName.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public abstract class PermissionAttribute : Attribute
    {
        protected PermissionAttribute()
        {
        }

        protected PermissionAttribute(int methodId, int moduleId, Type resourceType, string resourceName)
        {
            Order = methodId;
            Resource = moduleId;
            TextResourceType = resourceType;
            TextResourceName = resourceName;
        }

        /// <summary>Module (permission group) id.</summary>
        public int Resource { get; set; }

        /// <summary>Method (business function) id.</summary>
        public int Order { get; set; }

        public Type TextResourceType { get; set; }

        public string TextResourceName { get; set; }

        public int ModuleId
        {
            get { return Resource; }
        }

        public int MethodId
        {
            get { return Order; }
        }

        /// <summary>
        /// The text of TextResourceName in TextResourceType; the key itself when it is not there.
        /// </summary>
        public string PermissionName
        {
            get
            {
                var property = TextResourceType == null ? null
                    : TextResourceType.GetProperty(TextResourceName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                return property == null ? TextResourceName : property.GetValue(null, null) as string ?? TextResourceName;
            }
        }
    }
}
