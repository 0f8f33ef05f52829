/*
 * Exercises BookingService and the booking and failing validators against the shared test
 * database. Each test builds rooms, guests and bookings through DalFixture, saves them through the
 * service and reads them back. Reads often go through a second BookingService on a new session, so
 * the checks see stored rows rather than objects cached in the first session. Dates come from Day,
 * so every stay sits at a fixed offset from today and overlaps are arranged by counting days. The
 * tests share the "Dal" collection, so they run one at a time on one database and must tolerate
 * rows left by other tests.
 */
using System;
using System.Linq;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Entities;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using Xunit;

namespace GardaLia.Tests.Dal
{
    /// <summary>
    /// Joining the "Dal" collection gives this class the single DalFixture instance and keeps its
    /// tests from running in parallel with the other tests of the collection.
    /// </summary>
    [Collection("Dal")]
    public class BookingTests
    {
        private readonly DalFixture _db;

        public BookingTests(DalFixture db)
        {
            _db = db;
        }

        /// <summary>
        /// Returns today plus the given number of days at 14:00. For example, Day(10) is ten days
        /// ahead at two in the afternoon and Day(-2) is two days ago at the same hour, so ranges
        /// built from it differ by whole days.
        /// </summary>
        private static DateTime Day(int days)
        {
            return DateTime.Today.AddDays(days).AddHours(14);
        }

        /// <summary>
        /// Saves an open failing of the room for the given span under the fixture's operator and
        /// returns it, which puts the room out of service for later searches and validators.
        /// </summary>
        private RoomFailing NewFailing(BookingService service, Room room, DateTime from, DateTime to)
        {
            var failing = new RoomFailing { Room = room, User = _db.User, StartDate = from, EndDate = to, Description = "Leak" };
            service.SaveOrUpdateRoomFailing(failing);
            return failing;
        }

        [Fact]
        public void NewBookingGetsTheNextNumberAndItsHistoryAndTheValidatorRefusesPastBookedAndFailingRooms()
        {
            using (var service = new BookingService(_db.Session()))
            {
                var room = _db.NewRoom(service);
                var guest = _db.NewGuest(service, "Nowak");
                // Taken before the new booking is saved. The test expects the next number to be
                // this count plus one, so with 5 bookings stored the new one should be number 6.
                // This only holds because no other test of the collection saves bookings in
                // between.
                var count = service.GetBookings().Count();
                var booking = _db.NewBooking(room, guest, Day(10), Day(12));
                var validator = new BookingValidator(service);
                // The booking is still unsaved and its room has no other bookings, so no clash is
                // expected.
                Assert.True(validator.Validate(booking).IsValid);

                service.CreateBooking(booking);
                // Each save writes only what changed since the last one.
                booking.GroupName = "Wycieczka";
                service.UpdateBooking(booking);
                // The second update changes nothing, so it must add no history row. The Single
                // over the group-name entry below would throw if it did.
                service.UpdateBooking(booking);

                using (var fresh = new BookingService(_db.Session()))
                {
                    // A new session reads the booking from the database, so the number, owner,
                    // room and history checked below are the stored values.
                    var read = fresh.GetBookingById(booking.Id);
                    Assert.Equal(count + 1, read.Number);
                    Assert.Equal(guest.Id, read.Owner.Id);
                    Assert.Equal(room.Id, read.Rooms.Single().Room.Id);
                    Assert.Single(read.History, c => c.Message == DalFixture.Text("BookingHistoryCreateBooking"));
                    Assert.Equal("Wycieczka", read.History.Single(c => c.FieldName == DalFixture.Text("FieldNameGroupName")).Value);
                    // The saved booking does not clash with itself.
                    Assert.True(new BookingValidator(fresh).Validate(read).IsValid);
                }

                // A new room keeps any clash out of this case. The stay starts two days ago and
                // ends tomorrow, so the past-date message is expected among the errors.
                var past = _db.NewBooking(_db.NewRoom(service), guest, Day(-2), Day(1));
                Assert.Contains(validator.Validate(past).Errors, c => c.ErrorMessage == DalFixture.Text("BookingValidationDateEarlierThenToday"));
                // Days 11 to 13 on the same room overlap the saved stay of days 10 to 12, so the
                // clash message is expected.
                var clash = _db.NewBooking(room, guest, Day(11), Day(13));
                Assert.Contains(validator.Validate(clash).Errors, c => c.ErrorMessage == DalFixture.Text("BookingValidationInvalidDateBooking"));
                var failingRoom = _db.NewRoom(service);
                NewFailing(service, failingRoom, Day(20), Day(25));
                // Days 21 to 22 fall inside that room's failing of days 20 to 25.
                var broken = _db.NewBooking(failingRoom, guest, Day(21), Day(22));
                Assert.Contains(validator.Validate(broken).Errors, c => c.ErrorMessage == DalFixture.Text("BookingValidationInvalidDateFailing"));
            }
        }

        [Fact]
        public void StayDatesAndRoomOfABookingChange()
        {
            using (var service = new BookingService(_db.Session()))
            {
                var room = _db.NewRoom(service);
                var other = _db.NewRoom(service);
                var booking = _db.NewBooking(room, _db.NewGuest(service, "Lis"), Day(30), Day(32));
                service.CreateBooking(booking);
                var detail = booking.Rooms.Single();
                // NewBooking gives the detail exactly one check-in, so Single finds it.
                var checkIn = detail.CheckIns.Single();

                // The own stay does not block new dates; another booking does.
                Assert.False(service.IsBookingExists(room.Id, Day(30), Day(34), detail.Id));
                var blocker = _db.NewBooking(other, _db.NewGuest(service, "Wilk"), Day(40), Day(41));
                service.CreateBooking(blocker);
                // Days 39 to 42 cover the blocker's days 40 to 41 and no detail id is excluded, so
                // the other room counts as booked.
                Assert.True(service.IsBookingExists(other.Id, Day(39), Day(42)));

                // The chained assignments give the detail and its check-in the same dates,
                // extending the stay from days 30–32 to days 30–34.
                checkIn.CheckInDate = detail.BookingFrom = Day(30);
                checkIn.CheckOutDate = detail.BookingTo = Day(34);
                service.UpdateBooking(booking);
                using (var fresh = new BookingService(_db.Session()))
                {
                    Assert.Equal(Day(34), fresh.GetBookingDetailBy(detail.Id).BookingTo);
                }

                // Moves the stay from room to other with days 31 to 35, a span that ends before
                // the blocker's day 40. The reads below expect the detail's room and its single
                // check-in's dates to follow the move.
                service.ChangeRoom(detail, room, other, Day(31), Day(35));
                using (var fresh = new BookingService(_db.Session()))
                {
                    var moved = fresh.GetBookingDetailBy(detail.Id);
                    Assert.Equal(other.Id, moved.Room.Id);
                    Assert.Equal(Day(31), moved.CheckIns.Single().CheckInDate);
                    Assert.Equal(Day(35), moved.CheckIns.Single().CheckOutDate);
                }
            }
        }

        [Fact]
        public void GuestIsCheckedInAndOut()
        {
            using (var service = new BookingService(_db.Session()))
            {
                // Stays carry the hotel's hours.
                var booking = _db.NewBooking(_db.NewRoom(service), _db.NewGuest(service, "Sowa"), Day(0), Day(1));
                service.CreateBooking(booking);
                var checkIn = booking.Rooms.Single().CheckIns.Single();
                // This stay runs from yesterday at 14:00 to today at 11:00, so it should be among
                // today's departures. The booking above starts today at 14:00 and should be among
                // the arrivals.
                var leaving = _db.NewBooking(_db.NewRoom(service), _db.NewGuest(service, "Wrona"), Day(-1), DateTime.Today.AddHours(11));
                service.CreateBooking(leaving);

                Assert.Contains(service.GetArrivals(), c => c.Id == checkIn.Id);
                Assert.Contains(service.GetDepartures(), c => c.Id == leaving.Rooms.Single().CheckIns.Single().Id);
                // After the check-in, the fresh read expects the detail flagged as checked in and
                // the check-in gone from the arrivals not yet checked in.
                service.CheckInGuest(checkIn);
                using (var fresh = new BookingService(_db.Session()))
                {
                    Assert.True(fresh.GetBookingDetailBy(checkIn.BookingRoomDetail.Id).IsCheckIn);
                    Assert.DoesNotContain(fresh.GetTwentyUnCheckedInArrivals(), c => c.Id == checkIn.Id);
                }

                // Checking out keeps the checked-in flag and adds the checked-out one; the read
                // below expects both to be set.
                service.CheckOutGuest(checkIn);
                using (var fresh = new BookingService(_db.Session()))
                {
                    var read = fresh.GetBookingCheckIns().Single(c => c.Id == checkIn.Id);
                    Assert.True(read.IsCheckedIn && read.IsCheckedOut);
                    // The lookup from a check-in id back to its detail should give the detail the
                    // check-in was built with.
                    Assert.Equal(checkIn.BookingRoomDetail.Id, fresh.GetBookingRoomDetailIdByBookingCheckInId(checkIn.Id));
                }
            }
        }

        [Fact]
        public void DiagramShowsTheRoomsOfAGroupBookingAndOpenFailings()
        {
            using (var service = new BookingService(_db.Session()))
            {
                var guest = _db.NewGuest(service, "Grupa");
                var booking = _db.NewBooking(_db.NewRoom(service), guest, Day(80), Day(81));
                // NewBooking builds a second, throwaway header. Only its detail is kept and moved
                // onto booking, so both rooms are saved under one header by a single
                // CreateBooking.
                var second = _db.NewBooking(_db.NewRoom(service), guest, Day(80), Day(81)).Rooms.Single();
                // Without repointing, the detail would still refer to the throwaway header, which
                // is never saved.
                second.BookingHeader = booking;
                booking.Rooms.Add(second);
                service.CreateBooking(booking);
                var broken = _db.NewRoom(service);
                NewFailing(service, broken, Day(80), Day(82));

                var items = service.GetScheduleItems().ToList();
                // Both details of the header are expected as non-failing diagram items flagged as
                // a group.
                Assert.Equal(2, items.Count(c => c.BookingId == booking.Id && !c.IsFailing && c.IsGroup));
                // The second room's item carries the header's number, the same number as the first
                // room's.
                Assert.Equal(booking.Number, items.First(c => c.BookingDetailId == second.Id).Number);
                // The failing on days 80 to 82 shows up as exactly one failing item on its room.
                Assert.Single(items, c => c.IsFailing && c.RoomId == broken.Id);
            }
        }

        [Fact]
        public void RoomSearchLeavesOutBookedAndFailingRoomsAndFiltersByAttributes()
        {
            using (var service = new BookingService(_db.Session()))
            {
                // A unique name keeps this attribute apart from those created by other tests.
                var balcony = new RoomAttribute { Name = DalFixture.Unique("Balcony") };
                service.SaveOrUpdateRoomAttribute(balcony);
                var free = _db.NewRoom(service, balcony);
                var plain = _db.NewRoom(service);
                var booked = _db.NewRoom(service, balcony);
                var broken = _db.NewRoom(service, balcony);
                // Linked on both sides, each room and its attribute make one link, not two.
                using (var session = _db.Session())
                {
                    // free, booked and broken carry the attribute and plain does not, so three
                    // links are expected. A doubled link would raise the count.
                    Assert.Equal(3, session.Get<RoomAttribute>(balcony.Id).Rooms.Count);
                }
                // booked is taken on days 50 to 53, which covers the searched days 51 to 52.
                service.CreateBooking(_db.NewBooking(booked, _db.NewGuest(service, "Kot"), Day(50), Day(53)));
                // The failing ends on day 51 at the same hour the search starts, and the room is
                // still expected to be left out. A failing that ends where the search begins
                // therefore counts as overlapping.
                NewFailing(service, broken, Day(49), Day(51));

                var criteria = new SearchRoomCriteria { DateFrom = Day(51), DateTo = Day(52) };
                var rooms = service.FindFreeRooms(criteria).Select(c => c.Id).ToList();
                Assert.Contains(free.Id, rooms);
                Assert.Contains(plain.Id, rooms);
                Assert.DoesNotContain(booked.Id, rooms);
                Assert.DoesNotContain(broken.Id, rooms);

                criteria.Attributes.Add(balcony.Id);
                // The result may hold rooms from other tests, so it is cut down to the four rooms
                // made here. Of those, plain lacks the attribute while booked and broken are
                // taken, leaving only free.
                Assert.Equal(new[] { free.Id }, service.SearchRooms(Day(51), Day(52), criteria).Select(c => c.Id).Where(c => c == free.Id || c == plain.Id || c == booked.Id || c == broken.Id));
            }
        }

        [Fact]
        public void RoomFailingIsSavedWithItsHistoryAndRefusedOverABookingOrAnotherFailing()
        {
            using (var service = new BookingService(_db.Session()))
            {
                var room = _db.NewRoom(service);
                var failing = new RoomFailing { Room = room, StartDate = Day(60), EndDate = Day(62), Description = "Heating" };
                // The history entry is added without a user; the read below expects it to come
                // back with the operator.
                failing.Schedule.Add(new RoomFailingHistory { Description = "Reported", CreateDate = DateTime.Now });
                var validator = new RoomFailingValidator(service);
                // Validation runs before a user is set, so the validator is expected to accept a
                // failing without one.
                Assert.True(validator.Validate(failing).IsValid);
                failing.User = _db.User;
                service.SaveOrUpdateRoomFailing(failing);

                var read = service.GetRoomFailings().Single(c => c.Id == failing.Id);
                Assert.Equal(_db.User.Id, read.Schedule.Single().User.Id);
                Assert.Contains(service.GetScheduleItems(), c => c.IsFailing && c.RoomId == room.Id);
                // Days 61 to 63 overlap the failing's days 60 to 62, so exactly one failing of the
                // room should be found.
                Assert.Single(service.GetRoomFailings(room.Id, Day(61), Day(63)));

                // The failing screen offers the rooms free of failings, its own room included.
                Assert.DoesNotContain(service.SearchRoomFailings(Day(61), Day(63), 0), c => c.Id == room.Id);
                Assert.Contains(service.SearchRoomFailings(Day(61), Day(63), room.Id), c => c.Id == room.Id);

                // Id 0 marks an unsaved failing, so it cannot match the saved one by id, and its
                // days 61 to 64 overlap days 60 to 62.
                var second = new RoomFailing { Id = 0, Room = room, StartDate = Day(61), EndDate = Day(64) };
                Assert.False(validator.Validate(second).IsValid);
                service.CreateBooking(_db.NewBooking(room, _db.NewGuest(service, "Mysz"), Day(70), Day(72)));
                // Days 71 to 73 overlap the booking of days 70 to 72 on the same room.
                Assert.False(validator.Validate(new RoomFailing { Room = room, StartDate = Day(71), EndDate = Day(73) }).IsValid);

                // Once marked fixed and saved, the failing is expected to drop out of the list of
                // failings.
                failing.IsFixed = true;
                service.SaveOrUpdateRoomFailing(failing);
                Assert.DoesNotContain(service.GetRoomFailings(), c => c.Id == failing.Id);
                service.DeleteRoomFailing(failing);
            }
        }
    }
}
