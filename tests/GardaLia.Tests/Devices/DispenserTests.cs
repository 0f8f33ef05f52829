/*
 * Drives a CRT-571 dispenser that encodes cards through a Tayama CR01 locker, with the stacker
 * count and the card file set through DeviceStandIns before each dispenser is created. One test
 * issues the only stacked card, checks it waits in the gate encoded with its room, and checks that
 * a second issue fails after raising NoCardInStacker once. The other test removes the card file so
 * every encoding fails, then checks the dispenser ends with no card held and an empty stacker.
 */
using System;
using GardaLia.Core.Entities;
using GardaLia.Core.Enums;
using GardaLia.Devices;
using GardaLia.Devices.Entities;
using GardaLia.Devices.Enums;
using GardaLia.Devices.Exceptions;
using GardaLia.Devices.Lockers.Tayama;
using Xunit;

namespace GardaLia.Tests.Devices
{
    /// <summary>
    /// CRT-571 card dispenser over the native stand-in CRT_571, encoding with a Tayama CR01 over
    /// HTESReader.
    /// </summary>
    [Collection("Devices")]
    public class DispenserTests
    {
        /// <summary>
        /// The card is valid from today to tomorrow for building 1, floor 3, room 12, the room that
        /// the first test reads back.
        /// </summary>
        private static CardInfo GuestCard()
        {
            return new CardInfo(CardType.GuestCard)
            {
                LockerBuilding = 1, LockerFloor = 3, LockerRoom = 12, DateFrom = DateTime.Today, DateTo = DateTime.Today.AddDays(1)
            };
        }

        [Fact]
        public void Crt571IssuesAnEncodedCardToTheGateAndThenReportsTheEmptyStacker()
        {
            // Clears the synchronization context so that the dispenser's polling workers do not
            // hold xunit after the test ends.
            DeviceStandIns.LeaveWorkersRunning();
            var locker = new TayamaCr01(new LockerConfig("123") { ComPort = 5, BaudRate = 9600 });
            DeviceStandIns.FillStacker(1);
            // An empty card file stands for a blank card on the Tayama reader, so encoding can
            // succeed.
            DeviceStandIns.PutBlankCard(DeviceStandIns.TayamaCard);
            var emptyStackerReports = 0;

            using (var dispenser = new DispenserCrt571(locker, 4))
            {
                dispenser.NoCardInStacker += (s, e) => emptyStackerReports++;
                dispenser.Initialize();

                Assert.True(dispenser.IssueCard(GuestCard()));
                var status = dispenser.GetDispenserCardStatus();
                Assert.Equal((DispenserCardPosition.CardInGate, DispenserCardStacker.NoCards), (status.PositionStatus, status.StackerStatus));
                // Reading through the same locker shows that the card in the gate was encoded with
                // the guest's room.
                Assert.True(locker.ReadGuestCard(out var card).IsOk);
                Assert.Equal(12, card.LockerRoom);

                // The one stacked card has been issued, so this issue fails, and the handler
                // counts exactly one empty-stacker report.
                Assert.False(dispenser.IssueCard(GuestCard()));
                Assert.Equal(1, emptyStackerReports);
            }
        }

        [Fact]
        public void Crt571BinsCardsThatFailToEncodeAndTriesTheNextUntilTheStackerIsEmpty()
        {
            DeviceStandIns.LeaveWorkersRunning();
            var locker = new TayamaCr01(new LockerConfig("123") { ComPort = 5, BaudRate = 9600 });
            DeviceStandIns.FillStacker(2);
            // With no card file, encoding fails, so each of the two stacked cards is tried in
            // turn.
            DeviceStandIns.TakeCardAway(DeviceStandIns.TayamaCard);
            var failures = 0;

            using (var dispenser = new DispenserCrt571(locker, 4))
            {
                dispenser.NoCardInStacker += (s, e) => failures++;
                dispenser.Initialize();

                Assert.False(dispenser.IssueCard(GuestCard()));
                var status = dispenser.GetDispenserCardStatus();
                // Both cards are gone from the stacker and none is left in the gate, yet
                // NoCardInStacker was raised only once.
                Assert.Equal((DispenserCardPosition.NoCard, DispenserCardStacker.NoCards), (status.PositionStatus, status.StackerStatus));
                Assert.Equal(1, failures);
            }

            // Constructed with 0 instead of 4, the dispenser fails in Initialize with a
            // DeviceException.
            Assert.Throws<DeviceException>(() => new DispenserCrt571(locker, 0).Initialize());
        }
    }
}
