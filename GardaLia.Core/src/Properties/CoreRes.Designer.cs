namespace GardaLia.Core.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CoreRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CoreRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GardaLia.Core.Properties.CoreRes", typeof(CoreRes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lookup item with Name: {0} already exists for corresponding LookupType..
        /// </summary>
        internal static string BaseEntityDuplicateName {
            get {
                return ResourceManager.GetString("BaseEntityDuplicateName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lookup item with Shortcut: {0} already exists for corresponding LookupType..
        /// </summary>
        internal static string BaseEntityDuplicateShortcut {
            get {
                return ResourceManager.GetString("BaseEntityDuplicateShortcut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot delete resource that was defined by developers as a static resource..
        /// </summary>
        internal static string CannotDeleteDefaultResource {
            get {
                return ResourceManager.GetString("CannotDeleteDefaultResource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot delete resource that is embedded in the program..
        /// </summary>
        internal static string CannotDeleteEmbeddedResource {
            get {
                return ResourceManager.GetString("CannotDeleteEmbeddedResource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select database connection..
        /// </summary>
        internal static string DatabaseConnectionEmpty {
            get {
                return ResourceManager.GetString("DatabaseConnectionEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot load menu from file..
        /// </summary>
        internal static string MainMenuDeserializerException {
            get {
                return ResourceManager.GetString("MainMenuDeserializerException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checking menu permissions....
        /// </summary>
        internal static string MenuCheckPermission {
            get {
                return ResourceManager.GetString("MenuCheckPermission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preparing menu - removing invalid...
        /// </summary>
        internal static string MenuCleanUp {
            get {
                return ResourceManager.GetString("MenuCleanUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File does not exist!.
        /// </summary>
        internal static string MenuNotFoundException {
            get {
                return ResourceManager.GetString("MenuNotFoundException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preparing menu - removing separators...
        /// </summary>
        internal static string MenuRemoveInvalidSeparator {
            get {
                return ResourceManager.GetString("MenuRemoveInvalidSeparator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deserializing menu....
        /// </summary>
        internal static string MenuSerialization {
            get {
                return ResourceManager.GetString("MenuSerialization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Translate ParentCaption....
        /// </summary>
        internal static string MenuTranslate {
            get {
                return ResourceManager.GetString("MenuTranslate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The date cannot be earlier than {0}..
        /// </summary>
        internal static string MinDateFailMessage {
            get {
                return ResourceManager.GetString("MinDateFailMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1900-01-01.
        /// </summary>
        internal static string MinDate {
            get {
                return ResourceManager.GetString("MinDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BusinessFunction {0} does not exist!.
        /// </summary>
        internal static string PermissionBfNotExists {
            get {
                return ResourceManager.GetString("PermissionBfNotExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permissions Check for Object:{0}.
        /// </summary>
        internal static string PermissionCheck {
            get {
                return ResourceManager.GetString("PermissionCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permission Check failed! Reason {0}.
        /// </summary>
        internal static string PermissionCheckFaild {
            get {
                return ResourceManager.GetString("PermissionCheckFaild", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PermissionComponent with Key: {0} does not exist!.
        /// </summary>
        internal static string PermissionInvalidKeyException {
            get {
                return ResourceManager.GetString("PermissionInvalidKeyException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PermissionComponent Key cannot be null!.
        /// </summary>
        internal static string PermissionNoKeyException {
            get {
                return ResourceManager.GetString("PermissionNoKeyException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permission Service is null!.
        /// </summary>
        internal static string PermissionServiceNullException {
            get {
                return ResourceManager.GetString("PermissionServiceNullException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Role with Name: {0} already exists; Names are not case sensitive.
        /// </summary>
        internal static string RoleValidationNotUniqueName {
            get {
                return ResourceManager.GetString("RoleValidationNotUniqueName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please type first name..
        /// </summary>
        internal static string UserFirstNameEmpty {
            get {
                return ResourceManager.GetString("UserFirstNameEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please type last name.
        /// </summary>
        internal static string UserLastNameEmpty {
            get {
                return ResourceManager.GetString("UserLastNameEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please type user login name..
        /// </summary>
        internal static string UserLoginEmpty {
            get {
                return ResourceManager.GetString("UserLoginEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User with Login: {0} already exists..
        /// </summary>
        internal static string UserLoginExists {
            get {
                return ResourceManager.GetString("UserLoginExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please type user login password.
        /// </summary>
        internal static string UserPasswordEmpty {
            get {
                return ResourceManager.GetString("UserPasswordEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please type database connection name..
        /// </summary>
        internal static string ValidationConnectionNameEmpty {
            get {
                return ResourceManager.GetString("ValidationConnectionNameEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection with name {0} already exists, select another name..
        /// </summary>
        internal static string ValidationConnectionNameExists {
            get {
                return ResourceManager.GetString("ValidationConnectionNameExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please type database name..
        /// </summary>
        internal static string ValidationDatabaseEmpty {
            get {
                return ResourceManager.GetString("ValidationDatabaseEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please type database connection password..
        /// </summary>
        internal static string ValidationPasswordEmpty {
            get {
                return ResourceManager.GetString("ValidationPasswordEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select at least one role business function..
        /// </summary>
        internal static string ValidationRoleBfsEmpty {
            get {
                return ResourceManager.GetString("ValidationRoleBfsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please type role name..
        /// </summary>
        internal static string ValidationRoleNameEmpty {
            get {
                return ResourceManager.GetString("ValidationRoleNameEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please type database connection server name..
        /// </summary>
        internal static string ValidationServerEmpty {
            get {
                return ResourceManager.GetString("ValidationServerEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please type database connection user name..
        /// </summary>
        internal static string ValidationUserNameEmpty {
            get {
                return ResourceManager.GetString("ValidationUserNameEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no configuration file at specified location.
        /// </summary>
        internal static string XmlConfigurationNoFileException {
            get {
                return ResourceManager.GetString("XmlConfigurationNoFileException", resourceCulture);
            }
        }
    }
}
