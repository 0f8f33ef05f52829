/*
 * Builds the module and business-function list from the permission attributes on subclasses of
 * PermissionModel found in the assembly that contains the given type. GetPermissionAttributes
 * scans that assembly by reflection and keeps one attribute per module/method pair.
 * GetBusinessFunctions then groups those attributes by module id and adds one function per method
 * id. For example, pairs (1,10), (1,11) and (2,10) give module 1 with functions 10 and 11, and
 * module 2 with function 10.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Core.Permission;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Hotel.ViewModel;

namespace InstallDatabase
{
    public static class PermissionMigrationHelper
    {
        public static IEnumerable<Module> GetBusinessFunctions(Type assembly)
        {
            IList<Module> modules = new List<Module>();
           
            var permissionAttributes = GetPermissionAttributes( assembly);

            foreach (var permissionAttribute in permissionAttributes)
            {
                var moduleId = permissionAttribute.ModuleId;
                var module = new Module()
                {
                    Id = moduleId,
                    Name = ConstantNames.GetModuleName(moduleId)
                };
                if (!modules.Any(c => c.Id == moduleId))
                {
                    modules.Add(module);
                }
                module = modules.SingleOrDefault(c => c.Id == moduleId);

                var methodId = permissionAttribute.MethodId;
                if (module != null && !module.BusinessFunctions.Any(c => c.Id == methodId))
                {
                    // Id and Number both carry the method id.
                    var function = new BusinessFunction()
                    {
                        Id = methodId,
                        Number = permissionAttribute.MethodId,
                        Name = permissionAttribute.PermissionName,
                        Module = module
                    };
                    module.BusinessFunctions.Add(function);
                }
            }

            return modules;
        }


        private static IEnumerable<PermissionAttribute> GetPermissionAttributes(Type assembly)
        {
            IList<PermissionAttribute> permissionAttributes = new List<PermissionAttribute>();
            var types = assembly.Assembly.GetTypes();
            // Indirect subclasses count too, and passing true also picks up attributes declared on
            // base classes.
            foreach (Type type in types.Where(c => c.IsSubclassOf(typeof(PermissionModel))))
            {

                object[] attArray = type.GetCustomAttributes(typeof(PermissionAttribute), true);
                if (attArray.Length > 0)
                {
                    foreach (var attribute in attArray.Where(c => c is PermissionAttribute))
                    {
                        var permissionAttribute = (PermissionAttribute)attribute;
                        var moduleId = permissionAttribute.ModuleId;
                        var methodId = permissionAttribute.MethodId;

                        // The first attribute seen for a module/method pair wins. Later ones with
                        // the same pair are dropped even if their PermissionName differs.
                        if (!permissionAttributes.Any(c => c.MethodId == methodId && c.ModuleId == moduleId))
                        {
                            
                            permissionAttributes.Add(permissionAttribute);
                        }
                    }
                }
            }

            return permissionAttributes;
        }
    }
}
