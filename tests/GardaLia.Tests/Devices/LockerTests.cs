/*
 * Exercises two room-key encoders, LobMifare and TayamaCr01, against card files that
 * DeviceStandIns places in and removes from its folder. Each test issues a guest card for one
 * fixed room and reads it back. It then clears the card, checks that it reads as empty, and
 * finally takes the card away and expects reading and issuing to fail. The two encoders differ in
 * what they write: LobMifare replaces the card id and widens the validity window, while TayamaCr01
 * stores the given id and dates unchanged.
 */
using System;
using System.IO;
using System.Linq;
using GardaLia.Core.Entities;
using GardaLia.Core.Enums;
using GardaLia.Devices;
using GardaLia.Devices.Entities;
using GardaLia.Devices.Lockers;
using GardaLia.Devices.Lockers.Tayama;
using Xunit;

namespace GardaLia.Tests.Devices
{
    /// <summary>
    /// Room-key encoders over the native stand-ins ICDLL/IccDllExt (LOB Mifare) and HTESReader
    /// (Tayama CR01).
    /// </summary>
    [Collection("Devices")]
    public class LockerTests
    {
        /// <summary>
        /// Room 15 on floor 2 of building 1 with card id 7. AssertRoom checks the same triple after
        /// a read-back.
        /// </summary>
        private static CardInfo GuestCard(DateTime dateFrom, DateTime dateTo)
        {
            return new CardInfo(CardType.GuestCard)
            {
                CardId = 7, LockerBuilding = 1, LockerFloor = 2, LockerRoom = 15, DateFrom = dateFrom, DateTo = dateTo
            };
        }

        private static void AssertRoom(CardInfo card)
        {
            Assert.Equal(CardType.GuestCard, card.CardType);
            Assert.Equal((1, 2, 15), (card.LockerBuilding, card.LockerFloor, card.LockerRoom));
        }

        [Fact]
        public void LobMifareIssuesAGuestCardReadsItBackClearsItAndFailsWithoutACard()
        {
            var lob = new LobMifare(new LockerConfig("123") { ComPort = 3, BaudRate = 9600 });
            var dateTo = DateTime.Today.AddDays(3).AddHours(11);
            var issued = GuestCard(DateTime.Today, dateTo);
            // A blank card must be present before issuing, or the encoder has nothing to write to.
            DeviceStandIns.PutBlankCard(DeviceStandIns.LobMifareCard);

            // Taken just before issuing because LobMifare derives the start of validity from the
            // moment of issue, not from DateFrom.
            var issuedAt = DateTime.Now;
            Assert.True(lob.IssueGuestCard(issued).IsOk);
            // LobMifare assigns its own card id into the passed CardInfo, replacing the 7 set by
            // GuestCard.
            Assert.NotEqual(7, issued.CardId);

            // The card opens from half an hour before it was issued until half an hour after
            // departure.
            Assert.True(lob.ReadGuestCard(out var read).IsOk);
            AssertRoom(read);
            Assert.Equal(issued.CardId, read.CardId);
            Assert.Equal(dateTo.AddMinutes(30), read.DateTo);
            // The window of ±1 minute around issuedAt − 30 min absorbs the time the issue call
            // takes. For example, issuing at 10:00:00 expects a DateFrom between 09:29 and 09:31.
            Assert.InRange(read.DateFrom, issuedAt.AddMinutes(-31), issuedAt.AddMinutes(-29));

            Assert.True(lob.ClearCard().IsOk);
            Assert.True(lob.ReadCard(out var cleared).IsOk);
            Assert.Equal(CardType.Empty, cleared.CardType);

            DeviceStandIns.TakeCardAway(DeviceStandIns.LobMifareCard);
            // With no card, ReadCard reports failure with a fixed Polish message and leaves the
            // out value null.
            var noCard = lob.ReadCard(out var none);
            Assert.False(noCard.IsOk);
            Assert.Equal("Wystąpił błąd podczas odczytu karty", noCard.Message);
            Assert.Null(none);
            // Issuing also fails once the card is gone.
            Assert.False(lob.IssueGuestCard(issued).IsOk);
        }

        [Fact]
        public void TayamaCr01IssuesAGuestCardReadsItBackClearsItAndFailsWithoutACard()
        {
            // Port 5, not the port 3 the card writes once used regardless of the configuration.
            var tayama = new TayamaCr01(new LockerConfig("123") { ComPort = 5, BaudRate = 9600 });
            var dateFrom = DateTime.Today.AddHours(14);
            // Check-in at 14:00 and check-out two days later at 11:45. Both times come back
            // exactly as written, unlike the ±30 minutes LobMifare applies.
            var dateTo = DateTime.Today.AddDays(2).AddHours(11).AddMinutes(45);
            DeviceStandIns.PutBlankCard(DeviceStandIns.TayamaCard);

            Assert.True(tayama.IssueGuestCard(GuestCard(dateFrom, dateTo)).IsOk);
            // The factory-new card was given the system key in place of the factory key FF FF FF.
            Assert.NotEqual(new byte[] { 0xFF, 0xFF, 0xFF }, File.ReadAllBytes(Path.Combine(DeviceStandIns.Folder, DeviceStandIns.TayamaCard)).Take(3));

            Assert.True(tayama.ReadGuestCard(out var read).IsOk);
            AssertRoom(read);
            // TayamaCr01 keeps the card id it is given.
            Assert.Equal(7, read.CardId);
            Assert.Equal((dateFrom, dateTo), (read.DateFrom, read.DateTo));

            Assert.True(tayama.ClearCard().IsOk);
            Assert.True(tayama.ReadCard(out var cleared).IsOk);
            Assert.Equal(CardType.Empty, cleared.CardType);

            DeviceStandIns.TakeCardAway(DeviceStandIns.TayamaCard);
            // Without a card, ReadGuestCard fails and leaves the out value null.
            Assert.False(tayama.ReadGuestCard(out var none).IsOk);
            Assert.Null(none);
            Assert.False(tayama.IssueGuestCard(GuestCard(dateFrom, dateTo)).IsOk);
        }
    }
}
