/*
 * Builds the main menu for one user. GetMenu deserializes the XML file with XmlSerializer on every
 * call, so each call gets a fresh tree. Prepare then edits that tree in place, recursing into
 * submenus: it removes items the permission service denies and submenus left empty, sets captions
 * from ResourceManager and tidies separators. Set ResourceManager before calling GetMenu, or
 * captions stay empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Xml.Serialization;
using log4net;
using GardaLia.Core.Properties;

namespace GardaLia.Core.Menu
{
    /// <summary>
    /// Reads the main menu from an XML file and keeps what the user may see.
    /// </summary>
    public class XmlMenuProvider : IMenuProvider
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly string _menuPath;
        private readonly IPermissionService _permissionService;

        public XmlMenuProvider(string menuPath, IPermissionService permissionService)
        {
            // The service is required here because Prepare calls it for every item with a nonzero
            // PermissionId. The menu path is checked only later, in GetMenu.
            if (permissionService == null)
            {
                throw new ArgumentNullException("permissionService", CoreRes.PermissionServiceNullException);
            }
            _menuPath = menuPath;
            _permissionService = permissionService;
        }

        /// <summary>
        /// Captions are looked up here by each item's ResourceKey; without it they stay empty.
        /// </summary>
        public ResourceManager ResourceManager { get; set; }

        public MainMenu GetMenu(int userId)
        {
            if (!File.Exists(_menuPath))
            {
                throw new FileNotFoundException(CoreRes.MenuNotFoundException, _menuPath);
            }

            Logger.Info(CoreRes.MenuSerialization);
            MainMenu menu;
            try
            {
                using (var stream = File.OpenRead(_menuPath))
                {
                    menu = (MainMenu)new XmlSerializer(typeof(MainMenu)).Deserialize(stream);
                }
            }
            catch (InvalidOperationException ex)
            {
                // XmlSerializer reports bad XML as InvalidOperationException; it is rethrown with
                // a resource message and the original as the inner exception.
                throw new InvalidOperationException(CoreRes.MainMenuDeserializerException, ex);
            }

            Logger.Info(CoreRes.MenuCheckPermission);
            Logger.Info(CoreRes.MenuCleanUp);
            Logger.Info(CoreRes.MenuRemoveInvalidSeparator);
            Logger.Info(CoreRes.MenuTranslate);
            menu.MenuItems = Prepare(menu.MenuItems, userId);
            return menu;
        }

        /// <summary>
        /// Drops items the user lacks permission for and submenus left empty, then separators
        /// that lead, trail or follow another; captions are translated on the way.
        /// </summary>
        private List<MenuItem> Prepare(IEnumerable<MenuItem> items, int userId)
        {
            var kept = new List<MenuItem>();
            foreach (var item in items)
            {
                // Separators skip the permission check here and are tidied in the second pass.
                if (item.IsSeparator)
                {
                    kept.Add(item);
                    continue;
                }
                if (item.PermissionId != 0 && !_permissionService.HasPermission(userId, item.PermissionId))
                {
                    continue;
                }
                // HasChildren is read before the recursion, so only a real submenu whose children
                // were all removed is dropped. A command that never had children is kept. For
                // example, a submenu with two denied commands ends up empty and disappears.
                bool wasSubmenu = item.HasChildren;
                item.MenuItems = Prepare(item.MenuItems, userId);
                if (wasSubmenu && !item.HasChildren)
                {
                    continue;
                }
                // Only items that survive filtering are translated.
                if (ResourceManager != null && !string.IsNullOrEmpty(item.ResourceKey))
                {
                    item.Caption = ResourceManager.GetString(item.ResourceKey);
                }
                kept.Add(item);
            }

            var result = new List<MenuItem>();
            foreach (var item in kept)
            {
                // For example, kept = [sep, A, sep, sep, B, sep] becomes [A, sep, B] after this
                // loop and the trailing check. Separators left next to each other by a denied item
                // collapse the same way.
                if (item.IsSeparator && (result.Count == 0 || result.Last().IsSeparator))
                {
                    continue;
                }
                result.Add(item);
            }
            if (result.Count > 0 && result.Last().IsSeparator)
            {
                result.RemoveAt(result.Count - 1);
            }
            return result;
        }
    }
}
