/*
 * Exercises booking templates against the shared Dal fixture. A helper saves a one-standard
 * template priced per weekday, with Sunday at double the price. The tests read that template back
 * through a new session, price stays night by night, and check that a later overlapping template
 * takes over the nights it covers. They also cover deleting templates and pricing a meal on each
 * day of a stay. Each test makes its own standards, products and names through DalFixture.Unique,
 * so repeated runs against the shared database do not clash on names.
 */
using System;
using System.Linq;
using GardaLia.Hotel.Dal;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.Dal.Services;
using Xunit;

namespace GardaLia.Tests.Dal
{
    /// <summary>
    /// xunit gives every class in the "Dal" collection the same DalFixture and never runs tests of
    /// one collection in parallel.
    /// </summary>
    [Collection("Dal")]
    public class TemplateTests
    {
        private readonly DalFixture _db;

        public TemplateTests(DalFixture db)
        {
            _db = db;
        }

        /// <summary>
        /// A template of one standard priced per weekday, as the template screen builds it.
        /// </summary>
        private TemplateHeader NewTemplate(BookingService service, RoomStandard standard, Product product, decimal weekPrice, DateTime? from, DateTime? to)
        {
            // ReplaceIfNewer is set on every template so a later template can take over nights,
            // which the manager test depends on. UseGuest is paired with the stay test's
            // expectation that each day's Discount equals the first number given to PriceCriteria.
            var template = new TemplateHeader { Name = DalFixture.Unique("Season"), AllowFrom = from, AllowTo = to, ReplaceIfNewer = true, DiscountType = TemplateCustomerDiscountType.UseGuest };
            var price = RoomPriceHelper.GetRoomPrice(TemplatePriceType.WeekPrice);
            // AssingPrices sets every weekday to weekPrice first, and the next line then overrides
            // Sunday alone. GetRoomPrice returns the base type, hence the cast.
            price.AssingPrices(weekPrice);
            ((TemplateWeekPrice)price).SundayPrice = weekPrice * 2;
            template.TemplateRoomStandards.Add(new TemplateRoomStandard { RoomStandard = standard, Product = product, TemplateRoomPrice = price });
            // Saving gives the template its Id, which the tests compare against.
            service.SaveOrUpdateBookingTemplate(template);
            return template;
        }

        [Fact]
        public void RoomPriceHelperMakesThePriceOfEachType()
        {
            Assert.IsType<TemplateWeekPrice>(RoomPriceHelper.GetRoomPrice(TemplatePriceType.WeekPrice));
            Assert.IsType<TemplateRulePrice>(RoomPriceHelper.GetRoomPrice(TemplatePriceType.RulePrice));
            // Zero is not one of the price types handled, so the helper rejects it instead of
            // returning a price.
            Assert.Throws<ArgumentException>(() => RoomPriceHelper.GetRoomPrice((TemplatePriceType)0));
        }

        [Fact]
        public void TemplateIsSavedAndPricesAStayPerDayWithTheGuestDiscount()
        {
            // The two services run on separate sessions; the product is made through
            // PaymentService and then used by BookingService's template.
            using (var service = new BookingService(_db.Session()))
            using (var payments = new PaymentService(_db.Session()))
            {
                var standard = new RoomStandard { Name = DalFixture.Unique("Twin"), Shortcut = DalFixture.Unique("T"), StandardBeds = 2 };
                service.SaveOrUpdateRoomStandard(standard);
                var product = _db.NewProduct(payments, 100, 8);
                var template = NewTemplate(service, standard, product, 100, new DateTime(2030, 6, 1), new DateTime(2030, 6, 30));

                TemplateHeader read;
                // A new session loads the template from the database rather than returning the
                // objects the first session just saved.
                using (var fresh = new BookingService(_db.Session()))
                {
                    read = fresh.GetBookingTemplateById(template.Id);
                }
                var price = Assert.IsType<TemplateWeekPrice>(read.TemplateRoomStandards.Single(c => c.RoomStandard.Id == standard.Id).TemplateRoomPrice);
                // The price type is stored as an int, so it is compared with the enum's numeric
                // value.
                Assert.Equal((int)TemplatePriceType.WeekPrice, price.RoomPriceType);
                // 10 June 2030 falls within AllowFrom 1 June and AllowTo 30 June, so the template
                // is listed and chosen as the default for that day.
                Assert.Contains(service.GetBookingTemplates(new DateTime(2030, 6, 10)), c => c.Id == template.Id);
                Assert.Equal(template.Id, service.GetDefaultBookingTemplate(new DateTime(2030, 6, 10)).Id);

                // Friday 7 June to Monday 10 June 2030: Friday, Saturday, Sunday (double price).
                var payment = read.GetStayPayment(new PriceCriteria(standard.Id, new DateTime(2030, 6, 7), new DateTime(2030, 6, 10), 10, 5));
                // The payment takes its product from the template's entry for this room standard.
                Assert.Equal(product.Id, payment.Product.Id);
                // 7 June 2030 is a Friday; the departure day 10 June is not charged, so the nights
                // are 7, 8 and 9 June, priced 100, 100 and then 200 for the Sunday.
                Assert.Equal(new decimal[] { 100, 100, 200 }, payment.PaymentDetails.Select(c => c.Price));
                Assert.All(payment.PaymentDetails, c => Assert.Equal(10, c.Discount));

                // The default template is used by bookings and stays; the unused one goes.
                service.CreateBooking(_db.NewBooking(_db.NewRoom(service), _db.NewGuest(service, "Szablon"), DateTime.Today.AddDays(7), DateTime.Today.AddDays(8)));
                // The fixture's template is the default used by the booking just created, so
                // deleting it is refused.
                Assert.Throws<InvalidOperationException>(() => service.DeleteTemplate(_db.Template));
                // The new template has no bookings, so it can be deleted.
                service.DeleteTemplate(template);
                Assert.DoesNotContain(service.GetBookingTemplates(), c => c.Id == template.Id);
            }
        }

        [Fact]
        public void TemplateManagerHandsANewerTemplateToAStayThatReachesIt()
        {
            using (var service = new BookingService(_db.Session()))
            using (var payments = new PaymentService(_db.Session()))
            {
                var standard = new RoomStandard { Name = DalFixture.Unique("Single"), Shortcut = DalFixture.Unique("SG"), StandardBeds = 1 };
                service.SaveOrUpdateRoomStandard(standard);
                var product = _db.NewProduct(payments, 50, 8);
                // The first template runs from 1 July to 31 August at 50; the second covers August
                // alone at 80, overlapping the first.
                var first = NewTemplate(service, standard, product, 50, new DateTime(2031, 7, 1), new DateTime(2031, 8, 31));
                var second = NewTemplate(service, standard, product, 80, new DateTime(2031, 8, 1), new DateTime(2031, 8, 31));

                // Disposing the builder before asking for a manager makes sure the manager is
                // obtained after both templates exist.
                TemplateManagerBuilder.Dispose();
                var manager = TemplateManagerBuilder.GetTemplateManager();
                // The lookup matches on the date, so 15:00 on 1 August still finds the template
                // starting that day.
                Assert.Equal(second.Id, manager.GetTemplateByStartDate(new DateTime(2031, 8, 1, 15, 0, 0)).Id);
                // No template starts on 2 August, so nothing is found even though both templates
                // cover that day.
                Assert.Null(manager.GetTemplateByStartDate(new DateTime(2031, 8, 2)));

                // 30 July to 2 August 2031 (Wednesday to Friday): the second template starts on
                // 1 August inside the first one's dates and takes over that night.
                var payment = service.GetBookingTemplateById(first.Id).GetStayPayment(new PriceCriteria(standard.Id, new DateTime(2031, 7, 30), new DateTime(2031, 8, 2), 0, 0));
                // 30 July 2031 is a Wednesday, so no night is a Sunday: the 30th and 31st cost 50
                // from the first template and 1 August costs 80 from the second.
                Assert.Equal(new decimal[] { 50, 50, 80 }, payment.PaymentDetails.Select(c => c.Price));
                // The night priced by the newer template carries that template as its header.
                Assert.Equal(second.Id, payment.PaymentDetails.Last().TemplateHeader.Id);
                // A night past the template's dates needs a following template.
                Assert.Throws<ArgumentException>(() => second.GetStayPayment(new PriceCriteria(standard.Id, new DateTime(2031, 8, 30), new DateTime(2031, 9, 2), 0, 0)));
                // Disposed again so the manager built here is not handed to later tests.
                TemplateManagerBuilder.Dispose();
            }
        }

        [Fact]
        public void TemplateMealPricesEveryDayOfTheStay()
        {
            using (var service = new BookingService(_db.Session()))
            using (var payments = new PaymentService(_db.Session()))
            {
                var product = _db.NewProduct(payments, 30, 8);
                var diet = new Diet { Name = DalFixture.Unique("Normal"), Shortcut = "N" };
                service.SaveOrUpdateDiet(diet);
                var meal = new Meal { Name = DalFixture.Unique("Dinner"), Shortcut = "D", SortNumber = 3 };
                // Only the full price is checked below; the half price is set but not asserted.
                meal.MealPrices.Add(new MealPrice { Meal = meal, Diet = diet, Product = product, FullPrice = 30, HalfPrice = 15 });
                service.SaveOrUpdateMeal(meal);
                var header = new TemplateMealHeader { Name = DalFixture.Unique("HB"), Diet = diet, CountMealsFromSecondDay = true };
                header.Meals.Add(new TemplateMealDetail { Meal = meal });
                service.SaveOrUpdateTemplateMeal(header);

                var read = service.GetTemplateMeals().Single(c => c.Id == header.Id);
                // CountMealsFromSecondDay skips 1 March, so a stay from 1 to 3 March charges the
                // 2nd and 3rd, giving a quantity of 2.
                var payment = read.GetMealPayment(meal.Id, new DateTime(2030, 3, 1), new DateTime(2030, 3, 3));
                Assert.Equal(2, payment.Quantity);
                Assert.Equal(new[] { new DateTime(2030, 3, 2), new DateTime(2030, 3, 3) }, payment.PaymentDetails.Select(c => c.Day));
                // A meal id that is not in the template gives null rather than an empty payment.
                Assert.Null(read.GetMealPayment(-1, new DateTime(2030, 3, 1), new DateTime(2030, 3, 3)));
            }
        }
    }
}
