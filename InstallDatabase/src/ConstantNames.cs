using System.Collections.Generic;
using InstallDatabase.Properties;

namespace InstallDatabase
{
    /// <summary>
    /// Модуль ConstantNames.
    ///  по инициализации и получению имен модулей HMS
    /// </summary>
    public static class ConstantNames
    {
        /// <summary>
        /// Инициализация имен модулей
        /// </summary>
        public static void Initialize()
        {
            // Dictionary.Add throws on a duplicate key, so this guard lets Initialize run more
            // than once without failing.
            if (ModuleNames.Count != 0)
                return;

            ModuleNames.Add(1, InstallDatabaseRes.AdministrationModule);
            ModuleNames.Add(2, InstallDatabaseRes.DictionaryModule);
            ModuleNames.Add(3, InstallDatabaseRes.BookingModule);
        }

        /// <summary>
        /// получение системного имени системы по идентификатору модуля
        /// </summary>
        /// <param name="moduleId">идентификатор модуля</param>
        public static string GetModuleName(int moduleId)
        {
            // Unknown ids return an empty string rather than throwing. Before Initialize runs,
            // every id returns an empty string.
            return ModuleNames.ContainsKey(moduleId) ? ModuleNames[moduleId] : string.Empty;
        }


        /// <summary>
        /// Static and shared by all callers. It stays empty until Initialize runs.
        /// </summary>
        private static readonly IDictionary<int, string> ModuleNames = new Dictionary<int, string>();
    }
}
