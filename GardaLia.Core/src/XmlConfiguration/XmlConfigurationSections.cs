/*
 * Defines the System.Configuration shape of the user connection settings: a section holding a
 * UserConnections collection of connection elements. Each element property is stored in the
 * ConfigurationElement property bag, which the getters read. A private field beside each property
 * only decides whether PropertyChanged fires, so one object serves both as configuration data and
 * as a change-notifying model. XmlConfigurationHelper fills these objects straight from the XML
 * file, and the collection keys its elements by Name.
 */
using System.ComponentModel;
using System.Configuration;

namespace GardaLia.Core.XmlConfiguration
{
    /// <summary>
    /// Element ciągu połączenia.
    /// </summary>
    public class XmlUserConnectionElement : ConfigurationElement, INotifyPropertyChanged
    {
        /// <summary>
        /// These fields are set only by the property setters, so they hold the last value assigned
        /// through a setter, not values the configuration system loads into the bag.
        /// </summary>
        private int _id;
        private string _name;
        private bool _isDefault;
        private string _user;
        private string _password;
        private string _server;
        private string _database;
        private int _databaseType;
        private string _instance;
        private bool _isTrustedConnection;

        /// <summary>
        /// Pobiera lub ustawia Id.
        /// </summary>
        [ConfigurationProperty("Id", IsRequired = true, IsKey = true)]
        public int Id
        {
            get
            {
                return (int)this["Id"];
            }
            // The value goes into the property bag first, even when unchanged. The event fires
            // only when it differs from the last value set, e.g. setting Id to 4 twice raises one
            // notification; every setter below follows the same pattern.
            set
            {
                this["Id"] = value;
                if (_id == value) return;
                _id = value;
                RaisePropertyChanged("Id");
            }
        }

        /// <summary>
        /// Pobiera lub ustawia nazwę.
        /// </summary>
        [ConfigurationProperty("Name", DefaultValue = "", IsRequired = true, IsKey = false)]
        public string Name
        {
            get
            {
                // The as cast yields null instead of throwing if the stored value is not a string.
                return this["Name"] as string;
            }
            set
            {
                this["Name"] = value;
                if (_name == value) return;
                _name = value;
                RaisePropertyChanged("Name");
            }
        }

        /// <summary>
        /// Pobiera lub ustawia czy jest domyślny. 
        /// </summary>
        [ConfigurationProperty("IsDefault", DefaultValue = "false", IsRequired = true, IsKey = false)]
        public bool IsDefault
        {
            get
            {
                return (bool)this["IsDefault"];
            }
            set
            {
                this["IsDefault"] = value;
                if (_isDefault == value) return;
                _isDefault = value;
                RaisePropertyChanged("IsDefault");
            }
        }

        /// <summary>
        /// Pobiera lub ustawia użytkownika.
        /// </summary>
        [ConfigurationProperty("User", DefaultValue = "", IsRequired = true, IsKey = false)]
        public string User
        {
            get
            {
                return this["User"] as string;
            }
            set
            {
                this["User"] = value;
                if (_user == value) return;
                _user = value;
                RaisePropertyChanged("User");
            }
        }

        /// <summary>
        /// Pobiera lub ustawia hasło.
        /// </summary>
        [ConfigurationProperty("Password", DefaultValue = "", IsRequired = true, IsKey = false)]
        public string Password
        {
            get
            {
                return this["Password"] as string;
            }
            set
            {
                this["Password"] = value;
                if (_password == value) return;
                _password = value;
                RaisePropertyChanged("Password");
            }
        }

        /// <summary>
        /// Pobiera lub ustawia serwer
        /// </summary>
        [ConfigurationProperty("Server", DefaultValue = "localhost", IsRequired = true, IsKey = false)]
        public string Server
        {
            get
            {
                return this["Server"] as string;
            }
            set
            {
                this["Server"] = value;
                if (_server == value) return;
                _server = value;
                RaisePropertyChanged("Server");
            }
        }

        /// <summary>
        /// Pobiera lub ustawia bazę danych.
        /// </summary>
        [ConfigurationProperty("Database", DefaultValue = "dorvotia", IsRequired = true, IsKey = false)]
        public string Database
        {
            get
            {
                return this["Database"] as string;
            }
            set
            {
                this["Database"] = value;
                if (_database == value) return;
                _database = value;
                RaisePropertyChanged("Database");
            }
        }

        /// <summary>
        /// Pobiera lub ustawia typ bazy danych.
        /// </summary>
        [ConfigurationProperty("DatabaseType", DefaultValue = "1", IsRequired = true, IsKey = false)]
        public int DatabaseType
        {
            get
            {
                return (int)this["DatabaseType"];
            }
            set
            {
                this["DatabaseType"] = value;
                if (_databaseType == value) return;
                _databaseType = value;
                RaisePropertyChanged("DatabaseType");
            }
        }

        /// <summary>
        /// Pobiera lub ustawia nazwę serwera.
        /// </summary>
        [ConfigurationProperty("Instance", DefaultValue = "sqlexpress", IsRequired = true, IsKey = false)]
        public string Instance
        {
            get
            {
                return (string)this["Instance"];
            }
            set
            {
                this["Instance"] = value;
                if (_instance == value) return;
                _instance = value;
                RaisePropertyChanged("Instance");
            }
        }

        /// <summary>
        /// Decides whether GetSqlConnectionString emits Trusted_Connection or a user and password.
        /// </summary>
        [ConfigurationProperty("IsTrustedConnection", DefaultValue = "true", IsRequired = true, IsKey = false)]
        public bool IsTrustedConnection
        {
            get
            {
                return (bool)this["IsTrustedConnection"];
            }
            set
            {
                this["IsTrustedConnection"] = value;
                if (_isTrustedConnection == value) return;
                _isTrustedConnection = value;
                RaisePropertyChanged("IsTrustedConnection");
            }
        }

        /// <summary>
        /// The base indexer setter throws while IsReadOnly is true; returning false keeps every
        /// setter above writable on any instance.
        /// </summary>
        public override bool IsReadOnly()
        {
            return false;
        }

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // Nothing is raised for a null or empty name, or when no handler is attached.
            if (!string.IsNullOrEmpty(propertyName) && PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }

    /// <summary>
    /// Kolekcja ciągów połączeń.
    /// </summary>
    [ConfigurationCollection(typeof(XmlUserConnectionElement))]
    public class XmlUserConnectionsCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// Called by the configuration loader to build one element for each child entry.
        /// </summary>
        protected override ConfigurationElement CreateNewElement()
        {
            return new XmlUserConnectionElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // Elements are keyed by Name rather than by the Id marked IsKey on the element, so
            // names, not Ids, identify entries in this collection.
            return ((XmlUserConnectionElement)element).Name;
        }

        /// <summary>
        /// Zwraca wartość elementu na podstawie określonego indexu.
        /// </summary>
        public XmlUserConnectionElement this[int index]
        {
            // The index runs from 0 to Count - 1.
            get { return (XmlUserConnectionElement)BaseGet(index); }
        }

        /// <summary>
        /// Zwraca element na podstawie określonego klucza.
        /// </summary>
        public XmlUserConnectionElement GetUserConnectionByKey(string key)
        {
            // Linear scan that compares Name with ordinal, case-sensitive equality. The first
            // match wins and null means no match, e.g. key main does not find Main.
            for (var i = 0; i < Count; i++)
            {
                if (this[i].Name == key)
                {
                    return this[i];
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Sekcja ciągu połączeń.
    /// </summary>
    public class XmlUserConnectionStringsConfigSection : ConfigurationSection
    {
        /// <summary>
        /// Pobiera kolekcję ciągów połączeń.
        /// </summary>
        [ConfigurationProperty("UserConnections")]
        public XmlUserConnectionsCollection UserConnections
        {
            // Maps the UserConnections child element, the same element XmlConfigurationHelper
            // appends new add entries to.
            get { return ((XmlUserConnectionsCollection)(this["UserConnections"])); }
        }
    }
}
