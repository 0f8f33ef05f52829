/*
 * Reads and edits the user database connections kept as add elements in an XML config file. Each
 * call loads and saves the file with LINQ to XML rather than going through ConfigurationManager.
 * GetConnectionStrings turns the elements into XmlUserConnectionElement objects, decrypting user
 * and password, and SetAttributes does the reverse with encryption. SaveConnection checks that the
 * name is unique and keeps at most one default, then hands off to WriteUserConnection, which
 * updates the element with the matching Id or appends a new one with the next Id. After each write
 * the UserConnectionStrings section is refreshed, and every method works on the path shared in
 * _configFileName.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using GardaLia.Core.Helpers;
using GardaLia.Core.Properties;

namespace GardaLia.Core.XmlConfiguration
{
    public static class XmlConfigurationHelper
    {
        /// <summary>
        /// Attribute used to match elements to connection Ids in lookups; GetConnectionStrings and
        /// SetAttributes spell the same name as a literal, so all of them must change together.
        /// </summary>
        private const string Key = "Id";

        /// <summary>
        /// Section that ConfigurationManager is told to refresh after every file write.
        /// </summary>
        private const string SectionName = "UserConnectionStrings";

        /// <summary>
        /// Example: an assembly at C:\kiosk\GardaLia.Core.dll gives
        /// C:\kiosk\GardaLia.Core.dll.config.
        /// </summary>
        private static string _configFileName = string.Format("{0}.config", System.Reflection.Assembly.GetExecutingAssembly().Location);

        /// <summary>
        /// Pobiera lub ustawia ścieżkę do pliku konfiguracyjnego.
        /// </summary>
        public static string ConfigFileName
        {
            get { return _configFileName; }
            // The new path is kept even when the file is missing; the setter then sets HasErrors
            // and throws, and no member of this class sets HasErrors back to false.
            set
            {
                _configFileName = value;
                if (File.Exists(_configFileName)) return;
                HasErrors = true;
                throw new ArgumentException(CoreRes.XmlConfigurationNoFileException);
            }
        }

        /// <summary>
        /// Określa czy podczas operacji wystąpił jakiś błąd.
        /// </summary>
        public static bool HasErrors { get; private set; }

        /// <summary>
        /// Zwraca domyślny ciąg połączenia.
        /// </summary>
        /// <returns>Element domyślnego ciągu połączenia.</returns>
        public static XmlUserConnectionElement GetDefaultConnection()
        {
            // Reads the file afresh. It returns null when no entry is default and throws
            // InvalidOperationException when more than one is, a state SaveConnection avoids by
            // clearing the previous default.
            return GetConnectionStrings().SingleOrDefault(c => c.IsDefault);
        }

        /// <summary>
        /// Zwraca ciąg połączenia z bazą danych do określonego elementu konfiguracji.
        /// </summary>
        /// <param name="connectionElement">Element konfiguracji.</param>
        /// <returns>Ciąg połączenia z bazą danych.</returns>
        public static string GetSqlConnectionString(XmlUserConnectionElement connectionElement)
        {
            // Uses the element's own Database; the overload below lets a caller name another
            // database on the same server.
            return GetSqlConnectionString(connectionElement, connectionElement.Database);
        }

        /// <summary>
        /// Zwraca ciąg połączenia z bazą danych do określonego elementu konfiguracji.
        /// </summary>
        /// <param name="connectionElement">Element konfiguracji.</param>
        /// <param name="database">Nazwa bazy danych.</param>
        /// <returns>Ciąg połączenia z bazą danych.</returns>
        public static string GetSqlConnectionString(XmlUserConnectionElement connectionElement, string database)
        {
            // A named instance is appended after a backslash, e.g. Server srv and Instance
            // sqlexpress give srv\sqlexpress; a null or empty Instance leaves the bare server
            // name.
            var serverName = string.IsNullOrEmpty(connectionElement.Instance) ? connectionElement.Server : string.Format("{0}\\{1}", connectionElement.Server, connectionElement.Instance);
            // SQL authentication embeds the user and password; with a trusted connection both are
            // left out and Windows authentication is requested instead. Database is inserted
            // without quoting in both forms.
            if (!connectionElement.IsTrustedConnection)
            {
                // A user or password containing ';' or '=' is quoted, so it stays one value.
                return string.Format(
                        "Server={0}; Database={1}; User Id={2}; Password={3};",
                        serverName,
                        database,
                        QuoteConnectionValue(connectionElement.User),
                        QuoteConnectionValue(connectionElement.Password));
            }
            return string.Format(
                "Server={0}; Database={1}; Trusted_Connection=True;",
                serverName,
                database);
        }

        /// <summary>
        /// Encloses a connection string value that holds ';' or '=' in double quotes, doubling any
        /// inner double quotes; any other value is returned as it is.
        /// </summary>
        public static string QuoteConnectionValue(string value)
        {
            // Example: p=x"y;z becomes "p=x""y;z", while pass1 comes back unchanged, as do null
            // and empty.
            if (string.IsNullOrEmpty(value) || value.IndexOfAny(new[] { ';', '=' }) < 0) return value;
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Pobiera i zwraca listę ciągów połączeń.
        /// </summary>
        /// <returns>Lista ciągów połączeń.</returns>
        public static List<XmlUserConnectionElement> GetConnectionStrings()
        {
            // Loads the file on every call, so results reflect the disk and not a cache; a missing
            // or malformed file throws from XDocument.Load.
            var doc = XDocument.Load(_configFileName);
            // Takes every element named add anywhere in the document, not only those under
            // UserConnections.
            IEnumerable<XElement> connectionElements = doc.Descendants("add").Select(e => e);
            var strings = new List<XmlUserConnectionElement>();
            XmlUserConnectionElement connection;
            foreach (var element in connectionElements)
            {
                connection = new XmlUserConnectionElement();
                var attribute = element.Attribute("Id");
                // int.Parse and bool.Parse throw FormatException on malformed text, which aborts
                // the whole read.
                if (attribute != null) connection.Id = int.Parse(attribute.Value);
                attribute = element.Attribute("Name");
                if (attribute != null) connection.Name = attribute.Value;
                attribute = element.Attribute("IsDefault");
                if (attribute != null) connection.IsDefault = bool.Parse(attribute.Value);
                attribute = element.Attribute("User");
                // Empty User or Password attributes are left unset and are not passed to Decrypt.
                if (attribute != null && !string.IsNullOrEmpty(attribute.Value)) connection.User = CryptographicHelper.Decrypt(attribute.Value);
                attribute = element.Attribute("Password");
                if (attribute != null && !string.IsNullOrEmpty(attribute.Value)) connection.Password = CryptographicHelper.Decrypt(attribute.Value);
                attribute = element.Attribute("Server");
                if (attribute != null) connection.Server = attribute.Value;
                attribute = element.Attribute("Database");
                if (attribute != null)
                {
                    //'fix on appData
                    if (attribute.Value.Contains("${AppData}"))
                    {
                        // Expands the token to the machine-wide application data folder, e.g.
                        // ${AppData}\kiosk\db becomes C:\ProgramData\kiosk\db on a typical Windows
                        // install. Only this in-memory document changes, and it is never saved
                        // here, so the file keeps the token.
                        attribute.Value = attribute.Value.Replace("${AppData}", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
                    }
                    connection.Database = attribute.Value;
                }
                attribute = element.Attribute("DatabaseType");
                // DatabaseType falls back to 1 when the attribute is absent.
                connection.DatabaseType = attribute == null ? 1 : int.Parse(attribute.Value);
                attribute = element.Attribute("IsTrustedConnection");
                if (attribute != null) connection.IsTrustedConnection = bool.Parse(attribute.Value);
                attribute = element.Attribute("Instance");
                if (attribute != null) connection.Instance = attribute.Value;
                // Entries whose Id reads as 0 are dropped, so every returned element has a
                // non-zero Id; WriteUserConnection treats Id 0 as a connection not yet in the
                // file.
                if (connection.Id == 0) continue;
                strings.Add(connection);
            }
            return strings;
        }

        public static XmlUserConnectionElement GetConnectionById(int connectionId)
        {
            // Returns null when no entry has that Id.
            return GetConnectionStrings().FirstOrDefault(connectionElement => connectionElement.Id == connectionId);
        }

        /// <summary>
        /// Zapisuje określony element konfiguracji.
        /// </summary>
        /// <param name="connectionElement">Element konfiguracji.</param>
        public static void SaveConnection(XmlUserConnectionElement connectionElement)
        {
            // A null element, or one whose name is already used by another Id, is dropped silently
            // with no exception; callers that need the reason must call IsValid themselves.
            if (IsValid(connectionElement) != XmlUserConnectionValidationResult.Success)
            {
                return;
            }
            // Keeps at most one default: any other entry that is currently default is switched off
            // and written first, and then this element is written.
            if (connectionElement.IsDefault)
            {
                // Excludes this element's own Id, so re-saving the current default does not clear
                // it.
                var connection = GetConnectionStrings().SingleOrDefault(c => c.IsDefault && c.Id != connectionElement.Id);
                if (connection != null)
                {
                    connection.IsDefault = false;
                    WriteUserConnection(connection);
                }
            }
            // Each WriteUserConnection call reloads and resaves the file, so demoting the old
            // default and writing this element are separate saves.
            WriteUserConnection(connectionElement);
        }

        /// <summary>
        /// Usuwa określony element konfiguracji.
        /// </summary>
        /// <param name="connectionElement">Element konfiguracji.</param>
        public static void DeleteConnection(XmlUserConnectionElement connectionElement)
        {
            var doc = XDocument.Load(_configFileName);
            // Matches by the Id attribute text against Id.ToString(); SingleOrDefault throws if
            // two elements share the Id.
            var element =
                doc
                .Descendants("add")
                .Where(e =>
                        {
                            var attribute = e.Attribute(Key);
                            return attribute != null && attribute.Value == connectionElement.Id.ToString();
                        }
                )
                .SingleOrDefault();
            // When nothing matches, the file is still saved unchanged and the section refreshed.
            if (element != null)
            {
                element.Remove();
            }
            doc.Save(_configFileName);
            // Makes ConfigurationManager re-read the section from disk on its next access, since
            // the file was changed outside it.
            ConfigurationManager.RefreshSection(SectionName);
        }

        /// <summary>
        /// Sprawdza, czy określony element konfiguracji jest prawidłowy.
        /// </summary>
        /// <param name="userConnectionElement">Element konfiguracji.</param>
        /// <returns>Wynik operacji.</returns>
        public static XmlUserConnectionValidationResult IsValid(XmlUserConnectionElement userConnectionElement)
        {
            if (userConnectionElement == null)
            {
                return XmlUserConnectionValidationResult.UnknowError;
            }
            // Name must not be null here because ToLower is called on it. Both sides are
            // lowercased, so saving MAIN with Id 5 collides with an existing Main of Id 3, while
            // re-saving Main with Id 3 succeeds.
            if (!HasConnection(userConnectionElement.Id, userConnectionElement.Name.ToLower()))
            {
                return XmlUserConnectionValidationResult.Success;
            }
            return XmlUserConnectionValidationResult.DuplicateConnectionName;
        }

        /// <summary>
        /// Sprawdza, czy istnieją duplikaty ciągów połączeń.
        /// </summary>
        /// <param name="connectionId">Id połączenia.</param>
        /// <param name="connectionName">Nazwa połączenia.</param>
        /// <returns>Wynik operacji.</returns>
        private static bool HasConnection(int connectionId, string connectionName)
        {
            // Reads the raw file rather than GetConnectionStrings, so any add element carrying an
            // Id attribute takes part, whatever its Id.
            var doc = XDocument.Load(_configFileName);
            XAttribute attribute;
            return doc.Descendants("add")
                .Where(e =>
                {
                    // Elements with no Id attribute, or with this connection's own Id, are
                    // skipped; the shared attribute variable is then reused for the Name lookup.
                    if ((attribute = e.Attribute(Key)) != null && attribute.Value.ToLower() != connectionId.ToString())
                    {
                        if ((attribute = e.Attribute("Name")) != null)
                        {
                            return attribute.Value.ToLower() == connectionName;
                        }
                    }
                    return false;
                }
                ).Any();
        }

        /// <summary>
        /// Zapisuje określony element konfiguracji do pliku.
        /// </summary>
        /// <param name="connectionElement">Element konfiguracji.</param>
        private static void WriteUserConnection(XmlUserConnectionElement connectionElement)
        {
            // Finds the existing element by its Id attribute; SingleOrDefault throws if two
            // elements share it.
            var doc = XDocument.Load(_configFileName);
            var element =
                doc
                .Descendants("add")
                .Where(e =>
                        {
                            var attribute = e.Attribute(Key);
                            return attribute != null && attribute.Value == connectionElement.Id.ToString();
                        }
                )
                .SingleOrDefault();

            // Id 0 marks a new connection. It gets the next Id, which is written back onto the
            // caller's object, and a fresh add element under the first UserConnections element;
            // First throws InvalidOperationException when the file has none.
            if (connectionElement.Id == 0)
            {
                connectionElement.Id = GenerateConnectionId();
                element = new XElement("add");
                var parent = doc.Descendants("UserConnections").First();
                if (parent != null)
                {
                    parent.Add(element);
                }
            }
            // For a non-zero Id the matching element must already exist in the file, otherwise
            // element is null here and SetAttributes throws NullReferenceException.
            SetAttributes(element, connectionElement);
            doc.Save(_configFileName);
            ConfigurationManager.RefreshSection(SectionName);
        }

        /// <summary>
        /// Generuje nowe id połączenia.
        /// </summary>
        /// <returns>Id nowego połączenia.</returns>
        private static int GenerateConnectionId()
        {
            // Highest listed Id plus one, e.g. Ids 1, 2 and 7 give 8. An empty list yields 0
            // through DefaultIfEmpty, so the first connection gets 1, and gaps left by deletions
            // are not reused.
            var connectionId = GetConnectionStrings().Select(connectionElement => connectionElement.Id).DefaultIfEmpty(0).Max();
            return connectionId + 1;
        }

        /// <summary>
        /// Ustawia wartości atrybutów na określonym elemencie konfiguracji.
        /// </summary>
        /// <param name="element">Element konfiguracji.</param>
        /// <param name="connectionElement">Element konfiguracji z danymi.</param>
        private static void SetAttributes(XElement element, XmlUserConnectionElement connectionElement)
        {
            // User and Password are encrypted on write, matching the Decrypt calls in
            // GetConnectionStrings.
            var user = CryptographicHelper.Encrypt(connectionElement.User);
            var password = CryptographicHelper.Encrypt(connectionElement.Password);
            // Every attribute is overwritten. SetAttributeValue removes an attribute when given
            // null, so a null Name, Server, Database or Instance drops it from the element.
            element.SetAttributeValue(Key, connectionElement.Id);
            element.SetAttributeValue("Name", connectionElement.Name);
            // Booleans are written as lower-case true or false, which bool.Parse reads back.
            element.SetAttributeValue("IsDefault", connectionElement.IsDefault.ToString().ToLower());
            element.SetAttributeValue("User", user);
            element.SetAttributeValue("Password", password);
            element.SetAttributeValue("Server", connectionElement.Server);
            element.SetAttributeValue("Database", connectionElement.Database);
            element.SetAttributeValue("DatabaseType", connectionElement.DatabaseType.ToString());
            element.SetAttributeValue("IsTrustedConnection", connectionElement.IsTrustedConnection.ToString().ToLower());
            element.SetAttributeValue("Instance", connectionElement.Instance);
        }
    }
}
