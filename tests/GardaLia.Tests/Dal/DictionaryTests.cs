/*
 * Saves dictionary rows through BookingService and PaymentService, reads them back, and checks the
 * validators that refuse duplicates and the delete rules that refuse rows still in use. Names go
 * through DalFixture.Unique because the shared database keeps rows from earlier tests and some
 * columns are unique. Several checks rely on what a save does besides storing the row. Examples
 * are the seeded hotel filled into a building or standard, the default flag moved between
 * nationalities or payment types, and price rows added to the templates.
 */
using System;
using System.Linq;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.Dal.Validators.DeleteValidators;
using Xunit;

namespace GardaLia.Tests.Dal
{
    [Collection("Dal")]
    public class DictionaryTests
    {
        private readonly DalFixture _db;

        public DictionaryTests(DalFixture db)
        {
            _db = db;
        }

        [Fact]
        public void BookingDictionariesAreSavedAndReadBack()
        {
            using (var service = new BookingService(_db.Session()))
            {
                // No hotel is set here; the check below expects the saved building to belong to
                // the seeded hotel.
                var building = new Building { Name = DalFixture.Unique("Annex") };
                service.SaveOrUpdateBuilding(building);
                var attribute = new RoomAttribute { Name = DalFixture.Unique("Balcony") };
                service.SaveOrUpdateRoomAttribute(attribute);
                // Name and shortcut are fixed rather than unique, so every run stores another row
                // with the same values.
                var status = new RoomStatusType { Name = "Dirty", Shortcut = "DRT" };
                service.SaveOrUpdateRoomStatusType(status);
                var standard = new RoomStandard { Name = DalFixture.Unique("Suite"), Shortcut = DalFixture.Unique("S"), StandardBeds = 2 };
                service.SaveOrUpdateRoomStandard(standard);
                var confirm = new BookingConfirmType { Name = DalFixture.Unique("Phone") };
                service.SaveOrUpdateBookingConfirmType(confirm);
                var diet = new Diet { Name = DalFixture.Unique("Vegan"), Shortcut = "VG" };
                service.SaveOrUpdateDiet(diet);
                var meal = new Meal { Name = DalFixture.Unique("Lunch"), Shortcut = "L", SortNumber = 2 };
                service.SaveOrUpdateMeal(meal);
                var extra = new ExtraService { Name = DalFixture.Unique("Parking"), Price = 20 };
                service.SaveOrUpdateExtraService(extra);
                // Both nationalities are saved as defaults. The second save is expected to clear
                // the flag on the first, as the checks at the end show.
                var first = new Nationality { Name = DalFixture.Unique("Niemcy"), Shortcut = "DE", IsDefault = true };
                var second = new Nationality { Name = DalFixture.Unique("Czechy"), Shortcut = "CZ", IsDefault = true };
                service.SaveOrUpdateNationality(first);
                service.SaveOrUpdateNationality(second);

                Assert.Equal(_db.Hotel.Id, service.GetBuildingById(building.Id).HotelInfo.Id);
                Assert.Contains(service.GetRoomAttributes(), c => c.Id == attribute.Id);
                Assert.Equal("DRT", service.GetRoomStatusTypeById(status.Id).Shortcut);
                Assert.Contains(service.GetRoomStandards(), c => c.Id == standard.Id);
                // Checked on the object that was passed to the save, not on a read-back, so the
                // save is expected to set the hotel on that instance.
                Assert.Equal(_db.Hotel.Id, standard.HoteInfo.Id);
                // A new standard gets its price row in every template.
                using (var fresh = new BookingService(_db.Session()))
                {
                    // A new session loads the fixture's template with its standards from the
                    // database.
                    Assert.Contains(fresh.GetBookingTemplateById(_db.Template.Id).TemplateRoomStandards, c => c.RoomStandard.Id == standard.Id);
                }
                Assert.Equal(confirm.Name, service.GetBookingConfirmTypeById(confirm.Id).Name);
                Assert.Contains(service.GetDiets(), c => c.Id == diet.Id);
                Assert.Contains(service.GetMeals(), c => c.Id == meal.Id);
                // The price is checked as well as the id, so the stored 20 must come back
                // unchanged.
                Assert.Contains(service.GetExtraServices(), c => c.Id == extra.Id && c.Price == 20);
                var guest = _db.NewGuest(service, "Gość");
                // The guest from NewGuest has no email and passes. An address without an at sign
                // is expected to fail on the Email property.
                Assert.True(new GuestValidator().Validate(guest).IsValid);
                guest.Email = "no-at-sign";
                Assert.Contains(new GuestValidator().Validate(guest).Errors, c => c.PropertyName == "Email");
                // Only one nationality stays the default.
                Assert.False(service.GetNationalityById(first.Id).IsDefault);
                Assert.Equal(second.Id, service.GetDefault<Nationality>().Id);
            }
        }

        [Fact]
        public void PaymentDictionariesAreSavedAndReadBack()
        {
            using (var service = new PaymentService(_db.Session()))
            {
                // A product priced 123 with an 8 per cent VAT rate, both checked after the
                // read-back below.
                var product = _db.NewProduct(service, 123, 8);
                var group = new CustomerGroup { Name = DalFixture.Unique("VIP") };
                service.SaveOrUpdateCustomerGroup(group);
                var company = new Company { FullName = DalFixture.Unique("Firma"), Shortcut = "F", Group = group };
                service.SaveOrUpdateCompany(company);
                // As with nationalities, only the last default saved, card, is expected to keep
                // the flag.
                var cash = new PaymentType { Name = DalFixture.Unique("Cash"), IsDefault = true };
                var card = new PaymentType { Name = DalFixture.Unique("Card"), IsDefault = true };
                service.SaveOrUpdatePaymentType(cash);
                service.SaveOrUpdatePaymentType(card);

                var read = service.GetProductById(product.Id);
                Assert.Equal(123, read.PriceVat);
                Assert.Equal(8, read.Vat.PercentValue);
                Assert.Contains(service.GetProductsForSale(), c => c.Id == product.Id);
                Assert.Contains(service.GetVatRatesByGroupId(product.Vat.VatGroup.Id), c => c.Id == product.Vat.Id);
                Assert.Contains(service.GetProductUnits(), c => c.Id == product.Unit.Id);
                Assert.Contains(service.GetProductGroups(), c => c.Id == product.Group.Id);
                Assert.Equal(company.FullName, service.GetCompanyById(company.Id).FullName);
                // The company saved above is in this group, so the group has a customer.
                Assert.True(service.HasCustomerInGroup(group.Id));
                Assert.False(service.GetPaymentTypes().Single(c => c.Id == cash.Id).IsDefault);
                Assert.True(service.GetPaymentTypes().Single(c => c.Id == card.Id).IsDefault);

                // The product unit screen hands its PaymentService to the validator as IUniqueShortcutService.
                var unit = new ProductUnit { Name = DalFixture.Unique("box"), Shortcut = DalFixture.Unique("bx") };
                service.SaveOrUpdateProductUnit(unit);
                // The two format strings are plain "{0}", and the checks below only look at the
                // property name of an error.
                var units = new ProductUnitValidator(service as IUniqueShortcutService, "{0}", "{0}");
                // Reusing the saved unit's shortcut under a new name is refused on Shortcut, while
                // a new shortcut passes.
                Assert.Contains(units.Validate(new ProductUnit { Name = DalFixture.Unique("crate"), Shortcut = unit.Shortcut }).Errors, c => c.PropertyName == "Shortcut");
                Assert.True(units.Validate(new ProductUnit { Name = DalFixture.Unique("crate"), Shortcut = DalFixture.Unique("cr") }).IsValid);
            }
        }

        [Fact]
        public void ValidatorsRefuseDuplicateNamesShortcutsAndLockNumbers()
        {
            using (var service = new BookingService(_db.Session()))
            {
                var building = new Building { Name = DalFixture.Unique("Villa") };
                service.SaveOrUpdateBuilding(building);
                var room = _db.NewRoom(service);

                // A new building with an existing name is refused, while the saved building passes
                // when checked against its own row.
                Assert.False(new BuildingValidator(service).Validate(new Building { Name = building.Name }).IsValid);
                Assert.True(new BuildingValidator(service).Validate(building).IsValid);
                // The shortcut copies the seeded standard's, so the Shortcut error is expected.
                var standard = new RoomStandard { Name = DalFixture.Unique("Other"), Shortcut = _db.Standard.Shortcut, StandardBeds = 1 };
                Assert.Contains(new RoomStandardValidator(service).Validate(standard).Errors, c => c.PropertyName == "Shortcut");
                // Reuses the lock number of the room saved above, so the LockNumber error is
                // expected.
                Assert.Contains(new RoomValidator(service).Validate(new Room { Name = "X", Standard = _db.Standard, LockNumber = room.LockNumber }).Errors, c => c.PropertyName == "LockNumber");
                Assert.True(new RoomValidator(service).Validate(room).IsValid);
            }
        }

        [Fact]
        public void UsedItemsAreRefusedForDeletingAndUnusedOnesDeleted()
        {
            using (var service = new BookingService(_db.Session()))
            using (var payments = new PaymentService(_db.Session()))
            {
                var building = new Building { Name = DalFixture.Unique("Villa") };
                service.SaveOrUpdateBuilding(building);
                var room = _db.NewRoom(service);

                // Building 1 holds the rooms; the new one is empty.
                Assert.False(new DeleteBuildingValidator(service).Validate(_db.Building).IsValid);
                Assert.True(new DeleteBuildingValidator(service).Validate(building).IsValid);
                service.Delete(building);
                Assert.Null(service.GetBuildingById(building.Id));
                // The booking runs from midnight five days ahead to midnight six days ahead, so
                // the room is in use and DeleteRoom is expected to throw.
                service.CreateBooking(_db.NewBooking(room, _db.NewGuest(service, "Sęk"), DateTime.Today.AddDays(5), DateTime.Today.AddDays(6)));
                Assert.Throws<InvalidOperationException>(() => service.DeleteRoom(room));
                var unused = _db.NewRoom(service);
                // A room with no booking or failing is deleted, and reading it back gives null.
                service.DeleteRoom(unused);
                Assert.Null(service.GetRoomById(unused.Id));
                // A room with an open failing and no booking is refused too, and stays.
                var failing = _db.NewRoom(service);
                service.SaveOrUpdateRoomFailing(new RoomFailing { Room = failing, User = _db.User, StartDate = DateTime.Today.AddDays(5), EndDate = DateTime.Today.AddDays(6), Description = "Leak" });
                // The call throws before anything is removed, so the room can still be read
                // afterwards.
                Assert.Throws<InvalidOperationException>(() => service.DeleteRoom(failing));
                Assert.NotNull(service.GetRoomById(failing.Id));
                var company = new Company { FullName = DalFixture.Unique("Biuro"), Shortcut = "B", Group = _db.Group };
                payments.SaveOrUpdateCompany(company);
                // No guest refers to the new company yet, so deleting it is allowed. Once worker
                // is attached, it is refused.
                Assert.True(new DeleteCompanyValidator(service).Validate(company).IsValid);
                var worker = _db.NewGuest(service, "Pracownik");
                worker.GuestCompany = company;
                service.SaveOrUpdateGuest(worker);
                Assert.False(new DeleteCompanyValidator(service).Validate(company).IsValid);
                var emptyGroup = new CustomerGroup { Name = DalFixture.Unique("Empty") };
                payments.SaveOrUpdateCustomerGroup(emptyGroup);
                // Guarantees at least one guest in the seeded group whatever ran before, so
                // deleting that group is refused, while the new empty group may be deleted.
                _db.NewGuest(service, "Kowalski");
                Assert.False(new DeleteCustomerGroupValidator(payments).Validate(_db.Group).IsValid);
                Assert.True(new DeleteCustomerGroupValidator(payments).Validate(emptyGroup).IsValid);
            }
        }
    }
}
