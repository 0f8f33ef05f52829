/*
 * Builds the one shared database setup for the "Dal" test collection. The constructor picks the
 * connection and lets the session configuration recreate the schema. It then seeds, in one
 * transaction, the rows the tests refer to, and puts the seeded operator on the application
 * context. Tests open sessions through Session, name rows with Unique, and build rooms, guests and
 * products with helpers that save through the service they are handed. NewBooking only builds
 * objects and saves nothing.
 */
using System;
using System.Threading;
using FluentNHibernate.Cfg.Db;
using GardaLia.Core.Entities;
using GardaLia.Hotel.Dal;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.ApplicationConfiguration;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Repositories;
using GardaLia.Hotel.Dal.Services;
using NHibernate;
using NHibernate.Driver.MySqlConnector;
using Xunit;

namespace GardaLia.Tests.Dal
{
    /// <summary>
    /// Points SessionManager at the MariaDB test database (GARDALIA_TEST_DB) and lets its own
    /// configuration path build the schema from the project's mappings and conventions
    /// (hbm2ddl.auto=create), once for the whole Dal collection; then stores what every job needs
    /// first: the operator, the configuration with the hotel, building 1, room status 1, a
    /// standard, payer types 1 and 2, a default template.
    /// </summary>
    public class DalFixture
    {
        /// <summary>
        /// Used when GARDALIA_TEST_DB is unset or empty.
        /// </summary>
        public const string DefaultConnection =
            "Server=127.0.0.1;Port=3306;Database=gardalia_test;User ID=gardalia;Password=gardalia";

        /// <summary>
        /// Static and shared by Unique and NewRoom. It is advanced with Interlocked, so two calls
        /// never get the same value.
        /// </summary>
        private static int _counter;

        public DalFixture()
        {
            var connection = Environment.GetEnvironmentVariable("GARDALIA_TEST_DB");
            // Set before the first OpenSession below, so that session already uses this connection
            // and the create setting.
            SessionManager.PersistenceConfigurer = MySQLConfiguration.Standard
                .ConnectionString(string.IsNullOrEmpty(connection) ? DefaultConnection : connection)
                .Driver<MySqlConnectorDriver>()
                .Raw("hbm2ddl.auto", "create");

            // One transaction holds the whole seed, so a failure part way leaves none of these
            // rows committed.
            using (var session = SessionManager.OpenSession())
            using (var transaction = session.BeginTransaction())
            {
                Theme = new ApplicationTheme { Name = "Office" };
                Culture = new ApplicationCulture { Name = "Polski", CultureName = "pl-PL" };
                User = new User { FirstName = "Test", LastName = "Operator", Login = "operator", Password = "secret", Description = "", Theme = Theme, Culture = Culture };
                Hotel = new HotelInfo { HotelName = "Garda", Vat = "PL1", EuVat = "PL1", InvoiceCustomerName = "Garda", Regon = "", AccountBankName = "", AccountNumber = "", CurrencyAccountNumber = "", CurrencyBankName = "", Phone = "", Fax = "", Website = "", Email = "" };
                Building = new Building { Name = "Main", HotelInfo = Hotel };
                Status = new RoomStatusType { Name = "Clean", Shortcut = "CLN" };
                Standard = new RoomStandard { Name = "Double", Shortcut = "DBL", HoteInfo = Hotel };
                Nationality = new Nationality { Name = "Polska", Shortcut = "PL" };
                Group = new CustomerGroup { Name = "Individual" };
                GuestPayer = new BookingPayerType { Name = "Guest" };
                CompanyPayer = new BookingPayerType { Name = "Company" };
                Template = new TemplateHeader { Name = "Default", IsDefault = true };
                // The order matters: User refers to Theme and Culture, while Building and Standard
                // refer to Hotel, so those are saved earlier in the list.
                foreach (var item in new object[] { Theme, Culture, User, Hotel, Building, Status, Standard, Nationality, Group, GuestPayer, CompanyPayer, Template })
                {
                    session.Save(item);
                }
                // The configuration row points at the hotel saved above and is saved in the same
                // transaction.
                session.Save(new ApplicationConfig { HotelInfo = Hotel, ApplicationConfigLocker = new ApplicationConfigLocker { HotelCode = "" } });
                transaction.Commit();
            }
            // Runs after the commit, so the configuration row is in the database before
            // LoadConfiguration is called; the operator is put on the context first.
            ApplicationHost.Context.CurrentUser = User;
            ApplicationHost.Context.LoadConfiguration();
        }

        public User User { get; private set; }
        public ApplicationTheme Theme { get; private set; }
        public ApplicationCulture Culture { get; private set; }
        public HotelInfo Hotel { get; private set; }
        public Building Building { get; private set; }
        public RoomStatusType Status { get; private set; }
        public RoomStandard Standard { get; private set; }
        public Nationality Nationality { get; private set; }
        public CustomerGroup Group { get; private set; }
        public BookingPayerType GuestPayer { get; private set; }
        public BookingPayerType CompanyPayer { get; private set; }
        public TemplateHeader Template { get; private set; }

        /// <summary>
        /// Each call opens a new session that the caller disposes. Reading through one gives
        /// database values instead of objects cached in another session.
        /// </summary>
        public ISession Session()
        {
            return SessionManager.OpenSession();
        }

        /// <summary>
        /// A text of the Dal's resources (DalRes is internal).
        /// </summary>
        public static string Text(string key)
        {
            // Creates a ResourceManager on each call and reads the key for the current UI culture,
            // so the expected messages are looked up under the same culture as the Dal's own.
            return new System.Resources.ResourceManager("GardaLia.Hotel.Dal.Properties.DalRes", typeof(BookingService).Assembly).GetString(key);
        }

        /// <summary>
        /// A name no other test uses, for the unique columns and for telling rows apart.
        /// </summary>
        public static string Unique(string prefix)
        {
            // For example, if the counter stands at 16, Unique("R") returns "R17".
            return prefix + Interlocked.Increment(ref _counter);
        }

        public Room NewRoom(BookingService service, params RoomAttribute[] attributes)
        {
            // Each room uses two counter values, one for its name and one for its lock number. The
            // lock number is the counter modulo 250 plus one, so counter 499 gives 250 and 500
            // gives 1. The value always fits in a byte but repeats every 250 values.
            var room = new Room { Name = Unique("R"), Standard = Standard, Building = Building, LockNumber = (byte)(Interlocked.Increment(ref _counter) % 250 + 1) };
            foreach (var attribute in attributes)
            {
                // Linking both sides keeps the two in-memory collections in step before the room
                // is saved.
                room.Attributes.Add(attribute);
                attribute.Rooms.Add(room);
            }
            service.SaveOrUpdateRoom(room);
            return room;
        }

        public Guest NewGuest(BookingService service, string lastName)
        {
            var guest = new Guest { FirstName = "Jan", LastName = lastName, Shortcut = "G", Nationality = Nationality, Group = Group };
            service.SaveOrUpdateGuest(guest);
            return guest;
        }

        /// <summary>
        /// A product with its own VAT rate (in a new group), unit and product group, saved through
        /// PaymentService as the product screens save them.
        /// </summary>
        public Product NewProduct(PaymentService service, decimal priceVat, int vatPercent)
        {
            var vatGroup = new VatRateGroup { Name = "A" };
            // The VAT group is saved in a session of its own and flushed before that session
            // closes, so the rate saved below refers to a stored row.
            using (var session = Session())
            {
                session.Save(vatGroup);
                session.Flush();
            }
            // The validity range from 2020 to 2099 covers today, and Unique keeps this rate's name
            // apart from the rates of other products.
            var vat = new VatRate { Name = Unique("VAT"), PercentValue = vatPercent, VatGroup = vatGroup, CreateDate = DateTime.Now, DateFrom = new DateTime(2020, 1, 1), DateTo = new DateTime(2099, 1, 1) };
            var unit = new ProductUnit { Name = Unique("piece"), Shortcut = "szt" };
            var group = new ProductGroup { Name = Unique("Stay") };
            service.SaveOrUpdateVatRate(vat);
            service.SaveOrUpdateProductUnit(unit);
            service.SaveOrUpdateProductGroup(group);
            var product = new Product { Name = Unique("Night"), InvoiceName = "Night", Vat = vat, Unit = unit, Group = group, PriceVat = priceVat };
            service.SaveOrUpdateProduct(product);
            return product;
        }

        /// <summary>
        /// A booking of one room for one guest, paid by the guest, as the booking screen builds it.
        /// </summary>
        public BookingHeader NewBooking(Room room, Guest guest, DateTime from, DateTime to)
        {
            // Nothing is saved here; callers pass the header to a validator or to CreateBooking.
            var booking = new BookingHeader { PayerType = GuestPayer, Owner = guest };
            var detail = new BookingRoomDetail { BookingHeader = booking, Room = room, Template = Template, BookingFrom = from, BookingTo = to };
            // The single check-in repeats the detail's dates and makes the owner the payer.
            detail.CheckIns.Add(new BookingCheckIn { BookingRoomDetail = detail, Guest = guest, Template = Template, IsPayer = true, CheckInDate = from, CheckOutDate = to });
            booking.Rooms.Add(detail);
            return booking;
        }
    }

    /// <summary>
    /// Binds the name used by [Collection("Dal")] to DalFixture. xUnit then creates the fixture
    /// once and shares it with every class in the collection.
    /// </summary>
    [CollectionDefinition("Dal")]
    public class DalCollection : ICollectionFixture<DalFixture>
    {
    }
}
