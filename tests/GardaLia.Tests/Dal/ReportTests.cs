/*
 * Builds a booking 300 days ahead in its own new room standard, with one adult and one child in
 * one room. It adds a second room of that standard that is out of service for part of the next
 * day. ReportService's arrival, departure, cleaning and room availability reports are then checked
 * for those days. Filtering by this room's name or this standard's id leaves out data from other
 * tests.
 */
using System;
using System.Linq;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using Xunit;

namespace GardaLia.Tests.Dal
{
    [Collection("Dal")]
    public class ReportTests
    {
        private readonly DalFixture _db;

        public ReportTests(DalFixture db)
        {
            _db = db;
        }

        [Fact]
        public void ReportsShowTheArrivalDepartureCleaningAndAvailabilityOfTheStay()
        {
            var day = DateTime.Today.AddDays(300);
            Room booked, broken;
            RoomStandard standard;
            using (var service = new BookingService(_db.Session()))
            {
                // StandardBeds is 2, and only the two rooms made here get this standard, so
                // TotalRooms is 2.
                standard = new RoomStandard { Name = DalFixture.Unique("Report"), Shortcut = DalFixture.Unique("RP"), StandardBeds = 2 };
                service.SaveOrUpdateRoomStandard(standard);
                booked = _db.NewRoom(service);
                broken = _db.NewRoom(service);
                // The rooms are saved again after the standard is set, so the reports see them
                // under it.
                booked.Standard = broken.Standard = standard;
                service.SaveOrUpdateRoom(booked);
                service.SaveOrUpdateRoom(broken);
                var child = _db.NewGuest(service, "Mała");
                child.IsChild = true;
                service.SaveOrUpdateGuest(child);
                // Arrival at 14:00 on day and departure at 10:00 three days later, which counts as
                // 3 nights.
                var booking = _db.NewBooking(booked, _db.NewGuest(service, "Duży"), day.AddHours(14), day.AddDays(3).AddHours(10));
                var detail = booking.Rooms.Single();
                // The child is added as a second check-in in the same room, giving 1 adult and 1
                // child in the arrivals report.
                detail.CheckIns.Add(new GardaLia.Hotel.Dal.Dto.Bookings.BookingCheckIn { BookingRoomDetail = detail, Guest = child, Template = _db.Template, CheckInDate = detail.BookingFrom, CheckOutDate = detail.BookingTo });
                service.CreateBooking(booking);
                // The room is out of service from 00:00 to 20:00 on day + 1 only.
                service.SaveOrUpdateRoomFailing(new RoomFailing { Room = broken, User = _db.User, StartDate = day.AddDays(1), EndDate = day.AddDays(1).AddHours(20), Description = "Paint" });
            }

            using (var service = new ReportService(_db.Session()))
            {
                var arrival = service.GetArrivalsReport(day).Single(c => c.RoomName == booked.Name);
                Assert.Equal(3, arrival.Nights);
                Assert.Equal(1, arrival.AdultCount);
                Assert.Equal(1, arrival.Children);
                Assert.Equal("Default", arrival.Template);
                // The stay appears in the arrivals report only on its first day.
                Assert.Empty(service.GetArrivalsReport(day.AddDays(1)).Where(c => c.RoomName == booked.Name));
                // The Standard column of the departures report shows the shortcut, not the name.
                Assert.Equal(standard.Shortcut, service.GetDeparturesReport(day.AddDays(3)).Single(c => c.RoomName == booked.Name).Standard);

                var cleaning = service.GetBookedRooms(day.AddDays(1)).Single(c => c.RoomName == booked.Name);
                // Day is 1 on the day after arrival.
                Assert.Equal(1, cleaning.Day);
                // Surname holds the full name, first name then surname.
                Assert.Equal("Jan Duży", cleaning.Surname);

                var grid = service.GetRoomAccessibilityReport(day, day.AddDays(2)).Where(c => c.StandardId == standard.Id).OrderBy(c => c.Day).ToList();
                Assert.Equal(new[] { day, day.AddDays(1), day.AddDays(2) }, grid.Select(c => c.Day));
                Assert.All(grid, c => Assert.Equal(2, c.TotalRooms));
                // One room booked every night; the other out of service on the second day.
                Assert.Equal(new double?[] { 1, 0, 1 }, grid.Select(c => c.Quantity));
                // Quantity is what remains to let: 2 − 1 booked − 0 failing = 1 on day and day +
                // 2, and 2 − 1 − 1 = 0 on day + 1, where FailingQuantity is 1.
                Assert.Equal(new double[] { 0, 1, 0 }, grid.Select(c => c.FailingQuantity));
                // The stay is let for its last night, not on the day it departs.
                Assert.Equal(new double?[] { 1, 0 }, service.GetRoomAccessibilityReport(day.AddDays(2), day.AddDays(3)).Where(c => c.IsLet).OrderBy(c => c.Day).Select(c => c.Quantity));
            }
        }
    }
}
