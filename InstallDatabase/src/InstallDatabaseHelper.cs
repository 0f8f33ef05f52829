using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.Helpers;
using FluentNHibernate.Conventions.Inspections;
using FluentNHibernate.Conventions.Instances;
using FluentNHibernate.Mapping;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;
using NHibernate.Tool.hbm2ddl;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Core.Exceptions;
using GardaLia.Core.XmlConfiguration;
using GardaLia.Hotel.Dal;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.ApplicationConfiguration;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Helpers;
using GardaLia.Hotel.Dal.Repositories;
using GardaLia.Hotel.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Resources;
using InstallDatabase.Properties;

namespace InstallDatabase
{
    public class InstallDatabaseHelper
    {
        private ISession _session;
        private readonly Guid _hotelGuid = Guid.NewGuid();
        private string InstallCulture = string.Empty;
        private CultureInfo _installCultureInfo;

        private HotelInfo _hotelInfo;
        private readonly ResourceManager _rm = new ResourceManager(typeof(InstallDatabaseRes));

        public InstallDatabaseHelper()
        {
        }

        public bool IsUpdate { get; set; }

        public void InstallDatabase(XmlUserConnectionElement connectionElement, int lang)
        {
            ConstantNames.Initialize();
            InstallCulture = GetInstallCulture(lang);
            _installCultureInfo = new CultureInfo(InstallCulture);

            try
            {
                var connectionMasterString = XmlConfigurationHelper.GetSqlConnectionString(connectionElement, "master");
                var connectionString = XmlConfigurationHelper.GetSqlConnectionString(connectionElement); 

                if (!SqlHelper.TestServerConnection(connectionMasterString))
                {
                    throw new InvalidOperationException(InstallDatabaseRes.SqlConnectionFailed);
                }

                // Both connections are tested first: the schema is built only when the target
                // database is unreachable and CREATE DATABASE then succeeds; a failed CREATE
                // DATABASE throws. An existing, reachable database is left untouched, so a second
                // run returns without touching schema or data.
                if (!SqlHelper.TestServerConnection(connectionString) && CreateDatabase(connectionMasterString, connectionElement.Database))
                {
                    CreateSessionFactory(ConnectionStringHelper.GetMsSqlConfiguration(connectionElement));
                }
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
				throw new InstallDatabaseException(string.Format(InstallDatabaseRes.DatabaseInstallFailed, ex.Message), ex);
            }
        }

        private string GetInstallCulture(int lang)
        {
            switch (lang)
            {
                case 1045: return "pl-PL";
                default: return "en";
            }
        }

        private void CreateSessionFactory(MsSqlConfiguration config)
        {
            SessionManager.PersistenceConfigurer = config;

            // BuildConfiguration is enough here; the schema export and seeding run inside the
            // ExposeConfiguration callback, so they happen while the configuration is being built,
            // before this call returns.
            Fluently.Configure()
                .Database(config)
                .Mappings(m => m.FluentMappings.AddFromAssemblyOf<Address>().Conventions.Add<IIdConvention>(PrimaryKey.Name.Is(c => c.EntityType.Name + "Id")).Conventions.Add(ForeignKey.EndsWith("Id")))
                .ExposeConfiguration(BuildSchema)
                .BuildConfiguration();
        }

        private void BuildSchema(Configuration cfg)
        {
            // The session is opened before the schema exists; it must stay open because every
            // Insert method below shares it through the field.
            _session = cfg.BuildSessionFactory().OpenSession();

            var connStr = _session.Connection.ConnectionString;

            var schemaExport = new SchemaExport(cfg);
            // SchemaExport.Create(true, true) prints the DDL to the console and executes it
            // against the database, dropping and recreating the mapped tables.
            schemaExport.Create(true, true);
            Console.WriteLine("Wstawianie wartości domyślnych...");
            InsertDefaultValues();
        }

        private bool CreateDatabase(string connectionString, string database)
        {
            var con = new SqlConnection(connectionString);

            // Doubling any closing bracket keeps the name inside the bracketed identifier, so a
            // name such as a]b becomes [a]]b]. A null name becomes an empty identifier, which the
            // server rejects. The server's error is rethrown, so the install reports it.
            var sql = string.Format("CREATE DATABASE [{0}]", (database ?? string.Empty).Replace("]", "]]"));

            var command = new SqlCommand(sql, con);

            try
            {
                con.Open();
                command.ExecuteNonQuery();
                return true;
            }
            catch (SqlException)
            {
                throw;
            }
            finally
            {
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }
            }
        }
        /// <summary>
        /// The order matters: the hotel must exist before the config that references it, modules
        /// and business functions before the role that collects them, and cultures, themes and
        /// roles before the user that looks them up. VAT groups must precede VAT rates. Each step
        /// commits on its own, so a failure leaves the earlier steps' rows in place.
        /// </summary>
        private void InsertDefaultValues()
        {
            try
            {
                InsertCustomerGroups();
                InsertHotelInfo();
                InsertModules();
                InsertThemes();
                InsertCultures();
                InsertRoles();
                InsertUser();
                InsertVatRateGroups();
                InsertVatRates();
                InsertProductUnit();
                InsertDefaultGroup();
                InsertPaymentTypes();
                InsertPayerTypes();
                InsertNationality();
                InsertDefaultTemplate();
                InsertRoomStatusTypes();
                InsertDefaultRoomAttributes();
                InsertDietsAndMeals();
                InsertDefaultConfig();
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                Console.WriteLine(ex.Message);
                throw;
            }
        }

        private void InsertDefaultConfig()
        {
            using (var tr = _session.BeginTransaction())
            {
                try
                {
                    var config = new ApplicationConfig
                        {
                            DefaultDiagramInterval = 10,
                            HotelNightStart = 9,
                            HotelNightEnd = 11,
                            HotelInfo = _hotelInfo,
                            ApplicationConfigLocker =
                                new ApplicationConfigLocker
                                    {
                                        Id = 0,
                                        PortCom = 1,
                                        BaudRate = 9600,
                                        LockerType = 2,
                                        HotelCode = string.Empty
                                    },
                            DiagramTimerValue = 0
                        };
                    foreach (var color in GetDefaultDiagramColors())
                    {
                        config.ApplicationConfigDiagramColor.Add(color);
                    }
                    _session.SaveOrUpdate(config);
                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    throw;
                }
            }

        }

        /// <summary>
        /// Seven diagram colour rows with consecutive label ids from 11 to 17.
        /// </summary>
        private IEnumerable<ApplicationConfigDiagramColor> GetDefaultDiagramColors()
        {
            var list = new List<ApplicationConfigDiagramColor>();
            var cd1 = new ApplicationConfigDiagramColor
                {
                    LabelId = 11
                };
            list.Add(cd1);
            var cd2 = new ApplicationConfigDiagramColor
            {
                LabelId = 12
            };
            list.Add(cd2);
            var cd3 = new ApplicationConfigDiagramColor
                {
                    LabelId = 13
                };
            list.Add(cd3);
            var cd4 = new ApplicationConfigDiagramColor
                {
                    LabelId = 14
                };
            list.Add(cd4);
            var cd5 = new ApplicationConfigDiagramColor
                {
                    LabelId = 15
                };
            list.Add(cd5);
            var cd6 = new ApplicationConfigDiagramColor
                {
                    LabelId = 16
                };
            list.Add(cd6);
            var cd7 = new ApplicationConfigDiagramColor
                {
                    LabelId = 17
                };
            list.Add(cd7);
            
            return list;
        }

        private void InsertDefaultRoomAttributes()
        {
            using (var tr = _session.BeginTransaction())
            {
                try
                {
                    var attribute = new RoomAttribute
                        {
                            Id = 0,
                            Name = _rm.GetString("DefaultRoomAttributeName", _installCultureInfo),
                            IsEmbedded = true,
                        };
                    _session.Save(attribute);

                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    throw;
                }
            }
        }

        private void InsertRoomStatusTypes()
        {
            using (var tr = _session.BeginTransaction())
            {
                try
                {
                    // Explicit ids 1 and 2 are set on the room status types, so lookups by id find
                    // the clean and dirty entries at those fixed values.
                    var status = new RoomStatusType()
                    {
                        Id = 1,
                        Name = _rm.GetString("RoomStatusClean", _installCultureInfo),
                        Shortcut = _rm.GetString("RoomStatusCleanShortcut", _installCultureInfo),
                        IsEmbedded = true,
                    };
                    _session.Save(status);

                    var status2 = new RoomStatusType()
                    {
                        Id = 2,
                        Name = _rm.GetString("RoomStatusDirty", _installCultureInfo),
                        Shortcut = _rm.GetString("RoomStatusDirtyShortcut", _installCultureInfo),
                        IsEmbedded = true,
                    };
                    _session.Save(status2);
                    
                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    throw;
                }
            }

        }

        private void InsertDefaultTemplate()
        {
            using (var tr = _session.BeginTransaction())
            {
                try
                {
                    var template = new TemplateHeader
                    {
                        Id = 0,
                        Name = _rm.GetString("DefaultTemplateName", _installCultureInfo),
                        Shortcut = _rm.GetString("DefaultTemplateName", _installCultureInfo),
                        IsLockPrice = true,
                        UseDefaultTemplateAfterAllowDates = false,
                        IsEmbedded = true,
                        IsDefault = true,
                        ReplaceIfNewer = true
                    };
                    // The default template points to itself as its next template, so a chain of
                    // templates always ends on a valid row and never on null.
                    template.NextTemplate = template;
                    _session.SaveOrUpdate(template);

                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    throw;
                }
            }
        }

        private void InsertNationality()
        {
            using (var tr = _session.BeginTransaction())
            {
                try
                {
                    var nationality = new Nationality()
                    {
                        Id = 1,
                        Name = _rm.GetString("DefaultCountryName", _installCultureInfo),
                        Shortcut = _rm.GetString("DefaultCountryShortcut", _installCultureInfo),
                        IsEmbedded = true,
                        IsDefault = true,
                    };
                    _session.Save(nationality);

                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    throw;
                }
            }
        }

        private void InsertDietsAndMeals()
        {
            using (var tr = _session.BeginTransaction())
            {
                try
                {
                    var diet = new Diet()
                    {
                        Id = 1,
                        Name = _rm.GetString("DefaultDietName", _installCultureInfo),
                        Shortcut = _rm.GetString("DefaultDietShortcut", _installCultureInfo),
                        IsEmbedded = true,
                        IsDefault = true,
                    };
                    _session.Save(diet);

                    var meal = new Meal
                    {
                        Id = 1,
                        SortNumber = 1,
                        IsEmbedded = false,
                        Name = _rm.GetString("BreakfastName", _installCultureInfo),
                        Shortcut = _rm.GetString("BreakfastShortcut", _installCultureInfo),
                    };
                    _session.Save(meal);

                    meal = new Meal
                    {
                        Id = 2,
                        SortNumber = 2,
                        IsEmbedded = false,
                        Name = _rm.GetString("DinnerName", _installCultureInfo),
                        Shortcut = _rm.GetString("DinnerShortcut", _installCultureInfo),
                    };
                    _session.Save(meal);

                    meal = new Meal
                    {
                        Id = 3,
                        SortNumber = 3,
                        IsEmbedded = false,
                        Name = _rm.GetString("SupperName", _installCultureInfo),
                        Shortcut = _rm.GetString("SupperShortcut", _installCultureInfo),
                    };
                    _session.Save(meal);

                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    throw;
                }
            }
        }

        private void InsertPayerTypes()
        {
            using (var tr = _session.BeginTransaction())
            {
                try
                {
                    var payerType = new BookingPayerType()
                    {
                        Id = 1,
                        Name = _rm.GetString("PayerTypeBookingOrderer", _installCultureInfo),
                        IsEmbedded = true,
                        IsDefault = false
                    };
                    _session.Save(payerType);

                    // Of the two payer types only the guest in the booking is marked as the
                    // default.
                    payerType = new BookingPayerType()
                    {
                        Id = 2,
                        Name = _rm.GetString("PayerTypeGuestInBooking", _installCultureInfo),
                        IsEmbedded = true,
                        IsDefault = true
                    };
                    _session.Save(payerType);

                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    throw;
                }
            }
        }

        private void InsertCustomerGroups()
        {
            using (var tr = _session.BeginTransaction())
            {
                try
                {
                    var customerGroup = new CustomerGroup
                        {
                            Id = 1,
                            Name = _rm.GetString("DefaultCustomerGroupName", _installCultureInfo),
                            IsEmbedded = true,
                            IsDefault = true
                        };
                    _session.Save(customerGroup);

                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    throw;
                }
            }
        }

        private void InsertHotelInfo()
        {
            using (var tr = _session.BeginTransaction())
            {
                try
                {
                    // The hotel id comes from a Guid generated once per helper instance, so every
                    // install gets a distinct hotel key.
                    _hotelInfo = new HotelInfo
                            {
                                Id = _hotelGuid,
                                HotelName = "GRAND LODGE",
                                InvoiceCustomerName = string.Empty,
                                AccountBankName = string.Empty,
                                AccountNumber = string.Empty,
                                CurrencyBankName = string.Empty,
                                CurrencyAccountNumber = string.Empty,
                                Vat = string.Empty,
                                EuVat = string.Empty,
                                Phone = string.Empty,
                                Website = "www.grandlodge.example",
                                Email = "software@grandlodge.example",
                                Fax = string.Empty,
                                IsCentral = true,
                                IsEmbedded = true,
                                Regon = string.Empty
                            };
                    // The address is assumed to be created by the HotelInfo constructor; only its
                    // text fields are set here, all to empty strings, and City is assigned twice.
                    _hotelInfo.Address.City = string.Empty;
                    _hotelInfo.Address.Street = string.Empty;
                    _hotelInfo.Address.LocalNumber = string.Empty;
                    _hotelInfo.Address.ZipCode = string.Empty;
                    _hotelInfo.Address.City = string.Empty;


                    _session.Save(_hotelInfo);

                    // The building has no explicit id and is saved after the hotel in the same
                    // transaction so that its HotelInfo reference points at a persisted row.
                    var building = new Building
                    {
                        IsEmbedded = true,
                        Name = _rm.GetString("DefaultBuildingName", _installCultureInfo),
                        HotelInfo = _hotelInfo,
                        LockNumber = 1
                    };

                    _session.SaveOrUpdate(building);

                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    throw;
                }
              
            }
        }

        private void InsertPaymentTypes()
        {
            using (var tr = _session.BeginTransaction())
            {
                try
                {
                    var paymentType = new PaymentType
                    {
                        Id = 1,
                        Name = _rm.GetString("DefaultCashPaymentTypeName", _installCultureInfo),
                        IsDefault =  true,
                        IsEmbedded = true,
                        IsLocked = false,
                        TermInDays = 0
                    };
                    _session.Save(paymentType);

                    // The transfer payment type is the only one saved with IsEmbedded false.
                    paymentType = new PaymentType
                    {
                        Id = 2,
                        Name = _rm.GetString("DefaultTransferPaymentTypeName", _installCultureInfo),
                        IsDefault = false,
                        IsEmbedded = false,
                        IsLocked = false,
                        TermInDays = 0
                    };
                    _session.Save(paymentType);

                    paymentType = new PaymentType
                    {
                        Id = 3,
                        Name = _rm.GetString("DefaultCreditCardPaymentTypeName", _installCultureInfo),
                        IsDefault = false,
                        IsEmbedded = true,
                        IsLocked = false,
                        TermInDays = 0
                    };
                    _session.Save(paymentType);
                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    throw;
                }
            }
        }

        private void InsertDefaultGroup()
        {
            using (var tr = _session.BeginTransaction())
            {
                try
                {
                    var group = new ProductGroup
                        {
                            Id = 1,
                            Name = _rm.GetString("DefaultProductGroupName", _installCultureInfo),
                            Description = _rm.GetString("DefaultProductGroupDescription", _installCultureInfo),
                            IsEmbedded = true,
                            IsDefault = true,
                        };
                    _session.Save(group);

                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    throw;
                }
            }
        }

        private void InsertProductUnit()
        {
            using (var tr = _session.BeginTransaction())
            {
                try
                {
                    var unit = new ProductUnit
                        {
                            Id = 1,
                            Name = _rm.GetString("Kilo", _installCultureInfo),
                            Shortcut = _rm.GetString("KiloShortcut", _installCultureInfo),
                            IsEmbedded = true
                        };
                    _session.Save(unit);

                    unit = new ProductUnit
                    {
                        Id = 2,
                        Name = _rm.GetString("Unit", _installCultureInfo),
                        Shortcut = _rm.GetString("UnitShortcut", _installCultureInfo),
                        IsEmbedded = false
                    };
                    _session.Save(unit);

                    unit = new ProductUnit
                    {
                        Id = 3,
                        Name = _rm.GetString("Liter", _installCultureInfo),
                        Shortcut = _rm.GetString("LiterShortcut", _installCultureInfo),
                        IsEmbedded = false
                    };
                    _session.Save(unit);

                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    throw;
                }
            }

        }

        private void InsertVatRateGroups()
        {
            using (var tr = _session.BeginTransaction())
            {
                try
                {
                    var group = new VatRateGroup
                        {
                            Id = 1,
                            Name = "A",
                            IsEmbedded = true,
                        };
                    _session.Save(group);

                    group = new VatRateGroup
                              {
                                  Id = 2,
                                  Name = "B",
                                  IsEmbedded = true,
                              };
                    _session.Save(group);

                    group = new VatRateGroup
                              {
                                  Id = 3,
                                  Name = "C",
                                  IsEmbedded = true,
                              };
                    _session.Save(group);

                    group = new VatRateGroup
                              {
                                  Id = 4,
                                  Name = "D",
                                  IsEmbedded = true,
                              };
                    _session.Save(group);

                    group = new VatRateGroup
                              {
                                  Id = 5,
                                  Name = "E",
                                  IsEmbedded = true,
                              };
                    _session.Save(group);

                    group = new VatRateGroup
                              {
                                  Id = 6,
                                  Name = "F",
                                  IsEmbedded = true,
                              };
                    _session.Save(group);

                    group = new VatRateGroup
                              {
                                  Id = 7,
                                  Name = "G",
                                  IsEmbedded = true,
                              };
                    _session.Save(group);

                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    throw;
                }
            }

        }

        private void InsertVatRates()
        {
            using (var tr = _session.BeginTransaction())
            {
                try
                {
                    // All four rates share one creation timestamp and the same validity window,
                    // from the first to the last second of the year 2012.
                    var date = DateTime.Now;
                    var dateFrom = new DateTime(2012, 1, 1, 0, 0, 0);
                    var dateTo = new DateTime(2012, 12, 31, 23, 59, 59);

                    // The group is a transient object carrying only an id, used as a reference to
                    // the row saved by InsertVatRateGroups. That step must therefore commit before
                    // this one. Rates map 23% to group 1, 8% to 2, 5% to 4 and 0% to 3.
                    var vg = new VatRateGroup {Id = 1};

                    var vat = new VatRate
                    {
                        CreateDate = date,
                        Id = 1,
                        Name = "23%",
                        PercentValue = 23,
                        DateFrom = dateFrom,
                        DateTo = dateTo,
                        IsEmbedded = true,
                        VatGroup = vg
                    };
                    _session.Save(vat);

                    vg = new VatRateGroup { Id = 2 };

                    vat = new VatRate
                    {
                        CreateDate = date,
                        Id = 2,
                        Name = "8%",
                        PercentValue = 8,
                        DateFrom = dateFrom,
                        DateTo = dateTo,
                        IsEmbedded = false,
                        VatGroup = vg
                    };
                    _session.Save(vat);

                    vg = new VatRateGroup { Id = 4 };

                    vat = new VatRate
                    {
                        CreateDate = date,
                        Id = 3,
                        Name = "5%",
                        PercentValue = 5,
                        DateFrom = dateFrom,
                        DateTo = dateTo,
                        IsEmbedded = false,
                        VatGroup = vg
                    };
                    _session.Save(vat);

                    vg = new VatRateGroup { Id = 3 };

                    vat = new VatRate
                    {
                        CreateDate = date,
                        Id = 4,
                        Name = "0%",
                        PercentValue = 0,
                        DateFrom = dateFrom,
                        DateTo = dateTo,
                        IsEmbedded = false,
                        VatGroup = vg
                    };
                    _session.Save(vat);

                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    throw;
                }
            }
        }

        private void InsertModules()
        {
            // The modules and their business functions are derived from PermissionModel, and each
            // function is saved after its module.
            IEnumerable<Module> modules = PermissionMigrationHelper.GetBusinessFunctions(typeof(PermissionModel));
            using (var tr = _session.BeginTransaction())
            {
                try
                {
                    foreach (var module in modules)
                    {
                        _session.Save(module);
                        foreach (var bf in module.BusinessFunctions)
                        {
                            _session.Save(bf);
                        }
                    }
                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// The culture ids are 1, 2 and 4. CultureName holds the .NET culture name, and InsertUser
        /// matches users against it.
        /// </summary>
        private void InsertCultures()
        {
            using (var tr = _session.BeginTransaction())
            {
                try
                {
                    var culture = new ApplicationCulture
                    {
                        Id = 1,
                        CultureName = "pl-PL",
                        Name = "Polski"
                    };
                    _session.Save(culture);

                    culture = new ApplicationCulture
                                  {
                                      Id = 2,
                                      CultureName = "en",
                                      Name = "English (United Kingdom)"
                                  };
                    _session.Save(culture);


                    culture = new ApplicationCulture
                                  {
                                      Id = 4,
                                      CultureName = "bg-BG",
                                      Name = "Bulgarian (Bulgaria)",
                                  };
                    _session.Save(culture);

                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    throw;
                }
            }
        }

        private void InsertThemes()
        {
            using (var tr = _session.BeginTransaction())
            {
                try
                {
                    var theme = new ApplicationTheme
                        {
                            Id = 1,
                            Name = "VS2010"
                        };
                    _session.Save(theme);

                    theme = new ApplicationTheme
                    {
                        Id = 2,
                        Name = "Office2010Black"
                    };
                    _session.Save(theme);

                    theme = new ApplicationTheme
                    {
                        Id = 3,
                        Name = "Office2007Black"
                    };
                    _session.Save(theme);

                    theme = new ApplicationTheme
                    {
                        Id = 4,
                        Name = "Office2007Silver"
                    };
                    _session.Save(theme);

                    theme = new ApplicationTheme
                    {
                        Id = 5,
                        Name = "Office2007Blue"
                    };
                    _session.Save(theme);

                    theme = new ApplicationTheme
                    {
                        Id = 6,
                        Name = "LightGray"
                    };
                    _session.Save(theme);

                    theme = new ApplicationTheme
                    {
                        Id = 7,
                        Name = "MetropolisDark"
                    };
                    _session.Save(theme);

                    // This theme reuses id 7, the same as MetropolisDark above, and the following
                    // themes continue from 8.
                    theme = new ApplicationTheme
                    {
                        Id = 7,
                        Name = "MetropolisLight"
                    };
                    _session.Save(theme);

                    theme = new ApplicationTheme
                    {
                        Id = 8,
                        Name = "DeepBlue"
                    };
                    _session.Save(theme);

                    theme = new ApplicationTheme
                    {
                        Id = 9,
                        Name = "DXStyle"
                    };
                    _session.Save(theme);

                    theme = new ApplicationTheme
                    {
                        Id = 10,
                        Name = "Office2010Blue"
                    };
                    _session.Save(theme);

                    theme = new ApplicationTheme
                    {
                        Id = 11,
                        Name = "Office2010Silver"
                    };
                    _session.Save(theme);

                    theme = new ApplicationTheme
                    {
                        Id = 12,
                        Name = "Office2013"
                    };
                    _session.Save(theme);

                    theme = new ApplicationTheme
                    {
                        Id = 13,
                        Name = "Seven"
                    };
                    _session.Save(theme);

                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    throw;
                }
            }
        }

        private void InsertRoles()
        {
            using (var tr = _session.BeginTransaction())
            {
                try
                {
                    Role defaultRole = new Role
                        {
                            Id = 1,
                            Name = _rm.GetString("DefaultRoleName", _installCultureInfo),
                            IsEmbedded = true
                        };

                    // The default role is given every business function saved by InsertModules, so
                    // it must run after that step in the same session.
                    IEnumerable<BusinessFunction> bfs = _session.QueryOver<BusinessFunction>().List();
                    foreach (BusinessFunction bf in bfs)
                    {
                        defaultRole.BusinessFunctions.Add(bf);
                    }
                    _session.Save(defaultRole);
                    tr.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    throw;
                }
            }
        }

        private void InsertUser()
        {
            using (var tr = _session.BeginTransaction())
            {
                try
                {
                    // The user's culture is picked first by the machine's current culture name,
                    // then by the install culture's name. SingleOrDefault yields null on no match
                    // and throws on more than one.
                    var culture = CultureInfo.CurrentCulture;
                    var appCulture =
                        _session.QueryOver<ApplicationCulture>().Where(c => c.CultureName == culture.Name).SingleOrDefault() ?? _session.QueryOver<ApplicationCulture>()
                                                        .Where(c => c.CultureName == InstallCulture)
                                                        .SingleOrDefault();

                    // The theme is looked up by name, so renaming DeepBlue in InsertThemes leaves
                    // the user with no theme.
                    ApplicationTheme theme = _session.QueryOver<ApplicationTheme>()
                                                     .Where(c => c.Name == "DeepBlue")
                                                     .SingleOrDefault();
                    // The role with id 1 comes from InsertRoles; when it is absent the user is
                    // saved with no roles.
                    Role role = _session.QueryOver<Role>().Where(c => c.Id == 1).SingleOrDefault();
                    var user = new User
                        {
                            Id = 0,
                            FirstName = "Administrator",
                            LastName = "Administrator",
                            Login = "admin",
                            Password = "admin",
                            Description = _rm.GetString("DefaultUserDescription", _installCultureInfo),
                            CreateDate = DateTime.Now,
                            MaxDiscount = 0,
                            IsLocked = false,
                            IsEmbedded = true,
                            Culture = appCulture,
                            Theme = theme
                        };
                    if (role != null)
                        user.UserRoles.Add(role);
                    _session.Save(user);
                    // This commits through the session's current transaction, the same one opened
                    // as tr above.
                    _session.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    throw;
                }
            }
        }
    }
}
