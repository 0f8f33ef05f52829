using System.Linq;
using GardaLia.Core.Permission;

namespace GardaLia.Core.PermissonAttributes
{
    public static class PermissionAttributeExtensions
    {
        /// <summary>
        /// The first attribute of type T on the object's class (inherited ones too), else null.
        /// </summary>
        public static T GetPermissionAttribtute<T>(this object instance) where T : PermissionAttribute
        {
            return instance.GetType().GetCustomAttributes(typeof(T), true).OfType<T>().FirstOrDefault();
        }
    }
}
