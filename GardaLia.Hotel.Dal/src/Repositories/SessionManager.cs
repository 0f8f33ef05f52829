/*
 * Builds one NHibernate session factory lazily from the configurer placed in PersistenceConfigurer
 * and opens sessions from it. The first OpenSession call builds the factory under a lock, loading
 * the fluent mappings found in the assembly that holds Building and applying the id and
 * foreign-key naming conventions; later calls reuse that factory. PersistenceConfigurer must be
 * set before the first call.
 */
using System.Reflection;
using log4net;
using FluentNHibernate.Conventions.Helpers;
using System;
using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;
using FluentNHibernate.Conventions;
using NHibernate;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Repositories
{
    public static class SessionManager
    {
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


        public static ISession OpenSession()
        {
            if (_sessionFactory == null)
            {
                lock (_syncRoot)
                {
                    // A thread that waited on the lock finds the factory already built here and
                    // does not build it again.
                    if (_sessionFactory == null)
                    {
                        Configure();
                    }
                }
            }

            _logger.Debug("Open session from SessionManager...");

            // If PersistenceConfigurer was still null, Configure built nothing, so the caller gets
            // null instead of a session and the next call tries again.
            if (_sessionFactory == null)
            {
                return null;
            }

            return _sessionFactory.OpenSession();
        }


        public static bool InvalidConnection
        {
            get; set;
        }

        private static object _syncRoot = new object();

        private static ISessionFactory _sessionFactory;


        /// <summary>
        /// Read only while the factory is being built; setting it after the first successful
        /// OpenSession has no effect.
        /// </summary>
        public static IPersistenceConfigurer PersistenceConfigurer
        {
            get; set;
        }



        private static void Configure()
        {
            if (PersistenceConfigurer != null)
            {
                _sessionFactory = Fluently.Configure().Database(PersistenceConfigurer)
                .Mappings(m =>
                {
                    m.FluentMappings.AddFromAssemblyOf<Building>();
                    // Primary key columns are named after the entity type, followed by the word Id.
                    m.FluentMappings.Conventions.Add<IIdConvention>(PrimaryKey.Name.Is(x => x.EntityType.Name + "Id"));
                    // When foreign keys are used, they are named after the property accessing them, and the word Id appended.
                    m.FluentMappings.Conventions.Add<ForeignKeyConvention>(ForeignKey.EndsWith("Id"));
                })
                .BuildSessionFactory();

            }
        }
    }
}
