/*
 * Builds FluentNHibernate persistence settings from connection entries that XmlConfigurationHelper
 * reads from an XML config file. Callers either ask for the entry flagged as default or pick one
 * by Id. Overloads that take a config name first set XmlConfigurationHelper.ConfigFileName, a
 * static setting that also applies to later reads. SQL Server entries go through
 * GetMsSqlConfiguration, SQL CE entries are accepted only by the Id lookup, and any other case
 * yields null.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using FluentNHibernate.Cfg.Db;
using GardaLia.Core.XmlConfiguration;

namespace GardaLia.Hotel.Dal
{
    public static class ConnectionStringHelper
    {
        public static MsSqlConfiguration GetDefaultPersistenceConfigurer(string appConfigName = "")
        {
            // An empty name keeps whichever config file was set before.
            if (!string.IsNullOrEmpty(appConfigName))
            {
                XmlConfigurationHelper.ConfigFileName = appConfigName;
            }
            // SingleOrDefault returns null when no entry is marked default and throws when more
            // than one is.
            var defaultConnection =
                XmlConfigurationHelper.GetConnectionStrings().SingleOrDefault(c => c.IsDefault);

            if (defaultConnection == null)
                return null;


            if (defaultConnection.DatabaseType == (int)XmlUserConnectionDatabaseTypeEnum.MsSql)
            {
                // Same server and authentication rules as the other builders.
                return GetMsSqlConfiguration(defaultConnection);
            }
          
            return null;


        }

        public static MsSqlConfiguration GetMsSqlConfiguration(XmlUserConnectionElement connection)
        {
          

                bool databaseForWindowsAuthentication = connection.IsTrustedConnection;
                // With Server "srv" and Instance "SQLEXPRESS" this gives srv\SQLEXPRESS; without
                // an instance the bare server name is used.
                string server = !String.IsNullOrEmpty(connection.Instance) ? string.Format("{0}\\{1}", connection.Server, connection.Instance) : connection.Server;
                // SQL authentication passes the user and password through QuoteConnectionValue. A
                // trusted connection sends neither and uses the Windows identity.
                MsSqlConfiguration mySql = !databaseForWindowsAuthentication
                                       ? MsSqlConfiguration.MsSql2008.ConnectionString(c =>
                                       c.Server(server)
                                        .Password(XmlConfigurationHelper.QuoteConnectionValue(connection.Password))
                                        .Database(connection.Database)
                                        .Username(XmlConfigurationHelper.QuoteConnectionValue(connection.User)))
                                       : MsSqlConfiguration.MsSql2008.ConnectionString(
                                           c =>
                                           c.Server(server)
                                            .Database(connection.Database)
                                            .TrustedConnection());

                return mySql;

        }

        public static IPersistenceConfigurer GetPersistenceConfigurer(string appConfigName, int connectionId)
        {
            // Set unconditionally, unlike the default lookup, so an empty name here replaces the
            // current file name.
            XmlConfigurationHelper.ConfigFileName = appConfigName;
            return GetPersistenceConfigurer(connectionId);
        }

        public static IPersistenceConfigurer GetPersistenceConfigurer(int connectionId)
        {
            var defaultConnection =
                XmlConfigurationHelper.GetConnectionStrings().SingleOrDefault(c => c.Id == connectionId);

            if (defaultConnection == null)
                return null;


            if (defaultConnection.DatabaseType == (int)XmlUserConnectionDatabaseTypeEnum.MsSql)
            {


                // Same server and authentication rules as the other builders.
                MsSqlConfiguration mySql = GetMsSqlConfiguration(defaultConnection);

                return mySql;

            }
            if (defaultConnection.DatabaseType == (int)XmlUserConnectionDatabaseTypeEnum.SqlCE)
            {
                // The file name comes from the entry's Database value; for example, Database
                // "hotel" gives Data Source = hotel.sdf.
                return MsSqlCeConfiguration.Standard.ConnectionString(string.Format("Data Source = {0}.sdf", defaultConnection.Database)).Dialect<SqlCe40LimitDialect>();
            }

            return null;


        }
    }
}
